/*
 * Tests the sticky notes, the reminder and the stickies-only mode against one shared Main, created
 * the first time the constructor runs. xUnit builds a new instance for each test, so the
 * constructor resets the database row and the settings every time, then closes any leftover
 * stickies. Helpers write to the program's SQLite file directly and call Main's private menu
 * handlers by reflection. A test catches the sticky that a step opened by comparing
 * Application.OpenForms before and after that step. A modal dialog blocks the test inside
 * ShowDialog, so a WinForms timer armed beforehand ticks inside the modal loop and fills in or
 * answers the dialog.
 */
using System;
using System.Configuration;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using encrlib;
using Xunit;

namespace xnoter.Tests
{
    /// <summary>
    /// Sticky notes, the reminder and stickies-only mode, driven through Main's handlers,
    /// its menus and the sticky's own menu. Modal dialogs are answered by a timer inside their loop.
    /// </summary>
    [Collection("Program")]
    public class StickiesTests
    {
        /// <summary>
        /// The same database path the program builds, so rows written here are the ones Main reads.
        /// </summary>
        static readonly string db = "Data Source=" + Application.StartupPath + "\\xnoter.db;Version=3;";
        /// <summary>
        /// Static so that one Main lives across all tests; the constructor creates it only when it
        /// is still null.
        /// </summary>
        static Main main;

        public StickiesTests()
        {
            Database.EnsureSchema();
            // Reminder row ID 0 holds the literal text 'null' when no reminder is set, and the
            // reminder tests compare against exactly that text.
            Sql("update tasks set Title = 'null' where ID = 0");
            // CloseAll turns ConfirmStickiesX off first, so leftover stickies close without a
            // prompt.
            CloseAll();
            Set("FirstRun", null);
            Set("StickiesShuffle", "0");
            Set("StickiesDefaultColor", "0");
            Set("StickiesColorSet", "default");
            Set("StickiesMode", "false");
            Set("Minimize", "0");
            if (main == null)
            {
                main = new Main();
                main.Show();
            }
            // Lets pending window messages of the new or existing Main run before the test starts.
            Application.DoEvents();
        }

        // ---- helpers ----

        // Runs sql with @title and @notes, both stored encrypted.
        static void Sql(string sql, string title = null, string notes = null)
        {
            using (var conn = new SQLiteConnection(db))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                // Parameters are added only when given, so a statement without @title or @notes
                // runs as written. Values are encrypted here because Main decrypts what it reads
                // back.
                if (title != null)
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                if (notes != null)
                    cmd.Parameters.AddWithValue("@notes", Encrypter.TripleDESEncrypt(notes));
                cmd.ExecuteNonQuery();
            }
        }

        static string ReminderTitle()
        {
            using (var conn = new SQLiteConnection(db))
            {
                conn.Open();
                var cmd = new SQLiteCommand("select Title from tasks where ID = 0", conn);
                // Returns the stored value as is: the literal 'null', or an encrypted title that
                // callers decrypt themselves.
                return cmd.ExecuteScalar().ToString();
            }
        }

        static void Set(string key, string value)
        {
            ProgramFixture.SetSetting(key, value);
        }

        static string Get(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        static void Click(object target, string handler)
        {
            // The private handler is invoked with a null sender, so the menu item's own visibility
            // or enabled state plays no part.
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(target, new object[] { null, EventArgs.Empty });
        }

        static void ClickItem(ToolStrip strip, string name)
        {
            // Searches sub-menus too and takes the first item with that name.
            strip.Items.Find(name, true)[0].PerformClick();
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        // Runs the action and returns the one sticky it opened.
        static StickyNoteForm Opens(Action act)
        {
            // ToList takes a snapshot, because OpenForms changes while the action runs.
            var before = Application.OpenForms.OfType<StickyNoteForm>().ToList();
            act();
            Application.DoEvents();
            // Except leaves only the stickies the action opened; Assert.Single fails if it opened
            // none or more than one.
            var opened = Application.OpenForms.OfType<StickyNoteForm>().Except(before).ToList();
            Assert.Single(opened);
            return opened[0];
        }

        static StickyNoteForm Blank()
        {
            return Opens(() => Click(main, "blankToolStripMenuItem_Click"));
        }

        static void CloseAll()
        {
            Set("ConfirmStickiesX", "false");
            // Copied with ToList, because each Close removes the form from OpenForms while the
            // loop runs.
            foreach (var s in Application.OpenForms.OfType<StickyNoteForm>().ToList())
                s.Close();
        }

        // Runs answer on the first visible open form that match accepts, from a timer, so that it
        // reaches a dialog opened with ShowDialog later on this thread.
        static void WhenOpen(Func<Form, bool> match, Action<Form> answer)
        {
            // This is the WinForms timer, so Tick runs on the UI thread, also inside a modal
            // ShowDialog loop. It polls every 50 ms until a matching form is visible.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Hidden forms are skipped, so a form that has not been shown yet is not answered
                // too early.
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && match(x));
                if (f == null)
                    return;
                // The timer is stopped and disposed before answer runs, so each call answers
                // exactly one form even if answer opens another dialog.
                timer.Stop();
                timer.Dispose();
                answer(f);
            };
            timer.Start();
        }

