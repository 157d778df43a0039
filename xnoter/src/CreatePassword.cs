/*
 * Collects a new password and its hint. On Save it stores both, each passed through
 * Encrypter.AESEncrypt, as registry values under the current user's Desktop key. Save stays
 * disabled until the password has at least four characters and the hint is not empty, and one
 * TextChanged handler serves both boxes. On Load the theme, the localized texts and the topmost
 * option are applied, in that order.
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
    /// Creates the password from Settings: the password (at least four characters) and its hint
    /// are saved in the registry (ActiveScreen, ImageCode). Settings reads the registry again after
    /// it closes; Cancel writes nothing.
    /// </summary>
    public class CreatePassword : XtraForm
    {
        /// <summary>
        /// Registry.SetValue takes a full key path that begins with the hive name, and it creates
        /// the key if the key is missing.
        /// </summary>
        string registry_path = @"HKEY_CURRENT_USER\Control Panel\Desktop";

        private Label labelNewPassw;
        private TextBox txtNewPassword;
        private CheckBox chkShowChars;
        private Label labelPassHint;
        private TextBox txtHint;
        private Button btnSave;
        private Button btnCancel;

        public CreatePassword(Settings s)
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
        private void SetLanguage()
        {
            this.Text = Lang.add_pass_Title;
            labelNewPassw.Text = Lang.labelNewPassw;
            chkShowChars.Text = Lang.chkShowChars;
            labelPassHint.Text = Lang.labelPassHint;
            btnSave.Text = Lang.btnSave;
            btnCancel.Text = Lang.btnCancel;
        }

        // Save needs a password of four or more characters and a hint, as ChangePassword does.
        private void txtNewPassword_TextChanged(object sender, EventArgs e)
        {
            // For example, "abc" with hint "x" keeps Save disabled, and "abcd" with "x" enables
            // it. Both boxes call this handler, so editing either one checks the rule again.
            btnSave.Enabled = txtNewPassword.Text.Length >= 4 && txtHint.Text.Length > 0;
        }

        private void chkShowChars_CheckedChanged(object sender, EventArgs e)
        {
            // When the box is checked the password shows as plain text. Focus then returns to the
            // password box, so typing continues there.
            txtNewPassword.UseSystemPasswordChar = !chkShowChars.Checked;
            txtNewPassword.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The password is written before the hint. A throw from either write skips
                // whatever follows it in the try, and the form still closes.
                Registry.SetValue(registry_path, "ActiveScreen", Encrypter.AESEncrypt(txtNewPassword.Text));
                Registry.SetValue(registry_path, "ImageCode", Encrypter.AESEncrypt(txtHint.Text));
            }
            catch { }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CreatePassword_Load(object sender, EventArgs e)
        {
            LoadTheme();
            SetLanguage();
            SetOnTop();
        }

        /// <summary>
        /// btnSave starts disabled, so it cannot be used until the TextChanged check passes.
        /// CancelButton binds Escape to Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelNewPassw = new Label();
            this.txtNewPassword = new TextBox();
            this.chkShowChars = new CheckBox();
            this.labelPassHint = new Label();
            this.txtHint = new TextBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // labelNewPassw
            // 
            this.labelNewPassw.AutoSize = true;
            this.labelNewPassw.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelNewPassw.Location = new Point(9, 9);
            this.labelNewPassw.Name = "labelNewPassw";
            this.labelNewPassw.Size = new Size(86, 13);
            this.labelNewPassw.TabIndex = 5;
            this.labelNewPassw.Text = "New password:";
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtNewPassword.Location = new Point(12, 25);
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.Size = new Size(351, 23);
            this.txtNewPassword.TabIndex = 0;
            this.txtNewPassword.UseSystemPasswordChar = true;
            this.txtNewPassword.TextChanged += new EventHandler(this.txtNewPassword_TextChanged);
            // 
            // chkShowChars
            // 
            this.chkShowChars.AutoSize = true;
            this.chkShowChars.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkShowChars.Location = new Point(12, 53);
            this.chkShowChars.Name = "chkShowChars";
            this.chkShowChars.Size = new Size(110, 17);
            this.chkShowChars.TabIndex = 1;
            this.chkShowChars.TabStop = false;
            this.chkShowChars.Text = "Show characters";
            this.chkShowChars.UseVisualStyleBackColor = true;
            this.chkShowChars.CheckedChanged += new EventHandler(this.chkShowChars_CheckedChanged);
            // 
            // labelPassHint
            // 
            this.labelPassHint.AutoSize = true;
            this.labelPassHint.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelPassHint.Location = new Point(9, 78);
            this.labelPassHint.Name = "labelPassHint";
            this.labelPassHint.Size = new Size(84, 13);
            this.labelPassHint.TabIndex = 6;
            this.labelPassHint.Text = "Password hint:";
            // 
            // txtHint
            // 
            this.txtHint.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtHint.Location = new Point(12, 94);
            this.txtHint.Name = "txtHint";
            this.txtHint.Size = new Size(351, 23);
            this.txtHint.TabIndex = 2;
            this.txtHint.TextChanged += new EventHandler(this.txtNewPassword_TextChanged);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new Point(12, 133);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new Point(288, 133);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // CreatePassword
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(375, 168);
            this.Controls.Add(this.labelNewPassw);
            this.Controls.Add(this.txtNewPassword);
            this.Controls.Add(this.chkShowChars);
            this.Controls.Add(this.labelPassHint);
            this.Controls.Add(this.txtHint);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreatePassword";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add password";
            this.Load += new EventHandler(this.CreatePassword_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
