namespace xnoter
{
    /// <summary>
    /// Password before a note's protection is removed; sets main.Unsecure.
    /// </summary>
    public class TypePassBeforeUnsecure : PasswordPrompt
    {
        public TypePassBeforeUnsecure(Main m)
            : base("TypePassBeforeUnsecure", ok => m.Unsecure = ok)
        {
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            this.Text = Lang.secureNoteToolStripMenuItem;
            labelConfirmPassword.Text = Lang.passwordToContinue;
        }
    }
}
