using System;
using System.Configuration;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace xnoter
{
    /// <summary>
    /// Offered after the third wrong password. Yes opens VerifyQuestionsAnswers when the three
    /// recovery questions are stored (as Settings' password recovery does); nothing is read back.
    /// </summary>
    public class AskToRecoverPassword : XtraForm
    {
        string db = "Data Source=" + Application.StartupPath + "\\xnoter.db;Version=3;";

        private TextBox txtMessage;
        private Button btnYes;
        private Button btnNo;
        private PictureBox pictureBox1;

        public AskToRecoverPassword()
        {
            InitializeComponent();
        }

        // Count the stored rows; the Recovery setting can say "2" with no questions saved.
        private int GetQuestionsCount()
        {
            int count = 0;
            try
            {
                using (SQLiteConnection con = new SQLiteConnection(db))
                {
                    con.Open();
                    SQLiteCommand cmd = con.CreateCommand();
                    cmd.CommandText = "select count(*) from sec_questions";
                    count = Convert.ToInt32(cmd.ExecuteScalar());
                    con.Close();
                }
            }
            catch { }

            return count;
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
            this.Text = Lang.passwordRecoveryTitle;
            txtMessage.Text = Lang.ForgotPasswordMessage;
            btnYes.Text = Lang.btnYes;
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            if (GetQuestionsCount() == 3)
            {
                new VerifyQuestionsAnswers().ShowDialog();
                this.Close();
            }
            else
            {
                MessageBox.Show(Lang.ZNoQuestionsFound, "Xnoter", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtMessage_Enter(object sender, EventArgs e)
        {
            this.ActiveControl = null;
        }

        private void AskToRecoverPassword_Load(object sender, EventArgs e)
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
            this.txtMessage.Text = "Forgot your password? Recover it with your recovery questions?";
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
            // AskToRecoverPassword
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
            this.Name = "AskToRecoverPassword";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Password recovery";
            this.Load += new EventHandler(this.AskToRecoverPassword_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
