/*
 * Runs the first-start wizard, showing one of three screens according to the step counter count,
 * which btnNext_Click raises and btnBack_Click lowers before picking which of txtWelcomeMessage,
 * panelOptions and panelCompleteSetup to show. While the user types, the password and hint
 * handlers write AES-encrypted text into the current user's Control Panel\Desktop registry key and
 * update the Psw setting through SaveParams. Recovery questions sit in the sec_questions table of
 * xnoter.db beside the executable and are counted to choose the Recovery setting. Choosing to skip
 * wipes the password, the hint, the questions and the flags, and the Start press closes the form.
 */
using DevExpress.XtraEditors;
using App.Configuration;
using System.Data;
using System.Data.SQLite;
using System;
using System.Windows.Forms;
using System.Configuration;
using App.Helper;
using Microsoft.Win32;
using System.Linq;

namespace xnoter
{
    public partial class FirstRunForm : XtraForm
    {
        public FirstRunForm()
        {
            InitializeComponent();
            // count starts on the welcome screen; btnNext_Click increments it before branching, so
            // the first press moves to 2, the options screen.
            count = 1;
        }

        /// <summary>
        /// Shared by DeleteAllQuestions and GetQuestionsCount, which each assign a new connection
        /// inside a using block, so between calls this field refers to a disposed connection.
        /// </summary>
        SQLiteConnection con;
        SQLiteCommand cmd;
        SaveParams sp = new SaveParams();
        /// <summary>
        /// Points at xnoter.db in the application's startup folder, opened in SQLite version 3
        /// format.
        /// </summary>
        string db = "Data Source=" + Application.StartupPath + @"\xnoter.db;Version=3;";
        /// <summary>
        /// Registry.SetValue needs the full path with the hive name, while the deletions reach the
        /// same key as a relative path under Registry.CurrentUser, so the two spellings must stay
        /// in step.
        /// </summary>
        string registry_path = @"HKEY_CURRENT_USER\Control Panel\Desktop";
        /// <summary>
        /// Wizard step: 1 welcome, 2 options, 3 setup details or skip summary, 4 the summary after
        /// setup once three questions exist.
        /// </summary>
        int count;

        void LoadTheme()
        {
            // A missing key gives null and fails this test, so only "light" changes anything;
            // every other value keeps the designer's Fixed3D header border.
            if (ConfigurationManager.AppSettings["app"] == "light")
            {
                FormBorderEffect = FormBorderEffect.Shadow;
                panelWelcome.BorderStyle = BorderStyle.None;
            }
        }

