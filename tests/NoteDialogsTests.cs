/*
 * Runs the note application's delete, trash, clear, import and export jobs end to end against its
 * SQLite file, then reads the results back with encrypted-parameter queries. Private handlers are
 * called by reflection. Any dialog a handler opens must be answered by a timer queued before that
 * handler is called, because the handler's ShowDialog does not return until the dialog closes. One
 * static Main form lives across all tests. Each constructor empties the notes, bin and trash
 * tables and reloads Main, so each test builds its own rows with AddNote.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using encrlib;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xceed.Words.NET;
using xnoter.Classes;
using Xunit;

namespace xnoter.Tests
{
    /// <summary>
    /// The jobs of the note dialogs, driven through the program's own handlers: delete,
    /// trash, clear, import and export. Modal dialogs are answered by a timer that runs inside
    /// their own message loop.
    /// </summary>
    [Collection("Program")]
    public class NoteDialogsTests : IDisposable
    {
        /// <summary>
        /// Connection string for xnoter.db in the application's startup folder; every helper opens
        /// a new connection from it and disposes it before returning, so no test connection stays
        /// open while a handler runs.
        /// </summary>
        static readonly string db = "Data Source=" + Application.StartupPath + "\\xnoter.db;Version=3;";
        /// <summary>
        /// Static, so it survives between test instances: created and shown only by the first
        /// constructor, then only refreshed with ReadData by later ones.
        /// </summary>
        static Main main;
        // Answers still waiting when a test ends must not answer a later test's dialog.
        static readonly System.Collections.Generic.List<Timer> waiting = new System.Collections.Generic.List<Timer>();
        /// <summary>
        /// A new temporary folder for each test instance, with a random name so import and export
        /// files of different tests never collide; Dispose deletes it with its contents.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "notedialogs-" + Path.GetRandomFileName());

        public NoteDialogsTests()
        {
            // Timers left by an earlier test are disposed first, so an answer that never fired
            // cannot close a dialog this test opens.
            foreach (Timer t in waiting)
                t.Dispose();
            waiting.Clear();
            Directory.CreateDirectory(dir);
            ProgramFixture.SetSetting("Psw", "0");
            // Deletion goes back to "1" here because DeleteFromOpenNoteForGoodAndToTrash sets it
            // to "0" for its last step and leaves it so.
            ProgramFixture.SetSetting("Deletion", "1");
            Database.EnsureSchema();
            // Every test starts with no notes, bin rows or trash rows, whatever the previous test
            // left behind.
            Sql("delete from notes; delete from bin; delete from trash;");
            if (main == null)
            {
                main = new Main();
                main.Show();
            }
            // Main's list is rebuilt from the emptied tables, and DoEvents lets pending messages
            // for the shown form run before the test acts on it.
            main.ReadData();
            Application.DoEvents();
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        // ---- helpers ----

        static long Sql(string sql, string title = null)
        {
            using (var conn = new SQLiteConnection(db))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                if (title != null)
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                object r = cmd.ExecuteScalar();
                return r == null || r is DBNull ? 0 : Convert.ToInt64(r);
            }
        }

        static string Text(string sql, string title)
        {
            using (var conn = new SQLiteConnection(db))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                object r = cmd.ExecuteScalar();
                // Returns the first column decrypted, or null when no row matched, so a missing
                // note shows up as a null body.
                return r == null ? null : Encrypter.TripleDESDecrypt(r.ToString());
            }
        }

        /// <summary>
        /// Inserts one note with every text column encrypted except Section. Section stays plain,
        /// so queries such as Section = 'Work' can filter on it directly.
        /// </summary>
        static void AddNote(string title, string text, string table = "notes", string section = "Personal")
        {
            using (var conn = new SQLiteConnection(db))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                // The table name is joined into the SQL text because a parameter cannot stand for
                // a table name; callers pass only "notes" or "trash".
                cmd.CommandText = "insert into " + table + " (Title, Notes, Date, Last_Access, Section) values (@t, @n, @d, @a, @s)";
                cmd.Parameters.AddWithValue("@t", Encrypter.TripleDESEncrypt(title));
                cmd.Parameters.AddWithValue("@n", Encrypter.TripleDESEncrypt(text));
                cmd.Parameters.AddWithValue("@d", Encrypter.TripleDESEncrypt("01/02/2024 10:00:00"));
                cmd.Parameters.AddWithValue("@a", Encrypter.TripleDESEncrypt("-"));
                cmd.Parameters.AddWithValue("@s", section);
                cmd.ExecuteNonQuery();
            }
            // Only a note put into notes gets a bin row with Bin '0'. A note put straight into
            // trash gets none, which TrashRestoresNoteToItsSection uses to see a restore write the
            // missing row.
            if (table == "notes")
                Sql("insert into bin (Title, Bin) values (@title, '0')", title);
            // Refreshes Main's list so Select can find the new title.
            main.ReadData();
        }

        static long Count(string table, string title)
        {
            return Sql("select count(*) from " + table + " where Title = @title", title);
        }

        /// <summary>
        /// Finds the method by name on the runtime type, public or not, and invokes it. This lets
        /// tests run private handlers; an overloaded name makes GetMethod throw.
        /// </summary>
        static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, args);
        }

        static void Click(object target, string handler)
        {
            // A null sender and empty EventArgs, the pair a click handler takes.
            Call(target, handler, null, EventArgs.Empty);
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls as well and takes the first match; a missing name throws on
            // the index.
            return (T)form.Controls.Find(name, true)[0];
        }

        // Runs answer on the first open form that match accepts, from a timer, so that it reaches a
        // dialog opened with ShowDialog later on this thread.
        static void WhenOpen(Func<Form, bool> match, Action<Form> answer)
        {
            var timer = new Timer { Interval = 50 };
            // Listed so the next constructor can dispose it if it never fired.
            waiting.Add(timer);
            // Ticks run on the UI thread even inside a modal dialog's message loop. The timer
            // therefore polls every 50 ms until a visible matching form appears.
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Visible && match(f))
                    {
                        // Stopped and disposed before answer runs, so this timer answers only one
                        // form, even if answer pumps messages and another tick would come.
                        timer.Stop();
                        timer.Dispose();
                        answer(f);
                        return;
                    }
                }
            };
            timer.Start();
        }

        static void ClickWhenOpen(string formName, string button)
        {
            // Matches the form by its Name and clicks the named button on it.
            WhenOpen(f => f.Name == formName, f => Find<Button>(f, button).PerformClick());
        }

        // Answers the next open or save file dialog (Mono's own dialog form) with path.
        static void FileDialogAnswers(string path)
        {
            WhenOpen(f => f.GetType().Name == "DialogForm", f =>
            {
                // Gets the FileDialog behind the form through its private owner field, fills its
                // file name box with the path and calls its open/save handler. The program then
                // receives the path as if a user had typed it and pressed the button.
                var owner = (FileDialog)f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                var name = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
                name.Text = path;
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty });
            });
        }

        static void MessageBoxAnswers(DialogResult result)
        {
            // Setting DialogResult on a modal form closes it, and the waiting MessageBox call
            // returns that result.
            WhenOpen(f => f.GetType().Name == "MessageBoxForm", f => f.DialogResult = result);
        }

        static void Select(string title)
        {
            main.allNotesList.SelectedItem = title;
            // Checking that the selection took makes a title missing from the list fail here, not
            // later inside a handler.
            Assert.Equal(title, main.allNotesList.SelectedItem);
        }

        // Checks an exported file through the program's own readers.
        static void AssertExported(string file, string text)
        {
            Assert.True(File.Exists(file), file);
            // The reader is chosen by extension: PDF and DOCX go through the program's extractors,
            // anything else is read as plain text.
            string read = file.EndsWith(".pdf") ? TextExtractor.ReadPDF(file)
                : file.EndsWith(".docx") ? TextExtractor.ReadDOCX(file)
                : File.ReadAllText(file);
            Assert.Contains(text, read);
        }

        // ---- delete ----

        [Fact]
        public void DeleteFromListForGood()
        {
            AddNote("Alpha", "first");
            Select("Alpha");
            // Queued before the click, since the click blocks in the warning dialog until this
            // answer closes it.
            ClickWhenOpen("DeleteWarning", "btnDeletePermanent");
            Click(main, "deleteToolStripMenuItem_Click");

            // A permanent delete leaves no row in any of the three tables and removes the title
            // from Main's list.
            Assert.Equal(0, Count("notes", "Alpha"));
            Assert.Equal(0, Count("trash", "Alpha"));
            Assert.Equal(0, Count("bin", "Alpha"));
            Assert.DoesNotContain("Alpha", main.allNotesList.Items.Titles());
        }

        [Fact]
        public void DeleteFromListToTrashAndCancel()
        {
            AddNote("Beta", "second");
            AddNote("Gamma", "third");

            Select("Gamma");
            ClickWhenOpen("DeleteWarning", "btnCancel");
            Click(main, "deleteToolStripMenuItem_Click");
            Assert.Equal(1, Count("notes", "Gamma"));
            Assert.False(main.DoNothing);

            Select("Beta");
            ClickWhenOpen("DeleteWarning", "btnToTrash");
            Click(main, "deleteToolStripMenuItem_Click");
            Assert.Equal(0, Count("notes", "Beta"));
            // The body arrives in trash still encrypted, so Text decrypts it for the comparison.
            Assert.Equal("second", Text("select Notes from trash where Title = @title", "Beta"));
            // The trash keeps the note's bin row, for a restore.
            Assert.Equal(1, Count("bin", "Beta"));
        }

        [Fact]
        public void DeleteFromOpenNoteForGoodAndToTrash()
        {
            AddNote("Delta", "fourth");
            AddNote("Epsilon", "fifth", section: "Work");

            // ReadNote is opened from a Main.Data filename and ReadNote_2 from a NotesListData
            // title; each shows its own warning form, named with _1 or _2.
            var rn = new ReadNote(new Main.Data { filename = "Delta" }, main);
            rn.Show();
            ClickWhenOpen("DeleteWarningFromRN_1", "btnDeletePermanent");
            Click(rn, "deleteToolStripMenuItem1_Click");
            Assert.Equal(0, Count("notes", "Delta"));
            Assert.Equal(0, Count("trash", "Delta"));
            Assert.Equal(0, Count("bin", "Delta"));
            Assert.True(rn.IsDisposed);

            var rn2 = new ReadNote_2(new Main.NotesListData { title = "Epsilon" }, main);
            rn2.Show();
            ClickWhenOpen("DeleteWarningFromRN_2", "btnToTrash");
            Click(rn2, "deleteToolStripMenuItem1_Click");
            Assert.Equal(0, Count("notes", "Epsilon"));
            Assert.Equal("fifth", Text("select Notes from trash where Title = @title", "Epsilon"));
            // The trash row keeps the note's section, here Work.
            Assert.Equal(1, Sql("select count(*) from trash where Title = @title and Section = 'Work'", "Epsilon"));

            // A note whose trash row cannot be written stays where it is.
            AddNote("Zeta", "sixth");
            var rn3 = new ReadNote(new Main.Data { filename = "Zeta" }, main);
            rn3.Show();
            // Renaming trash makes the handler's write to trash fail. The finally renames it back
            // even if the click throws, so later tests find the table.
            Sql("alter table trash rename to trash_away");
            try
            {
                ClickWhenOpen("DeleteWarningFromRN_1", "btnToTrash");
                Click(rn3, "deleteToolStripMenuItem1_Click");
            }
            finally
            {
                Sql("alter table trash_away rename to trash");
            }
            // The body is still readable from notes, so the failed move did not remove the note.
            Assert.Equal("sixth", Text("select Notes from notes where Title = @title", "Zeta"));

            // Without the question, a permanent delete also closes the note and refreshes the list.
            ProgramFixture.SetSetting("Deletion", "0");
            ProgramFixture.SetSetting("pdel", "true");
            try
            {
                var rn4 = new ReadNote(new Main.Data { filename = "Zeta" }, main);
                rn4.Show();
                Click(rn4, "deleteToolStripMenuItem1_Click");
                Assert.Equal(0, Count("notes", "Zeta"));
                Assert.True(rn4.IsDisposed);
                Assert.DoesNotContain("Zeta", main.allNotesList.Items.Titles());
            }
            finally
            {
                // Only pdel is put back here; the next constructor resets Deletion.
                ProgramFixture.SetSetting("pdel", "false");
            }
        }

        // ---- trash ----

        static Trash OpenTrash()
        {
            // Shown without blocking and pumped once, so the form's start-up work runs before the
            // test reads its controls.
            var trash = new Trash(main);
            trash.Show();
            Application.DoEvents();
            return trash;
        }

        static void SelectInTrash(Trash trash, string title)
        {
            // Selects only the row with that title and deselects every other one.
            foreach (ListViewItem item in Find<ListView>(trash, "trashList").Items)
                item.Selected = item.Text == title;
        }

        [Fact]
        public void TrashRestoresNoteToItsSection()
        {
            // Placed straight in trash under Projects with no bin row, so the restore must write
            // one.
            AddNote("Zeta", "sixth", "trash", "Projects");
            var trash = OpenTrash();
            SelectInTrash(trash, "Zeta");
            // Selecting a row shows its decrypted body in txtNote.
            Assert.Equal("sixth", Find<TextBox>(trash, "txtNote").Text);
            Find<Button>(trash, "btnRestore").PerformClick();

            Assert.Equal("sixth", Text("select Notes from notes where Title = @title", "Zeta"));
            Assert.Equal(1, Sql("select count(*) from notes where Title = @title and Section = 'Projects'", "Zeta"));
            Assert.Equal(0, Count("trash", "Zeta"));
            // The bin row was missing, so an unprotected one is written.
            Assert.Equal(1, Sql("select count(*) from bin where Title = @title and Bin = '0'", "Zeta"));
            Assert.Contains("Zeta", main.allNotesList.Items.Titles());
            Assert.True(trash.IsDisposed);
        }

        [Fact]
        public void TrashDeletesOneForGood()
        {
            AddNote("Eta", "seventh", "trash");
            AddNote("Theta", "eighth", "trash");
            // Eta also gets a bin row with Bin '1'; deleting it for good must remove that row too.
            Sql("insert into bin (Title, Bin) values (@title, '1')", "Eta");

            var trash = OpenTrash();
            SelectInTrash(trash, "Eta");
            Find<Button>(trash, "btnDelete").PerformClick();

            Assert.Equal(0, Count("trash", "Eta"));
            Assert.Equal(0, Count("bin", "Eta"));
            Assert.Equal(1, Count("trash", "Theta"));
            // Only Theta is left in the list. The form stays open after a single delete, so it is
            // closed by hand.
            Assert.Equal(1, Find<ListView>(trash, "trashList").Items.Count);
            trash.Close();
        }

        [Fact]
        public void TrashEmptiesOnlyAfterYes()
        {
            AddNote("Iota", "ninth", "trash");
            AddNote("Kappa", "tenth", "trash");

            var trash = OpenTrash();
            // No leaves both rows in place; Yes then empties the table and closes the form.
            MessageBoxAnswers(DialogResult.No);
            Find<Button>(trash, "btnEmpty").PerformClick();
            Assert.Equal(2, Sql("select count(*) from trash"));

            MessageBoxAnswers(DialogResult.Yes);
            Find<Button>(trash, "btnEmpty").PerformClick();
            Assert.Equal(0, Sql("select count(*) from trash"));
            Assert.True(trash.IsDisposed);
        }

        // ---- clear ----

        [Fact]
        public void ClearNoteOnlyAfterYes()
        {
            var nn = new NewNote(main);
            nn.Show();
            // txtNote is private, so it is read through reflection to set and check its text.
            var text = (RichTextBox)nn.GetType().GetField("txtNote", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(nn);
            text.Text = "to be cleared";

            ClickWhenOpen("ClearNote", "btnNo");
            Click(nn, "deleteEverythingToolStripMenuItemY_Click");
            Assert.Equal("to be cleared", text.Text);

            ClickWhenOpen("ClearNote", "btnYes");
            Click(nn, "deleteEverythingToolStripMenuItemY_Click");
            Assert.Equal("", text.Text);
            // After a confirmed clear the clearNote flag is checked to be false.
            Assert.False(nn.clearNote);
            nn.Dispose();
        }

        // ---- import ----

        [Fact]
        public void ImportTxtPdfDocxIntoSection()
        {
            string txt = Path.Combine(dir, "Plain.txt");
            File.WriteAllText(txt, "text body");

            string pdf = Path.Combine(dir, "Printed.pdf");
            // The Latin accented and Cyrillic text checks that the PDF import reads non-ASCII text
            // back.
            using (var stream = new FileStream(pdf, FileMode.Create))
            {
                var doc = new Document();
                PdfWriter.GetInstance(doc, stream);
                doc.Open();
                doc.Add(new Paragraph("pdf body: café, привет"));
                doc.Close();
            }

            string docx = Path.Combine(dir, "Worded.docx");
            // DocX.Create builds the document in memory and Save writes it to the path.
            var word = DocX.Create(docx);
            word.InsertParagraph().Append("docx body");
            word.Save();

            // Each case is the file path, the expected note title and the body. The title is the
            // file name without its extension, e.g. Plain.txt becomes the note "Plain".
            var cases = new[] { new[] { txt, "Plain", "text body" }, new[] { pdf, "Printed", "pdf body: café, привет" }, new[] { docx, "Worded", "docx body" } };
            foreach (var c in cases)
            {
                // Two answers are queued in the order the dialogs appear: the file dialog, then
                // the section chooser. Index 3 of comboSection must be Work, as the Section check
                // below requires.
                FileDialogAnswers(c[0]);
                WhenOpen(f => f.Name == "ImportToSection", f =>
                {
                    Find<ComboBox>(f, "comboSection").SelectedIndex = 3;
                    Find<Button>(f, "btnOK").PerformClick();
                });
                Call(main, "ImportFile");

                // Contains rather than Equal, so any other text the extractor returns around the
                // body does not fail the check.
                Assert.Contains(c[2], Text("select Notes from notes where Title = @title", c[1]));
                Assert.Equal(1, Sql("select count(*) from notes where Title = @title and Section = 'Work'", c[1]));
                // An imported note gets an unprotected bin row like one added by AddNote.
                Assert.Equal(1, Sql("select count(*) from bin where Title = @title and Bin = '0'", c[1]));
                Assert.Contains(c[1], main.allNotesList.Items.Titles());
            }
        }

        [Fact]
        public void ImportCancelledWritesNothing()
        {
            string txt = Path.Combine(dir, "Dropped.txt");
            File.WriteAllText(txt, "never imported");
            FileDialogAnswers(txt);
            ClickWhenOpen("ImportToSection", "btnCancel");
            Call(main, "ImportFile");

            Assert.Equal(0, Count("notes", "Dropped"));
            Assert.Equal(0, Count("bin", "Dropped"));
            // A cancelled import leaves setImportedFileToBin false and writes no notes or bin
            // rows.
            Assert.False(main.setImportedFileToBin);
        }

        // ---- export ----

        static readonly string[] formats = { ".txt", ".pdf", ".docx" };

        [Fact]
        public void ExportFromList()
        {
            AddNote("Lambda", "list export");
            foreach (string ext in formats)
            {
                // A new random name for each format inside the test's own folder, so the files
                // never overwrite each other.
                string file = Path.Combine(dir, Path.GetRandomFileName() + ext);
                // Selected again in each round, so every export runs with Lambda selected.
                Select("Lambda");
                FileDialogAnswers(file);
                Click(main, "exportToolStripMenuItem_Click");
                AssertExported(file, "list export");
            }
        }

        [Fact]
        public void ExportFromOpenNote()
        {
            AddNote("Mu", "open note export");
            var rn = new ReadNote(new Main.Data { filename = "Mu" }, main);
            rn.Show();
            foreach (string ext in formats)
            {
                string file = Path.Combine(dir, Path.GetRandomFileName() + ext);
                FileDialogAnswers(file);
                // ExportNote is run directly on the open note, without any menu click.
                Call(rn, "ExportNote");
                AssertExported(file, "open note export");
            }
            rn.Dispose();
        }

        [Fact]
        public void ExportFromTray()
        {
            AddNote("Nu", "tray export");
            AddNote("Xi", "hidden one", section: "Hidden");
            foreach (string ext in formats)
            {
                // A new form is needed for each format because OK closes it, as the last assertion
                // checks.
                var efs = new ExportFromTaskBar();
                efs.Show();
                Application.DoEvents();
                var list = Find<ListBox>(efs, "notesList");
                // Hidden notes are not offered.
                Assert.DoesNotContain("Xi", list.Items.Titles());
                list.SelectedItem = "Nu";

                string file = Path.Combine(dir, Path.GetRandomFileName() + ext);
                FileDialogAnswers(file);
                Find<Button>(efs, "btnOK").PerformClick();
                AssertExported(file, "tray export");
                Assert.True(efs.IsDisposed);
            }
        }
    }

    static class ItemsExtensions
    {
        /// <summary>
        /// Turns ListBox items into their ToString values, so xUnit's Contains and DoesNotContain
        /// can check titles.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<string> Titles(this ListBox.ObjectCollection items)
        {
            foreach (object o in items)
                yield return o.ToString();
        }
    }
}
