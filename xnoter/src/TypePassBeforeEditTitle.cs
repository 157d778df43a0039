namespace xnoter
{
    /// <summary>
    /// Password before editing the title of a secured note; sets main.isPasswordOKForEditTitle.
    /// </summary>
    public class TypePassBeforeEditTitle : PasswordPrompt
    {
        public TypePassBeforeEditTitle(Main m)
            : base("TypePassBeforeEditTitle", ok => m.isPasswordOKForEditTitle = ok)
        {
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            this.Text = Lang.EditNoteTitle;
            labelConfirmPassword.Text = Lang.passwordToContinue;
        }
    }
}
