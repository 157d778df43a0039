using System;
using System.Data.SQLite;
using System.Windows.Forms;

namespace xnoter
{
    /// <summary>
    /// Offered after the third wrong password. Yes opens VerifyQuestionsAnswers when the three
    /// recovery questions are stored (as Settings' password recovery does); nothing is read back.
    /// </summary>
    public class AskToRecoverPassword : ConfirmMessage
    {
        string db = "Data Source=" + Application.StartupPath + "\\xnoter.db;Version=3;";

        public AskToRecoverPassword()
            : base("AskToRecoverPassword", ok => { })
        {
        }

        // Count the stored rows; the Recovery setting can say "2" with no questions saved.
        private int GetQuestionsCount()
        {
            int count = 0;
            try
            {
                using (SQLiteConnection con = new SQLiteConnection(db))
                {
                    con.Open();
                    SQLiteCommand cmd = con.CreateCommand();
                    cmd.CommandText = "select count(*) from sec_questions";
                    count = Convert.ToInt32(cmd.ExecuteScalar());
                    con.Close();
                }
            }
            catch { }

            return count;
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            this.Text = Lang.passwordRecoveryTitle;
            txtMessage.Text = Lang.ForgotPasswordMessage;
        }

        // Without the three questions the dialog stays open with the error.
        protected override void OnYes()
        {
            if (GetQuestionsCount() == 3)
            {
                new VerifyQuestionsAnswers().ShowDialog();
                this.Close();
            }
            else
            {
                MessageBox.Show(Lang.ZNoQuestionsFound, "Xnoter", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
