/*
 * Dialog where the user picks password-recovery questions from a fixed list of eleven and stores
 * each one with its answer in the sec_questions table. GetQuestions rebuilds both lists from the
 * database: saved questions go in the list box, and unused ones go in the combo. Save inserts a
 * row and Remove deletes one. Each handler ends by calling GetQuestions and then SetRecoveryState,
 * so the controls and the Recovery setting always follow the table. Every database failure shows a
 * message box, and the dialog stays usable afterwards.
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
    /// Saves the three password-recovery questions, chosen from the fixed list, with their answers
    /// in sec_questions (both TripleDES-encrypted, as VerifyQuestionsAnswers reads them). The app
    /// setting Recovery becomes "2" when three are saved, otherwise "1". Nothing is read back.
    /// </summary>
    public class RecoveryQuestions : XtraForm
    {
        /// <summary>
        /// Points to xnoter.db next to the executable. Each handler opens and disposes its own
        /// connection to it.
        /// </summary>
        string db = "Data Source=" + Application.StartupPath + "\\xnoter.db;Version=3;";
        /// <summary>
        /// Used only by SetRecoveryState to write the Recovery setting.
        /// </summary>
        SaveParams sp = new SaveParams();

        private TextBox txtMessage;
        private Label labelQuestion;
        private ComboBox comboQuestions;
        private Label labelAnswer;
        private TextBox txtAnswer;
        private Button btnSave;
        private Label labelSavedQuestions;
        private ListBox ListBoxQuestions;
        private Button btnRemove;
        private Label labelState;
        private Button btnClose;

        public RecoveryQuestions()
        {
            InitializeComponent();
        }

        // Load the theme
        private void LoadTheme()
        {
            if (ConfigurationManager.AppSettings["app"] == "light")
            {
                this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
                // In the light theme the borderless message box takes the form's background
                // colour.
                txtMessage.BackColor = this.BackColor;
            }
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
            this.Text = Lang.ZRecQuestionsTitle;
            txtMessage.Text = Lang.ZTXTMessage;
            labelQuestion.Text = Lang.ZLabelQuestion;
            labelAnswer.Text = Lang.ZLabelAnswer;
            labelSavedQuestions.Text = Lang.ZLabelSavedQuestions;
            btnSave.Text = Lang.btnSave;
            btnRemove.Text = Lang.btnRemove;
            btnClose.Text = Lang.btnClose;
        }

        /// <summary>
        /// Loads the saved questions into the list box and the questions not yet used into the combo.
        /// </summary>
        private void GetQuestions()
        {
            // These are the current-language texts. A question is left out of the combo only when
            // a saved, decrypted question equals its text exactly.
            string[] questions = { Lang.ZSec_Question_1, Lang.ZSec_Question_2, Lang.ZSec_Question_3, Lang.ZSec_Question_4,
                Lang.ZSec_Question_5, Lang.ZSec_Question_6, Lang.ZSec_Question_7, Lang.ZSec_Question_8,
                Lang.ZSec_Question_9, Lang.ZSec_Question_10, Lang.ZSec_Question_11 };

            // Both lists are rebuilt from empty on every call, which is how Save and Remove
            // refresh the view.
            ListBoxQuestions.Items.Clear();
            comboQuestions.Items.Clear();

            try
            {
                using (SQLiteConnection con = new SQLiteConnection(db))
                {
                    con.Open();
                    SQLiteCommand cmd = con.CreateCommand();
                    cmd.CommandText = "select Question from sec_questions";
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            ListBoxQuestions.Items.Add(Encrypter.TripleDESDecrypt(reader["Question"].ToString()));
                        }
                    }
                    con.Close();
                }
            }
            catch
            {
                // After a read failure, the list box keeps any rows read before the error, and the
                // combo below is still filled against those rows.
                MessageBox.Show(Lang.ZCouldNotGetSavedQuestions, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            foreach (string question in questions)
            {
                if (!ListBoxQuestions.Items.Contains(question))
                    comboQuestions.Items.Add(question);
            }
            if (comboQuestions.Items.Count > 0)
                comboQuestions.SelectedIndex = 0;

            // No more than three questions: VerifyQuestionsAnswers asks exactly three.
            bool complete = ListBoxQuestions.Items.Count >= 3;
            // Once three questions are saved, choosing and answering are disabled, so a slot must
            // be freed with Remove before another Save.
            comboQuestions.Enabled = !complete;
            txtAnswer.Enabled = !complete;
            labelState.Text = complete ? Lang.Z3QuestionsSaved : Lang.ZQuestionsNotComplete;
            // After each reload, Save waits for the next answer edit or question change, and
            // Remove waits for a new list selection.
            btnSave.Enabled = false;
            btnRemove.Enabled = false;
        }

        // Settings reads "2" as "three questions saved".
        private void SetRecoveryState()
        {
            // For example, a third save makes the count 3, so Recovery becomes "2". Removing one
            // question drops the count to 2, and Recovery goes back to "1".
            sp.SaveSettings("Recovery", ListBoxQuestions.Items.Count == 3 ? "2" : "1");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                using (SQLiteConnection con = new SQLiteConnection(db))
                {
                    con.Open();
                    SQLiteCommand cmd = con.CreateCommand();
                    cmd.CommandText = "insert into sec_questions (Question, Answer) values (@question, @answer)";
                    // Both the question text shown in the combo and the typed answer are stored
                    // encrypted.
                    cmd.Parameters.AddWithValue("@question", Encrypter.TripleDESEncrypt(comboQuestions.SelectedItem.ToString()));
                    cmd.Parameters.AddWithValue("@answer", Encrypter.TripleDESEncrypt(txtAnswer.Text));
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                // The answer is cleared only after a successful insert. The lists and the Recovery
                // setting are refreshed below in either case.
                txtAnswer.Clear();
            }
            catch
            {
                MessageBox.Show(Lang.ZCouldNotSaveQuestion, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            GetQuestions();
            SetRecoveryState();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                using (SQLiteConnection con = new SQLiteConnection(db))
                {
                    con.Open();
                    SQLiteCommand cmd = con.CreateCommand();
                    cmd.CommandText = "delete from sec_questions where Question = @question";
                    // The selected question is encrypted again and compared with the stored
                    // Question column to find the row.
                    cmd.Parameters.AddWithValue("@question", Encrypter.TripleDESEncrypt(ListBoxQuestions.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
            }
            catch
            {
                MessageBox.Show(Lang.ZCouldNotDeleteQuestion, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            GetQuestions();
            SetRecoveryState();
        }

        // Save needs a chosen question and an answer.
        private void txtAnswer_TextChanged(object sender, EventArgs e)
        {
            // This handler is also wired to the combo's SelectedIndexChanged, so changing the
            // question re-checks Save just as typing does.
            btnSave.Enabled = comboQuestions.SelectedIndex >= 0 && txtAnswer.Text.Length > 0;
        }

        private void ListBoxQuestions_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnRemove.Enabled = ListBoxQuestions.SelectedIndex >= 0;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtMessage_Enter(object sender, EventArgs e)
        {
            // Takes focus away from the read-only message so it shows no caret.
            this.ActiveControl = null;
        }

        private void RecoveryQuestions_Load(object sender, EventArgs e)
        {
            LoadTheme();
            SetLanguage();
            SetOnTop();
            // Filling the lists also sets the state label and which controls are enabled. The
            // Recovery setting itself is written only by Save and Remove.
            GetQuestions();
        }

        private void InitializeComponent()
        {
            this.txtMessage = new TextBox();
            this.labelQuestion = new Label();
            this.comboQuestions = new ComboBox();
            this.labelAnswer = new Label();
            this.txtAnswer = new TextBox();
            this.btnSave = new Button();
            this.labelSavedQuestions = new Label();
            this.ListBoxQuestions = new ListBox();
            this.btnRemove = new Button();
            this.labelState = new Label();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // txtMessage
            // 
            this.txtMessage.BorderStyle = BorderStyle.None;
            this.txtMessage.Cursor = Cursors.Default;
            this.txtMessage.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMessage.Location = new Point(12, 12);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            this.txtMessage.Size = new Size(386, 45);
            this.txtMessage.TabIndex = 10;
            this.txtMessage.TabStop = false;
            this.txtMessage.Text = "Choose three questions and answer them. They let you set a new password if you forget it.";
            this.txtMessage.Enter += new EventHandler(this.txtMessage_Enter);
            // 
            // labelQuestion
            // 
            this.labelQuestion.AutoSize = true;
            this.labelQuestion.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelQuestion.Location = new Point(9, 66);
            this.labelQuestion.Name = "labelQuestion";
            this.labelQuestion.Size = new Size(53, 13);
            this.labelQuestion.TabIndex = 7;
            this.labelQuestion.Text = "Question:";
            // 
            // comboQuestions
            // 
            this.comboQuestions.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboQuestions.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboQuestions.Location = new Point(12, 82);
            this.comboQuestions.Name = "comboQuestions";
            this.comboQuestions.Size = new Size(386, 23);
            this.comboQuestions.TabIndex = 0;
            this.comboQuestions.SelectedIndexChanged += new EventHandler(this.txtAnswer_TextChanged);
            // 
            // labelAnswer
            // 
            this.labelAnswer.AutoSize = true;
            this.labelAnswer.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelAnswer.Location = new Point(9, 112);
            this.labelAnswer.Name = "labelAnswer";
            this.labelAnswer.Size = new Size(45, 13);
            this.labelAnswer.TabIndex = 8;
            this.labelAnswer.Text = "Answer:";
            // 
            // txtAnswer
            // 
            this.txtAnswer.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtAnswer.Location = new Point(12, 128);
            this.txtAnswer.Name = "txtAnswer";
            this.txtAnswer.Size = new Size(305, 23);
            this.txtAnswer.TabIndex = 1;
            this.txtAnswer.TextChanged += new EventHandler(this.txtAnswer_TextChanged);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new Point(323, 128);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // labelSavedQuestions
            // 
            this.labelSavedQuestions.AutoSize = true;
            this.labelSavedQuestions.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelSavedQuestions.Location = new Point(9, 162);
            this.labelSavedQuestions.Name = "labelSavedQuestions";
            this.labelSavedQuestions.Size = new Size(92, 13);
            this.labelSavedQuestions.TabIndex = 9;
            this.labelSavedQuestions.Text = "Saved questions:";
            // 
            // ListBoxQuestions
            // 
            this.ListBoxQuestions.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ListBoxQuestions.IntegralHeight = false;
            this.ListBoxQuestions.Location = new Point(12, 178);
            this.ListBoxQuestions.Name = "ListBoxQuestions";
            this.ListBoxQuestions.Size = new Size(305, 60);
            this.ListBoxQuestions.TabIndex = 3;
            this.ListBoxQuestions.SelectedIndexChanged += new EventHandler(this.ListBoxQuestions_SelectedIndexChanged);
            // 
            // btnRemove
            // 
            this.btnRemove.Enabled = false;
            this.btnRemove.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnRemove.Location = new Point(323, 178);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(75, 23);
            this.btnRemove.TabIndex = 4;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            // 
            // labelState
            // 
            this.labelState.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelState.Location = new Point(9, 246);
            this.labelState.Name = "labelState";
            this.labelState.Size = new Size(389, 28);
            this.labelState.TabIndex = 11;
            // 
            // btnClose
            // 
            this.btnClose.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new Point(323, 282);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // RecoveryQuestions
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnClose;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(410, 317);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.labelQuestion);
            this.Controls.Add(this.comboQuestions);
            this.Controls.Add(this.labelAnswer);
            this.Controls.Add(this.txtAnswer);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.labelSavedQuestions);
            this.Controls.Add(this.ListBoxQuestions);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.labelState);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RecoveryQuestions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Recovery questions";
            this.Load += new EventHandler(this.RecoveryQuestions_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
