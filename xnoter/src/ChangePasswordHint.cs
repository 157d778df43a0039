/*
 * Lets the user replace the password hint, kept AES-encrypted in the registry value ImageCode
 * under the current user's Control Panel\Desktop key. The hint panel and OK stay disabled until
 * the typed password equals the decrypted ActiveScreen value. Any later edit of the password locks
 * them again and clears the shown hint. Every third wrong attempt resets the count and opens
 * AskToRecoverPassword. OK writes the new hint encrypted and closes; Load applies theme, language
 * and topmost from the app settings.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Win32;
using encrlib;

namespace xnoter
{
    /// <summary>
    /// Changes the password hint (registry ImageCode) after the current password is verified,
    /// as ChangePassword does for the password.
    /// </summary>
    public class ChangePasswordHint : XtraForm
    {
        ErrorProvider error;
        string registry_path = @"HKEY_CURRENT_USER\Control Panel\Desktop";
        /// <summary>
        /// Wrong verifications since the last recovery offer; it goes back to 0 when it reaches 3.
        /// </summary>
        int counter;

        private Label labelConfirmPassword;
        private TextBox txtPass;
        private Button btnVerify;
        private Panel panelHint;
        private Label labelCurrentHint;
        private TextBox txtCurrentHint;
        private Label labelNewHint;
        private TextBox txtNewHint;
        private Button btnOK;
        private Button btnCancel;

        public ChangePasswordHint()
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
            this.Text = Lang.btnChangePassHint;
            labelConfirmPassword.Text = Lang.labelConfirmCurrentPassword;
            btnVerify.Text = Lang.btnVerify;
            labelCurrentHint.Text = Lang.labelCurrentPassHint;
            labelNewHint.Text = Lang.labelNewPassHint;
            btnOK.Text = Lang.btnOK;
            btnCancel.Text = Lang.btnCancel;
        }

        private void btnVerify_Click(object sender, EventArgs e)
        {
            try
            {
                // A missing ActiveScreen value makes ToString throw; the outer catch then leaves
                // the form unchanged.
                if (Encrypter.AESDecrypt(Registry.GetValue(registry_path, "ActiveScreen", null).ToString()) == txtPass.Text)
                {
                    // ImageCode may be empty or the plain placeholder left by a password removal.
                    try
                    {
                        txtCurrentHint.Text = Encrypter.AESDecrypt(Registry.GetValue(registry_path, "ImageCode", null).ToString());
                    }
                    catch
                    {
                        txtCurrentHint.Text = "";
                    }
                    panelHint.Enabled = true;
                    // A new hint typed before verifying enables OK straight away.
                    btnOK.Enabled = txtNewHint.Text.Length > 0;
                    txtNewHint.Focus();
                    // Enter now presses OK instead of Verify.
                    this.AcceptButton = btnOK;
                }
                else
                {
                    error.SetError(btnVerify, Lang.wrongPass);
                    counter++;

                    // If user makes 3 unsuccessful attempts, he is offered to recover the password.
                    if (counter == 3)
                    {
                        counter = 0;
                        new AskToRecoverPassword().ShowDialog();
                        // Clearing the password also fires its TextChanged handler, which removes
                        // the error and disables Verify.
                        txtPass.Clear();
                        txtPass.Focus();
                    }
                }
            }
            catch { }
        }

        // Verify is enabled only at four or more characters; any edit locks the hint again.
        private void txtPass_TextChanged(object sender, EventArgs e)
        {
            error.Clear();
            // Example: a three-character password such as "abc" keeps Verify disabled; a fourth
            // character enables it.
            btnVerify.Enabled = txtPass.Text.Length >= 4;
            panelHint.Enabled = false;
            btnOK.Enabled = false;
            txtCurrentHint.Clear();
            // Enter goes back to Verify until the changed password is checked again.
            this.AcceptButton = btnVerify;
        }

        private void txtNewHint_TextChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = txtNewHint.Text.Length > 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // A failed write is swallowed and the form still closes.
                Registry.SetValue(registry_path, "ImageCode", Encrypter.AESEncrypt(txtNewHint.Text));
            }
            catch { }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ChangePasswordHint_Load(object sender, EventArgs e)
        {
            LoadTheme();
            SetLanguage();
            SetOnTop();
        }

        private void InitializeComponent()
        {
            this.labelConfirmPassword = new Label();
            this.txtPass = new TextBox();
            this.btnVerify = new Button();
            this.panelHint = new Panel();
            this.labelCurrentHint = new Label();
            this.txtCurrentHint = new TextBox();
            this.labelNewHint = new Label();
            this.txtNewHint = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.panelHint.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelConfirmPassword
            // 
            this.labelConfirmPassword.AutoSize = true;
            this.labelConfirmPassword.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelConfirmPassword.Location = new Point(9, 9);
            this.labelConfirmPassword.Name = "labelConfirmPassword";
            this.labelConfirmPassword.Size = new Size(144, 13);
            this.labelConfirmPassword.TabIndex = 4;
            this.labelConfirmPassword.Text = "Confirm current password:";
            // 
            // txtPass
            // 
            this.txtPass.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPass.Location = new Point(12, 25);
            this.txtPass.Name = "txtPass";
            this.txtPass.Size = new Size(351, 23);
            this.txtPass.TabIndex = 0;
            this.txtPass.UseSystemPasswordChar = true;
            this.txtPass.TextChanged += new EventHandler(this.txtPass_TextChanged);
            // 
            // btnVerify
            // 
            this.btnVerify.Enabled = false;
            this.btnVerify.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnVerify.Location = new Point(288, 53);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new Size(75, 23);
            this.btnVerify.TabIndex = 1;
            this.btnVerify.Text = "Verify";
            this.btnVerify.UseVisualStyleBackColor = true;
            this.btnVerify.Click += new EventHandler(this.btnVerify_Click);
            // 
            // panelHint
            // 
            this.panelHint.Controls.Add(this.labelCurrentHint);
            this.panelHint.Controls.Add(this.txtCurrentHint);
            this.panelHint.Controls.Add(this.labelNewHint);
            this.panelHint.Controls.Add(this.txtNewHint);
            this.panelHint.Enabled = false;
            this.panelHint.Location = new Point(2, 82);
            this.panelHint.Name = "panelHint";
            this.panelHint.Size = new Size(372, 96);
            this.panelHint.TabIndex = 2;
            // 
            // labelCurrentHint
            // 
            this.labelCurrentHint.AutoSize = true;
            this.labelCurrentHint.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrentHint.Location = new Point(7, 1);
            this.labelCurrentHint.Name = "labelCurrentHint";
            this.labelCurrentHint.Size = new Size(124, 13);
            this.labelCurrentHint.TabIndex = 0;
            this.labelCurrentHint.Text = "Current password hint:";
            // 
            // txtCurrentHint
            // 
            this.txtCurrentHint.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentHint.Location = new Point(10, 17);
            this.txtCurrentHint.Name = "txtCurrentHint";
            this.txtCurrentHint.ReadOnly = true;
            this.txtCurrentHint.Size = new Size(351, 23);
            this.txtCurrentHint.TabIndex = 1;
            this.txtCurrentHint.TabStop = false;
            // 
            // labelNewHint
            // 
            this.labelNewHint.AutoSize = true;
            this.labelNewHint.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelNewHint.Location = new Point(7, 48);
            this.labelNewHint.Name = "labelNewHint";
            this.labelNewHint.Size = new Size(110, 13);
            this.labelNewHint.TabIndex = 2;
            this.labelNewHint.Text = "New password hint:";
            // 
            // txtNewHint
            // 
            this.txtNewHint.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtNewHint.Location = new Point(10, 64);
            this.txtNewHint.Name = "txtNewHint";
            this.txtNewHint.Size = new Size(351, 23);
            this.txtNewHint.TabIndex = 3;
            this.txtNewHint.TextChanged += new EventHandler(this.txtNewHint_TextChanged);
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new Point(12, 188);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new Point(288, 188);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // ChangePasswordHint
            // 
            this.AcceptButton = this.btnVerify;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(375, 223);
            this.Controls.Add(this.panelHint);
            this.Controls.Add(this.labelConfirmPassword);
            this.Controls.Add(this.txtPass);
            this.Controls.Add(this.btnVerify);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePasswordHint";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Change password hint";
            this.Load += new EventHandler(this.ChangePasswordHint_Load);
            this.panelHint.ResumeLayout(false);
            this.panelHint.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
