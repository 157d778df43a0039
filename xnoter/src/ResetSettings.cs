/*
 * Restores the application to a default state in stages that run in a fixed order. It empties the
 * sec_questions table in the xnoter.db SQLite file beside the executable, then deletes named
 * values under the current user's Control Panel\Desktop registry key, then rewrites many
 * appSettings entries through SaveParams and finally removes the startup shortcut. A database
 * failure is rethrown and stops every later stage, while registry and settings failures are
 * swallowed so the remaining stages still run.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using App.Helper;

namespace xnoter
{
    public static class ResetSettings
    {
        /// <summary>
        /// Only the sec_questions table is emptied here; other tables in the database file are left
        /// as they are. Callers must be ready for exceptions from the database stage.
        /// </summary>
        public static void ResetToDefaults()
        {
            // The path comes from the startup folder, so the database is looked up beside the
            // executable rather than in the current directory.
            var strConn = "Data Source=" + Application.StartupPath + "\\xnoter.db;Version=3;";
            try
            {
                // The using blocks dispose the command and connection even when Open or the delete
                // throws, so the file is not left open before the rethrow.
                using (var cnn = new System.Data.SQLite.SQLiteConnection(strConn))
                {
                    cnn.Open();
                    // With no WHERE clause every row is removed, and the affected-row count from
                    // ExecuteNonQuery is ignored.
                    using (var cmd = new System.Data.SQLite.SQLiteCommand("delete from sec_questions", cnn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                    cnn.Close();
                }
            }
            catch
            {
                // Any database failure, including a missing or locked file, ends the whole reset
                // here, so no registry value, setting or shortcut is touched in that case. The
                // caller is told, so it does not report a reset that never ran.
                throw;
            }
            // clear registry records
            try
            {
                // The second argument opens the key writable, which DeleteValue needs. If the
                // subkey is absent, OpenSubKey returns null and the first DeleteValue throws; the
                // empty catch swallows that, so no value is removed and the method goes on.
                var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop", true);
                // Passing false means an absent value does not throw, so a partly cleared key
                // still has its other values deleted. Any other exception skips the remaining
                // deletions and the Close call.
                key.DeleteValue("ActiveScreen", false);
                key.DeleteValue("Xnoter", false);
                key.DeleteValue("TileManager", false);
                key.DeleteValue("SystemResources", false);
                key.DeleteValue("AuthSource", false);
                key.DeleteValue("ImageCode", false);
                key.Close();
            }
            catch { }
            // reset config
            var saveParams = new SaveParams();
            // ReSharper disable InvocationIsSkipped
            saveParams.SaveSettings("Font", "Trebuchet MS");
            // Each SaveSettings call opens the executable's config file, adds the key or replaces
            // it, saves, and refreshes appSettings, so every line is one full write of the file. A
            // failed write is swallowed inside SaveSettings and the next line still runs.
            saveParams.SaveSettings("outFldr", "default");
            // ResetSettingsConfirm turns TopMost on only when Front is "1", so this default leaves
            // that dialog as a normal window. Front is written several times below, and the last
            // call for a key decides its stored value, here "0" each time.
            saveParams.SaveSettings("Front", "0");
            saveParams.SaveSettings("appSign", "true");
            saveParams.SaveSettings("Style", "Regular");
            saveParams.SaveSettings("StickiesFont", "Trebuchet MS");
            saveParams.SaveSettings("StickiesFontSize", "12");
            saveParams.SaveSettings("StickiesAnimation", "3");
            saveParams.SaveSettings("StickiesFontStyle", "Regular");
            saveParams.SaveSettings("StickiesDefaultColor", "0");
            saveParams.SaveSettings("StickiesShuffle", "0");
            saveParams.SaveSettings("StickiesShuffleNextColor", "0");
            saveParams.SaveSettings("StickiesColorSet", "default");
            saveParams.SaveSettings("UseStickiesOwnFont", "true");
            saveParams.SaveSettings("ConfirmStickiesX", "false");
            saveParams.SaveSettings("UseSize", "default");
            saveParams.SaveSettings("Front", "0");
            // An empty string keeps the key present with an empty value rather than removing it,
            // which DeleteSetting would do.
            saveParams.SaveSettings("QvSize", "");
            saveParams.SaveSettings("Size", "12");
            saveParams.SaveSettings("msize", "11");
            saveParams.SaveSettings("SameAtt", "true");
            saveParams.SaveSettings("pdel", "false");
            saveParams.SaveSettings("Color", "Black");
            saveParams.SaveSettings("mwinH", "530");
            saveParams.SaveSettings("Deletion", "1");
            saveParams.SaveSettings("Cls", "1");
            saveParams.SaveSettings("Clb", "0");
            saveParams.SaveSettings("OnTop", "0");
            saveParams.SaveSettings("FSRun", "1");
            saveParams.SaveSettings("ShareFormat", "0");
            saveParams.SaveSettings("UAcc", "0");
            saveParams.SaveSettings("Psw", "0");
            saveParams.SaveSettings("Front", "0");
            // ResetSettingsConfirm applies its shadow border only when app is "light", so after
            // this write the dialog shows no shadow.
            saveParams.SaveSettings("app", "classic");
            saveParams.SaveSettings("LstAcc", "1");
            saveParams.SaveSettings("NTP", "0");
            saveParams.SaveSettings("Front", "0");
            saveParams.SaveSettings("Minimize", "0");
            saveParams.SaveSettings("Exp", "0");
            saveParams.SaveSettings("att", "0");
            saveParams.SaveSettings("THFont", "0");
            saveParams.SaveSettings("LstLoc", "default");
            saveParams.SaveSettings("PrefFormat", "all");
            saveParams.SaveSettings("account", "false");
            saveParams.SaveSettings("listFont", "1");
            saveParams.SaveSettings("Exp", "0");
            saveParams.SaveSettings("NKey", "N");
            saveParams.SaveSettings("IKey", "I");
            saveParams.SaveSettings("FKey", "F");
            saveParams.SaveSettings("BSKey", "B");
            saveParams.SaveSettings("MKey", "S");
            saveParams.SaveSettings("RKey", "R");
            saveParams.SaveSettings("CKey", "C");
            saveParams.SaveSettings("SKeys", "false");
            saveParams.SaveSettings("WEFont", "Segoe UI");
            saveParams.SaveSettings("WSFont", "Segoe UI");
            saveParams.SaveSettings("LstExp", "");
            saveParams.SaveSettings("LstImp", "");
            //win
            saveParams.SaveSettings("clwin", "true");
            saveParams.SaveSettings("Preview", "false");
            saveParams.SaveSettings("deleteSent", "false");
            saveParams.SaveSettings("ft", "1");
            saveParams.SaveSettings("list", "0");
            saveParams.SaveSettings("spl", "1");
            saveParams.SaveSettings("xt", "1");
            saveParams.SaveSettings("format", "0");
            saveParams.SaveSettings("maxSize", "0");
            saveParams.SaveSettings("CLC", "false");
            saveParams.SaveSettings("InstX", "672");
            saveParams.SaveSettings("InstY", "429");
            saveParams.SaveSettings("InstW", "362");
            saveParams.SaveSettings("InstH", "299");
            saveParams.SaveSettings("user", "");
            saveParams.SaveSettings("userSgn", "");
            saveParams.SaveSettings("sgn", "1");
            saveParams.SaveSettings("PDFS", "");
            saveParams.SaveSettings("PDFSExport", "");
            saveParams.SaveSettings("WinUserSignature", "false");
            

            saveParams.SaveSettings("TBold", "0");
            // ReSharper restore InvocationIsSkipped

            Shortcuts.RemoveStartupShortcut("Xnoter");
        }
    }
}
