using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace xnoter.Tests
{
    /// <summary>
    /// Sharing a note and sending feedback by e-mail, received by the local SmtpSink.
    /// </summary>
    [Collection("Program")]
    public class ShareTests
    {
        static T Get<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static SmtpSink.Sink StartSink(out string folder)
        {
            folder = Path.Combine(Path.GetTempPath(), "mail-" + Path.GetRandomFileName());
            SmtpSink.Sink sink = new SmtpSink.Sink(0, folder);
            sink.Start();
            return sink;
        }

        static string Send(Main.NoteData note, int port)
        {
            ShareNote share = new ShareNote(note);
            share.Show();
            Get<TextBox>(share, "txtRecipient").Text = "friend@localhost";
            Get<TextBox>(share, "txtHost").Text = "127.0.0.1";
            Get<TextBox>(share, "txtPort").Text = port.ToString();
            Get<TextBox>(share, "txtUser").Text = "me@localhost";
            Get<Button>(share, "btnSend").PerformClick();
            string status = Get<Label>(share, "labelStatus").Text;
            share.Close();
            return status;
        }

        [Theory]
        [InlineData(".txt")]
        [InlineData(".pdf")]
        [InlineData(".docx")]
        [InlineData("")]
        public void SharedNoteArrivesWithItsAttachment(string extension)
        {
            string folder;
            SmtpSink.Sink sink = StartSink(out folder);
            string attachment = "";
            if (extension != "")
            {
                // The attachment is written the way Main's share handler writes it.
                attachment = Path.Combine(Path.GetTempPath(), "Groceries" + extension);
                if (extension == ".txt")
                {
                    wflib120.Filer.WriteText(attachment, "Buy milk");
                }
                else if (extension == ".pdf")
                {
                    FileStream fs = new FileStream(attachment, FileMode.Create, FileAccess.Write, FileShare.Read);
                    iTextSharp.text.Document doc = new iTextSharp.text.Document();
                    iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
                    doc.Open();
                    doc.Add(new iTextSharp.text.Paragraph("Buy milk"));
                    doc.Close();
                }
                else
                {
                    Xceed.Words.NET.DocX doc = Xceed.Words.NET.DocX.Create(attachment, Xceed.Document.NET.DocumentTypes.Document);
                    doc.InsertParagraph().Append("Buy milk");
                    doc.Save();
                }
            }
            Main.NoteData note = new Main.NoteData();
            note.noteTitle = "Groceries";
            note.noteText = "Buy milk";
            note.attachment = attachment;

            Assert.Equal(Lang.EmailSentSuccessfully, Send(note, sink.Port));
            sink.Stop();

            string mail = File.ReadAllText(Assert.Single(Directory.GetFiles(folder, "*.eml")));
            Assert.Contains("friend@localhost", mail);
            Assert.Contains("Subject: Groceries", mail);
            if (extension != "")
            {
                Assert.Contains("Groceries" + extension, mail);
                // The attachment travels base64-encoded in lines; joined, it is the file itself.
                Assert.Contains(Convert.ToBase64String(File.ReadAllBytes(attachment)), mail.Replace("\r\n", ""));
            }
            else
            {
                Assert.DoesNotContain("content-disposition", mail.ToLowerInvariant());
                Assert.Contains("Buy milk", mail);
            }
            Directory.Delete(folder, true);
            if (attachment != "")
                File.Delete(attachment);
        }

        [Fact]
        public void ServerDownSaysNotSent()
        {
            // A port that was free a moment ago has nobody listening.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            Main.NoteData note = new Main.NoteData();
            note.noteTitle = "Groceries";
            note.noteText = "Buy milk";
            note.attachment = "";
            Assert.StartsWith(Lang.EmailNotSent, Send(note, port));
        }

        [Fact]
        public void FeedbackArrives()
        {
            string folder;
            SmtpSink.Sink sink = StartSink(out folder);
            // The dialog reads the account from the app settings: point it at the sink.
            string oldPort = ConfigurationManager.AppSettings["smtpPort"];
            string oldUser = ConfigurationManager.AppSettings["user"];
            ProgramFixture.SetSetting("smtpPort", sink.Port.ToString());
            ProgramFixture.SetSetting("user", "Tester");

            Feedback feedback = new Feedback();
            feedback.Show();
            Get<RadioButton>(feedback, "rbDisapproval").Checked = true;
            Get<TrackBar>(feedback, "trackRating").Value = 6;
            TextBox text = Get<TextBox>(feedback, "txtDescription");
            text.ForeColor = SystemColors.WindowText;
            text.Text = "Please add tags.";
            Get<Button>(feedback, "btnSend").PerformClick();
            string status = Get<Label>(feedback, "labelStatus").Text;
            feedback.Close();
            sink.Stop();
            ProgramFixture.SetSetting("smtpPort", oldPort);
            ProgramFixture.SetSetting("user", oldUser);

            Assert.Equal(Lang.FeedbackThanksForSharing, status);
            string mail = File.ReadAllText(Assert.Single(Directory.GetFiles(folder, "*.eml")));
            Assert.Contains("feedback@localhost", mail);
            Assert.Contains(Lang.FeedbackRBDisapproval, mail);
            Assert.Contains(Lang.FeedbackExcellent, mail);
            Assert.Contains("Tester", mail);
            Assert.Contains("Please add tags.", mail);
            Directory.Delete(folder, true);
        }
    }
}
