/*
 * Dialog that stores one reminder and tells Main to show it. The constructor clears
 * main.startReminderNow. OK encrypts the title, the task and the current time, writes them through
 * WriteTask, sets the flag only if that write succeeds, and then closes. Cancel, Esc or a failed
 * write all close the dialog with the flag still false, so Main opens no sticky. WriteTask is
 * static, so other code can also write or empty the slot.
 */
using System;
using System.Configuration;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using encrlib;

namespace xnoter
{
    /// <summary>
    /// Creates the single reminder: its title and task go into the tasks row 0, and
    /// main.startReminderNow tells Main to open the reminder sticky after this dialog closes.
    /// </summary>
    public class Reminders : XtraForm
    {
        Main main;

        public Reminders(Main m)
        {
            InitializeComponent();
            main = m;
            // Reset on every open, so any close other than a saved reminder opens no sticky.
            main.startReminderNow = false;
        }

        /// <summary>
        /// Writes the reminder slot, tasks row 0, with values already prepared for storage
        /// (encrypted, or the text 'null' for an empty slot). Failures are left to the caller.
        /// </summary>
        internal static void WriteTask(string title, string details, string date)
        {
            // Each call opens its own connection to xnoter.db next to the executable. Any
            // exception propagates to the caller.
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Application.StartupPath + "\\xnoter.db;Version=3;"))
            {
                conn.Open();
                SQLiteCommand cmd = conn.CreateCommand();
                // Because "insert or replace" always targets ID 0, the table holds at most one
                // reminder, and a new one overwrites the previous row.
                cmd.CommandText = "insert or replace into tasks (ID, Title, Details, Date) values (0, @title, @details, @date)";
                cmd.Parameters.AddWithValue("@title", title);
                cmd.Parameters.AddWithValue("@details", details);
                cmd.Parameters.AddWithValue("@date", date);
                cmd.ExecuteNonQuery();
            }
        }

        private void LoadTheme()
        {
            if (ConfigurationManager.AppSettings["app"] == "light")
                this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
        }

        private void SetOnTop()
        {
            if (ConfigurationManager.AppSettings["Front"] == "1")
            {
                this.TopMost = true;
            }
        }

        private void SetLanguage()
        {
            this.Text = Lang.NewReminderTitle;
            labelTitle.Text = Lang.labelTitle;
            labelTask.Text = Lang.reminderTask;
            btnOK.Text = Lang.btnOK;
            btnCancel.Text = Lang.btnCancel;
        }

        /// <summary>
        /// A reminder needs both a title and a task.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            // The check uses trimmed text, so whitespace-only input keeps OK disabled. The
            // untrimmed text is what gets saved.
            btnOK.Enabled = txtTitle.Text.Trim() != "" && txtTask.Text.Trim() != "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                WriteTask(Encrypter.TripleDESEncrypt(txtTitle.Text), Encrypter.TripleDESEncrypt(txtTask.Text),
                    Encrypter.TripleDESEncrypt(DateTime.Now.ToString()));
                // Reached only after WriteTask returns. If it throws, the empty catch leaves the
                // flag false and the dialog still closes.
                main.startReminderNow = true;
            }
            catch { }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing without writing anything leaves startReminderNow as the constructor set it,
            // which is false.
            this.Close();
        }

        private void Reminders_Load(object sender, EventArgs e)
        {
            LoadTheme();
            SetLanguage();
            SetOnTop();
        }

        private System.ComponentModel.IContainer components = null;
        private Label labelTitle;
        private TextBox txtTitle;
        private Label labelTask;
        private TextBox txtTask;
        private Button btnOK;
        private Button btnCancel;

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
            this.labelTitle = new Label();
            this.txtTitle = new TextBox();
            this.labelTask = new Label();
            this.txtTask = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new Point(9, 9);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(30, 13);
            this.labelTitle.Text = "Title:";
            // 
            // txtTitle
            // 
            this.txtTitle.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTitle.Location = new Point(12, 25);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new Size(270, 23);
            this.txtTitle.TabIndex = 0;
            this.txtTitle.TextChanged += new EventHandler(this.txt_TextChanged);
            // 
            // labelTask
            // 
            this.labelTask.AutoSize = true;
            this.labelTask.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelTask.Location = new Point(9, 56);
            this.labelTask.Name = "labelTask";
            this.labelTask.Size = new Size(30, 13);
            this.labelTask.Text = "Task:";
            // 
            // txtTask
            // 
            this.txtTask.AcceptsReturn = true;
            this.txtTask.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTask.Location = new Point(12, 72);
            this.txtTask.Multiline = true;
            this.txtTask.Name = "txtTask";
            this.txtTask.ScrollBars = ScrollBars.Vertical;
            this.txtTask.Size = new Size(270, 90);
            this.txtTask.TabIndex = 1;
            this.txtTask.TextChanged += new EventHandler(this.txt_TextChanged);
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new Point(126, 172);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new Point(207, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // Reminders
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(294, 207);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.labelTask);
            this.Controls.Add(this.txtTask);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Reminders";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New reminder";
            this.Load += new EventHandler(this.Reminders_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
