using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace xnoter
{
    /// <summary>
    /// Tells that there is no database to back up.
    /// </summary>
    public class DatabaseNotFound : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtMessage;
        private Button btnOK;
        private PictureBox pictureBox1;

        public DatabaseNotFound()
        {
            InitializeComponent();
        }

        private void LoadTheme()
        {
            if (ConfigurationManager.AppSettings["app"] == "light")
                this.FormBorderEffect = FormBorderEffect.Shadow;
        }

        private void SetOnTop()
        {
            if (ConfigurationManager.AppSettings["Front"] == "1")
                this.TopMost = true;
        }

        private void SetLanguage()
        {
            this.Text = "Xnoter";
            txtMessage.Text = Lang.MsgBoxNotFindDatabase;
            btnOK.Text = Lang.btnOK;
        }

        private void DatabaseNotFound_Load(object sender, EventArgs e)
        {
            LoadTheme();
            SetLanguage();
            SetOnTop();
            System.Media.SystemSounds.Asterisk.Play();
        }

        private void txtMessage_Enter(object sender, EventArgs e)
        {
            this.ActiveControl = null;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
            this.txtMessage.TabIndex = 1;
            this.txtMessage.Text = "The database could not be found.";
            this.txtMessage.Enter += new EventHandler(this.txtMessage_Enter);
            // 
            // btnOK
            // 
            this.btnOK.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new Point(220, 70);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(32, 32);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // DatabaseNotFound
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(307, 105);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DatabaseNotFound";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Xnoter";
            this.Load += new EventHandler(this.DatabaseNotFound_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
