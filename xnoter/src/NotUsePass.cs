/*
 * Asks the user to retype the current password before password protection is turned off, and
 * records the outcome in the isPassOK flag of the Settings object passed in. The constructor
 * clears that flag first, so any close other than a matching OK leaves it false. Typing enables OK
 * once four characters are present. OK decrypts the value stored under ActiveScreen in
 * HKEY_CURRENT_USER\Control Panel\Desktop and compares it with the typed text. Every third
 * mismatch opens AskToRecoverPassword and empties the box, and theme, captions and top-most state
 * are applied on Load.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Configuration;
using encrlib;

namespace xnoter
{
    public class NotUsePass : XtraForm
    {
        /// <summary>
        /// Created in the constructor; it marks btnOK after a wrong password and is cleared on
        /// every text change.
        /// </summary>
        ErrorProvider error;
        string registry_path = @"HKEY_CURRENT_USER\Control Panel\Desktop";
        Settings stt;
        /// <summary>
        /// Counts wrong attempts since the last recovery offer; it stays between 0 and 2 between
        /// clicks because it resets on reaching 3.
        /// </summary>
        int counter;

        public NotUsePass(Settings st)
        {
            InitializeComponent();
            stt = st;
            stt.isPassOK = false;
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
            this.Text = Lang.DeactivatePasswordFormTitle;
            labelConfirmPassword.Text = Lang.labelConfirmCurrentPassword;
            btnOK.Text = Lang.btnOK;
            btnCancel.Text = Lang.btnCancel;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            stt.isPassOK = false;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Any exception while reading or decrypting, such as a missing ActiveScreen value, is
            // caught, and the form stays open without a message.
            try
            {
                // Decrypt password and compare. User must give password in order to deactivate the password.
                if (Encrypter.AESDecrypt(Microsoft.Win32.Registry.GetValue(registry_path, "ActiveScreen", null).ToString()) == txtPass.Text)
                {
                    // Set before Close so the flag is already true by the time the form closes.
                    stt.isPassOK = true;
                    this.Close();
                }
                else
                {
                    error.SetError(btnOK, Lang.wrongPass);
                    // Worked trace: the first and second mismatches only show the error, the third
                    // opens the recovery prompt and resets the count, and the fourth counts as one
                    // again.
                    counter++;

                    // If user makes 3 unsuccessful attempts, he is offered to recover the password.
                    if (counter == 3)
                    {
                        counter = 0;
                        new AskToRecoverPassword().ShowDialog();
                        // Clearing the box raises txtPass_TextChanged, which removes the error
                        // mark and disables OK because the length drops to zero.
                        txtPass.Clear();
                        txtPass.Focus();
                    }
                }
            }
            catch { }
        }

        private void txtPass_TextChanged(object sender, EventArgs e)
        {
            // Any edit removes the previous wrong-password mark before the length check runs.
            error.Clear();

            // If password's characters count >= 4, user can click OK. Otherwise, he cannot (for security reasons).
            if (txtPass.Text.Length >= 4)
            {
                // Example: three characters keep OK disabled and the fourth enables it; btnOK also
                // starts disabled in InitializeComponent.
                btnOK.Enabled = true;
            }
            else
            {
                btnOK.Enabled = false;
            }
        }

        private void NotUsePass_Load(object sender, EventArgs e)
        {
            // Runs after InitializeComponent, so the Lang captions replace the designer's English
            // defaults.
            LoadTheme();
            SetLanguage();
            SetOnTop();
        }

        private System.ComponentModel.IContainer components = null;
        private Button btnCancel;
        private Button btnOK;
        private TextBox txtPass;
        private Label labelConfirmPassword;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotUsePass));
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.txtPass = new TextBox();
            this.labelConfirmPassword = new Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new Point(186, 58);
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
            this.btnOK.Location = new Point(12, 58);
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
            this.txtPass.Location = new Point(12, 27);
            this.txtPass.Name = "txtPass";
            this.txtPass.Size = new Size(249, 23);
            this.txtPass.TabIndex = 7;
            this.txtPass.UseSystemPasswordChar = true;
            this.txtPass.TextChanged += new EventHandler(this.txtPass_TextChanged);
            // 
            // labelConfirmPassword
            // 
            this.labelConfirmPassword.AutoSize = true;
            this.labelConfirmPassword.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelConfirmPassword.Location = new Point(9, 11);
            this.labelConfirmPassword.Name = "labelConfirmPassword";
            this.labelConfirmPassword.Size = new Size(144, 13);
            this.labelConfirmPassword.TabIndex = 10;
            this.labelConfirmPassword.Text = "Confirm current password:";
            // 
            // NotUsePass
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(273, 93);
            this.Controls.Add(this.labelConfirmPassword);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPass);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NotUsePass";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Deactivate password";
            this.Load += new EventHandler(this.NotUsePass_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
