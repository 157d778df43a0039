using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace xnoter
{
    /// <summary>
    /// Shared part of ClearNote, ClearNote2 and ClearNote3, which differ only in the type of their
    /// caller. Yes sets the caller's clearNote to true; No or closing the window leaves it false.
    /// </summary>
    public class ClearNoteBase : XtraForm
    {
        // clearNote on the caller
        readonly Action<bool> setClearNote;

        private TextBox txtMessage;
        private Button btnYes;
        private Button btnNo;
        private PictureBox pictureBox1;

        protected ClearNoteBase(string name, Action<bool> clear)
        {
            InitializeComponent();
            this.Name = name;
            setClearNote = clear;
            setClearNote(false);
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
        private void SetLanguage()
        {
            this.Text = Lang.ClearWindowTitle;
            txtMessage.Text = Lang.txtMessage;
            btnYes.Text = Lang.btnYes;
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            setClearNote(true);
            this.Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            setClearNote(false);
            this.Close();
        }

        private void txtMessage_Enter(object sender, EventArgs e)
        {
            this.ActiveControl = null;
        }

        private void ClearNoteBase_Load(object sender, EventArgs e)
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
            this.txtMessage.Size = new Size(245, 45);
            this.txtMessage.TabIndex = 3;
            this.txtMessage.TabStop = false;
            this.txtMessage.Text = "The whole text of the note will be cleared. Continue?";
            this.txtMessage.Enter += new EventHandler(this.txtMessage_Enter);
            // 
            // btnYes
            // 
            this.btnYes.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnYes.Location = new Point(12, 66);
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
            this.btnNo.Location = new Point(220, 66);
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
            // ClearNoteBase
            // 
            this.AcceptButton = this.btnYes;
            this.CancelButton = this.btnNo;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(307, 101);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnNo);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClearNoteBase";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Clear note";
            this.Load += new EventHandler(this.ClearNoteBase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
