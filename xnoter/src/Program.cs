/*
 * Starts the application and picks the first window, either the Auth form or the Main form.
 * DevExpress bonus skins and form skinning are switched on only when the app setting is light. If
 * Psw is 0, Main opens straight away. Any other value, including 1 or a missing setting, consults
 * the AuthSource value under HKEY_CURRENT_USER\Control Panel\Desktop and opens Auth only when it
 * reads exactly TRUE.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.UserSkins;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using System.Configuration;

namespace xnoter
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Apply skin
            if (ConfigurationManager.AppSettings["app"] == "light")
            {
                // Registered before any form is created so the first window already uses the
                // skins.
                BonusSkins.Register();
                DevExpress.Skins.SkinManager.EnableFormSkins();
            }

            // Both calls come before Application.Run, as WinForms needs them before the first
            // window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                // If app authentication is set
                if (ConfigurationManager.AppSettings["Psw"] == "1")
                {
                    // If the subkey cannot be opened or a read fails, the exception is caught and
                    // Main returns without showing a window.
                    try
                    {
                        Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser;
                        key = key.OpenSubKey(@"Control Panel\Desktop");
                        // Example: with no AuthSource value, Main opens; with AuthSource equal to
                        // TRUE, Auth opens; any other text, including lowercase true, opens Main
                        // because the comparison is exact.
                        bool isAuth = key.GetValueNames().Contains("AuthSource");

                        if (!isAuth)
                        {
                            Application.Run(new Main());
                        }
                        else if (isAuth == true)
                        {
                            // If TRUE, authentication process will start, otherwise program will start immediately.
                            if (key.GetValue("AuthSource", null).ToString() == "TRUE")
                            {
                                Application.Run(new Auth());
                            }
                            else
                            {
                                Application.Run(new Main());
                            }
                        }

                        // Reached only after the form passed to Application.Run has closed, since
                        // Run blocks until then.
                        key.Close();
                    }
                    catch { }
                }
                // If app authentication is not set
                else if (ConfigurationManager.AppSettings["Psw"] == "0")
                {
                    // Skips the registry entirely, so AuthSource is ignored when Psw is 0.
                    Application.Run(new Main());
                }
                // If app authentication doesn't have given value
                else
                {
                    // Same registry check as the Psw 1 branch, so any value other than 0 still
                    // honours AuthSource.
                    try
                    {
                        Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser;
                        key = key.OpenSubKey(@"Control Panel\Desktop");
                        bool isAuth = key.GetValueNames().Contains("AuthSource");

                        if (!isAuth)
                        {
                            Application.Run(new Main());
                        }
                        else if (isAuth == true)
                        {
                            // If TRUE, authentication process will start, otherwise program will start immediately.
                            if (key.GetValue("AuthSource", null).ToString() == "TRUE")
                            {
                                Application.Run(new Auth());
                            }
                            else
                            {
                                Application.Run(new Main());
                            }
                        }

                        key.Close();
                    }
                    catch { }
                }
            }
            catch { }
        }
    }
}