        static void MessageBoxAnswers(DialogResult result)
        {
            // The message box is matched by its runtime type name. Setting DialogResult on a modal
            // form closes it with that result.
            WhenOpen(f => f.GetType().Name == "MessageBoxForm", f => f.DialogResult = result);
        }

        static void SetReminder(string title, string task)
        {
            WhenOpen(f => f.Name == "Reminders", f =>
            {
                Find<TextBox>(f, "txtTitle").Text = title;
                Find<TextBox>(f, "txtTask").Text = task;
                Find<Button>(f, "btnOK").PerformClick();
            });
        }

        // ---- stickies ----

        [Fact]
        public void BlankStickyOpensEmptyInTheDefaultColor()
        {
            Set("StickiesDefaultColor", "3");
            StickyNoteForm sticky = Blank();

            // OpenForms by name returns the first form named StickyNoteForm; because the
            // constructor closed all stickies, that must be the new one.
            Assert.Same(sticky, Application.OpenForms["StickyNoteForm"]);
            Assert.Equal("", sticky.txtNote.Text);
            Assert.Equal(StickyNoteForm.Palette[3], sticky.BackColor);
            CloseAll();
        }

        [Fact]
        public void StickyFromTheClipboard()
        {
            Clipboard.SetText("Copied line");
            StickyNoteForm sticky = Opens(() => Click(main, "fromClipboardToolStripMenuItem_Click"));

            Assert.Equal("Copied line", sticky.txtNote.Text);
            CloseAll();
        }

        [Fact]
        public void SendANoteToASticky()
        {
            // The delete runs first, so a row left by an earlier run does not give a second note
            // with this title. The row is matched by its encrypted title.
            Sql("delete from notes where Title = @title", "Groceries");
            Sql("insert into notes (Title, Notes, Date, Last_Access, Section) values (@title, @notes, '', '-', 'Personal')",
                "Groceries", "milk and eggs");
            // ReadData reloads the list, so the new note can be selected by its title.
            main.ReadData();
            main.allNotesList.SelectedItem = "Groceries";

            StickyNoteForm sticky = Opens(() => Click(main, "sendToStickyToolStripMenuItem_Click"));

            Assert.Equal("Groceries", sticky.Text);
            Assert.Equal("milk and eggs", sticky.txtNote.Text);
            Sql("delete from notes where Title = @title", "Groceries");
            main.ReadData();
            CloseAll();
        }

