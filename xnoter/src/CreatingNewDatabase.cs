/*
 * Builds a new database once the window is on screen, then shows how it went. Shown moves an
 * existing xnoter.db from the program folder into a timestamped subfolder of the Settings backup
 * folder. It then calls Database.EnsureSchema and saves the Recovery setting. The constructor
 * resets databaseCreated on Settings, and Shown sets it true only after all of these steps
 * succeed. OK stays disabled until the work ends, whether it succeeds or fails.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace xnoter
{
    /// <summary>
    /// Creates the new, empty database once the window shows. The old xnoter.db is moved to a
    /// dated folder under the backup folder, as a file Import accepts. Success sets
    /// databaseCreated on the Settings form.
    /// </summary>
    public class CreatingNewDatabase : XtraForm
    {
        /// <summary>
        /// The Settings form supplies backupFolder and receives databaseCreated.
        /// </summary>
        private readonly Settings stt;
        private readonly SaveParams sp = new SaveParams();
        private System.ComponentModel.IContainer components = null;
        private Label labelStatus;
        private TextBox txtMessage;
        private Button btnOK;

        public CreatingNewDatabase(Settings s)
        {
            InitializeComponent();
            stt = s;
            stt.databaseCreated = false;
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
            this.Text = Lang.btnCreateDatabase;
            labelStatus.Text = Lang.labelGeneratingDatabase;
            btnOK.Text = Lang.btnOK;
        }

        private void CreatingNewDatabase_Load(object sender, EventArgs e)
        {
            LoadTheme();
            SetLanguage();
            SetOnTop();
        }

        private void CreatingNewDatabase_Shown(object sender, EventArgs e)
        {
            // Refresh paints the form now, because the work below runs on the UI thread and would
            // otherwise leave the window unpainted until it ends.
            this.Refresh();
            string database = Application.StartupPath + "\\xnoter.db";
            // The folder name uses the local clock in the form yyyy-MM-dd_HH-mm-ss, so the name
            // changes each second.
            string oldFolder = stt.backupFolder + "\\" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
            try
            {
                // When there is no old database, nothing is moved and txtMessage stays empty.
                if (File.Exists(database))
                {
                    Directory.CreateDirectory(oldFolder);
                    File.Move(database, oldFolder + "\\xnoter.db");
                    txtMessage.Text = Lang.NewDBMessageText + Environment.NewLine + oldFolder;
                }
                Database.EnsureSchema();
                // The new database holds no recovery questions.
                sp.SaveSettings("Recovery", "1");
                stt.databaseCreated = true;
                labelStatus.Text = Lang.labelGeneratingDatabase_Done;
            }
            catch
            {
                // Any failure, including one in the move, leaves databaseCreated false. If the
                // move had already happened, the old file stays in the backup folder.
                labelStatus.Text = Lang.labelGeneratingDatabase_Error;
            }
            // OK is enabled after both success and failure, so the user can close the window.
            btnOK.Enabled = true;
            btnOK.Focus();
        }

        private void txtMessage_Enter(object sender, EventArgs e)
        {
            this.ActiveControl = null;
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
            this.txtMessage = new TextBox();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelStatus.Location = new Point(9, 12);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new Size(160, 15);
            this.labelStatus.TabIndex = 2;
            this.labelStatus.Text = "Creating the database...";
            // 
            // txtMessage
            // 
            this.txtMessage.BorderStyle = BorderStyle.None;
            this.txtMessage.Cursor = Cursors.Default;
            this.txtMessage.Location = new Point(12, 36);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            this.txtMessage.Size = new Size(363, 45);
            this.txtMessage.TabIndex = 1;
            this.txtMessage.Enter += new EventHandler(this.txtMessage_Enter);
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Location = new Point(300, 90);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // CreatingNewDatabase
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(387, 125);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.btnOK);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreatingNewDatabase";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Create a new database";
            this.Load += new EventHandler(this.CreatingNewDatabase_Load);
            this.Shown += new EventHandler(this.CreatingNewDatabase_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
