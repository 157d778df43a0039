/*
 * Password prompt shown before a secured note is exported to text; the base class receives this
 * form's name and a callback that stores the result on Main.
 */
namespace xnoter
{
    /// <summary>
    /// Password before exporting a secured note; sets main.isPasswordOKForExport.
    /// </summary>
    public class TypePassBeforeExport : PasswordPrompt
    {
        public TypePassBeforeExport(Main m)
            : base("TypePassBeforeExport", ok => m.isPasswordOKForExport = ok)
        {
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            this.Text = Lang.exportToTXTToolStripMenuItem;
            labelConfirmPassword.Text = Lang.passwordToContinue;
        }
    }
}
