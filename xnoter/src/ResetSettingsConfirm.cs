/*
 * Asks the user to confirm a settings reset and reports the answer through resetAll on the
 * Settings object given to the constructor. Yes sets it to true, No sets it to false, and closing
 * the window any other way leaves it unchanged. The Clear database checkbox is recorded separately
 * in reset.ini in the startup folder on every toggle. When it is checked, a second Yes/No prompt
 * must be accepted before Yes takes effect.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using App.Configuration;
using DevExpress.XtraEditors;

namespace xnoter
{
    public class ResetSettingsConfirm : XtraForm
    {
        /// <summary>
        /// Shared with the caller; resetAll is the only member this form writes.
        /// </summary>
        private readonly Settings set;
        private ToolTip emptyDatabaseTip;

        private IContainer components;
        private TextBox txtMessage;
        public Button btnNo;
        public Button btnYes;
        private PictureBox pictureBox1;
        private CheckBox chkClearDatabase;

        /// <summary>
        /// The tooltip is built after InitializeComponent because chkClearDatabase must exist
        /// before SetToolTip can attach to it.
        /// </summary>
        public ResetSettingsConfirm(Settings s)
        {
            InitializeComponent();
            set = s;
            emptyDatabaseTip = new ToolTip();
            emptyDatabaseTip.ToolTipIcon = ToolTipIcon.Warning;
            emptyDatabaseTip.ToolTipTitle = Lang.labelWarning;
            emptyDatabaseTip.SetToolTip(chkClearDatabase, Lang.ClearDatabaseToolTip);
        }

        private void SetLanguage()
        {

            this.Text = Lang.resetApp;
            txtMessage.Text = Lang.MsgBoxResetSettingsText;
            chkClearDatabase.Text = Lang.chkClearDatabase;
            btnYes.Text = Lang.btnYes;
        }

        private void LoadSettings()
        {
            System.Media.SystemSounds.Asterisk.Play();

            if (ConfigurationManager.AppSettings["Front"] == "1")
            {
                this.TopMost = true;
            }
        }

        private void LoadTheme()
        {
            if (ConfigurationManager.AppSettings["app"] == "light")
            {
                this.FormBorderEffect = FormBorderEffect.Shadow;
            }
        }

        /// <summary>
        /// False is written explicitly, so a true left from an earlier use of the same Settings
        /// object is cleared.
        /// </summary>
        private void btnNo_Click(object sender, EventArgs e)
        {
            set.resetAll = false;
            this.Close();
        }

        /// <summary>
        /// If the checkbox is checked and the wipe prompt is answered No, the form stays open and
        /// resetAll keeps its previous value.
        /// </summary>
        private void btnYes_Click(object sender, EventArgs e)
        {
            if (chkClearDatabase.Checked)
            {
                var result = MessageBox.Show(Lang.MsgbxWipeDatabase, "Xnoter", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    set.resetAll = true;
                    Close();
                }
            }
            else
            {
                set.resetAll = true;
                Close();
            }
        }

        /// <summary>
        /// SetLanguage changes this text on load; clearing ActiveControl keeps focus and the caret
        /// out of the read-only message box.
        /// </summary>
        private void txtMessage_TextChanged(object sender, EventArgs e)
        {
            this.ActiveControl = null;
        }

        private void ResetSettingsConfirm_Load(object sender, EventArgs e)
        {
            // SetLanguage runs last and overwrites the designer titles and captions. btnNo keeps
            // its designer text.
            LoadTheme();
            LoadSettings();
            SetLanguage();
        }

        private void txtMessage_Enter(object sender, EventArgs e)
        {
            this.ActiveControl = null;
        }

        /// <summary>
        /// The write happens on every toggle, so reset.ini holds the last checkbox state whichever
        /// button closes the form.
        /// </summary>
        private void chkClearDatabase_CheckedChanged(object sender, EventArgs e)
        {
            if (chkClearDatabase.Checked)
            {
                AppConfiguration.Write(Application.StartupPath + "\\reset.ini", "WIPE_DATABASE", "1", "Config");
            }
            else
            {
                AppConfiguration.Write(Application.StartupPath + "\\reset.ini", "WIPE_DATABASE", "0", "Config");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton makes Enter act as Yes. No CancelButton is set, so Escape does not trigger
        /// No.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ResetSettingsConfirm));
            this.txtMessage = new TextBox();
            this.btnNo = new Button();
            this.btnYes = new Button();
            this.pictureBox1 = new PictureBox();
            this.chkClearDatabase = new CheckBox();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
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
            this.txtMessage.Size = new Size(215, 45);
            this.txtMessage.TabIndex = 18;
            this.txtMessage.Text = "Application settings will be reset. Continue?";
            this.txtMessage.TextChanged += new EventHandler(this.txtMessage_TextChanged);
            this.txtMessage.Enter += new EventHandler(this.txtMessage_Enter);
            // 
            // btnNo
            // 
            this.btnNo.Anchor = AnchorStyles.Bottom;
            this.btnNo.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnNo.Location = new Point(220, 105);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new Size(75, 23);
            this.btnNo.TabIndex = 17;
            this.btnNo.Text = "No";
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Click += new EventHandler(this.btnNo_Click);
            // 
            // btnYes
            // 
            this.btnYes.Anchor = AnchorStyles.Bottom;
            this.btnYes.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnYes.Location = new Point(12, 105);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new Size(75, 23);
            this.btnYes.TabIndex = 16;
            this.btnYes.Text = "Yes";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new EventHandler(this.btnYes_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(32, 32);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 19;
            this.pictureBox1.TabStop = false;
            // 
            // chkClearDatabase
            // 
            this.chkClearDatabase.AutoSize = true;
            this.chkClearDatabase.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkClearDatabase.Location = new Point(50, 63);
            this.chkClearDatabase.Name = "chkClearDatabase";
            this.chkClearDatabase.Size = new Size(102, 17);
            this.chkClearDatabase.TabIndex = 20;
            this.chkClearDatabase.Text = "Clear database";
            this.chkClearDatabase.UseVisualStyleBackColor = true;
            this.chkClearDatabase.CheckedChanged += new EventHandler(this.chkClearDatabase_CheckedChanged);
            // 
            // ResetSettingsConfirm
            // 
            this.AcceptButton = this.btnYes;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(307, 140);
            this.Controls.Add(this.chkClearDatabase);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnYes);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResetSettingsConfirm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Reset settings";
            this.Load += new EventHandler(this.ResetSettingsConfirm_Load);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
