namespace xnoter
{
    /// <summary>
    /// Password before sharing a secured note; sets main.isPasswordOKForShare.
    /// </summary>
    public class TypePassBeforeShare : PasswordPrompt
    {
        public TypePassBeforeShare(Main m)
            : base("TypePassBeforeShare", ok => m.isPasswordOKForShare = ok)
        {
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            this.Text = Lang.shareNote;
            labelConfirmPassword.Text = Lang.passwordToContinue;
        }
    }
}
