/*
 * Base dialog for short notices: an information icon, a borderless read-only message box and an OK
 * button. OK is both the accept and the cancel button, so Enter and Esc also close the dialog.
 * Subclasses override SetLanguage to fill in the title and the message. On Load the form applies
 * the theme, sets its texts, applies the top-most setting and then plays the system asterisk
 * sound.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace xnoter
{
    /// <summary>
    /// Shared layout of the plain messages (TrashEmpty, MoreThan25CharsMessage, BoldMessage, ...):
    /// an icon, a read-only message and an OK button. Each message sets its own texts in
    /// SetLanguage. Nothing is written back to the caller.
    /// </summary>
    public class NoteMessage : XtraForm
    {
        protected TextBox txtMessage;
        protected Button btnOK;
        private PictureBox pictureBox1;

        public NoteMessage()
        {
            InitializeComponent();
        }

        // Load the theme
        private void LoadTheme()
        {
            if (ConfigurationManager.AppSettings["app"] == "light")
                this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
        }

        // If set, set form on top
        private void SetOnTop()
        {
            if (ConfigurationManager.AppSettings["Front"] == "1")
            {
                this.TopMost = true;
            }
        }

        // Set language of the form
        protected virtual void SetLanguage()
        {
            btnOK.Text = Lang.btnOK;
        }

        // Used when Main is hidden (tray or stickies-only mode): there is no parent to center on.
        protected void PlaceForHiddenMain()
        {
            // Call this before the form is shown, because StartPosition only takes effect when the
            // form opens. TopMost is set to true here regardless of the Front setting.
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = true;
            this.TopMost = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtMessage_Enter(object sender, EventArgs e)
        {
            // Moves focus away as soon as the message box receives it, so the read-only text never
            // shows a caret.
            this.ActiveControl = null;
        }

        private void NoteMessage_Load(object sender, EventArgs e)
        {
            LoadTheme();
            // SetLanguage is virtual, so the subclass's texts are filled in at this point, after
            // the base has set the OK caption.
            SetLanguage();
            SetOnTop();
            System.Media.SystemSounds.Asterisk.Play();
        }

        private void InitializeComponent()
        {
            this.txtMessage = new TextBox();
            this.btnOK = new Button();
            this.pictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtMessage
            // 
            this.txtMessage.BorderStyle = BorderStyle.None;
            this.txtMessage.Cursor = Cursors.Default;
            this.txtMessage.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMessage.Location = new Point(50, 12);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            this.txtMessage.Size = new Size(245, 45);
            this.txtMessage.TabIndex = 2;
            this.txtMessage.TabStop = false;
            this.txtMessage.Enter += new EventHandler(this.txtMessage_Enter);
            // 
            // btnOK
            // 
            this.btnOK.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new Point(220, 66);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = SystemIcons.Information.ToBitmap();
            this.pictureBox1.Location = new Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(32, 32);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // NoteMessage
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(307, 101);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NoteMessage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Xnoter";
            this.Load += new EventHandler(this.NoteMessage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
