/*
 * Drives the Settings form as a user would and checks that each change reaches the app settings,
 * the registry, files or the database, and is shown again when the form is reopened. Each test
 * opens a fresh Settings over one Main shared by the class, edits controls found by name, and
 * several end by setting the controls back so the shared config starts near its defaults for the
 * next test. Modal dialogs block the thread inside ShowDialog, so WhenOpen arms a WinForms timer
 * before the click; its Tick runs within the dialog's own message loop and answers it. Reflection
 * reaches Mono's dialog forms and private fields such as backupFolder and errorKey.
 */
using System;
using System.Configuration;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Configuration;
using encrlib;
using Microsoft.Win32;
using Xunit;

namespace xnoter.Tests
{
    /// <summary>
    /// The Settings form: each page keeps what was changed when it is opened again, and
    /// the database and reset jobs run through its own buttons. Modal dialogs are answered by a
    /// timer that runs inside their own message loop.
    /// </summary>
    [Collection("Program")]
    public class SettingsTests
    {
        /// <summary>
        /// Flags for the private instance members read or invoked through reflection.
        /// </summary>
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// The same database file the fixture deletes at the start and that Settings backs up,
        /// restores and recreates.
        /// </summary>
        static readonly string db = "Data Source=" + Application.StartupPath + "\\xnoter.db;Version=3;";
        /// <summary>
        /// Static so that one Main serves every test: xUnit builds a new class instance for each
        /// test, and the constructor creates Main only the first time.
        /// </summary>
        static Main main;

        /// <summary>
        /// Runs before every test, so each starts with no password, no ActiveScreen value and the
        /// database tables present.
        /// </summary>
        public SettingsTests()
        {
            // Settings reads HKCU\Control Panel\Desktop, which a fresh Mono registry lacks; no password.
            Registry.SetValue(@"HKEY_CURRENT_USER\Control Panel\Desktop", "AuthSource", "FALSE");
            // DeleteValue with false does not throw when ActiveScreen is already absent.
            Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop", true).DeleteValue("ActiveScreen", false);
            // Recreates the schema after tests that replace, wipe or move the database.
            Database.EnsureSchema();
            if (main == null)
                main = new Main();
        }

        // ---- helpers ----

        static Settings Open()
        {
            // Show and DoEvents let Load fill the controls from the saved settings before a test
            // reads or changes them.
            var s = new Settings(main);
            s.Show();
            Application.DoEvents();
            return s;
        }

        static Settings Reopen(Settings s)
        {
            // Several tests check a setting only after Close, so the old form is closed before a
            // new one reads the values back.
            s.Close();
            return Open();
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        // Shows a page the way the tree does.
        static void Page(Settings s, string text)
        {
            TreeView tree = Find<TreeView>(s, "tvSettings");
            // Pages are the children of the first root node, matched by their visible text; First
            // throws when no page has that text.
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == text);
        }

        // A user's click on a panel or a picture raises the control's Click event.
        static void Click(Control c)
        {
            // Panel and PictureBox have no PerformClick, so the protected OnClick is invoked to
            // raise Click.
            typeof(Control).GetMethod("OnClick", Private).Invoke(c, new object[] { EventArgs.Empty });
        }

        static string Setting(string key)
        {
            // Values saved through SetSetting or the program are visible here only after the
            // configuration is reloaded.
            return ConfigurationManager.AppSettings[key];
        }

