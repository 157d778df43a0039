namespace xnoter
{
    /// <summary>
    /// Password before the recovery questions can be changed; sets stt.canChangeRecQuestions.
    /// </summary>
    public class AuthorizeChangeRecoveryQuestions : PasswordPrompt
    {
        public AuthorizeChangeRecoveryQuestions(Settings s)
            : base("AuthorizeChangeRecoveryQuestions", ok => s.canChangeRecQuestions = ok)
        {
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            this.Text = Lang.ChangeRecoveryQuestionsAuthorize_Title;
        }
    }
}
