/*
 * Runs a two-step password change dialog. The typed current password is compared with the
 * decrypted "ActiveScreen" value under the current user's Control Panel\Desktop registry key, and
 * only a match enables the panel holding the new password, its hint and the generator link. OK
 * encrypts both new values with Encrypter and writes them to "ActiveScreen" and "ImageCode", then
 * closes. Text-change handlers enable Verify and OK only once minimum lengths are met, and Load
 * applies the theme, localized captions and top-most setting from app settings.
 */
namespace xnoter{
    using System;
    using Microsoft.Win32;
    using System.Windows.Forms;
    using System.Security.Cryptography;
    using encrlib;
    using System.Configuration;

    
    public class ChangePassword : DevExpress.XtraEditors.XtraForm
    {
        private ErrorProvider error;
        /// <summary>
        /// Failed verifications since the last reset; the third failure shows the forgot-password
        /// link and sets this back to 0.
        /// </summary>
        private int counter;
        private System.ComponentModel.IContainer components;
        private Label labelCurrent;
        private Button btnVerify;
        private TextBox txtNewPassword;
        private Label labelNewPassw;
        private Button btnOK;
        private Button btnCancel;
        private CheckBox chkShowChar;
        private TextBox txtPass;
        private LinkLabel linkGenerate;
        public LinkLabel linkForgotPassword;
        private Panel panelNewPasswordDetails;
        private TextBox txtNewPasswordHint;
        private Label labelNewPasswordHint;
        /// <summary>
        /// A full key path that starts with the hive name, the form Registry.GetValue and
        /// Registry.SetValue take.
        /// </summary>
        private string registry_path = "HKEY_CURRENT_USER\\Control Panel\\Desktop";
        private SaveParams sp = new SaveParams();

        public ChangePassword()
        {
            
            InitializeComponent();
            this.error = new ErrorProvider();
            this.error.RightToLeft = true;
            this.counter = 0;
        }

        private void SetOnTop()
        {
            // Only the exact string "1" makes the form top-most; a missing key leaves it
            // unchanged.
            if (ConfigurationManager.AppSettings["Front"] == "1")
            {
                this.TopMost = true;
            }
        }

        private void LoadTheme()
        {
            if (ConfigurationManager.AppSettings["app"] == "light")
            {
                this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            }
        }

        private void SetLanguage()
        {
            this.Text = Lang.change_pass_Title;
            this.labelCurrent.Text = Lang.labelCurrent;
            this.btnVerify.Text = Lang.btnVerify;
            this.labelNewPassw.Text = Lang.labelNewPassw;
            this.chkShowChar.Text = Lang.chkShowChars;
            this.linkForgotPassword.Text = Lang.forgotPassword;
            this.btnOK.Text = Lang.btnOK;
            this.labelNewPasswordHint.Text = Lang.labelNewPassHint;
            this.btnCancel.Text = Lang.btnCancel;
            this.linkGenerate.Text = Lang.linkGenerate;
        }

        
        /// <summary>
        /// The stored value is decrypted on every click and compared by exact, case-sensitive
        /// string equality. Any exception, including one from a missing registry value, is caught
        /// and leaves the form unchanged with no error shown.
        /// </summary>
        private void btnVerify_Click(object sender, EventArgs e)
        {
            try
            {
                if (Encrypter.AESDecrypt(Registry.GetValue(this.registry_path, "ActiveScreen", null).ToString()) == this.txtPass.Text)
                {
                    this.panelNewPasswordDetails.Enabled = true;
                    this.txtNewPasswordHint.Focus();
                    // Moves Enter from Verify, the initial AcceptButton, to OK once the check
                    // passes.
                    this.AcceptButton = this.btnOK;
                }
                else
                {
                    this.counter++;
                    // With the reset below, the link appears on failures 3, 6, 9 and so on, and
                    // nothing here hides it again.
                    if (this.counter == 3)
                    {
                        this.linkForgotPassword.Visible = true;
                        this.counter = 0;
                    }
                    this.error.SetError(this.btnVerify, Lang.wrongPass);
                }
            }
            catch
            {
            }
        }