        // Delete questions
        void DeleteAllQuestions()
        {
            // Any failure to open the database or run the delete shows one error box and returns,
            // and callers go on as if it had succeeded.
            try
            {
                using (con = new SQLiteConnection(db))
                {
                    con.Open();
                    using (cmd = con.CreateCommand())
                    {
                        cmd.CommandText = "delete from sec_questions";

                        cmd.ExecuteNonQuery();
                    }
                    con.Close();
                }
            }
            catch
            {
                MessageBox.Show(Lang.ZCouldNotDeleteQuestionss, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Return how many secret questions the user has
        int GetQuestionsCount()
        {
            // The loop adds one per returned row, so q ends equal to the row count; with two
            // stored questions it returns 2.
            int q = 0;

            try
            {
                using (con = new SQLiteConnection(db))
                {
                    con.Open();
                    cmd = con.CreateCommand();
                    cmd.CommandText = "select Question from sec_questions";
                    cmd.ExecuteNonQuery();

                    SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                    DataSet ds = new DataSet();
                    da.Fill(ds);

                    // A single select fills exactly one table, found at index 0.
                    DataTable dt = ds.Tables[0];

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        q += 1;
                    }
                    con.Close();
                }
            }
            catch
            {

            }
            // Callers cannot tell an empty table from a failed query, since both return 0.
            return q;
        }

        /// <summary>
        /// Resets everything the setup screen may have stored: both text boxes, the account, Psw
        /// and Recovery settings, three registry values and every stored question.
        /// </summary>
        void GoBackAndClearValues()
        {
            // Clearing a box that held text fires its TextChanged handler, which writes Psw and
            // registry values of its own before the lines below overwrite them.
            txtPasswordForNotes.Clear();
            txtHint.Clear();

            sp.SaveSettings("account", "false");
            sp.SaveSettings("Psw", "0");
            sp.SaveSettings("Recovery", "1");

            try
            {
                // DeleteValue with false ignores a value that is absent, so the catch is reached
                // only when the key cannot be opened or the delete fails.
                Microsoft.Win32.RegistryKey k = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop", true);
                k.DeleteValue("ActiveScreen", false);
                k.DeleteValue("SystemResources", false);
                k.DeleteValue("ImageCode", false);
                k.Close();
            }
            catch
            {

            }

            DeleteAllQuestions();

            // Clearing the password box ran its handler, which disables Next for fewer than four
            // characters; re-enabling it lets the skip path go on.
            btnNext.Enabled = true;
        }

        /// <summary>
        /// btnNext_Click compares btnNext.Text with these Lang strings to decide what a press does,
        /// so this must run before the first click or Next would match neither mode.
        /// </summary>
        void SetLanguage()
        {
            this.Text = Lang.welcomeFormTitle; // Title
            labelWelcome.Text = Lang.welcomeFormLabelWelcome;
            labelAPlace.Text = Lang.welcomeFormLabelAPlace;
            txtWelcomeMessage.Text = Lang.welcomeFormTXTMessage;
            btnNext.Text = Lang.welcomeFormBTNNext;
            btnBack.Text = Lang.welcomeFormBTNBack;
            labelMessage.Text = Lang.labelSetupMessage_InitialSetup;
            rbContinueSetup.Text = Lang.rbContinueSetup_InitialSetup;
            rbSkipSetup.Text = Lang.rbSkipSetup_InitialSetup;
            labelDetailsToProvide.Text = Lang.labelDetailsToProvide_InitialSetup;
            labelProtectNotes.Text = Lang.labelProtectNotes_InitialSetup;
            labelPasswordForNotes.Text = Lang.labelGmailPassword_InitialSetup;
            btnRecQuestions.Text = Lang.welcomeBTNRecQuestions;
            labelInfoRecQuestions.Text = Lang.welcomeLabelInfoRecQuestions;
            chkShowPasswordForNotesChars.Text = Lang.chkShowChars;
            labelHint.Text = Lang.labelHint_InitialSetup;
        }

        private void txtWelcomeMessage_Enter(object sender, EventArgs e)
        {
            // Clearing ActiveControl takes focus off the read-only message box whenever it would
            // receive it.
            this.ActiveControl = null;
        }

        private void FirstRunForm_Load(object sender, EventArgs e)
        {
            // Theme first, then texts; neither depends on the other.
            LoadTheme();
            SetLanguage();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // The button text is the mode: the Next text advances count, the Start text closes the
            // form, and any other text makes the press do nothing.
            if (btnNext.Text == Lang.welcomeFormBTNNext)
            {
                // Trace: welcome at 1, press gives 2 (options); with Continue checked, press gives
                // 3 (setup); press gives 4 (question check).
                count++;

                // Options to choose from
                if (count == 2)
                {
                    // Back becomes usable once past the welcome screen; btnBack_Click disables it
                    // again on returning to 1.
                    panelOptions.Visible = true;
                    panelCompleteSetup.Visible = false;
                    txtWelcomeMessage.Visible = false;
                    btnBack.Enabled = true;
                }
                // Screen to complete setup
                else if (count == 3)
                {
                    if (rbContinueSetup.Checked)
                    {
                        panelOptions.Visible = false;
                        panelCompleteSetup.Visible = true;
                        txtWelcomeMessage.Visible = false;
                        this.ActiveControl = txtHint;
                        // Next starts enabled only when the password box already holds four or
                        // more characters, the same rule the password handler applies.
                        btnNext.Enabled = txtPasswordForNotes.Text.Length >= 4;
                    }
                    else if (rbSkipSetup.Checked)
                    {
                        // Skipping leaves count at 3 but turns the button into Start, so the next
                        // press closes; rbSkipSetup's handler already wiped stored values when it
                        // was checked.
                        panelOptions.Visible = false;
                        panelCompleteSetup.Visible = false;
                        txtWelcomeMessage.Visible = true;
                        txtWelcomeMessage.ScrollBars = ScrollBars.Vertical;
                        txtWelcomeMessage.Text = Lang.Changes;
                        btnNext.Text = Lang.welcomeFormBTNStart;
                        sp.SaveSettings("Recovery", "2");
                    }
                }
                // Screen saying if recovery choices are set up
                else if (count == 4)
                {
                    // GetQuestionsCount returns 0 when the query fails, so a database error takes
                    // the same path as having fewer than three questions.
                    if (GetQuestionsCount() == 3) // if there are 3 questions configured
                    {
                        // count stays 4 here, so Back from this summary returns to the setup
                        // screen.
                        panelOptions.Visible = false;
                        panelCompleteSetup.Visible = false;
                        txtWelcomeMessage.Visible = true;
                        txtWelcomeMessage.ScrollBars = ScrollBars.Vertical;
                        txtWelcomeMessage.Text = Lang.Changes;
                        btnNext.Text = Lang.welcomeFormBTNStart;
                        sp.SaveSettings("Recovery", "2");
                    }
                    else // if there are less than 3 questions
                    {
                        // The default button is No, so pressing Enter keeps the user on the setup
                        // screen.
                        DialogResult res = MessageBox.Show(Lang.CancelRecQuestionsMessage, "Xnoter", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                        if (res.Equals(DialogResult.Yes))
                        {
                            // count drops back to 3 on both answers, so after No the next press
                            // repeats this check, and after Yes a Back press goes to the options
                            // screen.
                            count--;
                            // Only a partial set of one or two questions is removed. Each
                            // GetQuestionsCount call opens a new connection and queries again.
                            if (GetQuestionsCount() > 0 && GetQuestionsCount() < 3)
                                DeleteAllQuestions();
                            panelOptions.Visible = false;
                            panelCompleteSetup.Visible = false;
                            txtWelcomeMessage.Visible = true;
                            txtWelcomeMessage.ScrollBars = ScrollBars.Vertical;
                            txtWelcomeMessage.Text = Lang.Changes;
                            btnNext.Text = Lang.welcomeFormBTNStart;
                            // Recovery is "1" on this path, "2" after three questions or a skip,
                            // and "0" after stepping back onto the setup screen.
                            sp.SaveSettings("Recovery", "1");
                        }
                        else { count--; }
                    }
                }
            }
            else if (btnNext.Text == Lang.welcomeFormBTNStart)
            {
                // With the control box removed in the designer, this press is the form's way of
                // closing.
                this.Close();
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // count is lowered before the checks, so each branch names the screen being returned
            // to; from 4 it goes back to setup and sets Recovery to "0".
            count--;

            // Screen to complete setup
            if (count == 3)
            {
                panelCompleteSetup.Visible = true;
                panelOptions.Visible = false;
                txtWelcomeMessage.Visible = false;
                btnNext.Text = Lang.welcomeFormBTNNext;
                btnNext.Enabled = true;
                sp.SaveSettings("Recovery", "0");
            }
            // Options to choose from
            else if (count == 2)
            {
                panelCompleteSetup.Visible = false;
                panelOptions.Visible = true;
                txtWelcomeMessage.Visible = false;
                btnNext.Text = Lang.welcomeFormBTNNext;
                btnNext.Enabled = true;
            }
            // Welcome screen
            else if (count == 1)
            {
                panelCompleteSetup.Visible = false;
                panelOptions.Visible = false;
                txtWelcomeMessage.Visible = true;
                // Returns to the designer's scrollbar-free state, which both summary screens
                // change to vertical.
                txtWelcomeMessage.ScrollBars = ScrollBars.None;
                txtWelcomeMessage.Text = Lang.welcomeFormTXTMessage;
                btnNext.Text = Lang.welcomeFormBTNNext;
                btnNext.Enabled = true;
                btnBack.Enabled = false;
            }
        }

        /// <summary>
        /// Every MouseDown handler in this class makes these same two calls on the form's handle,
        /// so presses on the header, labels, panels and form background all behave alike.
        /// </summary>
        private void panelWelcome_MouseDown(object sender, MouseEventArgs e)
        {
            mwinlib32.WinMover.ReleaseCapture();
            mwinlib32.WinMover.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void labelWelcome_MouseDown(object sender, MouseEventArgs e)
        {
            mwinlib32.WinMover.ReleaseCapture();
            mwinlib32.WinMover.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void labelAPlace_MouseDown(object sender, MouseEventArgs e)
        {
            mwinlib32.WinMover.ReleaseCapture();
            mwinlib32.WinMover.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            mwinlib32.WinMover.ReleaseCapture();
            mwinlib32.WinMover.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void txtWelcomeMessage_MouseDown(object sender, MouseEventArgs e)
        {
            mwinlib32.WinMover.ReleaseCapture();
            mwinlib32.WinMover.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void FirstRunForm_MouseDown(object sender, MouseEventArgs e)
        {
            mwinlib32.WinMover.ReleaseCapture();
            mwinlib32.WinMover.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void chkShowPasswordForNotesChars_CheckedChanged(object sender, EventArgs e)
        {
            if (chkShowPasswordForNotesChars.Checked)
                txtPasswordForNotes.UseSystemPasswordChar = false;
            else
                txtPasswordForNotes.UseSystemPasswordChar = true;

            // Focus goes back to the password box so typing continues after toggling the mask.
            this.ActiveControl = txtPasswordForNotes;
        }

        /// <summary>
        /// Each keystroke re-evaluates the whole text: typing "abcd" writes the encrypted password
        /// on the fourth character, and backspacing to "abc" deletes it.
        /// </summary>
        private void txtPasswordForNotes_TextChanged(object sender, EventArgs e)
        {
            // Psw is "1" only while a password is stored below, so a box emptied again leaves no
            // protection without a password.
            sp.SaveSettings("Psw", txtPasswordForNotes.Text.Length >= 4 ? "1" : "0");

            if (txtPasswordForNotes.Text.Length >= 4)
            {
                btnNext.Enabled = true;
                try
                {
                    // The full text is encrypted through encrlib.Encrypter.AESEncrypt on every
                    // change, replacing the previous stored value.
                    Registry.SetValue(registry_path, "ActiveScreen", encrlib.Encrypter.AESEncrypt(txtPasswordForNotes.Text));
                }
                catch { }
            }
            else
            {
                btnNext.Enabled = false;
                try
                {
                    RegistryKey r = Registry.CurrentUser;
                    r = r.OpenSubKey(@"Control Panel\Desktop", true);
                    // Without the false argument DeleteValue throws when the value is absent, as
                    // on the first three keystrokes; the empty catch swallows that.
                    r.DeleteValue("ActiveScreen");

                    r.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// A non-empty hint is stored encrypted, while an empty one is written as an empty string,
        /// so the value stays present, unlike the password's value, which is deleted.
        /// </summary>
        private void txtHint_TextChanged(object sender, EventArgs e)
        {
            if (txtHint.Text.Length > 0)
            {
                try
                {
                    Registry.SetValue(registry_path, "ImageCode", encrlib.Encrypter.AESEncrypt(txtHint.Text));
                }
                catch { }
            }
            else
            {
                try
                {
                    Registry.SetValue(registry_path, "ImageCode", "");
                }
                catch { }
            }
        }

        private void rbContinueSetup_CheckedChanged(object sender, EventArgs e)
        {
            this.ActiveControl = btnNext;
        }

        /// <summary>
        /// CheckedChanged fires on both checking and unchecking, and the two radio buttons share
        /// panel1, so switching to either option runs GoBackAndClearValues.
        /// </summary>
        private void rbSkipSetup_CheckedChanged(object sender, EventArgs e)
        {
            GoBackAndClearValues();
            this.ActiveControl = btnNext;
        }

        private void btnRecQuestions_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes, so the counts below see whatever it
            // saved.
            new RecoveryQuestions().ShowDialog();
            GetQuestionsCount();

            try
            {
                RegistryKey r = Registry.CurrentUser;
                // Opened read-only, since only the value names are read.
                r = r.OpenSubKey(@"Control Panel\Desktop");

                string[] names = r.GetValueNames();
                // Recovery and the arrow change only when a password value is stored; the arrow
                // shows while fewer than three questions exist.
                if (names.Contains("ActiveScreen"))
                {
                    if (GetQuestionsCount() == 3)
                    {
                        pictArrow.Visible = false;
                        sp.SaveSettings("Recovery", "2");
                    }
                    else
                    {
                        pictArrow.Visible = true;
                        sp.SaveSettings("Recovery", "1");
                    }
                }
                r.Close();
            }
            catch { return; }

            // Reached only when the registry read succeeded; a failure returns early and focus is
            // left where it was.
            this.ActiveControl = btnNext;
        }

        private void panelCompleteSetup_MouseDown(object sender, MouseEventArgs e)
        {
            mwinlib32.WinMover.ReleaseCapture();
            mwinlib32.WinMover.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void panelOptions_MouseDown(object sender, MouseEventArgs e)
        {
            mwinlib32.WinMover.ReleaseCapture();
            mwinlib32.WinMover.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void labelMessage_MouseDown(object sender, MouseEventArgs e)
        {
            mwinlib32.WinMover.ReleaseCapture();
            mwinlib32.WinMover.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            mwinlib32.WinMover.ReleaseCapture();
            mwinlib32.WinMover.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void labelDetailsToProvide_MouseDown(object sender, MouseEventArgs e)
        {
            mwinlib32.WinMover.ReleaseCapture();
            mwinlib32.WinMover.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void panelTheme_MouseDown(object sender, MouseEventArgs e)
        {
            mwinlib32.WinMover.ReleaseCapture();
            mwinlib32.WinMover.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void labelThemeChoose_MouseDown(object sender, MouseEventArgs e)
        {
            mwinlib32.WinMover.ReleaseCapture();
            mwinlib32.WinMover.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void panelOtherOptions_MouseDown(object sender, MouseEventArgs e)
        {
            mwinlib32.WinMover.ReleaseCapture();
            mwinlib32.WinMover.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void labelProtectNotes_MouseDown(object sender, MouseEventArgs e)
        {
            mwinlib32.WinMover.ReleaseCapture();
            mwinlib32.WinMover.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void labelHint_MouseDown(object sender, MouseEventArgs e)
        {
            mwinlib32.WinMover.ReleaseCapture();
            mwinlib32.WinMover.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void labelPasswordForNotes_MouseDown(object sender, MouseEventArgs e)
        {
            mwinlib32.WinMover.ReleaseCapture();
            mwinlib32.WinMover.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void labelInfoRecQuestions_MouseDown(object sender, MouseEventArgs e)
        {
            mwinlib32.WinMover.ReleaseCapture();
            mwinlib32.WinMover.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void pictureBox2_MouseDown(object sender, MouseEventArgs e)
        {
            mwinlib32.WinMover.ReleaseCapture();
            mwinlib32.WinMover.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }
    }
}
