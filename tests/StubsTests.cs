/*
 * Exercises AppConfiguration's INI reads and writes, and the Shortcuts startup-link helpers,
 * against a random temp folder. The INI test checks four things: a missing file reads as empty,
 * and key and section names match regardless of case. A write also keeps the other keys and the
 * header comment. Writing to a missing file creates it. The shortcut test creates a .lnk in the
 * user's Startup folder, checks that it names the target exe, then removes it.
 */
using System;
using System.IO;
using App.Configuration;
using App.Helper;
using wflib120;
using Xunit;

namespace xnoter.Tests
{
    /// <summary>
    /// AppConfiguration over the native profile library, and the shortcut helpers over the
    /// WshShell stand-in.
    /// </summary>
    [Collection("Program")]
    public class StubsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own random folder path.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "stubs-" + Path.GetRandomFileName());

        [Fact]
        public void AppConfigurationWritesThenReadsResetIni()
        {
            Directory.CreateDirectory(dir);
            // The reset.ini as Main writes it on every start; the path joins with '\' as the program's do.
            string ini = dir + "\\reset.ini";
            // Reading from a file that does not exist yet gives an empty string.
            Assert.Equal("", AppConfiguration.Read(ini, "RESTART", "Config"));
            Filer.WriteText(ini, "# Reset configuration file - Xnoter 2.0\n\n[Config]\nRESET=0\nRESTART=0\nWIPE_DATABASE=0");
            Assert.Equal("0", AppConfiguration.Read(ini, "RESTART", "Config"));

            AppConfiguration.Write(ini, "RESTART", "1", "Config");
            AppConfiguration.Write(ini, "Theme", "Dark", "Other");
            // Key and section are given in other cases than they were written with, so the lookup
            // must ignore case.
            Assert.Equal("1", AppConfiguration.Read(ini, "restart", "CONFIG"));
            Assert.Equal("0", AppConfiguration.Read(ini, "WIPE_DATABASE", "Config"));
            Assert.Equal("Dark", AppConfiguration.Read(ini, "Theme", "Other"));
            Assert.StartsWith("# Reset configuration file", File.ReadAllText(Path.Combine(dir, "reset.ini")));

            // Writing to a missing file creates it.
            AppConfiguration.Write(dir + "\\new.ini", "WIPE_DATABASE", "1", "Config");
            Assert.Equal("1", AppConfiguration.Read(dir + "\\new.ini", "WIPE_DATABASE", "Config"));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void StartupShortcutIsCreatedThenRemoved()
        {
            string name = "xnoter-test-" + Path.GetRandomFileName();
            string link = Environment.GetFolderPath(Environment.SpecialFolder.Startup) + "\\" + name + ".lnk";
            Shortcuts.CreateStartupShortcut(name, dir + "\\app.ico", dir, dir + "\\xnoter.exe", "Xnoter");
            Assert.True(File.Exists(link));
            // The link file is read as text and only has to contain the target path somewhere.
            Assert.Contains(dir + "\\xnoter.exe", File.ReadAllText(link));

            Shortcuts.RemoveStartupShortcut(name);
            Assert.False(File.Exists(link));
        }
    }
}
