using System.Linq;
using Microsoft.Win32;
using encrlib;

namespace xnoter
{
    /// <summary>
    /// Turns password protection back on from a new note: the password is confirmed (or, when
    /// none is stored, saved) and the app setting Psw becomes "1", which NewNote reads after it
    /// closes. Cancel leaves Psw as it is.
    /// </summary>
    public class ActivatePass : PasswordPrompt
    {
        public ActivatePass()
            : base("ActivatePass", ok => { })
        {
        }

        protected override void SetLanguage()
        {
            base.SetLanguage();
            this.Text = Lang.chkUsePass;
            labelConfirmPassword.Text = Lang.activatePassMessage;
        }

        protected override bool IsPasswordCorrect(string password)
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop");
            if (key == null || !key.GetValueNames().Contains("ActiveScreen"))
            {
                Registry.SetValue(registry_path, "ActiveScreen", Encrypter.AESEncrypt(password));
                return true;
            }
            return base.IsPasswordCorrect(password);
        }

        protected override void OnPasswordAccepted()
        {
            new SaveParams().SaveSettings("Psw", "1");
            base.OnPasswordAccepted();
        }
    }
}
