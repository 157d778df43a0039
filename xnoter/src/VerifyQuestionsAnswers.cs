/*
 * Makes the user answer three stored recovery questions in order, then lets them set a new
 * password and hint. On load the form applies theme, language and settings, then reads the
 * encrypted questions from the local SQLite database into the list box and into ListQuestions.
 * Each Verify click looks up the stored answer for the next question by matching its encrypted
 * text, decrypts it and compares it with the typed text, with clickCount tracking progress. After
 * the third match, Cancel turns into Continue and swaps in the password panel; Save writes both
 * values, AES-encrypted, under the current user's Desktop registry key.
 */
using DevExpress.XtraEditors;
using encrlib;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace xnoter
{
    public partial class VerifyQuestionsAnswers : DevExpress.XtraEditors.XtraForm
    {
        #region Objects and variables

        //Objects
        SQLiteConnection con;
        /// <summary>
        /// Shared by GetQuestions and GetAnswer; each of them reassigns it inside its own
        /// connection scope.
        /// </summary>
        SQLiteCommand cmd;
        SQLiteDataReader reader;

        //Variables
        string db = @"Data Source=" + Application.StartupPath + @"\xnoter.db;Version=3;";
        /// <summary>
        /// Registry.SetValue takes this full hive-qualified path, so the key is under
        /// HKEY_CURRENT_USER.
        /// </summary>
        string registry_path = @"HKEY_CURRENT_USER\Control Panel\Desktop";
        /// <summary>
        /// Number of questions answered correctly so far, from 0 to 3. btnVerify_Click raises it
        /// before checking and lowers it again on a wrong answer.
        /// </summary>
        int clickCount;

        //ErrorProvider component
        ErrorProvider error = new ErrorProvider();

        //Containers and collections
        List<string> ListQuestions = new List<string>();

        #endregion

        /// <summary>
        /// Only the number 1 label starts visible, marking the first question as the current one.
        /// The other labels appear as answers are accepted.
        /// </summary>
        public VerifyQuestionsAnswers()
        {
            InitializeComponent();
            clickCount = 0;
            labelNumber2.Visible = false;
            labelNumber3.Visible = false;
            error.RightToLeft = true;
        }

        #region Methods

        /// <summary>
        /// Replaces the designer's English text with Lang strings. The help handler switches on the
        /// resulting title, and btnCancel_Click compares the button text with Lang.btnCancel, so
        /// both depend on these assignments.
        /// </summary>
        private void SetLanguage()
        {
            this.Text = Lang.XVerifyAnswersTitle;
            txtMessage.Text = Lang.XVerifyAnswersMessage;
            labelQuestions.Text = Lang.XVerifyAnswersLabelQuestions;
            labelAnswer.Text = Lang.XVerifyAnswersLabelAnswer;
            txtVerifiedMessage.Text = Lang.XVerifyAnswersLabelVerified;
            labelNewPasswordHint.Text = Lang.labelNewPassHint;
            labelNewPassword.Text = Lang.labelNewPassw;
            chkShowChars.Text = Lang.chkShowChars;
            btnSave.Text = Lang.btnSave;
            btnVerify.Text = Lang.btnVerify;
            btnCancel.Text = Lang.btnCancel;
        }

        private void LoadSettings()
        {
            // With Front set to 1 in the app settings, the dialog stays above other windows.
            if (ConfigurationManager.AppSettings["Front"] == "1")
            {
                this.TopMost = true;

            }
        }

        private void LoadTheme()
        {
            // In the light theme the header blends into the form background, and the separator
            // label stands in for the removed 3D border.
            if (ConfigurationManager.AppSettings["app"] == "light")
            {
                this.FormBorderEffect = FormBorderEffect.Shadow;
                ListBoxQuestions.BackColor = this.BackColor;
                txtMessage.BackColor = this.BackColor;
                panelHeader.BackColor = this.BackColor;
                panelHeader.BorderStyle = BorderStyle.None;
                labelSeparator.Visible = true;
            }
        }

        /// <summary>
        /// Gets the questions from the database and loads it into the list box.
        /// </summary>
        private void GetQuestions()
        {
            // Only the list box is emptied here; ListQuestions keeps whatever it already holds.
            ListBoxQuestions.Items.Clear();

            try
            {
                using (con = new SQLiteConnection(db))
                {
                    int index = 0;

                    con.Open();

                    cmd = con.CreateCommand();

                    cmd.CommandText = "select Question, Answer from sec_questions";

                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();

                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            // Questions are stored TripleDES-encrypted, so the list box shows the
                            // decrypted text.
                            ListBoxQuestions.Items.Add(Encrypter.TripleDESDecrypt(reader["Question"].ToString()));

                            index = -1;

                            // After the last row, the leading entries of ListQuestions follow
                            // list-box order. With three rows, the final pass inserts q1, q2 and
                            // q3 at positions 0 to 2, which btnVerify_Click reads.
                            for (int i = 0; i < ListBoxQuestions.Items.Count; i++)
                            {
                                index = index + 1;
                                ListQuestions.Insert(index, ListBoxQuestions.Items[i].ToString());
                            }
                        }
                    }

                    con.Close();
                }
            }
            catch
            {
                // Any failure (open, query or decrypt) ends up here, and the list keeps the rows
                // added before the error.
                MessageBox.Show(Lang.ZCouldNotGetSavedQuestions, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Returns the answer still encrypted, or null when no row matches or the query fails. If
        /// several rows match, the last one read wins.
        /// </summary>
        private string GetAnswer(string question)
        {
            string answer = null;

            try
            {
                using (con = new SQLiteConnection(db))
                {
                    con.Open();

                    cmd = con.CreateCommand();

                    cmd.CommandText = "select Answer from sec_questions where Question = @question";
                    // The Question column holds ciphertext, so the plain question is encrypted
                    // again to compare. A row is found only if this gives exactly the stored
                    // value.
                    cmd.Parameters.AddWithValue("@question", Encrypter.TripleDESEncrypt(question));

                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();

                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            answer = reader["Answer"].ToString();
                        }
                    }

                    con.Close();
                }
            }
            catch
            {
                MessageBox.Show(Lang.ZCouldNotGetAnswer, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            return answer;
        }

        /// <summary>
        /// Saves the new password in the regiestry.
        /// </summary>
        /// <returns>True if succefuly executes, otherwise false.</returns>
        private bool SaveNewPassword()
        {
            // The new password goes under the value name ActiveScreen and the hint under
            // ImageCode. Any exception from either write makes the method return false.
            bool result = false;

            try
            {
                Registry.SetValue(registry_path, "ActiveScreen", Encrypter.AESEncrypt(txtNewPassword.Text));
                Registry.SetValue(registry_path, "ImageCode", Encrypter.AESEncrypt(txtNewPasswordHint.Text));
                result = true;
            }
            catch
            {
                result = false;
            }

            return result;
        }

        #endregion

        #region Events

        /// <summary>
        /// Verifies the answers to the questions saved with the database.
        /// </summary>
        private void btnVerify_Click(object sender, EventArgs e)
        {
            // The count is raised first, so case n checks ListQuestions[n - 1]. For example, the
            // first click moves clickCount from 0 to 1 and tests the first question.
            clickCount = clickCount + 1;

            switch (clickCount)
            {
                case 1:

                    // The comparison is exact and case-sensitive, with no trimming of the typed
                    // text.
                    if (Encrypter.TripleDESDecrypt(GetAnswer((ListQuestions[0]))) == txtAnswer.Text)
                    {
                        labelNumber1.Visible = false;
                        labelNumber2.Visible = true;
                        labelNumber3.Visible = false;
                        // Question 1 gets its check mark and label 2 marks the next question.
                        // Clearing txtAnswer fires TextChanged, which disables Verify until the
                        // next answer is typed.
                        pictVerified_1.Visible = true;
                        pictVerified_2.Visible = false;
                        pictVerified_3.Visible = false;
                        txtAnswer.Clear();
                        txtAnswer.Focus();
                    }
                    else
                    {
                        // Undoing the increment makes the next click retry the same question
                        // rather than move on.
                        clickCount = clickCount - 1;
                        this.ActiveControl = txtAnswer;
                        // Selecting the wrong text lets the user type over it, and the error icon
                        // stays until txtAnswer_TextChanged clears it.
                        txtAnswer.Select(0, txtAnswer.Text.Length);
                        error.SetError(txtAnswer, Lang.XVerifyAnswersErrorMessage);
                    }
                    break;

                case 2:

                    if (Encrypter.TripleDESDecrypt(GetAnswer(ListQuestions[1])) == txtAnswer.Text)
                    {
                        labelNumber1.Visible = false;
                        labelNumber2.Visible = false;
                        labelNumber3.Visible = true;
                        pictVerified_1.Visible = true;
                        pictVerified_2.Visible = true;
                        pictVerified_3.Visible = false;
                        txtAnswer.Clear();
                        txtAnswer.Focus();
                    }
                    else
                    {
                        clickCount = clickCount - 1;
                        this.ActiveControl = txtAnswer;
                        txtAnswer.Select(0, txtAnswer.Text.Length);
                        error.SetError(txtAnswer, Lang.XVerifyAnswersErrorMessage);
                    }
                    break;

                case 3:

                    if (Encrypter.TripleDESDecrypt(GetAnswer(ListQuestions[2])) == txtAnswer.Text)
                    {
                        labelNumber1.Visible = true;
                        labelNumber2.Visible = true;
                        labelNumber3.Visible = true;
                        pictVerified_1.Visible = true;
                        pictVerified_2.Visible = true;
                        pictVerified_3.Visible = true;
                        txtAnswer.Clear();
                        // All three answers matched: the entry row is hidden, Cancel is relabelled
                        // so btnCancel_Click leads to the password panel, and Enter now goes to
                        // btnSave instead of Verify.
                        panelVerify.Visible = false;
                        btnCancel.Text = Lang.btnContinue;
                        btnCancel.Focus();
                        this.AcceptButton = btnSave;
                    }
                    else
                    {
                        clickCount = clickCount - 1;
                        this.ActiveControl = txtAnswer;
                        txtAnswer.Select(0, txtAnswer.Text.Length);
                        error.SetError(txtAnswer, Lang.XVerifyAnswersErrorMessage);
                    }
                    break;
            }

            // A click after the third success matches no case and leaves clickCount at 4.
            // Resetting it here starts the sequence again at the first question.
            if(clickCount == 4)
            {
                clickCount = 0;
            }

        }

        /// <summary>
        /// Executes code when the form is fully loaded.
        /// </summary>
        private void VerifyQuestionsAnswers_Load(object sender, EventArgs e)
        {
            // GetQuestions runs last, after the theme and language text are in place.
            LoadTheme();
            SetLanguage();
            LoadSettings();
            GetQuestions();
        }

        /// <summary>
        /// Validates the text on the textbox.
        /// </summary>
        private void txtAnswer_TextChanged(object sender, EventArgs e)
        {
            // Any edit removes the wrong-answer icon, and an empty box keeps Verify disabled.
            error.Clear();

            if (txtAnswer.Text.Length > 0)
            {
                btnVerify.Enabled = true;
            }
            else
            {
                btnVerify.Enabled = false;
            }
        }

        /// <summary>
        /// Sets the textbox as the active control so the list box does not get focus.
        /// </summary>
        private void ListBoxQuestions_Enter(object sender, EventArgs e)
        {
            // The list is display-only (no selection, no tab stop), so focus is passed on to the
            // answer box.
            this.ActiveControl = txtAnswer;
        }

        /// <summary>
        /// Closes the form, or continues to the password change panel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The button text serves as the dialog's state: Cancel closes, Continue opens the
            // password panel and becomes Close, and Close closes.
            if (btnCancel.Text == Lang.btnCancel)
            {
                this.Close();
            }
            else if (btnCancel.Text == Lang.btnContinue)
            {
                panelVerifyAnswers.Visible = false;
                panelChangePassword.Visible = true;
                txtMessage.Text = Lang.XVerifyAnswersMessage_2;
                this.ActiveControl = txtNewPasswordHint;
                btnCancel.Text = Lang.btnClose;
            }
            else if (btnCancel.Text == Lang.btnClose)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Saves the new password.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SaveNewPassword() == true)
            {
                // The confirmation dialog is modal, so this form closes only after it is
                // dismissed.
                new PasswordSaved().ShowDialog();
                this.Close();
            }
            else
            {
                MessageBox.Show(Lang.ZCouldNotSaveNewPassword, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Validates the text on the textbox.
        /// </summary>
        private void txtNewPasswordHint_TextChanged(object sender, EventArgs e)
        {
            //Enable or disable controls
            if (txtNewPasswordHint.Text.Length > 0 & txtNewPassword.Text.Length >= 4)
            {
                // Save needs a non-empty hint and a password of at least 4 characters. For
                // example, hint "pet" with password "abc" keeps Save disabled, while "abcd"
                // enables it.
                btnSave.Enabled = true;
            }
            else
            {
                btnSave.Enabled = false;
            }
        }

        /// <summary>
        /// Validates the text on the textbox.
        /// </summary>
        private void txtNewPassword_TextChanged(object sender, EventArgs e)
        {
            //Enable or disable controls
            if (txtNewPasswordHint.Text.Length > 0 & txtNewPassword.Text.Length >= 4)
            {
                // Same rule as the hint handler, so Save is re-evaluated whichever of the two
                // boxes changes.
                btnSave.Enabled = true;
            }
            else
            {
                btnSave.Enabled = false;
            }
        }

        /// <summary>
        /// Shows or hides the password characters.
        /// </summary>
        private void chkShowChars_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecked masks the new password, and checked shows it as plain text.
            if (chkShowChars.Checked == false)
            {
                txtNewPassword.UseSystemPasswordChar = true;
                return;
            }

            if (chkShowChars.Checked)
            {
                txtNewPassword.UseSystemPasswordChar = false;
                return;
            }
        }

        /// <summary>
        /// Changes the active control to a null value so no control recieves focus.
        /// </summary>
        private void txtMessage_Enter(object sender, EventArgs e)
        {
            // Clearing the active control keeps the read-only message box from taking the caret.
            this.ActiveControl = null;
        }

        /// <summary>
        /// Changes the active control to a null value so no control recieves focus.
        /// </summary>
        private void txtVerifiedMessage_Enter(object sender, EventArgs e)
        {
            this.ActiveControl = null;
        }

        /// <summary>
        /// Displays the corresponding help file topic when the help button is clicked.
        /// </summary>
        private void VerifyQuestionsAnswers_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Depends on the localized title from SetLanguage. Any other title, or a missing .chm
            // file, leaves the help button doing nothing.
            switch (this.Text)
            {
                case "Verify answers":

                    string file_en = String.Concat(Application.StartupPath, "\\help\\en-US.chm");

                    if (File.Exists(file_en))
                    {
                        Help.ShowHelp(this, file_en, HelpNavigator.Topic, "Security.htm");
                    }
                    break;

                case "Verificar respuestas":

                    string file_es = (Application.StartupPath + @"\help\es-ES.chm");

                    if (File.Exists(file_es))
                    {
                        Help.ShowHelp(this, file_es, HelpNavigator.Topic, "Seguridad.htm");
                    }
                    break;

                default:

                    break;
            }
        }

        #endregion
    }
}