        [Fact]
        public void ChangeFontAndColor()
        {
            StickyNoteForm sticky = Blank();

            // Armed before the menu click, because the font dialog blocks the click in ShowDialog.
            WhenOpen(f => f.Name == "StickiesFont", f =>
            {
                Find<ComboBox>(f, "comboFontSize").SelectedItem = "16";
                // Style index 1 is expected to be Bold, as the assertions below check.
                Find<ComboBox>(f, "comboFontStyle").SelectedIndex = 1;
                Find<Button>(f, "btnOK").PerformClick();
            });
            ClickItem(sticky.MainMenuStrip, "fontToolStripMenuItem");
            Assert.Equal(16, sticky.txtNote.Font.Size);
            Assert.True(sticky.txtNote.Font.Bold);
            Assert.Equal("16", Get("StickiesFontSize"));
            Assert.Equal("Bold", Get("StickiesFontStyle"));

            // With no size saved, or a saved font that is not listed, choosing the other one
            // saves and changes nothing.
            string size = Get("StickiesFontSize"), font = Get("StickiesFont");
            Set("StickiesFontSize", null);
            // The picker is shown modelessly here, so the test can change its combos directly and
            // close it without pressing OK.
            var picker = new StickiesFont(new StickyNoteForm.FormLocation(), sticky);
            picker.Show();
            Find<ComboBox>(picker, "comboFonts").SelectedIndex = 0;
            picker.Close();
            Assert.Null(Get("StickiesFontSize"));
            // Puts back "16", which the last assertion of this test relies on.
            Set("StickiesFontSize", size);
            Set("StickiesFont", "No such font");
            picker = new StickiesFont(new StickyNoteForm.FormLocation(), sticky);
            picker.Show();
            Find<ComboBox>(picker, "comboFontSize").SelectedItem = "12";
            picker.Close();
            Assert.Equal("No such font", Get("StickiesFont"));
            Set("StickiesFont", font);

            // "default": the chosen colour also becomes the default; "current": this sticky only.
            var colors = ((ToolStripMenuItem)sticky.MainMenuStrip.Items.Find("colorsToolStripMenuItem", false)[0]).DropDownItems;
            // Ten colour items, matching Palette indexes 0 to 9.
            Assert.Equal(10, colors.Count);
            // The constructor set StickiesColorSet to "default", so this click also saves 7 as the
            // default colour.
            colors[7].PerformClick();
            Assert.Equal(StickyNoteForm.Palette[7], sticky.BackColor);
            Assert.Equal("7", Get("StickiesDefaultColor"));
            Set("StickiesColorSet", "current");
            colors[2].PerformClick();
            Assert.Equal(StickyNoteForm.Palette[2], sticky.txtNote.BackColor);
            Assert.Equal("7", Get("StickiesDefaultColor"));
            CloseAll();

            // A new sticky in the stickies' own font.
            Set("UseStickiesOwnFont", "true");
            // The size comes from the saved StickiesFontSize, "16", which was restored earlier in
            // this test.
            Assert.Equal(16, Blank().txtNote.Font.Size);
            CloseAll();
        }

        [Fact]
        public void ShuffledColorsTakeTurns()
        {
            Set("StickiesShuffle", "1");
            // Trace: the next colour is 9, so the first sticky gets Palette[9]. The index then
            // wraps to 0 for the second sticky, and 1 is saved for the one after.
            Set("StickiesShuffleNextColor", "9");

            Assert.Equal(StickyNoteForm.Palette[9], Blank().BackColor);
            Assert.Equal(StickyNoteForm.Palette[0], Blank().BackColor);
            Assert.Equal("1", Get("StickiesShuffleNextColor"));
            CloseAll();
        }

        [Fact]
        public void CloseWithAndWithoutConfirmation()
        {
            StickyNoteForm sticky = Blank();
            // The constructor's CloseAll left ConfirmStickiesX off, so this close needs no answer.
            sticky.Close();
            Assert.True(sticky.IsDisposed);

            Set("ConfirmStickiesX", "true");
            sticky = Blank();
            // Armed before Close, because the confirmation is modal; No cancels the close and the
            // form stays alive.
            MessageBoxAnswers(DialogResult.No);
            sticky.Close();
            Assert.False(sticky.IsDisposed);
            MessageBoxAnswers(DialogResult.Yes);
            sticky.Close();
            Assert.True(sticky.IsDisposed);
        }

        // ---- reminder ----

        [Fact]
        public void SetReminderSeeItAtNextStartAndComplete()
        {
            // A title alone is not enough; cancel writes nothing and opens no sticky.
            bool okWithTitleOnly = true;
            // The callback records whether OK is enabled, in a captured local, before it cancels
            // the dialog.
            WhenOpen(f => f.Name == "Reminders", f =>
            {
                Find<TextBox>(f, "txtTitle").Text = "Only a title";
                okWithTitleOnly = Find<Button>(f, "btnOK").Enabled;
                Find<Button>(f, "btnCancel").PerformClick();
            });
            // The click returns only after the timer has cancelled the modal dialog.
            Click(main, "reminderToolStripMenuItem_Click");
            Assert.False(okWithTitleOnly);
            Assert.Empty(Application.OpenForms.OfType<StickyNoteForm>());
            Assert.Equal("null", ReminderTitle());

            // Armed before the click that opens the Reminders dialog, which OK then closes,
            // opening the sticky.
            SetReminder("Call Anna", "About the report");
            StickyNoteForm sticky = Opens(() => Click(main, "reminderToolStripMenuItem_Click"));
            Assert.Equal("Call Anna", sticky.Text);
            Assert.Equal("About the report", sticky.txtNote.Text);
            Assert.False(main.startReminderNow);
            // The title is stored encrypted, so it is decrypted before the comparison.
            Assert.Equal("Call Anna", Encrypter.TripleDESDecrypt(ReminderTitle()));
            CloseAll();

            // Next start: Main's constructor opens it again.
            Main next = null;
            // next is set inside the lambda so it can be disposed later; the constructor alone,
            // without Show, opens the stored reminder.
            sticky = Opens(() => next = new Main());
            Assert.Equal("About the report", sticky.txtNote.Text);

            // Completing the reminder writes the literal 'null' back, so the Main created next
            // opens no sticky.
            Find<Button>(sticky, "btnComplete").PerformClick();
            Assert.Equal("null", ReminderTitle());
            CloseAll();
            next.Dispose();
            next = new Main();
            Assert.Empty(Application.OpenForms.OfType<StickyNoteForm>());
            next.Dispose();
        }

