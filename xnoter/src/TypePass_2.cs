namespace xnoter
{
    /// <summary>
    /// Password before opening a secured note from the saved-notes menu, where Main may be
    /// hidden; sets main.isPassCorrect.
    /// </summary>
    public class TypePass_2 : PasswordPrompt
    {
        public TypePass_2(Main m)
            : base("TypePass_2", ok => m.isPassCorrect = ok)
        {
            PlaceForHiddenMain();
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            this.Text = Lang.securedNote;
            labelConfirmPassword.Text = Lang.labelNoteSecured;
        }
    }
}