        private void txtPass_TextChanged(object sender, EventArgs e)
        {
            
            this.error.Clear();
            // Any edit disables the new-password panel, even at four or more characters, so
            // changing the current password after a successful check requires verifying again.
            if (this.txtPass.Text.Length >= 4)
            {
                this.btnVerify.Enabled = true;
                this.panelNewPasswordDetails.Enabled = false;
            }
            else
            {
                this.btnVerify.Enabled = false;
                this.panelNewPasswordDetails.Enabled = false;
            }
        }

      

     

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Both values are encrypted separately. If a write throws, the exception is swallowed and
        /// the form still closes, so the first value may be saved without the second.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                Registry.SetValue(this.registry_path, "ActiveScreen", Encrypter.AESEncrypt(this.txtNewPassword.Text));
                Registry.SetValue(this.registry_path, "ImageCode", Encrypter.AESEncrypt(this.txtNewPasswordHint.Text));
                
            }
            catch
            {
            }
            base.Close();
        }

        private void chkShowChar_CheckedChanged(object sender, EventArgs e)
        {
            
            if (this.chkShowChar.Checked)
            {
                this.txtNewPassword.UseSystemPasswordChar = false;
                this.txtNewPassword.Focus();
            }
            else
            {
                this.txtNewPassword.UseSystemPasswordChar = true;
                this.txtNewPassword.Focus();
            }
        }

        private void txtNewPassword_TextChanged(object sender, EventArgs e)
        {
            
            // Same rule as the hint handler. Both handlers are needed because either box can
            // complete the pair: for example, hint "x" plus a 3-character password keeps OK off,
            // and typing a fourth character turns it on.
            if (this.txtNewPasswordHint.Text.Length > 0 && this.txtNewPassword.Text.Length >= 4)
            {
                this.btnOK.Enabled = true;
            }
            else
            {
                this.btnOK.Enabled = false;
            }
        }

        private void ChangePass_Load(object sender, EventArgs e)
        {
            
            this.LoadTheme();
            this.SetLanguage();
            this.SetOnTop();
        }

        /// <summary>
        /// Draws an unbiased index in [0, max) by rejection sampling; max must be positive or the
        /// modulo divides by zero.
        /// </summary>
        private static int NextIndex(RNGCryptoServiceProvider random, int max)
        {
            byte[] buffer = new byte[4];
            // Largest multiple of max. For max 64: uint.MaxValue % 64 is 63, so limit is
            // 4294967232, and the 64 values at or above it are redrawn so each remainder is
            // equally likely.
            uint limit = uint.MaxValue - (uint.MaxValue % (uint)max);
            uint value;
            do
            {
                random.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            return (int)(value % (uint)max);
        }

        private void linkGenerate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            /* aqui incia la funciòn que genera una contraseña aleatoria las siguientes 4 lineas corresponden
            a los caracteres disponibles y elige al azar*/
            RNGCryptoServiceProvider random = new RNGCryptoServiceProvider();
            // 64 characters, ñ and Ñ included, which is the longitud passed to NextIndex.
            string caracteres_posibles = "abcdefghijklmnñopqrstuvwxyzABCDEFGHIJKLMNÑOPQRSTUVWXYZ1234567890";
            int longitud = caracteres_posibles.Length;
            char letra;
            int longitudContraseña = 8; // de esta manera podemos cambiar la longitud de la contraseña cambiando esta propiedad de manera dinamica
            string contraseñaReGenerada = string.Empty;
            for (int i = 0; i < longitudContraseña; i++)//este bucle toma en cuenta la var longitud contraseña y con esta realiza todo el proceso descrito
            {
                letra = caracteres_posibles[NextIndex(random, longitud)];
                contraseñaReGenerada += letra.ToString();
                // Runs on every pass. Setting Checked fires CheckedChanged, which reveals the
                // characters. Each Text assignment fires the OK-enabling check, so the box grows
                // from 1 to 8 characters and ends with all 8.
                this.chkShowChar.Checked = true;
                this.txtNewPassword.Text = contraseñaReGenerada;
                this.txtNewPassword.Focus();
                
            }
            
        }
        
        private void linkForgotPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.linkForgotPassword.Enabled = false;
            // Disabled first so repeated clicks do not open more hint windows; the window receives
            // this form.
            new ViewPasswordHint_2(this).Show();
        }
        private void txtNewPasswordHint_TextChanged(object sender, EventArgs e)
        {
            if (this.txtNewPasswordHint.Text.Length > 0 && this.txtNewPassword.Text.Length >= 4)
            {
                this.btnOK.Enabled = true;
            }
            else
            {
                this.btnOK.Enabled = false;
            }
        }

        private void ChangePassword_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string helpFile;
            // The language is chosen from the OK caption that SetLanguage set from Lang. Any
            // caption other than "OK" or "Aceptar", or a missing help file, shows nothing.
            switch (this.btnOK.Text)
            {
                case "OK":
                    helpFile = System.Windows.Forms.Application.StartupPath + @"\help\en-US.chm";
                    if (System.IO.File.Exists(helpFile))
                        System.Windows.Forms.Help.ShowHelp(this, helpFile, HelpNavigator.Topic, "Security.htm");
                    break;

                case "Aceptar":
                    helpFile = Application.StartupPath + @"\help\es-ES.chm";
                    if (System.IO.File.Exists(helpFile))
                        System.Windows.Forms.Help.ShowHelp(this, helpFile, HelpNavigator.Topic, "Seguridad.htm");
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Starts with Verify and OK disabled, the new-password panel disabled and the forgot link
        /// hidden. The handlers above enable them as input arrives.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangePassword));
            this.labelCurrent = new Label();
            this.btnVerify = new Button();
            this.txtNewPassword = new TextBox();
            this.labelNewPassw = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.chkShowChar = new CheckBox();
            this.txtPass = new TextBox();
            this.linkGenerate = new LinkLabel();
            this.linkForgotPassword = new LinkLabel();
            this.panelNewPasswordDetails = new Panel();
            this.txtNewPasswordHint = new TextBox();
            this.labelNewPasswordHint = new Label();
            this.panelNewPasswordDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelCurrent
            // 
            this.labelCurrent.AutoSize = true;
            this.labelCurrent.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrent.Location = new System.Drawing.Point(9, 9);
            this.labelCurrent.Name = "labelCurrent";
            this.labelCurrent.Size = new System.Drawing.Size(131, 13);
            this.labelCurrent.TabIndex = 0;
            this.labelCurrent.Text = "Verify current password:";
            // 
            // btnVerify
            // 
            this.btnVerify.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnVerify.Enabled = false;
            this.btnVerify.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVerify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVerify.Location = new System.Drawing.Point(288, 53);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(75, 23);
            this.btnVerify.TabIndex = 3;
            this.btnVerify.Text = "Verify";
            this.btnVerify.UseVisualStyleBackColor = true;
            this.btnVerify.Click += new EventHandler(this.btnVerify_Click);
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.txtNewPassword.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNewPassword.Location = new System.Drawing.Point(10, 64);
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.Size = new System.Drawing.Size(351, 23);
            this.txtNewPassword.TabIndex = 8;
            this.txtNewPassword.UseSystemPasswordChar = true;
            this.txtNewPassword.TextChanged += new EventHandler(this.txtNewPassword_TextChanged);
            // 
            // labelNewPassw
            // 
            this.labelNewPassw.AutoSize = true;
            this.labelNewPassw.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNewPassw.Location = new System.Drawing.Point(7, 48);
            this.labelNewPassw.Name = "labelNewPassw";
            this.labelNewPassw.Size = new System.Drawing.Size(86, 13);
            this.labelNewPassw.TabIndex = 7;
            this.labelNewPassw.Text = "New password:";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnOK.Enabled = false;
            this.btnOK.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(12, 233);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(288, 233);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // chkShowChar
            // 
            this.chkShowChar.AutoSize = true;
            this.chkShowChar.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShowChar.Location = new System.Drawing.Point(10, 92);
            this.chkShowChar.Name = "chkShowChar";
            this.chkShowChar.Size = new System.Drawing.Size(110, 17);
            this.chkShowChar.TabIndex = 9;
            this.chkShowChar.TabStop = false;
            this.chkShowChar.Text = "Show characters";
            this.chkShowChar.UseVisualStyleBackColor = true;
            this.chkShowChar.CheckedChanged += new EventHandler(this.chkShowChar_CheckedChanged);
            // 
            // txtPass
            // 
            this.txtPass.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.txtPass.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPass.Location = new System.Drawing.Point(12, 25);
            this.txtPass.Name = "txtPass";
            this.txtPass.Size = new System.Drawing.Size(351, 23);
            this.txtPass.TabIndex = 0;
            this.txtPass.UseSystemPasswordChar = true;
            this.txtPass.TextChanged += new EventHandler(this.txtPass_TextChanged);
            // 
            // linkGenerate
            // 
            this.linkGenerate.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.linkGenerate.AutoSize = true;
            this.linkGenerate.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkGenerate.Location = new System.Drawing.Point(307, 92);
            this.linkGenerate.Name = "linkGenerate";
            this.linkGenerate.Size = new System.Drawing.Size(54, 13);
            this.linkGenerate.TabIndex = 10;
            this.linkGenerate.TabStop = true;
            this.linkGenerate.Text = "Generate";
            this.linkGenerate.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkGenerate_LinkClicked);
            // 
            // linkForgotPassword
            // 
            this.linkForgotPassword.AutoSize = true;
            this.linkForgotPassword.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkForgotPassword.Location = new System.Drawing.Point(12, 53);
            this.linkForgotPassword.Name = "linkForgotPassword";
            this.linkForgotPassword.Size = new System.Drawing.Size(100, 13);
            this.linkForgotPassword.TabIndex = 2;
            this.linkForgotPassword.TabStop = true;
            this.linkForgotPassword.Text = "Forgot password?";
            this.linkForgotPassword.Visible = false;
            this.linkForgotPassword.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkForgotPassword_LinkClicked);
            // 
            // panelNewPasswordDetails
            // 
            this.panelNewPasswordDetails.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panelNewPasswordDetails.Controls.Add(this.txtNewPasswordHint);
            this.panelNewPasswordDetails.Controls.Add(this.labelNewPasswordHint);
            this.panelNewPasswordDetails.Controls.Add(this.txtNewPassword);
            this.panelNewPasswordDetails.Controls.Add(this.labelNewPassw);
            this.panelNewPasswordDetails.Controls.Add(this.chkShowChar);
            this.panelNewPasswordDetails.Controls.Add(this.linkGenerate);
            this.panelNewPasswordDetails.Enabled = false;
            this.panelNewPasswordDetails.Location = new System.Drawing.Point(2, 82);
            this.panelNewPasswordDetails.Name = "panelNewPasswordDetails";
            this.panelNewPasswordDetails.Size = new System.Drawing.Size(372, 131);
            this.panelNewPasswordDetails.TabIndex = 4;
            // 
            // txtNewPasswordHint
            // 
            this.txtNewPasswordHint.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.txtNewPasswordHint.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNewPasswordHint.Location = new System.Drawing.Point(10, 17);
            this.txtNewPasswordHint.Name = "txtNewPasswordHint";
            this.txtNewPasswordHint.Size = new System.Drawing.Size(351, 23);
            this.txtNewPasswordHint.TabIndex = 6;
            this.txtNewPasswordHint.TextChanged += new EventHandler(this.txtNewPasswordHint_TextChanged);
            // 
            // labelNewPasswordHint
            // 
            this.labelNewPasswordHint.AutoSize = true;
            this.labelNewPasswordHint.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNewPasswordHint.Location = new System.Drawing.Point(7, 1);
            this.labelNewPasswordHint.Name = "labelNewPasswordHint";
            this.labelNewPasswordHint.Size = new System.Drawing.Size(110, 13);
            this.labelNewPasswordHint.TabIndex = 5;
            this.labelNewPasswordHint.Text = "New password hint:";
            // 
            // ChangePassword
            // 
            this.AcceptButton = this.btnVerify;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 268);
            this.Controls.Add(this.panelNewPasswordDetails);
            this.Controls.Add(this.linkForgotPassword);
            this.Controls.Add(this.txtPass);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnVerify);
            this.Controls.Add(this.labelCurrent);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePassword";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Change password";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ChangePassword_HelpButtonClicked);
            this.Load += new EventHandler(this.ChangePass_Load);
            this.panelNewPasswordDetails.ResumeLayout(false);
            this.panelNewPasswordDetails.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
