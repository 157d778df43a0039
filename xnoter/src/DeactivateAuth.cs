namespace xnoter
{
    /// <summary>
    /// Password before the password at start-up is turned off; sets stt.isAuthOff.
    /// </summary>
    public class DeactivateAuth : PasswordPrompt
    {
        public DeactivateAuth(Settings s)
            : base("DeactivateAuth", ok => s.isAuthOff = ok)
        {
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            this.Text = Lang.StartUpProtectionWithPassword_Title;
        }
    }
}
