namespace xnoter
{
    /// <summary>
    /// Password before the Hidden section is shown; sets main.showHidden.
    /// </summary>
    public class UnlockHiddenSection : PasswordPrompt
    {
        public UnlockHiddenSection(Main m)
            : base("UnlockHiddenSection", ok => m.showHidden = ok)
        {
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            this.Text = Lang.ComboHidden;
            labelConfirmPassword.Text = Lang.passwordToContinue;
        }
    }
}
