using System;
using System.Drawing;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Configuration;
using encrlib;

namespace xnoter
{
    /// <summary>
    /// Shared part of the dialogs that ask for the current password before an action (NotUsePass
    /// pattern). They differ only in their texts and in the caller's flag: it is reset when the
    /// dialog opens and set to true only by a correct password.
    /// </summary>
    public class PasswordPrompt : XtraForm
    {
        ErrorProvider error;
        protected string registry_path = @"HKEY_CURRENT_USER\Control Panel\Desktop";
        // the flag on the caller
        readonly Action<bool> setFlag;
        int counter;

        protected PasswordPrompt(string name, Action<bool> flag)
        {
            InitializeComponent();
            this.Name = name;
            setFlag = flag;
            // Reset on every open, so any close other than a correct password leaves the flag false.
            setFlag(false);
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

        // Set language of the form; each dialog adds its title (and label).
        protected virtual void SetLanguage()
        {
            labelConfirmPassword.Text = Lang.labelConfirmCurrentPassword;
            btnOK.Text = Lang.btnOK;
            btnCancel.Text = Lang.btnCancel;
        }

        // Used when Main may be hidden (tray or stickies-only mode): there is no parent to center on.
        protected void PlaceForHiddenMain()
        {
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = true;
        }

        // The stored password is the ActiveScreen registry value, decrypted. If that value is
        // absent or decryption throws, the caller's catch leaves the dialog open with no message.
        protected virtual bool IsPasswordCorrect(string password)
        {
            return Encrypter.AESDecrypt(Microsoft.Win32.Registry.GetValue(registry_path, "ActiveScreen", null).ToString()) == password;
        }

        // Runs after a correct password: sets the caller's flag and closes the dialog.
        protected virtual void OnPasswordAccepted()
        {
            setFlag(true);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            setFlag(false);
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsPasswordCorrect(txtPass.Text))
                {
                    OnPasswordAccepted();
                }
                else
                {
                    error.SetError(btnOK, Lang.wrongPass);
                    counter++;

                    // If user makes 3 unsuccessful attempts, he is offered to recover the password.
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

        // OK is enabled only at four or more characters.
        private void txtPass_TextChanged(object sender, EventArgs e)
        {
            error.Clear();

            if (txtPass.Text.Length >= 4)
            {
                btnOK.Enabled = true;
            }
            else
            {
                btnOK.Enabled = false;
            }
        }

        private void PasswordPrompt_Load(object sender, EventArgs e)
        {
            LoadTheme();
            SetLanguage();
            SetOnTop();
        }

        private System.ComponentModel.IContainer components = null;
        private Button btnCancel;
        private Button btnOK;
        private TextBox txtPass;
        protected Label labelConfirmPassword;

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
            this.labelConfirmPassword = new Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new Point(186, 73);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new Point(12, 73);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // txtPass
            // 
            this.txtPass.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPass.Location = new Point(12, 42);
            this.txtPass.Name = "txtPass";
            this.txtPass.Size = new Size(249, 23);
            this.txtPass.TabIndex = 7;
            this.txtPass.UseSystemPasswordChar = true;
            this.txtPass.TextChanged += new EventHandler(this.txtPass_TextChanged);
            // 
            // labelConfirmPassword (two lines high, for the longer texts)
            // 
            this.labelConfirmPassword.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelConfirmPassword.Location = new Point(9, 9);
            this.labelConfirmPassword.Name = "labelConfirmPassword";
            this.labelConfirmPassword.Size = new Size(252, 30);
            this.labelConfirmPassword.TabIndex = 10;
            this.labelConfirmPassword.Text = "Confirm current password:";
            this.labelConfirmPassword.TextAlign = ContentAlignment.BottomLeft;
            // 
            // PasswordPrompt
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(273, 108);
            this.Controls.Add(this.labelConfirmPassword);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPass);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordPrompt";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Password";
            this.Load += new EventHandler(this.PasswordPrompt_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
