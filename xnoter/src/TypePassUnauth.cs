namespace xnoter
{
    /// <summary>
    /// Password before Settings opens while unauthorized changes are blocked; sets main.isPassOKUnauth.
    /// </summary>
    public class TypePassUnauth : PasswordPrompt
    {
        public TypePassUnauth(Main m)
            : base("TypePassUnauth", ok => m.isPassOKUnauth = ok)
        {
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            this.Text = Lang.SettingsWindowTitle;
            labelConfirmPassword.Text = Lang.passwordToContinue;
        }
    }
}
