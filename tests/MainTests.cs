/*
 * Drives the note program's main window from start to finish. The constructor creates one shared
 * Main the first time it runs, then clears the notes and bin tables and returns to the All Notes
 * view before each test. Tests write encrypted rows straight into the SQLite file and ask Main to
 * reload. They act through menu items and private handlers reached by reflection, then check the
 * lists, the database and the saved config. Modal dialogs are answered by WhenOpen timers
 * registered before the call that opens them. Password, setting and registry changes are put back
 * in finally blocks, and the exit test runs a separate copy of the program under X11.
 */
using System;
using System.Configuration;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using encrlib;
using Microsoft.Win32;
using xnoter.Classes;
using Xunit;

namespace xnoter.Tests
{
    /// <summary>
    /// The jobs of the start and the main window, driven through Main's own menus and
    /// handlers. Modal dialogs are answered by a timer that runs inside their message loop.
    /// </summary>
    [Collection("Program")]
    public class MainTests
    {
        /// <summary>
        /// Connection string for xnoter.db in the executable's startup folder, the same file the
        /// helpers below read and write.
        /// </summary>
        static readonly string db = "Data Source=" + Application.StartupPath + "\\xnoter.db;Version=3;";
        /// <summary>
        /// Static because xUnit creates a new class instance for each test, so only the first
        /// instance creates and shows the window and all later tests reuse it.
        /// </summary>
        static Main main;
        /// <summary>
        /// Set by the wizard answer the first time the constructor runs; the first-start test only
        /// reads it.
        /// </summary>
        static bool wizardShown;

        public MainTests()
        {
            // The tables must exist before the deletes below, or the first run against an empty
            // file would fail.
            Database.EnsureSchema();
            // Each test starts with no notes and no bin rows, so counts such as the hint's "1 "
            // are exact.
            Sql("delete from notes; delete from bin;");
            if (main == null)
            {
                // The first start: FirstRun makes Main show the welcome wizard, answered with "skip".
                ProgramFixture.SetSetting("FirstRun", "1");
                // Registered before Main is created so the timer is already ticking when the
                // wizard opens modally during construction or Show.
                WhenOpen(f => f.Name == "FirstRunForm", f =>
                {
                    wizardShown = true;
                    // Next, choose to skip setup, then Next twice; the clicks go in this order
                    // because each page must be reached before its control can act.
                    Find<Button>(f, "btnNext").PerformClick();
                    Find<RadioButton>(f, "rbSkipSetup").Checked = true;
                    Find<Button>(f, "btnNext").PerformClick();
                    Find<Button>(f, "btnNext").PerformClick();
                });
                main = new Main();
                main.Show();
            }
            // Every test starts on the All Notes list; DoEvents lets the view switch finish before
            // the test body runs.
            Item("allNotesToolStripMenuItem").PerformClick();
            Application.DoEvents();
        }

        // ---- helpers ----

        static void Sql(string sql, string title = null, string text = null, string section = null)
        {
            using (var conn = new SQLiteConnection(db))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                // Titles and texts are stored TripleDES-encrypted; because that encryption is
                // deterministic, a later query can match on the encrypted title.
                cmd.Parameters.AddWithValue("@title", title == null ? null : Encrypter.TripleDESEncrypt(title));
                cmd.Parameters.AddWithValue("@text", text == null ? null : Encrypter.TripleDESEncrypt(text));
                // Section is stored in plain text, which is why Section() can return it directly.
                cmd.Parameters.AddWithValue("@section", section);
                // All three parameters are added to every command, including ones the SQL text
                // never uses.
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads a note's text by its title. For example, "Meeting" encrypts to the same string
        /// every time, so the equality in the where clause finds the row.
        /// </summary>
        static string NoteText(string title)
        {
            using (var conn = new SQLiteConnection(db))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = "select Notes from notes where Title = @title";
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                object r = cmd.ExecuteScalar();
                // Returns null when no note has that title, and otherwise the decrypted text.
                return r == null ? null : Encrypter.TripleDESDecrypt(r.ToString());
            }
        }

        /// <summary>
        /// Inserts a note row and its bin row directly. ReadData and UpdateSavedList must follow,
        /// because Main does not see rows written behind its back.
        /// </summary>
        static void AddNote(string title, string text, string section)
        {
            Sql("insert into notes (Title, Notes, Date, Last_Access, Section) values (@title, @text, @title, '-', @section); " +
                "insert into bin (Title, Bin) values (@title, '0')", title, text, section);
            main.ReadData();
            main.UpdateSavedList();
        }

