/*
 * Drives the ShareNote and Feedback dialogs through their private controls, reached by reflection,
 * and checks the status label each one leaves. The share test points the dialog at a loopback port
 * with no listener and expects the "not sent" message. The feedback test starts a local SMTP sink,
 * points the app settings smtpPort and user at it, and sends. It then restores both settings and
 * reads the one .eml file the sink saved. Each dialog is shown before its fields are filled, and
 * closed after its status is read.
 */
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
    /// A share that cannot reach the server, and feedback by e-mail, received by the local SmtpSink.
    /// </summary>
    [Collection("Program")]
    public class ShareTests
    {
        static T Get<T>(Form form, string name)
        {
            // GetField returns null for a misspelled or renamed field, so the test then fails with
            // a NullReferenceException rather than an assertion.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static SmtpSink.Sink StartSink(out string folder)
        {
            // A random folder name gives each run an empty mail directory, so Assert.Single later
            // counts only this test's message.
            folder = Path.Combine(Path.GetTempPath(), "mail-" + Path.GetRandomFileName());
            // The sink is given port 0; the port it actually listens on is read back from
            // sink.Port.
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
            // PerformClick raises Click synchronously, and the status label is read right after it
            // returns, so the send has to finish inside the click.
            Get<Button>(share, "btnSend").PerformClick();
            string status = Get<Label>(share, "labelStatus").Text;
            share.Close();
            return status;
        }

        [Fact]
        public void ServerDownSaysNotSent()
        {
            // A port that was free a moment ago has nobody listening.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            // Binding to port 0 lets the system pick a free loopback port; Stop releases it again
            // before the dialog connects.
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            Main.NoteData note = new Main.NoteData();
            note.noteTitle = "Groceries";
            note.noteText = "Buy milk";
            note.attachment = "";
            // StartsWith rather than Equal leaves room for more text after Lang.EmailNotSent in
            // the status.
            Assert.StartsWith(Lang.EmailNotSent, Send(note, port));
        }

        [Fact]
        public void FeedbackArrives()
        {
            string folder;
            SmtpSink.Sink sink = StartSink(out folder);
            // The dialog reads the account from the app settings: point it at the sink.
            string oldPort = ConfigurationManager.AppSettings["smtpPort"];
            // Both old values are kept so the settings can be put back for later tests in the same
            // collection.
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
            // Settings are restored before the assertions, so a failing assertion cannot leave
            // smtpPort pointing at the stopped sink.
            ProgramFixture.SetSetting("smtpPort", oldPort);
            ProgramFixture.SetSetting("user", oldUser);

            Assert.Equal(Lang.FeedbackThanksForSharing, status);
            // Assert.Single returns the only saved message and fails if the sink wrote none or
            // more than one.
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
