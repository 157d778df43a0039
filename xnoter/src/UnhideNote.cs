namespace xnoter
{
    /// <summary>
    /// Password before a hidden note is unhidden; sets main.canUnhide.
    /// </summary>
    public class UnhideNote : PasswordPrompt
    {
        public UnhideNote(Main m)
            : base("UnhideNote", ok => m.canUnhide = ok)
        {
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            this.Text = Lang.unhideNote;
            labelConfirmPassword.Text = Lang.passwordToUnhide;
        }
    }
}
