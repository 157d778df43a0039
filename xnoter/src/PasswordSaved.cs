namespace xnoter
{
    /// <summary>
    /// Tells that the new password from the recovery has been saved (VerifyQuestionsAnswers).
    /// Nothing is written back.
    /// </summary>
    public class PasswordSaved : NoteMessage
    {
        public PasswordSaved()
        {
            this.Name = "PasswordSaved";
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            this.Text = Lang.passwordRecoveryTitle;
            txtMessage.Text = Lang.txtMessagePasswordSaved;
        }
    }
}
