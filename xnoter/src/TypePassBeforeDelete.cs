/*
 * Password prompt shown before a secured note is deleted; the base class receives this form's name
 * and a callback that stores the result on Main.
 */
namespace xnoter
{
    /// <summary>
    /// Password before deleting a secured note; sets main.isPasswordOKForDelete.
    /// </summary>
    public class TypePassBeforeDelete : PasswordPrompt
    {
        public TypePassBeforeDelete(Main m)
            : base("TypePassBeforeDelete", ok => m.isPasswordOKForDelete = ok)
        {
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            this.Text = Lang.deleteToolStripMenuItem;
            labelConfirmPassword.Text = Lang.passwordToContinue;
        }
    }
}
