using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using encrlib;

namespace xnoter
{
    /// <summary>
    /// Sends a note by e-mail through the SMTP account entered in the dialog. The caller has
    /// already written the attachment, or passes "", and reads nothing back.
    /// </summary>
    public partial class ShareNote : XtraForm
    {
        Main.NoteData note;
        string attachment;
        bool sent;
        SaveParams sp = new SaveParams();

        public ShareNote(Main.NoteData noteData)
        {
            InitializeComponent();
            note = noteData;
            // The caller passes the path even when writing the file failed, so only an existing
            // file is attached.
            attachment = note.attachment != "" && File.Exists(note.attachment) ? note.attachment : "";
        }

        // Load the theme
        private void LoadTheme()
        {
            if (ConfigurationManager.AppSettings["app"] == "light")
                FormBorderEffect = FormBorderEffect.Shadow;
        }

        // If set, set form on top
        private void SetOnTop()
        {
            if (ConfigurationManager.AppSettings["Front"] == "1")
                TopMost = true;
        }

        // Set language of the form
        private void SetLanguage()
        {
            Text = Lang.shareTitle;
            labelShareYourNotes.Text = Lang.labelShareYourNotes;
            labelRecipient.Text = Lang.labelRecipient;
            labelSubject.Text = Lang.labelSubject;
            labelMessage.Text = Lang.labelMessage;
            labelAttachments.Text = Lang.attachments;
            linkPreview.Text = Lang.PreviewFileBeforeSending;
            labelHost.Text = Lang.labelHost;
            labelPort.Text = Lang.labelPort;
            labelUser.Text = Lang.EmailUser;
            labelPassword.Text = Lang.emailPassword;
            btnSaveDetails.Text = Lang.btnSaveDetails;
            chkCloseOnSend.Text = Lang.chkCloseOnSend;
            btnSend.Text = Lang.btnSend;
            btnCancel.Text = Lang.btnCancel;
        }

        /// <summary>
        /// Subject is the title; the body is the note text after a short introduction, with the
        /// signature chosen on the sharing page of Settings ("sgn", "appSign", "userSgn").
        /// </summary>
        private void LoadNote()
        {
            txtSubject.Text = note.noteTitle;
            string body = (attachment != "" ? Lang.sharedAsAtt : Lang.EmailTextBeforeBody) + "\r\n\r\n" + note.noteText;
            if (ConfigurationManager.AppSettings["sgn"] == "1")
            {
                if (ConfigurationManager.AppSettings["appSign"] == "true")
                    body += "\r\n\r\n" + Lang.appSignature;
                else
                    body += "\r\n\r\n" + ConfigurationManager.AppSettings["userSgn"];
            }
            txtMessage.Text = body;
            // The path is built with "\" even on Mono, so the name is cut after either separator.
            labelAttachmentFile.Text = attachment != "" ? attachment.Substring(attachment.LastIndexOfAny(new char[] { '\\', '/' }) + 1) : "-";
            linkPreview.Visible = attachment != "" && ConfigurationManager.AppSettings["Preview"] == "true";
        }

        /// <summary>
        /// The account is kept in the app settings; the password is stored AES-encrypted.
        /// </summary>
        private void LoadAccount()
        {
            txtHost.Text = ConfigurationManager.AppSettings["smtpHost"];
            txtPort.Text = ConfigurationManager.AppSettings["smtpPort"];
            txtUser.Text = ConfigurationManager.AppSettings["smtpUser"];
            txtPassword.Text = Encrypter.AESDecrypt(ConfigurationManager.AppSettings["smtpPass"]);
            if (ConfigurationManager.AppSettings["account"] != "true")
                labelStatus.Text = Lang.noAccountInfo;
        }

        private void ShareNote_Load(object sender, EventArgs e)
        {
            LoadTheme();
            SetLanguage();
            SetOnTop();
            LoadNote();
            LoadAccount();
        }

        private void btnSaveDetails_Click(object sender, EventArgs e)
        {
            sp.SaveSettings("smtpHost", txtHost.Text);
            sp.SaveSettings("smtpPort", txtPort.Text);
            sp.SaveSettings("smtpUser", txtUser.Text);
            sp.SaveSettings("smtpPass", Encrypter.AESEncrypt(txtPassword.Text));
            sp.SaveSettings("account", "true");
            labelStatus.Text = "";
        }

        private void linkPreview_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(attachment);
            }
            catch
            {
                labelStatus.Text = Lang.PreviewErrorMessage;
            }
        }

        /// <summary>
        /// Sends from the account's user to the recipient. The result is shown in the status line;
        /// a failure keeps the dialog open with the reason.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            int port;
            if (!int.TryParse(txtPort.Text, out port))
            {
                labelStatus.Text = Lang.emptyPort;
                return;
            }
            labelStatus.Text = Lang.SendingEmail;
            labelStatus.Refresh();
            try
            {
                using (MailMessage mail = new MailMessage(txtUser.Text, txtRecipient.Text, txtSubject.Text, txtMessage.Text))
                using (SmtpClient client = new SmtpClient(txtHost.Text, port))
                {
                    if (attachment != "")
                    {
                        Attachment file = new Attachment(attachment);
                        file.Name = labelAttachmentFile.Text;
                        mail.Attachments.Add(file);
                    }
                    if (txtPassword.Text != "")
                        client.Credentials = new NetworkCredential(txtUser.Text, txtPassword.Text);
                    client.Send(mail);
                }
            }
            catch (Exception ex)
            {
                labelStatus.Text = Lang.EmailNotSent + " " + (ex.InnerException ?? ex).Message;
                return;
            }
            labelStatus.Text = Lang.EmailSentSuccessfully;
            sent = true;
            if (chkCloseOnSend.Checked)
                Close();
        }

        // A sent attachment is deleted when the dialog closes, so that Send can be pressed again.
        private void ShareNote_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (sent && attachment != "" && ConfigurationManager.AppSettings["deleteSent"] == "true")
                File.Delete(attachment);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
