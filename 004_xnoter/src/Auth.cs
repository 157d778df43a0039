using System;
using System.Drawing;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Configuration;
using encrlib;

namespace xnoter
{
    /// <summary>
    /// Start-up login, run by Program when the registry value AuthSource is "TRUE". It is the
    /// form of the message loop: on the right password it hides, shows Main and closes when Main
    /// closes, which ends the program.
    /// </summary>
    public class Auth : XtraForm
    {
        ErrorProvider error;
        string registry_path = @"HKEY_CURRENT_USER\Control Panel\Desktop";
        int counter;

        public Auth()
        {
            InitializeComponent();
            counter = 0;
            error = new ErrorProvider();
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
        private void SetLanguage()
        {
            this.Text = Lang.StartUpProtectionWithPassword_Title;
            labelEnterPassword.Text = Lang.labelEnterPassword;
            btnOK.Text = Lang.btnOK;
            btnCancel.Text = Lang.btnCancel;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // As in NotUsePass, a missing ActiveScreen value or a failed decryption leaves the
            // dialog open with no message.
            try
            {
                if (Encrypter.AESDecrypt(Microsoft.Win32.Registry.GetValue(registry_path, "ActiveScreen", null).ToString()) == txtPass.Text)
                {
                    Main main = new Main();
                    main.FormClosed += new FormClosedEventHandler(this.main_FormClosed);
                    this.Hide();
                    main.Show();
                }
                else
                {
                    error.SetError(btnOK, Lang.wrongPass);
                    counter++;

                    // After 3 unsuccessful attempts the user is offered to recover the password.
                    if (counter == 3)
                    {
                        counter = 0;
                        new AskToRecoverPassword().ShowDialog();
                        txtPass.Clear();
                        txtPass.Focus();
                    }
                }
            }
            catch { }
        }

        // Main mostly ends the process itself; when it closes normally, the hidden login form
        // must close too, or the program keeps running.
        private void main_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Close();
        }

        // OK is enabled only at four or more characters, as in the other password dialogs.
        private void txtPass_TextChanged(object sender, EventArgs e)
        {
            error.Clear();
            btnOK.Enabled = txtPass.Text.Length >= 4;
        }

        private void Auth_Load(object sender, EventArgs e)
        {
            LoadTheme();
            SetLanguage();
            SetOnTop();
        }

        private System.ComponentModel.IContainer components = null;
        private Button btnCancel;
        private Button btnOK;
        private TextBox txtPass;
        private Label labelEnterPassword;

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
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.txtPass = new TextBox();
            this.labelEnterPassword = new Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new Point(186, 58);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new Point(12, 58);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // txtPass
            // 
            this.txtPass.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPass.Location = new Point(12, 27);
            this.txtPass.Name = "txtPass";
            this.txtPass.Size = new Size(249, 23);
            this.txtPass.TabIndex = 0;
            this.txtPass.UseSystemPasswordChar = true;
            this.txtPass.TextChanged += new EventHandler(this.txtPass_TextChanged);
            // 
            // labelEnterPassword
            // 
            this.labelEnterPassword.AutoSize = true;
            this.labelEnterPassword.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelEnterPassword.Location = new Point(9, 11);
            this.labelEnterPassword.Name = "labelEnterPassword";
            this.labelEnterPassword.Size = new Size(110, 13);
            this.labelEnterPassword.TabIndex = 3;
            this.labelEnterPassword.Text = "Enter your password:";
            // 
            // Auth
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(273, 93);
            this.Controls.Add(this.labelEnterPassword);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPass);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Auth";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Start-up protection";
            this.Load += new EventHandler(this.Auth_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
