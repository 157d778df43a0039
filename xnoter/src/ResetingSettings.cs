/*
 * Runs a settings reset inside a small status dialog. Load applies the theme, the translated texts
 * and the optional on-top flag. The reset itself waits for Shown, so the dialog is already on
 * screen while it works. The OK button starts disabled and is enabled only once the attempt ends,
 * whether it worked or failed; clicking it just closes the form.
 */
using System;
using System.Configuration;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using App.Configuration;
using DevExpress.XtraEditors;

namespace xnoter
{
    /// <summary>
    /// Resets every setting once the window shows, clears the notes too when ResetSettingsConfirm
    /// wrote WIPE_DATABASE=1, and writes RESTART=1 to reset.ini, so Settings restarts the program
    /// after this window closes.
    /// </summary>
    public class ResetingSettings : XtraForm
    {
        private readonly SaveParams sp = new SaveParams();
        /// <summary>
        /// The flag file sits next to the executable, and both keys used here live in its Config
        /// section: WIPE_DATABASE is read and RESTART is written.
        /// </summary>
        private readonly string resetFile = Application.StartupPath + "\\reset.ini";
        private System.ComponentModel.IContainer components = null;
        private Label labelStatus;
        private Button btnOK;

        public ResetingSettings()
        {
            InitializeComponent();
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
            this.Text = Lang.MsgBoxResetSettingsTitle;
            labelStatus.Text = Lang.ResetingAppSettingsMessage;
            btnOK.Text = Lang.btnOK;
        }

        private void ResetingSettings_Load(object sender, EventArgs e)
        {
            LoadTheme();
            SetLanguage();
            SetOnTop();
        }

        private void ResetingSettings_Shown(object sender, EventArgs e)
        {
            // The reset runs on the UI thread and blocks it, so the form is painted first to show
            // the "resetting" text during the work.
            this.Refresh();
            try
            {
                ResetSettings.ResetToDefaults();
                // The reset removes the recovery questions with the password.
                sp.SaveSettings("Recovery", "1");
                // The notes are wiped only after the settings are back at their defaults, so a
                // failing reset never empties the database.
                if (AppConfiguration.Read(resetFile, "WIPE_DATABASE", "Config") == "1")
                    WipeDatabase();
                // RESTART is written only when every step before it succeeded.
                AppConfiguration.Write(resetFile, "RESTART", "1", "Config");
                labelStatus.Text = Lang.SettingsResetOKMessage;
            }
            catch
            {
                // Any exception lands here, and the steps done before it stay done: for example,
                // the settings may already be reset while the database is untouched and no RESTART
                // is written.
                labelStatus.Text = Lang.ResetSettingsError;
            }
            // OK is disabled in InitializeComponent until this point, so the dialog cannot be
            // accepted during the reset.
            btnOK.Enabled = true;
            btnOK.Focus();
        }

        /// <summary>
        /// Empties the notes, their secure flags, the trash and the reminders; EnsureSchema puts the
        /// empty reminder slot back.
        /// </summary>
        private void WipeDatabase()
        {
            using (SQLiteConnection con = new SQLiteConnection("Data Source=" + Application.StartupPath + "\\xnoter.db;Version=3;"))
            {
                con.Open();
                // One command holds four delete statements, which run in order; the tables stay in
                // place and only their rows go.
                using (SQLiteCommand cmd = new SQLiteCommand("delete from notes; delete from bin; delete from trash; delete from tasks;", con))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            // EnsureSchema runs after the connection above is disposed.
            Database.EnsureSchema();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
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
            this.labelStatus = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // labelStatus
            // 
            this.labelStatus.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelStatus.Location = new Point(12, 12);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new Size(283, 50);
            this.labelStatus.TabIndex = 1;
            this.labelStatus.Text = "Resetting the settings...";
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Location = new Point(220, 70);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // ResetingSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(307, 105);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.btnOK);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResetingSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Reset settings";
            this.Load += new EventHandler(this.ResetingSettings_Load);
            this.Shown += new EventHandler(this.ResetingSettings_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
