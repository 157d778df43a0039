/*
 * Tests the password features: setting, changing, recovering and removing the password and its
 * hint, recovery questions, wrong-password handling and switching protection. Each test fills form
 * controls and clicks buttons, then checks the registry values under the Desktop key, the app
 * settings and the sec_questions table. The constructor saves three registry values, the Psw and
 * Recovery settings and all stored questions. It then clears the questions and stores a known
 * password and hint, and Dispose writes the saved state back. Modal dialogs are answered by
 * WhenShown timers queued before the click that opens them.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using encrlib;
using Microsoft.Win32;
using Xunit;

namespace xnoter.Tests
{
    /// <summary>
    /// Sharing the Program collection with NoteDialogsTests makes xUnit run these classes one after
    /// another, not in parallel, since both change the same database and settings.
    /// </summary>
    [Collection("Program")]
    public class PasswordTests : IDisposable
    {
        /// <summary>
        /// The tests read and write the ActiveScreen, ImageCode and AuthSource values under this
        /// key. After a save, ActiveScreen decrypts to the password and ImageCode to the hint.
        /// </summary>
        const string Desktop = @"HKEY_CURRENT_USER\Control Panel\Desktop";
        /// <summary>
        /// Stored by the constructor, so every prompt in a test accepts this password.
        /// </summary>
        const string Password = "pass1234";
        static readonly string[] RegistryValues = { "ActiveScreen", "ImageCode", "AuthSource" };
        static readonly string[] SettingKeys = { "Psw", "Recovery" };
        readonly string db = "Data Source=" + Application.StartupPath + "\\xnoter.db;Version=3;";
        readonly object[] savedValues;
        readonly string[] savedSettings;
        readonly List<string[]> savedQuestions = new List<string[]>();
        readonly List<Timer> timers = new List<Timer>();

        public PasswordTests()
        {
            // GetValue gives null for a missing value, which Dispose takes as a sign to delete the
            // value rather than write it.
            savedValues = RegistryValues.Select(v => Registry.GetValue(Desktop, v, null)).ToArray();
            savedSettings = SettingKeys.Select(k => ConfigurationManager.AppSettings[k]).ToArray();
            using (var con = new SQLiteConnection(db))
            {
                con.Open();
                var cmd = new SQLiteCommand("select Question, Answer from sec_questions", con);
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                        savedQuestions.Add(new[] { reader.GetString(0), reader.GetString(1) });
            }
            // Each test starts with no recovery questions; tests that need them add them through
            // SaveQuestions.
            Exec("delete from sec_questions");
            // Stored AES-encrypted, in the same form that Stored decrypts.
            Registry.SetValue(Desktop, "ActiveScreen", Encrypter.AESEncrypt(Password));
            Registry.SetValue(Desktop, "ImageCode", Encrypter.AESEncrypt("the usual one"));
        }

        public void Dispose()
        {
            // Timers are disposed first, so none fires while the saved state is written back.
            timers.ForEach(t => t.Dispose());
            // CreateSubKey opens the key for writing and creates it if absent; DeleteValue with
            // false does not throw for a missing value.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Control Panel\Desktop");
            for (int i = 0; i < RegistryValues.Length; i++)
            {
                if (savedValues[i] == null)
                    key.DeleteValue(RegistryValues[i], false);
                else
                    key.SetValue(RegistryValues[i], savedValues[i]);
            }
            key.Close();

            for (int i = 0; i < SettingKeys.Length; i++)
                ProgramFixture.SetSetting(SettingKeys[i], savedSettings[i]);

            // The table is emptied and then refilled from the snapshot, dropping the questions the
            // test added.
            Exec("delete from sec_questions");
            foreach (string[] row in savedQuestions)
                Exec("insert into sec_questions (Question, Answer) values (@q, @a)", row[0], row[1]);
        }

        void Exec(string sql, string q = null, string a = null)
        {
            using (var con = new SQLiteConnection(db))
            {
                con.Open();
                var cmd = new SQLiteCommand(sql, con);
                cmd.Parameters.AddWithValue("@q", q);
                cmd.Parameters.AddWithValue("@a", a);
                cmd.ExecuteNonQuery();
            }
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        static string Stored(string value)
        {
            // Decrypts the stored value; a missing value fails on ToString.
            return Encrypter.AESDecrypt(Registry.GetValue(Desktop, value, null).ToString());
        }

        static void TypePassword(Form prompt, string password)
        {
            Find<TextBox>(prompt, "txtPass").Text = password;
            Find<Button>(prompt, "btnOK").PerformClick();
        }

        // Acts on a modal dialog from inside its message loop, as soon as it is shown.
        void WhenShown(string formName, Action<Form> act)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Looks the form up by Name among the open forms and waits until it is visible.
                // The stopped timer stays in the list for Dispose.
                Form form = Application.OpenForms[formName];
                if (form == null || !form.Visible)
                    return;
                timer.Stop();
                act(form);
            };
            timers.Add(timer);
            timer.Start();
        }

        // The flag is reset when the prompt opens and set only by the right password.
        static void AssertPromptSets(object owner, string flag, Func<Form> open)
        {
            // GetField without flags finds only a public instance field. Setting the flag true
            // first means the check after open shows the prompt's construction reset it, before
            // the prompt is even shown.
            FieldInfo field = owner.GetType().GetField(flag);
            field.SetValue(owner, true);
            Form prompt = open();
            Assert.False((bool)field.GetValue(owner), flag);
            prompt.Show();
            TypePassword(prompt, Password);
            Assert.True((bool)field.GetValue(owner), flag);
            // The right password also closes and disposes the prompt.
            Assert.True(prompt.IsDisposed);
        }

        string[] SaveQuestions(params string[] answers)
        {
            var rq = new RecoveryQuestions();
            rq.Show();
            foreach (string answer in answers)
            {
                // Each round picks index 0. Three saves still give three distinct questions, as
                // SetPasswordWithHintAndRecoveryQuestions checks.
                Find<ComboBox>(rq, "comboQuestions").SelectedIndex = 0;
                Find<TextBox>(rq, "txtAnswer").Text = answer;
                Find<Button>(rq, "btnSave").PerformClick();
            }
            string[] questions = Find<ListBox>(rq, "ListBoxQuestions").Items.Cast<string>().ToArray();
            rq.Close();
            return questions;
        }

        [Fact]
        public void SetPasswordWithHintAndRecoveryQuestions()
        {
            var create = new CreatePassword(null);
            create.Show();
            Find<TextBox>(create, "txtNewPassword").Text = "newpass";
            // Save stays disabled while only the new password is filled in; it becomes usable once
            // a hint is typed.
            Assert.False(Find<Button>(create, "btnSave").Enabled);
            Find<TextBox>(create, "txtHint").Text = "my hint";
            Find<Button>(create, "btnSave").PerformClick();
            Assert.Equal("newpass", Stored("ActiveScreen"));
            Assert.Equal("my hint", Stored("ImageCode"));

            string[] questions = SaveQuestions("Rex", "Lima", "Smith");
            Assert.Equal(3, questions.Distinct().Count());
            // With three questions saved Recovery reads "2"; after one is removed it reads "1".
            Assert.Equal("2", ConfigurationManager.AppSettings["Recovery"]);

            // Three is the most: the choice is locked; removing one reopens it.
            var rq = new RecoveryQuestions();
            rq.Show();
            Assert.False(Find<ComboBox>(rq, "comboQuestions").Enabled);
            Find<ListBox>(rq, "ListBoxQuestions").SelectedIndex = 2;
            Find<Button>(rq, "btnRemove").PerformClick();
            Assert.True(Find<ComboBox>(rq, "comboQuestions").Enabled);
            Assert.Equal("1", ConfigurationManager.AppSettings["Recovery"]);
            rq.Close();
        }

        [Fact]
        public void WizardProtectsNotesOnlyWhileAPasswordIsTyped()
        {
            var wizard = new FirstRunForm();
            wizard.Show();
            // Two Next clicks bring the wizard to the page with the password box.
            Find<Button>(wizard, "btnNext").PerformClick();
            Find<Button>(wizard, "btnNext").PerformClick();
            var password = Find<TextBox>(wizard, "txtPasswordForNotes");
            // Typing alone, with no button, sets Psw to "1" and stores the password.
            password.Text = "abcd";
            Assert.Equal("1", ConfigurationManager.AppSettings["Psw"]);
            Assert.Equal("abcd", Stored("ActiveScreen"));

            // Emptied again, there is no password and so no protection.
            password.Text = "";
            Assert.Equal("0", ConfigurationManager.AppSettings["Psw"]);
            // The registry value is deleted, not left empty.
            Assert.Null(Registry.GetValue(Desktop, "ActiveScreen", null));
            wizard.Close();
        }

        [Fact]
        public void WrongPasswordOffersRecoveryOnThirdMiss()
        {
            var main = new Main();
            // A Main that is never shown, used only to hold isPasswordOKForDelete.
            var prompt = new TypePassBeforeDelete(main);
            prompt.Show();
            TypePassword(prompt, "wrong1");
            TypePassword(prompt, "wrong2");
            // After two misses the prompt stays open and the flag stays false.
            Assert.False(main.isPasswordOKForDelete);
            Assert.False(prompt.IsDisposed);

            bool offered = false;
            // Queued before the third miss, whose recovery offer is modal and blocks until No is
            // clicked.
            WhenShown("AskToRecoverPassword", f => { offered = true; Find<Button>(f, "btnNo").PerformClick(); });
            TypePassword(prompt, "wrong3");
            Assert.True(offered);
            // After the third miss the password box is emptied.
            Assert.Equal("", Find<TextBox>(prompt, "txtPass").Text);
            Assert.False(main.isPasswordOKForDelete);
            prompt.Close();
            main.Dispose();
        }

        [Fact]
        public void ChangePasswordAndHint()
        {
            var hint = new ChangePasswordHint();
            hint.Show();
            Find<TextBox>(hint, "txtPass").Text = Password;
            // Verifying the current password shows the stored hint.
            Find<Button>(hint, "btnVerify").PerformClick();
            Assert.Equal("the usual one", Find<TextBox>(hint, "txtCurrentHint").Text);
            Find<TextBox>(hint, "txtNewHint").Text = "a better hint";
            Find<Button>(hint, "btnOK").PerformClick();
            Assert.Equal("a better hint", Stored("ImageCode"));
            // Changing only the hint leaves the password as it was.
            Assert.Equal(Password, Stored("ActiveScreen"));

            var change = new ChangePassword();
            change.Show();
            // Disabled by hand, so the check after closing shows that the hint viewer re-enables
            // the link on its owner.
            change.linkForgotPassword.Enabled = false;
            var view = new ViewPasswordHint_2(change);
            view.Show();
            Assert.Equal("a better hint", Find<TextBox>(view, "txtHint").Text);
            view.Close();
            Assert.True(change.linkForgotPassword.Enabled);

            Find<TextBox>(change, "txtPass").Text = Password;
            Find<Button>(change, "btnVerify").PerformClick();
            Find<TextBox>(change, "txtNewPasswordHint").Text = "hint two";
            Find<TextBox>(change, "txtNewPassword").Text = "second";
            Find<Button>(change, "btnOK").PerformClick();
            Assert.Equal("second", Stored("ActiveScreen"));
            Assert.Equal("hint two", Stored("ImageCode"));
        }

        [Fact]
        public void RecoverPasswordThroughQuestions()
        {
            string[] answers = { "Rex", "Lima", "Smith" };
            SaveQuestions(answers);

            // Both answers are queued before Yes. PasswordSaved is handled by its own timer
            // because it appears while the verify form's save runs.
            WhenShown("PasswordSaved", f => Find<Button>(f, "btnOK").PerformClick());
            WhenShown("VerifyQuestionsAnswers", f =>
            {
                foreach (string answer in answers)
                {
                    Find<TextBox>(f, "txtAnswer").Text = answer;
                    Find<Button>(f, "btnVerify").PerformClick();
                }
                Find<Button>(f, "btnCancel").PerformClick();
                Find<TextBox>(f, "txtNewPasswordHint").Text = "found again";
                Find<TextBox>(f, "txtNewPassword").Text = "recovered";
                Find<Button>(f, "btnSave").PerformClick();
            });
            var ask = new AskToRecoverPassword();
            ask.Show();
            Find<Button>(ask, "btnYes").PerformClick();

            Assert.True(ask.IsDisposed);
            Assert.Equal("recovered", Stored("ActiveScreen"));
            Assert.Equal("found again", Stored("ImageCode"));
        }

        [Fact]
        public void RemovePasswordWithItsQuestions()
        {
            SaveQuestions("Rex", "Lima", "Smith");
            // The Settings form is never shown; it only holds the isDeleted flag that PassDeletion
            // sets.
            var settings = new Settings(null);
            var remove = new PassDeletion(settings);
            remove.Show();
            Find<CheckBox>(remove, "chkRemoveRecQuestions").Checked = true;
            TypePassword(remove, Password);
            Assert.True(settings.isDeleted);
            // Removing the password with its questions leaves Recovery at "1" and the question
            // list empty.
            Assert.Equal("1", ConfigurationManager.AppSettings["Recovery"]);
            var rq = new RecoveryQuestions();
            rq.Show();
            Assert.Empty(Find<ListBox>(rq, "ListBoxQuestions").Items);
            rq.Close();
            settings.Dispose();
        }

        [Fact]
        public void ProtectionAndStartUpLoginOnOff()
        {
            // Protection starts off; Cancel keeps Psw at "0", and the right password sets it to
            // "1".
            ProgramFixture.SetSetting("Psw", "0");
            var activate = new ActivatePass();
            activate.Show();
            Find<Button>(activate, "btnCancel").PerformClick();
            Assert.Equal("0", ConfigurationManager.AppSettings["Psw"]);
            activate = new ActivatePass();
            activate.Show();
            TypePassword(activate, Password);
            Assert.Equal("1", ConfigurationManager.AppSettings["Psw"]);

            var settings = new Settings(null);
            var off = new DeactivateAuth(settings);
            off.Show();
            Find<Button>(off, "btnCancel").PerformClick();
            // Cancel leaves isAuthOff false; AssertPromptSets then checks that only the right
            // password sets it.
            Assert.False(settings.isAuthOff);
            AssertPromptSets(settings, "isAuthOff", () => new DeactivateAuth(settings));
            settings.Dispose();
        }
    }
}