        // A value as the program saved it (SaveParams writes the executable's config).
        static string Setting(string key)
        {
            // Reads the config file from disk on each call instead of using
            // ConfigurationManager.AppSettings, so it sees what the program has just written.
            var setting = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath).AppSettings.Settings[key];
            return setting == null ? null : setting.Value;
        }

        static ToolStripMenuItem Item(string name)
        {
            // Menu items are designer fields that may be private, so they are read by name through
            // reflection; a wrong name fails on the null field.
            return (ToolStripMenuItem)typeof(Main).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(main);
        }

        static void Call(object target, string handler, EventArgs args)
        {
            // Invokes a private instance event handler with a null sender. Only non-public methods
            // are searched, so a public handler would not be found.
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { null, args });
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Searches child controls at every depth and takes the first match; a missing name
            // throws because the result array is empty.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Returns the stored section of a note, or null when no note has that title.
        /// </summary>
        static string Section(string title)
        {
            using (var conn = new SQLiteConnection(db))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = "select Section from notes where Title = @title";
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                return (string)cmd.ExecuteScalar();
            }
        }

        // Runs test with password protection on and a known password, then puts both back.
        static void WithPassword(Action test)
        {
            // The password lives as an AES-encrypted value under this registry key, so the test
            // writes a known one there.
            const string desktop = @"HKEY_CURRENT_USER\Control Panel\Desktop";
            object saved = Registry.GetValue(desktop, "ActiveScreen", null);
            string psw = ConfigurationManager.AppSettings["Psw"];
            Registry.SetValue(desktop, "ActiveScreen", Encrypter.AESEncrypt("pass1234"));
            // A "Psw" setting of "1" is what the tests use to turn password protection on.
            ProgramFixture.SetSetting("Psw", "1");
            try
            {
                test();
            }
            finally
            {
                ProgramFixture.SetSetting("Psw", psw);
                // If the value did not exist before, it is deleted; false means the delete does
                // not throw if it is already gone.
                if (saved == null)
                    Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop", true).DeleteValue("ActiveScreen", false);
                else
                    Registry.SetValue(desktop, "ActiveScreen", saved);
            }
        }

        static void TypePassword(Form prompt, string password)
        {
            Find<TextBox>(prompt, "txtPass").Text = password;
            Find<Button>(prompt, "btnOK").PerformClick();
        }

        /// <summary>
        /// Declared for the Linux fd links read below; readlink returns the byte count and does not
        /// null-terminate the buffer.
        /// </summary>
        [DllImport("libc")] static extern int readlink(string path, byte[] buffer, int size);

        // The open handles of this process on the database file.
        static int DatabaseHandles()
        {
            // Each entry in /proc/self/fd links to the file it holds open, so counting the links
            // that end in /xnoter.db counts the open database handles.
            return Directory.GetFiles("/proc/self/fd").Count(fd =>
            {
                var buffer = new byte[4096];
                int n = readlink(fd, buffer, buffer.Length);
                // Only the first n bytes are decoded, because the rest of the buffer is not part
                // of the link target.
                return n > 0 && System.Text.Encoding.UTF8.GetString(buffer, 0, n).EndsWith("/xnoter.db");
            });
        }

        static string Hint()
        {
            // The main window's hint label; the tests read the count it starts with.
            return Find<Label>(main, "labelHint").Text;
        }

        // Runs answer on the first open form that match accepts, from a timer, so that it reaches a
        // dialog opened with ShowDialog later on this thread.
        static void WhenOpen(Func<Form, bool> match, Action<Form> answer)
        {
            // A Windows Forms timer ticks through the UI thread's message loop, and that includes
            // the nested loop of ShowDialog. The answer therefore runs while the caller is still
            // blocked inside ShowDialog.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Visible && match(f))
                    {
                        // Stopped before answer runs so it fires once, even if the answer opens
                        // another loop. Until some form matches, it keeps ticking every 50 ms;
                        // several timers can wait side by side, each for its own form.
                        timer.Stop();
                        timer.Dispose();
                        answer(f);
                        return;
                    }
                }
            };
            timer.Start();
        }

        // ---- jobs ----

        [Fact]
        public void FirstStartShowsTheWelcomeWizardThenTheMainWindow()
        {
            // The flag is only set during the constructor's first run, so this proves the wizard
            // appeared when Main started.
            Assert.True(wizardShown);
            // Finishing the wizard leaves no FirstRun key in the saved config.
            Assert.Null(Setting("FirstRun"));
            Assert.True(main.Visible);
            Assert.StartsWith("Xnoter - ", main.Text);
            // All Notes is the visible list after startup.
            Assert.Same(main.allNotesList, main.Controls.OfType<ListBox>().First(l => l.Visible));
        }

        [Fact]
        public void NewNoteShowsInItsSectionAndInTheTraySavedNotes()
        {
            Item("addNoteToolStripMenuItem1").PerformClick();
            var form = (NewNote)Application.OpenForms["NewNote"];
            Find<RichTextBox>(form, "txtNote").Text = "at";
            Find<ComboBox>(form, "comboTitle").Text = "Meeting";
            // Typing after the title changed gives the note box a newer text; the undo below must
            // return to "at", not to a state from the title box.
            Find<RichTextBox>(form, "txtNote").Text = "at ten!";
            // Undo in the note goes back to the note's own last text, never to the title.
            Call(form, "undoToolStripMenuItemY_Click", EventArgs.Empty);
            Assert.Equal("at", Find<RichTextBox>(form, "txtNote").Text);
            Find<RichTextBox>(form, "txtNote").Text = "at ten";
            // Index 3 in the section box puts the note in the Work list, as the asserts below
            // check.
            Find<ComboBox>(form, "comboSection").SelectedIndex = 3;
            Find<Button>(form, "btnSave").PerformClick();
            form.Close();

            // Read back from the database, so this checks what was saved and not just what the
            // form shows.
            Assert.Equal("at ten", NoteText("Meeting"));
            Assert.Contains("Meeting", main.allNotesList.Items.Cast<string>());
            Assert.Contains("Meeting", main.workList.Items.Cast<string>());
            Assert.DoesNotContain("Meeting", main.personalList.Items.Cast<string>());
            Assert.Contains("Meeting", Item("savedNotes").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            // The hint starts with the note count, here 1 because the constructor emptied the
            // tables.
            Assert.StartsWith("1 ", Hint());

            // A protection row that cannot be written is reported, not dropped.
            Sql("alter table bin rename to bin_away");
            // With the bin table renamed, writing the note's bin row fails, and the save should
            // show a message box.
            try
            {
                Item("addNoteToolStripMenuItem1").PerformClick();
                form = (NewNote)Application.OpenForms["NewNote"];
                Find<ComboBox>(form, "comboTitle").Text = "Unflagged";
                Find<RichTextBox>(form, "txtNote").Text = "secret";
                bool told = false;
                // The box is matched by type name; setting DialogResult closes it so PerformClick
                // returns.
                WhenOpen(f => f.GetType().Name == "MessageBoxForm", f => { told = true; f.DialogResult = DialogResult.OK; });
                Find<Button>(form, "btnSave").PerformClick();
                form.Close();
                Assert.True(told);
            }
            finally
            {
                // The table must get its name back or every later test's cleanup would fail.
                Sql("alter table bin_away rename to bin");
            }
        }

        [Fact]
        public void ReadNoteEditsTheNoteAndRefreshesTheOpenWindow()
        {
            AddNote("Plan", "first draft", "Personal");
            main.allNotesList.SelectedItem = "Plan";
            // Double-clicking the selected title is what opens the reader.
            Call(main, "allNotesList_DoubleClick", EventArgs.Empty);
            var read = (ReadNote)Application.OpenForms["ReadNote"];
            Assert.Equal("first draft", Find<RichTextBox>(read, "txtNote").Text);
            Find<CheckBox>(read, "chkEditNote").Checked = true;
            Find<RichTextBox>(read, "txtNote").Text = "second draft";
            // Sends a key press through the handler the same way typing would.
            Call(read, "txtNote_KeyPress", new KeyPressEventArgs('t'));
            // Paste as plain text goes in at the caret, over the selection.
            Clipboard.SetText("third");
            var note = Find<RichTextBox>(read, "txtNote");
            read.Activate();
            note.Focus();
            // Selecting the first six characters, "second", means the pasted "third" replaces
            // them: "second draft" becomes "third draft".
            note.Select(0, 6);
            Call(read, "pasteAsPlainTextToolStripMenuItem_Click", EventArgs.Empty);
            Assert.Equal("third draft", note.Text);
            note.Text = "second draft";
            // Moving the note from the reader refreshes this main window, not a new one.
            Call(read, "workToolStripMenuItem_Click", EventArgs.Empty);
            Assert.Contains("Plan", main.workList.Items.Cast<string>());
            // OK saves the text set just before, which the database read below confirms.
            Find<Button>(read, "btnOK").PerformClick();
            Assert.Equal("second draft", NoteText("Plan"));

            // The tray's saved notes open the same note in ReadNote_2.
            Item("savedNotes").DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Plan").PerformClick();
            var read2 = (ReadNote_2)Application.OpenForms["ReadNote_2"];
            Assert.Equal("second draft", Find<RichTextBox>(read2, "txtNote").Text);
            read2.Close();
        }

        [Fact]
        public void EditTitleRenamesTheSelectedNote()
        {
            AddNote("Old name", "text", "Work");
            main.allNotesList.SelectedItem = "Old name";
            // Registered first because EditTitle opens modally and the click below does not return
            // until the dialog is answered.
            WhenOpen(f => f.Name == "EditTitle", f =>
            {
                Find<TextBox>(f, "txtEdit").Text = "New name";
                Find<Button>(f, "btnEdit").PerformClick();
            });
            Item("editTitleToolStripMenuItem").PerformClick();
            // The list holds only the renamed title, so the rename replaced the old one and did
            // not add a second note.
            Assert.Equal(new[] { "New name" }, main.allNotesList.Items.Cast<string>());
            Assert.Equal("text", NoteText("New name"));
        }

        [Fact]
        public void ChangeSectionMovesTheSelectedNote()
        {
            AddNote("Trip", "text", "Personal");
            main.allNotesList.SelectedItem = "Trip";
            // The "1" item is the change-section command; projectsToolStripMenuItem without it
            // switches the view, as the next test uses.
            Item("projectsToolStripMenuItem1").PerformClick();
            Assert.Contains("Trip", main.projectsList.Items.Cast<string>());
            Assert.Empty(main.personalList.Items);
        }

        [Fact]
        public void EachSectionShowsItsOwnList()
        {
            AddNote("A", "a", "Favorites");
            AddNote("B", "b", "Personal");
            AddNote("C", "c", "Projects");
            AddNote("D", "d", "Work");
            var sections = new[] { "favorites", "personal", "projects", "work", "allNotes" };
            foreach (string s in sections)
            {
                // Menu item and list names follow the same pattern, so each section name yields
                // both the menu item and the list.
                Item(s + "ToolStripMenuItem").PerformClick();
                // Single also asserts that exactly one list is visible at a time.
                ListBox shown = main.Controls.OfType<ListBox>().Single(l => l.Visible);
                Assert.Equal(s + "List", shown.Name);
                // One note was added per section, so each section list shows 1 note and All Notes
                // shows all 4.
                Assert.Equal(s == "allNotes" ? 4 : 1, shown.Items.Count);
                Assert.True(Item(s + "ToolStripMenuItem").Checked);
            }
            // The last view chosen was All Notes, which the program saves as "0".
            Assert.Equal("0", Setting("View"));
        }

        [Fact]
        public void SearchBoxFiltersTheShownSection()
        {
            AddNote("Groceries", "g", "Personal");
            AddNote("Gift ideas", "g", "Work");
            AddNote("Books", "b", "Work");
            Item("workToolStripMenuItem").PerformClick();
            var find = Find<TextBox>(main, "txtFind");
            // Called as focusing the box would be, before any text is typed.
            Call(main, "txtFind_Enter", EventArgs.Empty);
            // Any case finds the title, and only notes of the shown section are searched.
            find.Text = "Gi";
            Assert.Equal(new[] { "Gift ideas" }, main.workList.Items.Cast<string>());
            // "o" occurs in both "Books" and "Groceries", but Groceries is in Personal, so only
            // Books shows in the Work list.
            find.Text = "o";
            Assert.Equal(new[] { "Books" }, main.workList.Items.Cast<string>());
            find.Text = "";
            // Clearing the text and leaving the box brings back both Work notes.
            Call(main, "txtFind_Leave", EventArgs.Empty);
            Assert.Equal(2, main.workList.Items.Count);
        }

        [Fact]
        public void SecuredNoteOpensFromTheListOnlyWithThePassword()
        {
            WithPassword(() =>
            {
                AddNote("Bank", "pin 4321", "Work");
                main.allNotesList.SelectedItem = "Bank";
                // Marks the selected note as secured, so opening it now asks for the password.
                Call(main, "secureNoteToolStripMenuItem_Click", EventArgs.Empty);
                // A baseline count, since readers from earlier tests may still be open.
                int reads = Application.OpenForms.OfType<ReadNote>().Count();

                // A wrong password keeps the prompt open, and cancelling it opens nothing.
                bool asked = false, keptOpen = false;
                WhenOpen(f => f.Name == "TypePass", f =>
                {
                    asked = true;
                    TypePassword(f, "wrong1");
                    // Read right after the wrong entry, before Cancel, to see that the prompt
                    // stayed open.
                    keptOpen = f.Visible;
                    Find<Button>(f, "btnCancel").PerformClick();
                });
                Call(main, "allNotesList_DoubleClick", EventArgs.Empty);
                Assert.True(asked && keptOpen);
                Assert.Equal(reads, Application.OpenForms.OfType<ReadNote>().Count());

                // With the right password the double click opens exactly one more reader showing
                // the note.
                WhenOpen(f => f.Name == "TypePass", f => TypePassword(f, "pass1234"));
                Call(main, "allNotesList_DoubleClick", EventArgs.Empty);
                var read = Application.OpenForms.OfType<ReadNote>().Last();
                Assert.Equal(reads + 1, Application.OpenForms.OfType<ReadNote>().Count());
                Assert.Equal("pin 4321", Find<RichTextBox>(read, "txtNote").Text);
                read.Close();

                // Asking for it from any list, by double click, Enter or the read menu, or from the
                // tray's saved notes, leaves no handle on the database open.
                foreach (string section in new[] { "Favorites", "Personal", "Projects", "Work", null })
                {
                    // A null section stands for the All Notes list; the note itself is then put in
                    // Work.
                    string list = section == null ? "allNotes" : section.ToLower();
                    // Moves the note by SQL and reloads, so every list in turn holds "Bank".
                    Sql("update notes set Section = @section where Title = @title", "Bank", null, section ?? "Work");
                    main.ReadData();
                    Item(list + "ToolStripMenuItem").PerformClick();
                    ((ListBox)typeof(Main).GetField(list + "List", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(main)).SelectedItem = "Bank";
                    foreach (var ask in new Action[] {
                        () => Call(main, list + "List_DoubleClick", EventArgs.Empty),
                        () => Call(main, list + "List_KeyDown", new KeyEventArgs(Keys.Enter)),
                        () => Call(main, "readToolStripMenuItem_Click", EventArgs.Empty),
                        () => Item("savedNotes").DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Bank").PerformClick() })
                    {
                        // What earlier work left for the finalizers is released first.
                        GC.Collect();
                        // Counting afterwards gives a stable baseline that the ask below cannot
                        // shrink by chance.
                        GC.WaitForPendingFinalizers();
                        int handles = DatabaseHandles();
                        // The prefix match answers whichever password prompt this way of opening
                        // shows.
                        WhenOpen(f => f.Name.StartsWith("TypePass"), f => Find<Button>(f, "btnCancel").PerformClick());
                        ask();
                        // The count must come back to the baseline, so each way of asking closes
                        // what it opened.
                        Assert.Equal(handles, DatabaseHandles());
                    }
                }
            });
        }

        [Fact]
        public void HideMovesTheNoteToTheHiddenSectionAndUnhideToTheChosenOne()
        {
            WithPassword(() =>
            {
                AddNote("Diary", "dear diary", "Personal");
                main.allNotesList.SelectedItem = "Diary";
                // Hiding leaves the note out of All Notes and sets its stored section to "Hidden".
                Call(main, "hideToolStripMenuItem_Click", EventArgs.Empty);
                Assert.Empty(main.allNotesList.Items);
                Assert.Equal("Hidden", Section("Diary"));

                // The hidden list opens only after its password dialog is answered.
                WhenOpen(f => f.Name == "UnlockHiddenSection", f => TypePassword(f, "pass1234"));
                Item("hiddenToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "Diary" }, main.hiddenList.Items.Cast<string>());

                // Cancelling the choice of section leaves the note hidden.
                main.hiddenList.SelectedItem = "Diary";
                // Two timers are registered at once because the dialogs come one after the other:
                // first the password, then the choice of section.
                WhenOpen(f => f.Name == "UnhideNote", f => TypePassword(f, "pass1234"));
                WhenOpen(f => f.Name == "UnhideNoteToSection", f => Find<Button>(f, "btnCancel").PerformClick());
                Call(main, "hideToolStripMenuItem_Click", EventArgs.Empty);
                Assert.Equal("Hidden", Section("Diary"));

                main.hiddenList.SelectedItem = "Diary";
                WhenOpen(f => f.Name == "UnhideNote", f => TypePassword(f, "pass1234"));
                WhenOpen(f => f.Name == "UnhideNoteToSection", f =>
                {
                    // Index 2 chooses Projects, as the stored section afterwards shows.
                    Find<ComboBox>(f, "comboSection").SelectedIndex = 2;
                    Find<Button>(f, "btnOK").PerformClick();
                });
                Call(main, "hideToolStripMenuItem_Click", EventArgs.Empty);
                Assert.Empty(main.hiddenList.Items);
                Assert.Equal("Projects", Section("Diary"));
            });
        }

        [Fact]
        public void ShareMailsTheNoteAsTheChosenFileOrInTheText()
        {
            AddNote("Book ideas", "a story about tea", "Work");
            // A fresh folder for each run, so the eml count below only sees this test's mail.
            string folder = Path.Combine(Path.GetTempPath(), "mail-" + Path.GetRandomFileName());
            // A local SMTP receiver that writes each mail it gets as an .eml file in the folder;
            // the form is pointed at its Port.
            var sink = new SmtpSink.Sink(0, folder);
            sink.Start();
            // Saved here so the finally block can restore the settings the loop overwrites.
            string att = ConfigurationManager.AppSettings["att"], format = ConfigurationManager.AppSettings["ShareFormat"];
            try
            {
                // ShareFormat "0" is TXT, "1" PDF, "2" DOCX; null shares with no attachment ("att" "0").
                foreach (string shareFormat in new[] { "0", "1", "2", null })
                {
                    // "att" "1" asks for an attachment in the chosen format; "0" sends none.
                    ProgramFixture.SetSetting("att", shareFormat == null ? "0" : "1");
                    ProgramFixture.SetSetting("ShareFormat", shareFormat ?? "0");
                    main.allNotesList.SelectedItem = "Book ideas";
                    string attachment = null, status = null;
                    WhenOpen(f => f.Name == "ShareNote", f =>
                    {
                        // The private field holds the path of the file the form built; an empty
                        // string means nothing is attached.
                        attachment = (string)typeof(ShareNote).GetField("attachment", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                        Find<TextBox>(f, "txtRecipient").Text = "friend@localhost";
                        Find<TextBox>(f, "txtPort").Text = sink.Port.ToString();
                        Find<Button>(f, "btnSend").PerformClick();
                        status = Find<Label>(f, "labelStatus").Text;
                        f.Close();
                    });
                    Call(main, "shareToolStripMenuItem_Click", EventArgs.Empty);
                    Assert.Equal(Lang.EmailSentSuccessfully, status);
                    // Exactly one mail per round, because each round deletes its file after
                    // reading it.
                    string eml = Assert.Single(Directory.GetFiles(folder, "*.eml"));
                    string mail = File.ReadAllText(eml);
                    File.Delete(eml);
                    Assert.Contains("Subject: Book ideas", mail);
                    if (shareFormat == null)
                    {
                        Assert.Equal("", attachment);
                        Assert.DoesNotContain("content-disposition", mail.ToLowerInvariant());
                        Assert.Contains("a story about tea", mail);
                        continue;
                    }
                    // The format setting indexes the extension list, so for example "1" gives
                    // ".pdf".
                    Assert.EndsWith("Book ideas" + new[] { ".txt", ".pdf", ".docx" }[int.Parse(shareFormat)], attachment);
                    // Each format is read back with its own reader so the check works on the text,
                    // not on raw bytes.
                    string text = shareFormat == "0" ? File.ReadAllText(attachment) : shareFormat == "1" ? TextExtractor.ReadPDF(attachment) : TextExtractor.ReadDOCX(attachment);
                    Assert.StartsWith("a story about tea", text);
                    // The file travels base64-encoded in lines; joined, it is the file itself.
                    Assert.Contains(Convert.ToBase64String(File.ReadAllBytes(attachment)), mail.Replace("\r\n", ""));
                    // The attachment is removed so the next round's file cannot be confused with
                    // it.
                    File.Delete(attachment);
                }
            }
            finally
            {
                // The sink is stopped before its folder is deleted.
                sink.Stop();
                ProgramFixture.SetSetting("att", att);
                ProgramFixture.SetSetting("ShareFormat", format);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void WindowSizesAndAlwaysOnTop()
        {
            // Small sets the window to 430 and the lists to 300, and saves the height as "mwinH".
            Item("smallToolStripMenuItem").PerformClick();
            Assert.Equal(430, main.Height);
            Assert.Equal(300, main.allNotesList.Height);
            Assert.Equal("430", Setting("mwinH"));
            Item("largeToolStripMenuItem").PerformClick();
            // Only the work list is checked for the large size.
            Assert.Equal(560, main.workList.Height);
            Item("normalToolStripMenuItem").PerformClick();
            Assert.Equal(530, main.Height);
            Assert.True(Item("normalToolStripMenuItem").Checked && !Item("largeToolStripMenuItem").Checked);

            try
            {
                Item("alwaysVisibleToolStripMenuItem").PerformClick();
                Assert.True(main.TopMost);
                Assert.Equal("1", Setting("Front"));
                Item("alwaysVisibleToolStripMenuItem").PerformClick();
                Assert.False(main.TopMost);
                Assert.Equal("0", Setting("Front"));
                // A saved "Front" is applied when the settings load at start.
                ProgramFixture.SetSetting("Front", "1");
                // Reloading the settings with "Front" already "1" turns TopMost and the check mark
                // on; the click after it turns them off again.
                main.LoadSettings();
                Assert.True(main.TopMost && Item("alwaysVisibleToolStripMenuItem").Checked);
                Item("alwaysVisibleToolStripMenuItem").PerformClick();
            }
            finally
            {
                ProgramFixture.SetSetting("Front", "0");
            }
        }

        [Fact]
        public void MinimizeToTrayAndShowAgain()
        {
            ProgramFixture.SetSetting("Minimize", "1");
            try
            {
                // With "Minimize" at "1", closing hides the window and shows the tray icon instead
                // of ending the program.
                main.Close();
                Assert.False(main.Visible);
                Assert.True(main.taskBarIcon.Visible);
                // Show lives in the tray icon's own context menu.
                Assert.Same(Item("showToolStripMenuItem").Owner, main.taskBarIcon.ContextMenuStrip);
                Item("showToolStripMenuItem").PerformClick();
                Assert.True(main.Visible);
                Assert.False(main.taskBarIcon.Visible);
            }
            finally
            {
                ProgramFixture.SetSetting("Minimize", "0");
                // Made visible again in every case, since the later tests act on the same window.
                main.Visible = true;
            }
        }

        [Fact]
        public void ExitAsksFirstAndNoKeepsTheWindow()
        {
            // "xt" at "1" makes closing ask for confirmation first.
            ProgramFixture.SetSetting("xt", "1");
            bool asked = false;
            WhenOpen(f => f.Name == "ConfirmExit", f =>
            {
                asked = true;
                Find<Button>(f, "btnNo").PerformClick();
            });
            main.Close();
            Assert.True(asked);
            // Answering No leaves CanExit false and the window open.
            Assert.False(main.CanExit);
            Assert.True(main.Visible);
        }

        [Fact]
        public void ExitWithoutConfirmationEndsTheProgram()
        {
            // Exiting ends the process, so it runs in a copy of the program with "xt" = "0".
            string dir = Path.Combine(Path.GetTempPath(), "xnoter-exit-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // Copies the binaries, native libraries and library configs next to each other so the
            // copy can start on its own.
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(typeof(Main).Assembly.Location)).Where(f => f.EndsWith(".dll") || f.EndsWith(".exe") || f.EndsWith(".so") || f.EndsWith(".dll.config")))
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            string config = Path.Combine(dir, "xnoter.exe.config");
            // The program's own config is copied under the name the copied exe will look for.
            File.Copy(typeof(Main).Assembly.Location + ".config", config);
            var map = new ExeConfigurationFileMap { ExeConfigFilename = config };
            Configuration child = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            string user = "exit-" + Path.GetRandomFileName();
            // Each key is removed before being added, because adding a key that already exists
            // would fail; FirstRun is dropped so no wizard appears.
            foreach (string key in new[] { "FirstRun", "xt", "Minimize", "user", "mainX" })
                child.AppSettings.Settings.Remove(key);
            child.AppSettings.Settings.Add("xt", "0");
            child.AppSettings.Settings.Add("Minimize", "0");
            // A random user name; the window is found below by looking for it in the window title,
            // so only this copy's window matches.
            child.AppSettings.Settings.Add("user", user);
            child.Save();

            // Runs the copied exe under mono, with the copy's folder as working directory.
            var process = Process.Start(new ProcessStartInfo("mono", "xnoter.exe") { WorkingDirectory = dir, UseShellExecute = false });
            try
            {
                IntPtr window = IntPtr.Zero;
                // Polls up to 300 times at 100 ms, about 30 seconds, for the window to appear.
                for (int i = 0; i < 300 && window == IntPtr.Zero; i++)
                {
                    System.Threading.Thread.Sleep(100);
                    window = X11.FindWindow(user);
                }
                Assert.NotEqual(IntPtr.Zero, window);
                X11.Close(window);
                Assert.True(process.WaitForExit(30000));
                Assert.Equal(0, process.ExitCode);
                // mainX was removed before the start, so finding it now shows the copy saved its
                // settings on the way out.
                Assert.NotNull(ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).AppSettings.Settings["mainX"]);
            }
            finally
            {
                // A copy that did not exit is killed so it does not outlive the test.
                if (!process.HasExited) process.Kill();
            }
        }

        [Fact]
        public void AuthOpensMainOnlyWithThePassword()
        {
            WithPassword(() =>
            {
                var auth = new Auth();
                int mains = Application.OpenForms.OfType<Main>().Count();
                try
                {
                    // The login form is shown non-modally, so its buttons can be clicked straight
                    // from the test.
                    auth.Show();
                    var pass = Find<TextBox>(auth, "txtPass");
                    pass.Text = "wrong1";
                    Find<Button>(auth, "btnOK").PerformClick();
                    // A wrong password keeps the login form open and opens no main window.
                    Assert.True(auth.Visible);
                    Assert.Equal(mains, Application.OpenForms.OfType<Main>().Count());

                    pass.Text = "pass1234";
                    Find<Button>(auth, "btnOK").PerformClick();
                    Assert.False(auth.Visible);
                    Assert.Equal(mains + 1, Application.OpenForms.OfType<Main>().Count());
                    Main opened = Application.OpenForms.OfType<Main>().Last();
                    Assert.True(opened.Visible);

                    // When Main closes without ending the process (a restart), the login form closes too.
                    App.Configuration.AppConfiguration.Write(Application.StartupPath + "\\reset.ini", "RESTART", "1", "Config");
                    // With RESTART set to "1", closing this Main should also dispose the login
                    // form.
                    opened.Close();
                    // IsDisposed shows the login form was closed, not just hidden.
                    Assert.True(auth.IsDisposed);
                }
                finally
                {
                    // RESTART goes back to "0" even if an assert failed, so later starts are not
                    // treated as restarts.
                    App.Configuration.AppConfiguration.Write(Application.StartupPath + "\\reset.ini", "RESTART", "0", "Config");
                    if (!auth.IsDisposed) auth.Close();
                }
            });
        }

        /// <summary>Finds a top-level window by its title and closes it the way a window manager does.</summary>
        static class X11
        {
            /// <summary>
            /// Passing IntPtr.Zero as the display name opens the default display.
            /// </summary>
            [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr name);
            [DllImport("libX11.so.6")] static extern IntPtr XDefaultRootWindow(IntPtr display);
            [DllImport("libX11.so.6")] static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
            [DllImport("libX11.so.6")] static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
            [DllImport("libX11.so.6")] static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
            [DllImport("libX11.so.6")] static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, ref ClientMessage e);
            [DllImport("libX11.so.6")] static extern int XCloseDisplay(IntPtr display);

            /// <summary>
            /// The fields follow the X client message layout in order; Size pads the struct past
            /// them because the library copies a whole event, not only these fields.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Size = 192)]
            struct ClientMessage
            {
                public int type; public IntPtr serial; public int sendEvent; public IntPtr display; public IntPtr window;
                public IntPtr messageType; public int format; public IntPtr data0, data1, data2, data3, data4;
            }

            public static IntPtr FindWindow(string titlePart)
            {
                // Opens its own display connection and closes it before returning.
                IntPtr display = XOpenDisplay(IntPtr.Zero), root, parent, children, name;
                int count;
                // Only the root's direct children are searched, which are the top-level windows.
                XQueryTree(display, XDefaultRootWindow(display), out root, out parent, out children, out count);
                IntPtr found = IntPtr.Zero;
                for (int i = 0; i < count; i++)
                {
                    // The children come back as a native array of window ids, read one pointer
                    // width at a time.
                    IntPtr w = Marshal.ReadIntPtr(children, i * IntPtr.Size);
                    // A title that contains the text is enough; if more than one matches, the last
                    // one found is returned, and IntPtr.Zero means none matched.
                    if (XFetchName(display, w, out name) != 0 && Marshal.PtrToStringAnsi(name).Contains(titlePart)) found = w;
                }
                XCloseDisplay(display);
                return found;
            }

            public static void Close(IntPtr window)
            {
                IntPtr display = XOpenDisplay(IntPtr.Zero);
                // A WM_PROTOCOLS client message with WM_DELETE_WINDOW in its first data item is
                // the close request a window manager sends; format 32 marks the data as 32-bit
                // items.
                var e = new ClientMessage { type = 33, window = window, format = 32,
                    messageType = XInternAtom(display, "WM_PROTOCOLS", false), data0 = XInternAtom(display, "WM_DELETE_WINDOW", false) };
                // With an event mask of zero, the event goes to the client that created the
                // window, here the copied program.
                XSendEvent(display, window, false, IntPtr.Zero, ref e);
                XCloseDisplay(display);
            }
        }
    }
}