        static long Sql(string sql, string connection = null)
        {
            using (var conn = new SQLiteConnection(connection ?? db))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                // Every statement gets @title bound to the encrypted "Kept note", so callers can
                // use it in any query without binding it themselves.
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt("Kept note"));
                object r = cmd.ExecuteScalar();
                // A count returns a number; a delete or insert returns no row, which comes back as
                // null and is turned into 0, so one helper serves both.
                return r == null || r is DBNull ? 0 : Convert.ToInt64(r);
            }
        }

        static void AddNote()
        {
            // Title, Notes and Date all hold the encrypted title; Last_Access holds a plain '-'.
            Sql("insert into notes (Title, Notes, Date, Last_Access, Section) values (@title, @title, @title, '-', 'Personal')");
        }

        // Runs answer on the first visible form that match accepts, from a timer, so that it
        // reaches a dialog opened later with ShowDialog on this thread.
        static void WhenOpen(Func<Form, bool> match, Action<Form> answer)
        {
            // A Windows Forms timer ticks on this thread through whichever message loop is
            // running, including the nested loop ShowDialog starts; until a form matches, it keeps
            // ticking every 50 ms.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null)
                    return;
                // Stopped before answering, so each WhenOpen answers one form only and a later
                // tick cannot answer the next dialog too.
                timer.Stop();
                timer.Dispose();
                answer(form);
            };
            timer.Start();
        }

        static void ClickWhenOpen(string formName, string button)
        {
            // Matches only once the button is enabled, so a dialog still at work is not answered
            // early.
            WhenOpen(f => f.Name == formName && Find<Button>(f, button).Enabled, f => Find<Button>(f, button).PerformClick());
        }

        // Answers the next open file dialog (Mono's own dialog form) with path.
        static void FileDialogAnswers(string path)
        {
            // DialogForm is the form Mono shows for a FileDialog; its owner field leads back to
            // the dialog, whose file name box gets the path before its open or save handler runs
            // as a click would.
            WhenOpen(f => f.GetType().Name == "DialogForm", f =>
            {
                object owner = f.GetType().GetField("owner", Private).GetValue(f);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(owner)).Text = path;
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Private).Invoke(owner, new object[] { null, EventArgs.Empty });
            });
        }

        // ---- pages ----

        [Fact]
        public void NotesPageIsKept()
        {
            Settings s = Open();
            Find<CheckBox>(s, "chkConfirmExit").Checked = false;
            Find<RadioButton>(s, "rbMinimize").Checked = true;
            Find<CheckBox>(s, "chkShowLastAccess").Checked = false;
            Find<RadioButton>(s, "rbLastUserLoc").Checked = true;
            Find<RadioButton>(s, "rbDisable").Checked = true;
            Find<TextBox>(s, "txtAppUsername").Text = "Ann";
            // The main window's title takes the user name as soon as it is typed.
            Assert.EndsWith(" Ann", main.Text);
            Find<CheckBox>(s, "chkShowConfirm").Checked = false;
            // Armed before btnMoreDelete is clicked; choosing a permanent delete there is what
            // sets pdel to "true", as checked below.
            WhenOpen(f => f.Name == "DeleteOptions", f =>
            {
                Find<RadioButton>(f, "rbPermanent").Checked = true;
                Find<Button>(f, "btnOK").PerformClick();
            });
            Find<Button>(s, "btnMoreDelete").PerformClick();
            Find<CheckBox>(s, "chkAllowExport").Checked = true;
            WhenOpen(f => f.Name == "WordExportFont", f =>
            {
                Find<ComboBox>(f, "comboFonts").Text = "Verdana";
                Find<Button>(f, "btnOK").PerformClick();
            });
            // The WordExportFont answer sets WEFont to "Verdana".
            Find<Button>(s, "btnMoreExport").PerformClick();
            Assert.Equal("true", Setting("pdel"));
            Assert.Equal("Verdana", Setting("WEFont"));

            s = Reopen(s);
            Assert.False(Find<CheckBox>(s, "chkConfirmExit").Checked);
            Assert.True(Find<RadioButton>(s, "rbMinimize").Checked);
            // rbExit shares a group with rbMinimize, so it reads false once rbMinimize is
            // restored.
            Assert.False(Find<RadioButton>(s, "rbExit").Checked);
            Assert.False(Find<CheckBox>(s, "chkShowLastAccess").Checked);
            Assert.True(Find<RadioButton>(s, "rbLastUserLoc").Checked);
            Assert.True(Find<RadioButton>(s, "rbDisable").Checked);
            Assert.Equal("Ann", Find<TextBox>(s, "txtAppUsername").Text);
            Assert.False(Find<CheckBox>(s, "chkShowConfirm").Checked);
            Assert.True(Find<Button>(s, "btnMoreDelete").Enabled);
            Assert.True(Find<CheckBox>(s, "chkAllowExport").Checked);

            // Puts the page back toward its defaults for the tests that follow; choosing rbExit
            // leaves Minimize at "0" once the form closes.
            Find<CheckBox>(s, "chkConfirmExit").Checked = true;
            Find<RadioButton>(s, "rbExit").Checked = true;
            Find<CheckBox>(s, "chkShowLastAccess").Checked = true;
            Find<RadioButton>(s, "rbDefaultLoc").Checked = true;
            Find<CheckBox>(s, "chkShowConfirm").Checked = true;
            Find<CheckBox>(s, "chkAllowExport").Checked = false;
            s.Close();
            Assert.Equal("0", Setting("Minimize"));
        }

        [Fact]
        public void ListFontColorAndBoldTitlesAreKept()
        {
            Settings s = Open();
            Page(s, "Text");
            string chosen = null;
            // The font dialog is also Mono's DialogForm; its font and color are set on the owner
            // and its OK handler invoked. chosen records the name the dialog actually holds, since
            // the font system may substitute another family.
            WhenOpen(f => f.GetType().Name == "DialogForm", f =>
            {
                var dialog = (FontDialog)f.GetType().GetField("owner", Private).GetValue(f);
                dialog.Font = new Font("DejaVu Serif", 14, FontStyle.Bold);
                chosen = dialog.Font.Name;
                dialog.Color = Color.Red;
                typeof(FontDialog).GetMethod("OnClickOkButton", Private).Invoke(dialog, new object[] { null, EventArgs.Empty });
            });
            Find<Button>(s, "btnChangeFont").PerformClick();
            // The main lists take the chosen style at once.
            Assert.True(main.allNotesList.Font.Bold);
            Find<CheckBox>(s, "chkUseForMainList").Checked = true;
            Find<CheckBox>(s, "chkBoldOnTitle").Checked = true;
            Assert.True(main.allNotesList.Font.Bold);

            s = Reopen(s);
            // The reopened Text page shows the chosen font's name, style, size and color as text.
            Assert.Equal(chosen, Find<TextBox>(s, "txtFont").Text);
            Assert.Equal("Bold", Find<TextBox>(s, "txtStyle").Text);
            Assert.Equal("14", Find<TextBox>(s, "txtSize").Text);
            Assert.Equal("Red", Find<TextBox>(s, "txtColor").Text);
            Assert.True(Find<CheckBox>(s, "chkBoldOnTitle").Checked);

            // Restoring the font ends bold titles, which need the Bold style: asking for them again
            // is answered by BoldMessage.
            Page(s, "Text");
            // Restoring the font also clears bold titles, since they need the Bold style.
            Find<Button>(s, "btnRestoreFont").PerformClick();
            Assert.False(Find<CheckBox>(s, "chkBoldOnTitle").Checked);
            bool told = false;
            // With the restored font, checking bold titles opens BoldMessage and leaves the box
            // unchecked, so TBold stays "0".
            WhenOpen(f => f.Name == "BoldMessage", f =>
            {
                told = true;
                Find<Button>(f, "btnOK").PerformClick();
            });
            Find<CheckBox>(s, "chkBoldOnTitle").Checked = true;
            Assert.True(told);
            Assert.False(Find<CheckBox>(s, "chkBoldOnTitle").Checked);
            Assert.Equal("0", Setting("TBold"));
            s.Close();
            // After restoring, the saved font is Trebuchet MS once the form closes.
            Assert.Equal("Trebuchet MS", Setting("Font"));
        }

        [Fact]
        public void StickyDefaultsAreKept()
        {
            Settings s = Open();
            Page(s, "Sticky notes");
            // Clicking panelColor3 picks palette entry 3: it is saved as "3" and shown with a
            // Fixed3D border, while the other swatches keep FixedSingle.
            Click(Find<Panel>(s, "panelColor3"));
            Find<RadioButton>(s, "rbSetColorIndividually").Checked = true;
            Find<RadioButton>(s, "rbStickiesSavedNotesFont").Checked = true;
            Find<CheckBox>(s, "chkConfirmStickiesClose").Checked = true;
            Find<CheckBox>(s, "chkShuffleColors").Checked = true;
            // With these choices the color swatches are disabled.
            Assert.False(Find<Panel>(s, "panelColors").Enabled);

            s = Reopen(s);
            Assert.Equal("3", Setting("StickiesDefaultColor"));
            Assert.Equal(BorderStyle.Fixed3D, Find<Panel>(s, "panelColor3").BorderStyle);
            Assert.Equal(BorderStyle.FixedSingle, Find<Panel>(s, "panelColor0").BorderStyle);
            Assert.Equal(StickyNoteForm.Palette[3], Find<Panel>(s, "panelColor3").BackColor);
            Assert.True(Find<RadioButton>(s, "rbSetColorIndividually").Checked);
            Assert.True(Find<RadioButton>(s, "rbStickiesSavedNotesFont").Checked);
            Assert.True(Find<CheckBox>(s, "chkConfirmStickiesClose").Checked);
            Assert.True(Find<CheckBox>(s, "chkShuffleColors").Checked);
            Assert.False(Find<Panel>(s, "panelColors").Enabled);

            Find<CheckBox>(s, "chkShuffleColors").Checked = false;
            // Clicking the check picture over swatch 0 picks color 0, saved as "0" below.
            Click(Find<PictureBox>(s, "pictCheck0"));
            Find<RadioButton>(s, "rbColorAsDefault").Checked = true;
            Find<RadioButton>(s, "rbStickiesOwnFont").Checked = true;
            Find<CheckBox>(s, "chkConfirmStickiesClose").Checked = false;
            s.Close();
            Assert.Equal("0", Setting("StickiesDefaultColor"));
            // rbColorAsDefault is stored as the word "default".
            Assert.Equal("default", Setting("StickiesColorSet"));
        }

        [Fact]
        public void SharingFormatSignatureAndAttachmentAreKept()
        {
            Settings s = Open();
            Page(s, "Sharing");
            Find<CheckBox>(s, "chkShareWithAttachments").Checked = true;
            Find<CheckBox>(s, "chkPreviewBeforeSend").Checked = true;
            Find<RadioButton>(s, "rbDOCX").Checked = true;
            // DOCX shows the font panel and hides the PDF signature panel.
            Assert.True(Find<Panel>(s, "panelFont").Visible);
            Assert.False(Find<Panel>(s, "panelPDFSignature").Visible);
            Find<ComboBox>(s, "comboFonts").Text = "Verdana";
            Find<RadioButton>(s, "rbMyOwnEmailSignature").Checked = true;
            Find<TextBox>(s, "txtEmailSignature").Text = "Ann, from Xnoter";

            s = Reopen(s);
            Page(s, "Sharing");
            // DOCX is stored as ShareFormat "2".
            Assert.Equal("2", Setting("ShareFormat"));
            Assert.True(Find<CheckBox>(s, "chkShareWithAttachments").Checked);
            Assert.True(Find<CheckBox>(s, "chkPreviewBeforeSend").Checked);
            Assert.True(Find<RadioButton>(s, "rbDOCX").Checked);
            Assert.True(Find<Panel>(s, "panelFont").Visible);
            Assert.Equal("Verdana", Find<ComboBox>(s, "comboFonts").Text);
            Assert.True(Find<RadioButton>(s, "rbMyOwnEmailSignature").Checked);
            Assert.Equal("Ann, from Xnoter", Find<TextBox>(s, "txtEmailSignature").Text);

            Find<RadioButton>(s, "rbDefaultEmailSignature").Checked = true;
            Find<RadioButton>(s, "rbTXT").Checked = true;
            Find<CheckBox>(s, "chkPreviewBeforeSend").Checked = false;
            Find<CheckBox>(s, "chkShareWithAttachments").Checked = false;
            s.Close();
            // The default signature clears userSgn to an empty string, and unchecking attachments
            // stores att as "0".
            Assert.Equal("", Setting("userSgn"));
            Assert.Equal("0", Setting("att"));
        }

        [Fact]
        public void ShortcutKeysAreKeptAndAKeyInUseIsRefused()
        {
            Settings s = Open();
            Page(s, "Shortcut keys");
            Find<CheckBox>(s, "chkUseShortcutKeys").Checked = true;
            Assert.True(Find<Panel>(s, "panelShortcuts").Enabled);
            // K is taken for a new note and saved as NKey; asking for K again for Import is
            // refused, so IKey stays "I" and errorKey puts a message on comboImport.
            Find<ComboBox>(s, "comboNewNote").Text = "K";
            Find<ComboBox>(s, "comboImport").Text = "K";
            Assert.Equal("K", Setting("NKey"));
            Assert.Equal("I", Setting("IKey"));
            var errorKey = (ErrorProvider)typeof(Settings).GetField("errorKey", Private).GetValue(s);
            Assert.NotEqual("", errorKey.GetError(Find<ComboBox>(s, "comboImport")));

            s = Reopen(s);
            Page(s, "Shortcut keys");
            Assert.True(Find<CheckBox>(s, "chkUseShortcutKeys").Checked);
            Assert.Equal("K", Find<ComboBox>(s, "comboNewNote").Text);
            // The reopened page shows the saved "I", not the refused "K".
            Assert.Equal("I", Find<ComboBox>(s, "comboImport").Text);
            // Restoring the keys brings every shortcut back to its default, here N and B.
            Find<Button>(s, "btnRestoreKeyValues").PerformClick();
            Assert.Equal("N", Setting("NKey"));
            Assert.Equal("B", Setting("BSKey"));
            Assert.Equal("B", Find<ComboBox>(s, "comboBlankSticky").Text);
            Find<CheckBox>(s, "chkUseShortcutKeys").Checked = false;
            s.Close();
            Assert.Equal("false", Setting("SKeys"));
        }

        [Fact]
        public void RunAtStartUpAndDesktopShortcut()
        {
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // Created because a fresh user profile may have no desktop folder for the .url file.
            Directory.CreateDirectory(desktop);
            string startupLink = Environment.GetFolderPath(Environment.SpecialFolder.Startup) + "\\Xnoter.lnk";
            Settings s = Open();
            Find<CheckBox>(s, "chkRunWithWin").Checked = true;
            Find<CheckBox>(s, "chkShortcutCreate").Checked = true;
            Assert.True(File.Exists(startupLink));
            // The desktop shortcut is a .url file that points to the program with a file URL.
            Assert.Contains("URL=file:///", File.ReadAllText(desktop + "\\Xnoter.url"));

            s = Reopen(s);
            Assert.True(Find<CheckBox>(s, "chkRunWithWin").Checked);
            Assert.True(Find<CheckBox>(s, "chkShortcutCreate").Checked);
            Find<CheckBox>(s, "chkRunWithWin").Checked = false;
            Find<CheckBox>(s, "chkShortcutCreate").Checked = false;
            s.Close();
            Assert.False(File.Exists(startupLink));
            Assert.False(File.Exists(desktop + "\\Xnoter.url"));
        }

        // ---- database ----

        [Fact]
        public void BackUpAndRestoreTheDatabaseAndRefuseOtherFiles()
        {
            Sql("delete from notes");
            AddNote();
            Settings s = Open();
            // Export writes to the private backupFolder, so the test reads it to know where to
            // look, and creates it first.
            string backup = (string)typeof(Settings).GetField("backupFolder", Private).GetValue(s);
            Directory.CreateDirectory(backup);
            Page(s, "Backup");
            Find<RadioButton>(s, "rbDefaultFolder").Checked = true;
            Find<Button>(s, "btnExport").PerformClick();
            // The copy is opened through its own connection string to count the note inside the
            // backup.
            Assert.Equal(1, Sql("select count(*) from notes where Title = @title", "Data Source=" + backup + "\\xnoter.db;Version=3;"));
            Assert.Equal(backup, Find<TextBox>(s, "txtExport").Text);
            Assert.True(Find<Button>(s, "btnOpenFolder").Enabled);

            // The note deleted after the backup comes back with it.
            Sql("delete from notes");
            // Mono's file dialog is given the path with forward slashes.
            FileDialogAnswers(backup.Replace('\\', '/') + "/xnoter.db");
            Find<Button>(s, "btnImport").PerformClick();
            Assert.Equal(1, Sql("select count(*) from notes where Title = @title"));
            Assert.StartsWith(backup.Replace('\\', '/'), Find<TextBox>(s, "txtImport").Text.Replace('\\', '/'));

            // Only a file named xnoter.db is taken.
            string other = Path.Combine(Path.GetTempPath(), "other-" + Path.GetRandomFileName() + ".db");
            File.Copy(backup + "\\xnoter.db", other);
            bool unknown = false;
            WhenOpen(f => f.Name == "UnknownDatabase", f =>
            {
                unknown = true;
                Find<Button>(f, "btnOK").PerformClick();
            });
            FileDialogAnswers(other);
            Sql("delete from notes");
            Find<Button>(s, "btnImport").PerformClick();
            Assert.True(unknown);
            // The refused import leaves the emptied notes table empty.
            Assert.Equal(0, Sql("select count(*) from notes"));

            // Without a database there is nothing to back up.
            string live = Application.StartupPath + "\\xnoter.db";
            File.Move(live, live + ".away");
            bool notFound = false;
            WhenOpen(f => f.Name == "DatabaseNotFound", f =>
            {
                notFound = true;
                Find<Button>(f, "btnOK").PerformClick();
            });
            Find<Button>(s, "btnExport").PerformClick();
            // The database is moved back right after the click and before the assertion, so a
            // failing check does not leave it away.
            File.Move(live + ".away", live);
            Assert.True(notFound);

            // The database is not copied onto itself, to the program's own folder or from it: that
            // is reported, not thrown out of the click, and the notes stay.
            AddNote();
            // Pointing backupFolder at the program folder makes Export target the live database's
            // own folder.
            typeof(Settings).GetField("backupFolder", Private).SetValue(s, Application.StartupPath);
            int reported = 0;
            // MessageBoxForm is Mono's message box; setting DialogResult closes it. One answer is
            // armed for each click, since each WhenOpen answers once.
            WhenOpen(f => f.GetType().Name == "MessageBoxForm", f => { reported++; f.DialogResult = DialogResult.OK; });
            Find<Button>(s, "btnExport").PerformClick();
            WhenOpen(f => f.GetType().Name == "MessageBoxForm", f => { reported++; f.DialogResult = DialogResult.OK; });
            FileDialogAnswers(Application.StartupPath + "/xnoter.db");
            Find<Button>(s, "btnImport").PerformClick();
            Assert.Equal(2, reported);
            Assert.Equal(1, Sql("select count(*) from notes where Title = @title"));
            // The refused export leaves the shown backup folder unchanged.
            Assert.Equal(backup, Find<TextBox>(s, "txtExport").Text);

            s = Reopen(s);
            Assert.Equal(backup, Find<TextBox>(s, "txtExport").Text);
            Assert.StartsWith(backup.Replace('\\', '/'), Find<TextBox>(s, "txtImport").Text.Replace('\\', '/'));
            s.Close();
        }

        [Fact]
        public void CreateANewDatabase()
        {
            Sql("delete from notes");
            AddNote();
            Settings s = Open();
            string backup = (string)typeof(Settings).GetField("backupFolder", Private).GetValue(s);
            Page(s, "Backup");
            // Both answers are armed before the click: one confirms CreateNewDatabase, the other
            // closes CreatingNewDatabase once its OK is enabled.
            ClickWhenOpen("CreateNewDatabase", "btnYes");
            ClickWhenOpen("CreatingNewDatabase", "btnOK");
            Find<Button>(s, "btnCreateDatabase").PerformClick();
            s.Close();

            Assert.Equal(0, Sql("select count(*) from notes"));
            // The new database holds no notes and one task row with ID 0 and the text 'null' as
            // title.
            Assert.Equal(1, Sql("select count(*) from tasks where ID = 0 and Title = 'null'"));
            // The old database is kept where Import finds it.
            string old = new DirectoryInfo(backup.Replace('\\', '/')).GetDirectories().OrderBy(d => d.Name).Last().FullName + "/xnoter.db";
            Assert.Equal(1, Sql("select count(*) from notes where Title = @title", "Data Source=" + old + ";Version=3;"));
        }

        [Fact]
        public void ResetAllSettingsAndRestart()
        {
            // The reset flags live in reset.ini in the program folder, under the Config section.
            string resetIni = Application.StartupPath + "\\reset.ini";
            AddNote();
            Settings s = Open();
            Find<CheckBox>(s, "chkConfirmExit").Checked = false;
            WhenOpen(f => f.Name == "ResetSettingsConfirm", f =>
            {
                Find<CheckBox>(f, "chkClearDatabase").Checked = true;
                Find<Button>(f, "btnYes").PerformClick();
            });
            // Answers the Yes/No message box shown during the reset.
            WhenOpen(f => f.GetType().Name == "MessageBoxForm", f => f.DialogResult = DialogResult.Yes);
            bool restart = false;
            // Answered only once btnOK is enabled, that is when the reset has run; the RESTART
            // flag is read before it is set back to "0".
            WhenOpen(f => f.Name == "ResetingSettings" && Find<Button>(f, "btnOK").Enabled, f =>
            {
                restart = AppConfiguration.Read(resetIni, "RESTART", "Config") == "1";
                // The test host itself must not restart: the request is taken back before
                // Settings acts on it.
                AppConfiguration.Write(resetIni, "RESTART", "0", "Config");
                Find<Button>(f, "btnOK").PerformClick();
            });
            Find<Button>(s, "btnResetSettings").PerformClick();
            s.Close();

            Assert.True(restart);
            // After the reset, xt reads "1" and the notes are wiped while the task row with ID 0
            // is recreated.
            Assert.Equal("1", Setting("xt"));
            Assert.Equal(0, Sql("select count(*) from notes"));
            Assert.Equal(1, Sql("select count(*) from tasks where ID = 0 and Title = 'null'"));
            // Cleared so that no later start or test wipes the database again.
            AppConfiguration.Write(resetIni, "WIPE_DATABASE", "0", "Config");

            // A database that cannot be read stops the reset, which says so and asks for no restart.
            string live = Application.StartupPath + "\\xnoter.db";
            File.Move(live, live + ".away");
            // A file that is not a SQLite database takes the live database's place.
            File.WriteAllText(live, "not a database");
            AppConfiguration.Write(resetIni, "RESTART", "0", "Config");
            var resetting = new ResetingSettings();
            try
            {
                resetting.Show();
                Application.DoEvents();
                // The status label shows the reset error and RESTART stays "0", so no restart is
                // requested.
                Assert.Equal(Lang.ResetSettingsError, Find<Label>(resetting, "labelStatus").Text);
                Assert.Equal("0", AppConfiguration.Read(resetIni, "RESTART", "Config"));
            }
            finally
            {
                // Closes the form and puts the real database back even when an assertion fails.
                resetting.Close();
                File.Delete(live);
                File.Move(live + ".away", live);
            }
        }
    }
}
