/*
 * Shows a password hint read from the current user's registry and decrypted with AES, in a
 * read-only box. The form takes the ChangePassword that opened it as owner. Whichever way this
 * form closes, its FormClosed handler re-enables that form's forgot-password link. Load applies
 * the theme, language and top-most setting before the hint is read and focus moves to Close.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using encrlib;

namespace xnoter
{
    /// <summary>
    /// Shows the stored password hint to ChangePassword (modeless, after three wrong tries) and
    /// enables its "forgot password" link again when it closes.
    /// </summary>
    public class ViewPasswordHint_2 : XtraForm
    {
        /// <summary>
        /// ImageCode is read from this key in the current user's hive.
        /// </summary>
        string registry_path = @"HKEY_CURRENT_USER\Control Panel\Desktop";
        ChangePassword changePassword;

        private Label labelPassHint;
        private TextBox txtHint;
        private Button btnClose;

        public ViewPasswordHint_2(ChangePassword cp)
        {
            InitializeComponent();
            // The reference is kept so FormClosed can reach the link it re-enables.
            changePassword = cp;
            // Owned by the modal ChangePassword, so it does not fall behind it.
            this.Owner = cp;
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
            this.Text = Lang.passwordRecoveryTitle;
            labelPassHint.Text = Lang.labelCurrentPassHint;
            btnClose.Text = Lang.btnClose;
        }

        // ImageCode may be missing, empty or the plain placeholder left by a password removal;
        // then no hint is shown.
        private void LoadHint()
        {
            try
            {
                // A missing value makes GetValue return the null default, and ToString then
                // throws; that and a failed decryption both end in the catch.
                txtHint.Text = Encrypter.AESDecrypt(Microsoft.Win32.Registry.GetValue(registry_path, "ImageCode", null).ToString());
            }
            catch
            {
                txtHint.Text = "";
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ViewPasswordHint_2_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This runs for the Close button, Esc and the title bar alike, since each of them ends
            // in FormClosed.
            changePassword.linkForgotPassword.Enabled = true;
        }

        private void ViewPasswordHint_2_Load(object sender, EventArgs e)
        {
            LoadTheme();
            SetLanguage();
            SetOnTop();
            LoadHint();
            // With focus on Close, Enter or Esc dismisses the hint at once.
            this.ActiveControl = btnClose;
        }

        private void InitializeComponent()
        {
            this.labelPassHint = new Label();
            this.txtHint = new TextBox();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // labelPassHint
            // 
            this.labelPassHint.AutoSize = true;
            this.labelPassHint.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelPassHint.Location = new Point(9, 11);
            this.labelPassHint.Name = "labelPassHint";
            this.labelPassHint.Size = new Size(124, 13);
            this.labelPassHint.TabIndex = 2;
            this.labelPassHint.Text = "Current password hint:";
            // 
            // txtHint
            // 
            this.txtHint.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtHint.Location = new Point(12, 27);
            this.txtHint.Name = "txtHint";
            this.txtHint.ReadOnly = true;
            this.txtHint.Size = new Size(249, 23);
            this.txtHint.TabIndex = 1;
            this.txtHint.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new Point(186, 58);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // ViewPasswordHint_2
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(273, 93);
            this.Controls.Add(this.labelPassHint);
            this.Controls.Add(this.txtHint);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ViewPasswordHint_2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Password hint";
            this.FormClosed += new FormClosedEventHandler(this.ViewPasswordHint_2_FormClosed);
            this.Load += new EventHandler(this.ViewPasswordHint_2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