        [Fact]
        public void PendingReminderGivesTheMessage()
        {
            // With a reminder still pending, the menu shows IncompleteTaskMessage instead of the
            // Reminders dialog.
            Sql("update tasks set Title = @title where ID = 0", "Pending");
            bool shown = false;
            WhenOpen(f => f.Name == "IncompleteTaskMessage", f =>
            {
                shown = true;
                Find<Button>(f, "btnOK").PerformClick();
            });
            Click(main, "reminderToolStripMenuItem_Click");

            Assert.True(shown);
            Assert.Null(Application.OpenForms["Reminders"]);
            Assert.Empty(Application.OpenForms.OfType<StickyNoteForm>());
            Assert.Equal("Pending", Encrypter.TripleDESDecrypt(ReminderTitle()));
            // Clears the pending reminder after the assertions; the constructor also clears it
            // before each test.
            Sql("update tasks set Title = 'null' where ID = 0");
        }

        // ---- stickies-only mode ----

        [Fact]
        public void StickiesOnlyModeLastsAndEnds()
        {
            // Turning the mode on hides Main, saves StickiesMode and swaps the tray icon's menu
            // for the stickies-only one.
            Click(main, "enableStickyonlyModeToolStripMenuItem_Click");
            Assert.False(main.Visible);
            Assert.Equal("true", Get("StickiesMode"));
            ContextMenuStrip tray = main.taskBarIcon.ContextMenuStrip;
            Assert.Equal("stickiesOnlyMenu", tray.Name);

            StickyNoteForm sticky = Opens(() => ClickItem(tray, "newStickyOnlyMode"));
            Assert.Equal("", sticky.txtNote.Text);

            // The settings dialog is modal, so its answers are set from the timer before the tray
            // click.
            WhenOpen(f => f.Name == "StickiesSettings", f =>
            {
                Find<CheckBox>(f, "chkConfirmStickiesClose").Checked = true;
                Find<ComboBox>(f, "comboColor").SelectedIndex = 5;
                Find<Button>(f, "btnOK").PerformClick();
            });
            ClickItem(tray, "settingsToolStripMenuItem");
            Assert.Equal("true", Get("ConfirmStickiesX"));
            Assert.Equal("5", Get("StickiesDefaultColor"));

            // Exit asks first, with a sticky open; No keeps the program running.
            Set("xt", "1");
            // No on the exit prompt keeps the program, and the open sticky, running.
            MessageBoxAnswers(DialogResult.No);
            ClickItem(tray, "exitFromStickiesOnlyMode");
            Assert.False(sticky.IsDisposed);
            CloseAll();

            // A restart comes back in the mode.
            var next = new Main();
            next.Show();
            Application.DoEvents();
            Assert.False(next.Visible);
            Assert.Equal("stickiesOnlyMenu", next.taskBarIcon.ContextMenuStrip.Name);
            next.taskBarIcon.Visible = false;
            next.Dispose();

            // Turning the mode off through the first Main's tray shows Main again and restores its
            // normal tray menu.
            ClickItem(tray, "disableStickiesonlyModeToolStripMenuItem");
            Assert.True(main.Visible);
            Assert.Equal("false", Get("StickiesMode"));
            Assert.NotEqual("stickiesOnlyMenu", main.taskBarIcon.ContextMenuStrip.Name);
        }
    }
}
