namespace xnoter
{
    /// <summary>
    /// Password before opening a secured note; sets main.isPassCorrect.
    /// </summary>
    public class TypePass : PasswordPrompt
    {
        public TypePass(Main m)
            : base("TypePass", ok => m.isPassCorrect = ok)
        {
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            this.Text = Lang.securedNote;
            labelConfirmPassword.Text = Lang.labelNoteSecured;
        }
    }
}
