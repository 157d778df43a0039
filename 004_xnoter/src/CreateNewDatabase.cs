using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace xnoter
{
    /// <summary>
    /// Asks before a new database is created; Yes sets createDatabase on the Settings form.
    /// </summary>
    public class CreateNewDatabase : XtraForm
    {
        private readonly Settings stt;
        private System.ComponentModel.IContainer components = null;
        private TextBox txtMessage;
        private Button btnNo;
        private Button btnYes;
        private PictureBox pictureBox1;

        public CreateNewDatabase(Settings s)
        {
            InitializeComponent();
            stt = s;
            stt.createDatabase = false;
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
            this.Text = Lang.btnCreateDatabase;
            txtMessage.Text = Lang.CreateNewDatabaseMessage;
            btnYes.Text = Lang.btnYes;
        }

        private void CreateNewDatabase_Load(object sender, EventArgs e)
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

        private void btnYes_Click(object sender, EventArgs e)
        {
            stt.createDatabase = true;
            this.Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            stt.createDatabase = false;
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
            this.btnNo = new Button();
            this.btnYes = new Button();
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
            this.txtMessage.TabIndex = 2;
            this.txtMessage.Text = "A new, empty database will be created. Continue?";
            this.txtMessage.Enter += new EventHandler(this.txtMessage_Enter);
            // 
            // btnNo
            // 
            this.btnNo.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnNo.Location = new Point(220, 84);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new Size(75, 23);
            this.btnNo.TabIndex = 1;
            this.btnNo.Text = "No";
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Click += new EventHandler(this.btnNo_Click);
            // 
            // btnYes
            // 
            this.btnYes.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnYes.Location = new Point(12, 84);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new Size(75, 23);
            this.btnYes.TabIndex = 0;
            this.btnYes.Text = "Yes";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new EventHandler(this.btnYes_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(32, 32);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // CreateNewDatabase
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnNo;
            this.ClientSize = new Size(307, 119);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnYes);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateNewDatabase";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Create a new database";
            this.Load += new EventHandler(this.CreateNewDatabase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
