/*
 * Builds a fixed Yes/No dialog that returns its answer to the caller through a callback, not a
 * return value. The constructor calls the callback with false at once, so any close other than Yes
 * leaves the caller's flag false. Subclasses override SetLanguage to add the title and message.
 * Load calls it after the theme and before the topmost setting, then plays the asterisk system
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
    /// Shared layout of the Yes/No questions (ClearNote*, CreateNewDatabase, AskToRecoverPassword):
    /// an icon, a read-only message and Yes/No. Yes sets the caller's flag to true; No or closing
    /// the window leaves it false. Each question sets its own texts in SetLanguage.
    /// </summary>
    public class ConfirmMessage : XtraForm
    {
        // the flag on the caller
        readonly Action<bool> setFlag;

        protected TextBox txtMessage;
        private Button btnYes;
        private Button btnNo;
        private PictureBox pictureBox1;

        /// <summary>
        /// The name given here replaces the Name set inside InitializeComponent, so it must be
        /// assigned after that call.
        /// </summary>
        protected ConfirmMessage(string name, Action<bool> flag)
        {
            InitializeComponent();
            this.Name = name;
            setFlag = flag;
            setFlag(false);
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

        // Set language of the form. There is no Lang text for "No" (as in ResetSettingsConfirm).
        protected virtual void SetLanguage()
        {
            btnYes.Text = Lang.btnYes;
        }

        // Yes: sets the caller's flag and closes.
        protected virtual void OnYes()
        {
            // OnYes is virtual, so a subclass can change what Yes does; an override that skips
            // this base call must set the flag itself.
            setFlag(true);
            this.Close();
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            OnYes();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            setFlag(false);
            this.Close();
        }

        private void txtMessage_Enter(object sender, EventArgs e)
        {
            // Clearing the active control keeps the read-only message from holding focus when it
            // is clicked.
            this.ActiveControl = null;
        }

        private void ConfirmMessage_Load(object sender, EventArgs e)
        {
            LoadTheme();
            SetLanguage();
            SetOnTop();
            System.Media.SystemSounds.Asterisk.Play();
        }

        private void InitializeComponent()
        {
            this.txtMessage = new TextBox();
            this.btnYes = new Button();
            this.btnNo = new Button();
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
            this.txtMessage.Size = new Size(245, 60);
            this.txtMessage.TabIndex = 3;
            this.txtMessage.TabStop = false;
            this.txtMessage.Enter += new EventHandler(this.txtMessage_Enter);
            // 
            // btnYes
            // 
            this.btnYes.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnYes.Location = new Point(12, 84);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new Size(75, 23);
            this.btnYes.TabIndex = 1;
            this.btnYes.Text = "Yes";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new EventHandler(this.btnYes_Click);
            // 
            // btnNo
            // 
            this.btnNo.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnNo.Location = new Point(220, 84);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new Size(75, 23);
            this.btnNo.TabIndex = 2;
            this.btnNo.Text = "No";
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Click += new EventHandler(this.btnNo_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = SystemIcons.Question.ToBitmap();
            this.pictureBox1.Location = new Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(32, 32);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // ConfirmMessage
            // 
            this.AcceptButton = this.btnYes;
            this.CancelButton = this.btnNo;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(307, 119);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnNo);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfirmMessage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Xnoter";
            this.Load += new EventHandler(this.ConfirmMessage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
