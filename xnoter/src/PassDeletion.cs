/*
 * Asks for the current password before password protection is removed, and can also delete the
 * stored recovery questions from the SQLite file xnoter.db beside the executable. The constructor
 * builds the connection string and counts the rows in sec_questions; only with exactly three rows
 * does it enable the removal checkbox and attach an explanatory tooltip. OK decrypts the
 * ActiveScreen registry value and compares it with the typed text. On a match it deletes the
 * questions if the box is checked, saves Recovery as 1 through SaveParams, sets stt.isDeleted and
 * closes. Mismatches are counted, and every third one opens AskToRecoverPassword, while theme,
 * captions and top-most state are applied on Load.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using DevExpress.XtraEditors;
using System.Configuration;
using encrlib;

namespace xnoter
{
    public class PassDeletion : XtraForm
    {
        /// <summary>
        /// Holds only the file path until the constructor wraps it as a connection string; field
        /// initializers run first, so the wrap happens once. Example: a startup folder F gives Data
        /// Source=F\xnoter.db;Version=3;.
        /// </summary>
        string db = Application.StartupPath + "\\xnoter.db";
        /// <summary>
        /// Used by both GetQuestionsCount and DeleteAllQuestions, each of which assigns a new
        /// connection and disposes it through using before returning.
        /// </summary>
        SQLiteConnection con;
        SQLiteCommand cmd;
        ErrorProvider error;
        ToolTip removeQuestionsTip;
        string registry_path = @"HKEY_CURRENT_USER\Control Panel\Desktop";
        Settings stt;
        int counter;
        /// <summary>
        /// Used only on a correct password with the checkbox ticked, to save Recovery as 1.
        /// </summary>
        SaveParams sp = new SaveParams();

        public PassDeletion(Settings s)
        {
            InitializeComponent();
            // Must run before GetQuestionsCount below, which opens the connection with this
            // string.
            db = "Data Source=" + db + ";Version=3;";
            stt = s;
            counter = 0;
            error = new ErrorProvider();

            // They can be removed only when 3 recovery questions exist. Otherwise, chk is disabled.
            if (GetQuestionsCount() == 3)
            {
                // Two or four rows leave the checkbox disabled, as set in InitializeComponent, and
                // no tooltip is created.
                chkRemoveRecQuestions.Enabled = true;

                removeQuestionsTip = new ToolTip();
                removeQuestionsTip.ToolTipIcon = ToolTipIcon.Info;
                removeQuestionsTip.ShowAlways = true;

                removeQuestionsTip.ToolTipTitle = Lang.RemoveAllRecQuestionsToolTipTitle;
                removeQuestionsTip.SetToolTip(chkRemoveRecQuestions, Lang.RemoveAllRecQuestionsToolTipText);
            }
        }

        // Get the count of recovery questions
        private int GetQuestionsCount()
        {
            int count = 0;
            try
            {
                using (con = new SQLiteConnection(db))
                {
                    con.Open();
                    cmd = con.CreateCommand();
                    cmd.CommandText = "select Question from sec_questions";
                    // The query runs once here and again inside ad.Fill below; only the filled
                    // DataSet is used for counting.
                    cmd.ExecuteNonQuery();

                    SQLiteDataAdapter ad = new SQLiteDataAdapter(cmd);
                    DataSet ds_count = new DataSet();
                    ad.Fill(ds_count);

                    DataTable dt_count = ds_count.Tables[0]; // Table 0 is the only one table and contains data from sec_questions table.
                    // Adds one per row, so count ends equal to dt_count.Rows.Count.
                    for (int i = 0; i < dt_count.Rows.Count; i++)
                    {
                        count++;
                    }
                    con.Close();
                }
            }
            catch { }

            // A database error before the loop leaves count at 0, which keeps the checkbox
            // disabled.
            return count;
        }

        // Delete all recovery questions
        private void DeleteAllQuestions()
        {
            // Delete all questions that are stored in the database
            try
            {
                using (con = new SQLiteConnection(db))
                {
                    con.Open();
                    using (cmd = con.CreateCommand())
                    {
                        // Has no WHERE clause, so every row in sec_questions is removed.
                        cmd.CommandText = "delete from sec_questions";
                        cmd.ExecuteNonQuery();
                    }
                    con.Close();
                }
            }
            catch { MessageBox.Show(Lang.ZCouldNotDeleteQuestionss, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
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
            this.Text = Lang.btnRemovePass;
            labelConfirmPassword.Text = Lang.labelConfirmCurrentPassword;
            chkRemoveRecQuestions.Text = Lang.chkRemoveRecQuestions;
            btnOK.Text = Lang.btnOK;
            btnCancel.Text = Lang.btnCancel;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel reports that nothing was removed, and no database or settings change is made.
            stt.isDeleted = false;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // If password is OK
                if (Encrypter.AESDecrypt(Microsoft.Win32.Registry.GetValue(registry_path, "ActiveScreen", null).ToString()) == txtPass.Text)
                {
                    // If checkbox Remove recovery questions is checked, remove questions too
                    if (chkRemoveRecQuestions.Checked)
                    {
                        // The checkbox is read only after a correct password and can only be
                        // ticked when it was enabled, which needs exactly three questions.
                        DeleteAllQuestions();
                        sp.SaveSettings("Recovery", "1");
                    }
                    // Set before Close so the flag is already true by the time the form closes.
                    stt.isDeleted = true;
                    this.Close();
                }
                // If it is not OK
                else
                {
                    error.SetError(btnOK, Lang.wrongPass);
                    counter++;

                    // If user makes 3 unsuccessful attempts, he is offered to recover the password.
                    if (counter == 3)
                    {
                        // Same rule as the other password prompt: the third mismatch offers
                        // recovery and the count returns to 0, then clearing the box disables OK
                        // through txtPass_TextChanged.
                        counter = 0;
                        new AskToRecoverPassword().ShowDialog();
                        txtPass.Clear();
                        txtPass.Focus();
                    }
                }
            }
            catch { }
        }

        private void txtPass_TextChanged(object sender, EventArgs e)
        {
            // Removes the wrong-password mark as soon as the text changes.
            error.Clear();

            // If password's characters count >= 4, user can click OK. Otherwise, he cannot (for security reasons).
            if (txtPass.Text.Length >= 4)
            {
                // Four or more characters enable OK; fewer, including the empty box after a clear,
                // disable it.
                btnOK.Enabled = true;
            }
            else
            {
                btnOK.Enabled = false;
            }
        }

        private void PassDeletion_Load(object sender, EventArgs e)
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
        private CheckBox chkRemoveRecQuestions;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PassDeletion));
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.txtPass = new TextBox();
            this.chkRemoveRecQuestions = new CheckBox();
            this.labelConfirmPassword = new Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new Point(186, 122);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new Point(12, 122);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // txtPass
            // 
            this.txtPass.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.txtPass.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPass.Location = new Point(12, 27);
            this.txtPass.Name = "txtPass";
            this.txtPass.Size = new Size(249, 23);
            this.txtPass.TabIndex = 4;
            this.txtPass.UseSystemPasswordChar = true;
            this.txtPass.TextChanged += new EventHandler(this.txtPass_TextChanged);
            // 
            // chkRemoveRecQuestions
            // 
            this.chkRemoveRecQuestions.AutoSize = true;
            this.chkRemoveRecQuestions.Enabled = false;
            this.chkRemoveRecQuestions.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkRemoveRecQuestions.Location = new Point(12, 65);
            this.chkRemoveRecQuestions.Name = "chkRemoveRecQuestions";
            this.chkRemoveRecQuestions.Size = new Size(165, 17);
            this.chkRemoveRecQuestions.TabIndex = 7;
            this.chkRemoveRecQuestions.Text = "Remove recovery questions";
            this.chkRemoveRecQuestions.UseVisualStyleBackColor = true;
            // 
            // labelConfirmPassword
            // 
            this.labelConfirmPassword.AutoSize = true;
            this.labelConfirmPassword.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelConfirmPassword.Location = new Point(9, 11);
            this.labelConfirmPassword.Name = "labelConfirmPassword";
            this.labelConfirmPassword.Size = new Size(144, 13);
            this.labelConfirmPassword.TabIndex = 8;
            this.labelConfirmPassword.Text = "Confirm current password:";
            // 
            // PassDeletion
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(273, 157);
            this.Controls.Add(this.labelConfirmPassword);
            this.Controls.Add(this.chkRemoveRecQuestions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPass);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PassDeletion";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Remove password";
            this.Load += new EventHandler(this.PassDeletion_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
