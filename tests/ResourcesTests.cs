/*
 * Checks that the program's forms carry usable embedded resources and that each form writes its
 * localized texts when it is shown. It first walks each form type's invariant-culture resource
 * set, where every entry must be an icon, a bitmap or a non-empty string. It then seeds one
 * encrypted note under a fixed title, so the note readers and title editors have a row to load.
 * Each form is built with the Main, Settings, reader or sticky-note owner it needs and opened
 * through AssertTexts, which compares its title and chosen control texts with the xnoter.Lang
 * strings.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using encrlib;
using Microsoft.Win32;
using Xunit;

namespace xnoter.Tests
{
    /// <summary>
    /// Resources: every existing form loads its embedded xnoter.X.resources and the
    /// xnoter.Lang strings, opens, and shows the texts its SetLanguage writes.
    /// </summary>
    [Collection("Program")]
    public class ResourcesTests
    {
        /// <summary>
        /// The title under which the seeded note is stored; the readers and title editors are given
        /// it, so their window titles can be predicted as the localized prefix plus this text.
        /// </summary>
        const string Title = "resources-note";
        /// <summary>
        /// Reads the same xnoter.Lang resources the forms use, from the program's assembly, so the
        /// expected texts come from the same culture lookup the forms use.
        /// </summary>
        static readonly ResourceManager LangStrings = new ResourceManager("xnoter.Lang", typeof(Main).Assembly);

        static string L(string name)
        {
            // GetString returns null for an unknown name; AssertTexts then fails on its
            // IsNullOrEmpty checks instead of comparing two nulls.
            return LangStrings.GetString(name);
        }

        // Opens the form and checks its title and that its Load wrote the given texts (each control
        // is blanked first, so a text that merely equals the designer default does not count).
        static void AssertTexts(Form form, string title, params string[] controlAndText)
        {
            // controlAndText holds a control name followed by its expected text, hence the step of
            // 2; Find with true also searches nested containers, and [0] throws when no control
            // has that name.
            for (int i = 0; i < controlAndText.Length; i += 2)
            {
                form.Controls.Find(controlAndText[i], true)[0].Text = "";
            }
            form.Show();
            // Lets Load and the other queued handlers run before any text is read.
            Application.DoEvents();
            // An empty expectation would let a missing resource string pass against an empty text,
            // so it fails here instead.
            Assert.False(string.IsNullOrEmpty(title));
            Assert.Equal(title, form.Text);
            for (int i = 0; i < controlAndText.Length; i += 2)
            {
                Assert.False(string.IsNullOrEmpty(controlAndText[i + 1]), form.Name + "." + controlAndText[i]);
                Assert.Equal(controlAndText[i + 1], form.Controls.Find(controlAndText[i], true)[0].Text);
            }
            form.Close();
        }

        [Fact]
        public void EveryFormOpensWithItsTexts()
        {
            // Each form's embedded resources hold icons and images (blank placeholders) and texts.
            foreach (Type t in new[] { typeof(About), typeof(ChangePassword), typeof(EditTitle), typeof(EditTitle_2),
                typeof(EditTitle_3), typeof(FirstRunForm), typeof(NewNote), typeof(NotUsePass), typeof(PassDeletion),
                typeof(ReadNote), typeof(ReadNote_2), typeof(ResetSettingsConfirm), typeof(VerifyQuestionsAnswers) })
            {
                // Checked first and with no database or owner forms, since only the embedded
                // resource sets are read.
                AssertResources(t);
            }

            // The reader constructors load from the database and Settings reads the Desktop key,
            // so both are ensured again in case another test replaced them.
            Database.EnsureSchema();
            Registry.CurrentUser.CreateSubKey(@"Control Panel\Desktop").Close();
            using (var conn = new SQLiteConnection("Data Source=" + Application.StartupPath + "\\xnoter.db;Version=3;"))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                // Deleting before inserting keeps exactly one row for the title when the test runs
                // again; Title, Notes and Date are stored encrypted, Section in plain text.
                cmd.CommandText = "delete from notes where Title = @title; insert into notes (Title, Notes, Date, Last_Access, Section) values (@title, @notes, @date, @date, 'Work')";
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(Title));
                cmd.Parameters.AddWithValue("@notes", Encrypter.TripleDESEncrypt("text"));
                cmd.Parameters.AddWithValue("@date", Encrypter.TripleDESEncrypt("01/02/2024 10:00:00"));
                cmd.ExecuteNonQuery();
            }

            // These owners serve several dialogs at once and are disposed in the finally block, in
            // reverse order of creation.
            var main = new Main();
            var settings = new Settings(main);
            // Both readers load the seeded note in their constructors, so the row must exist
            // before this line.
            var readNote = new ReadNote(new Main.Data { filename = Title }, main);
            var readNote2 = new ReadNote_2(new Main.NotesListData { title = Title }, main);
            var sticky = new StickyNoteForm(new Main.GetFromClipboard(), main);
            try
            {
                AssertTexts(new About(), L("AboutWindowTitle"), "txtLicense", L("RichTextBoxLicense"), "btnOK", L("btnOK"));
                AssertTexts(new ChangePassword(), L("change_pass_Title"), "labelCurrent", L("labelCurrent"));
                AssertTexts(new EditTitle(new Main.EditNoteTitle { title = Title }, main), L("EditNoteTitle"), "labelEdit", L("labelEdit"));
                AssertTexts(new EditTitle_2(new ReadNote_2.TitleData { ttle = Title }, readNote2), L("EditNoteTitle"), "labelEdit", L("labelEdit"));
                AssertTexts(new EditTitle_3(new ReadNote.TitleData { ttle = Title }, readNote), L("EditNoteTitle"), "labelEdit", L("labelEdit"));
                AssertTexts(new FirstRunForm(), L("welcomeFormTitle"), "txtWelcomeMessage", L("welcomeFormTXTMessage"), "btnNext", L("welcomeFormBTNNext"));
                AssertTexts(new NewNote(main), L("NewNoteWindow"), "btnSave", L("btnSave"), "labelTitle", L("labelTitle"));
                AssertTexts(new NotUsePass(settings), L("DeactivatePasswordFormTitle"), "labelConfirmPassword", L("labelConfirmCurrentPassword"));
                AssertTexts(new PassDeletion(settings), L("btnRemovePass"), "chkRemoveRecQuestions", L("chkRemoveRecQuestions"));
                // The readers load the note in their constructor, with the localized prefixes that
                // SendToTrash cuts off again.
                Assert.Equal(L("labelDate") + " 01/02/2024 10:00:00", readNote.Controls.Find("labelDate", true)[0].Text);
                Assert.Equal(L("ComboWork"), readNote.Controls.Find("labelSectionName", true)[0].Text);
                Assert.Equal(L("LastAccess") + " 01/02/2024 10:00:00", readNote2.Controls.Find("labelLastEdited", true)[0].Text);
                AssertTexts(readNote, L("ReadNoteWindowTitle") + " " + Title, "btnActions", L("btnActions"), "chkEditNote", L("chkEditNote"));
                AssertTexts(readNote2, L("ReadNoteWindowTitle") + " " + Title, "btnActions", L("btnActions"), "chkEditNote", L("chkEditNote"));
                AssertTexts(new ResetSettingsConfirm(settings), L("resetApp"), "txtMessage", L("MsgBoxResetSettingsText"), "btnYes", L("btnYes"));
                AssertTexts(new VerifyQuestionsAnswers(), L("XVerifyAnswersTitle"), "txtMessage", L("XVerifyAnswersMessage"), "btnCancel", L("btnCancel"));
                // StickiesFont's window title and labelFont are compared with fixed strings, while
                // labelSize comes from xnoter.Lang.
                AssertTexts(new StickiesFont(new StickyNoteForm.FormLocation(), sticky), "Font", "labelFont", "Font:", "labelSize", L("labelSize"));
            }
            finally
            {
                sticky.Dispose();
                readNote2.Dispose();
                readNote.Dispose();
                settings.Dispose();
                main.Dispose();
            }
        }

        static void AssertResources(Type form)
        {
            // Asks only for the neutral set, creating it if needed but not trying parent cultures,
            // so a form without embedded resources yields null and fails the next assertion.
            var set = new ComponentResourceManager(form).GetResourceSet(CultureInfo.InvariantCulture, true, false);
            Assert.NotNull(set);
            int n = 0;
            foreach (DictionaryEntry e in set)
            {
                n++;
                // The form name and the entry key go into the message, so a failing entry names
                // itself.
                Assert.True(e.Value is Icon || e.Value is Bitmap || (e.Value is string && ((string)e.Value).Length > 0), form.Name + " " + e.Key);
            }
            // An empty set would pass the loop untouched, so at least one entry is required.
            Assert.True(n > 0, form.Name);
        }
    }
}
