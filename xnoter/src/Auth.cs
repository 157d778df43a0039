using System.Windows.Forms;

namespace xnoter
{
    /// <summary>
    /// Start-up login, run by Program when the registry value AuthSource is "TRUE". It is the
    /// form of the message loop: on the right password it hides, shows Main and closes when Main
    /// closes, which ends the program.
    /// </summary>
    public class Auth : PasswordPrompt
    {
        public Auth()
            : base("Auth", ok => { })
        {
            // Nothing is open yet to center on.
            PlaceForHiddenMain();
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            this.Text = Lang.StartUpProtectionWithPassword_Title;
            labelConfirmPassword.Text = Lang.labelEnterPassword;
        }

        // Closing this form would end the message loop, so it only hides while Main runs.
        protected override void OnPasswordAccepted()
        {
            Main main = new Main();
            main.FormClosed += new FormClosedEventHandler(this.main_FormClosed);
            this.Hide();
            main.Show();
        }

        // Main mostly ends the process itself; when it closes normally, the hidden login form
        // must close too, or the program keeps running.
        private void main_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Close();
        }
    }
}
