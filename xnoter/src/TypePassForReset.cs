namespace xnoter
{
    /// <summary>
    /// Password before the settings are reset; sets stt.resetAllowed.
    /// </summary>
    public class TypePassForReset : PasswordPrompt
    {
        public TypePassForReset(Settings s)
            : base("TypePassForReset", ok => s.resetAllowed = ok)
        {
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            this.Text = Lang.resetApp;
        }
    }
}
