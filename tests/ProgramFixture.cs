using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using Xunit;

namespace xnoter.Tests
{
    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }

    /// <summary>
    /// Runs the program's code in the test host as the program runs it: its app settings are the
    /// ones it ships, read and saved in one file, and it starts on a fresh database.
    /// Under the test host, Application.ExecutablePath is the host's, so the program saves its
    /// settings to the host's config; that file gets the program's appSettings for the run (and
    /// its own text back afterwards), and the test domain reads it.
    /// </summary>
    public sealed class ProgramFixture : IDisposable
    {
        readonly string hostConfig = Application.ExecutablePath + ".config";
        readonly string hostConfigText;

        public ProgramFixture()
        {
            hostConfigText = File.ReadAllText(hostConfig);
            XDocument host = XDocument.Parse(hostConfigText);
            XDocument program = XDocument.Load(typeof(Main).Assembly.Location + ".config");
            host.Root.Elements("appSettings").Remove();
            host.Root.Add(program.Root.Element("appSettings"));
            // The welcome wizard is a modal window: only the test of the first start asks for it.
            host.Root.Element("appSettings").Elements("add").Where(e => (string)e.Attribute("key") == "FirstRun").Remove();
            host.Save(hostConfig);

            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            setup.ConfigurationFile = hostConfig;
            ReloadSettings();

            Registry.CurrentUser.CreateSubKey(@"Control Panel\Desktop").Close();
            DeleteProgramFiles();
            // StickiesFont lists its fonts only when AppFonts.dll lies next to the program.
            File.Copy(typeof(AppFonts.FontNames).Assembly.Location, Path.Combine(Application.StartupPath, "AppFonts.dll"), true);
            Database.EnsureSchema();
        }

        public void Dispose()
        {
            File.WriteAllText(hostConfig, hostConfigText);
            DeleteProgramFiles();
        }

        /// <summary>Saves an app setting where the program saves it and makes it readable at once.</summary>
        public static void SetSetting(string key, string value)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
            // Mono empties the whole section when it saves no change.
            if (value == null && config.AppSettings.Settings[key] == null)
            {
                return;
            }

            config.AppSettings.Settings.Remove(key);
            if (value != null)
            {
                config.AppSettings.Settings.Add(key, value);
            }

            config.Save();
            ReloadSettings();
        }

        static void ReloadSettings()
        {
            object system = typeof(ConfigurationManager).GetProperty("ConfigurationSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(system, null);
        }

        static void DeleteProgramFiles()
        {
            foreach (string name in new[] { "xnoter.db", "reset.ini", "notes.ini", "AppFonts.dll" })
            {
                File.Delete(Path.Combine(Application.StartupPath, name));
            }
        }
    }
}
