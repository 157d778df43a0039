namespace xnoter
{
    /// <summary>
    /// Password before Settings may be opened without the password again; sets stt.avoidUnauth.
    /// </summary>
    public class DeactivateUnauthorized : PasswordPrompt
    {
        public DeactivateUnauthorized(Settings s)
            : base("DeactivateUnauthorized", ok => s.avoidUnauth = ok)
        {
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            this.Text = Lang.AllowUnauthorizedChange_Title;
        }
    }
}
