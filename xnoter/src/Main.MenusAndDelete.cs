/*
 * Handles the main window's menu commands and the all-notes list keys: opening settings, a new
 * note, About and Feedback, deleting the selected note, and opening a note. Most commands clear
 * the list selections and then show a dialog that is given this form. After a modal dialog closes,
 * the handler reads flags on the form (isPassOKUnauth, DeleteAllowed, DeleteThisNote, ToTrash,
 * DoNothing, isPassCorrect) and resets a flag to false once it has acted on it. App settings
 * choose the path: Psw adds password checks, Deletion adds the DeleteWarning dialog, and pdel
 * chooses between permanent deletion and the trash when that dialog is off. Deletion is done
 * through DeleteNote, SaveToRestore, SendToTrash, DeleteFromBin and UpdateSavedList, and ReadData
 * and SetLabelHintText then reload the lists and the hint.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Configuration;
using encrlib;
using System.Data.SQLite;
using DevExpress.XtraEditors;

namespace xnoter
{
    public partial class Main : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Opens the Settings dialog, with a password prompt first when both Psw and UAcc are "1".
        /// The four refresh calls at the end run on every path, including a refused password, so
        /// settings, lists, hint and saved list are reloaded after each click.
        /// </summary>
        void moreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A missing Psw key gives null, which is not equal to "1", so that case takes the
            // unprotected path at the bottom.
            if (ConfigurationManager.AppSettings["Psw"] == "1")
            {
                // UAcc is read by calling Equals on the returned value, so this branch needs the
                // UAcc key to be present whenever Psw is "1".
                if (ConfigurationManager.AppSettings["UAcc"].Equals("1"))
                {
                    // TypePassUnauth is given this form and shown modally, so isPassOKUnauth is
                    // only checked after the prompt has closed.
                    TypePassUnauth auth = new TypePassUnauth(this);
                    auth.ShowDialog();

                    // Settings opens only if isPassOKUnauth is true after the prompt. The flag
                    // goes back to false at once, so a true left from this prompt cannot open
                    // Settings after a later refused prompt.
                    if (isPassOKUnauth)
                    {
                        isPassOKUnauth = false;
                        // The settings hint stays up while Settings is open, and SetLabelHintText
                        // replaces it once the dialog closes.
                        labelHint.Text = Lang.settingsHint;

                        // All six lists lose their selection before Settings opens. Each Clear is
                        // guarded by a count check, so a list with nothing selected is not
                        // touched.
                        if (allNotesList.SelectedItems.Count > 0)
                        { allNotesList.SelectedItems.Clear(); }
                        if (favoritesList.SelectedItems.Count > 0)
                        { favoritesList.SelectedItems.Clear(); }
                        if (personalList.SelectedItems.Count > 0)
                        { personalList.SelectedItems.Clear(); }
                        if (projectsList.SelectedItems.Count > 0)
                        { projectsList.SelectedItems.Clear(); }
                        if (workList.SelectedItems.Count > 0)
                        { workList.SelectedItems.Clear(); }
                        if (hiddenList.SelectedItems.Count > 0)
                        { hiddenList.SelectedItems.Clear(); }

                        // Settings is given this form and shown modally, so the refresh calls
                        // below wait until it closes.
                        Settings sets = new Settings(this);
                        sets.ShowDialog();
                    }
                }
                else
                {
                    // When Psw is "1" and UAcc is anything else, Settings opens with no password
                    // prompt. The hint and the clearing of all six selections are the same as on
                    // the protected path.
                    labelHint.Text = Lang.settingsHint;

                    if (allNotesList.SelectedItems.Count > 0)
                    { allNotesList.SelectedItems.Clear(); }
                    if (favoritesList.SelectedItems.Count > 0)
                    { favoritesList.SelectedItems.Clear(); }
                    if (personalList.SelectedItems.Count > 0)
                    { personalList.SelectedItems.Clear(); }
                    if (projectsList.SelectedItems.Count > 0)
                    { projectsList.SelectedItems.Clear(); }
                    if (workList.SelectedItems.Count > 0)
                    { workList.SelectedItems.Clear(); }
                    if (hiddenList.SelectedItems.Count > 0)
                    { hiddenList.SelectedItems.Clear(); }

                    Settings sets = new Settings(this);
                    sets.ShowDialog();
                }
            }
            else
            {
                // Without password protection only allNotesList has its selection cleared. The
                // other five lists keep their selections while Settings is open.
                labelHint.Text = Lang.settingsHint;
                if (allNotesList.SelectedItems.Count > 0)
                { allNotesList.SelectedItems.Clear(); }

                Settings sets = new Settings(this);
                sets.ShowDialog();
            }
            // UpdateSettings runs first, then ReadData, the hint and the saved list, after
            // whichever dialog was shown has closed.
            UpdateSettings();
            ReadData();
            SetLabelHintText();
            UpdateSavedList();
        }
        /// <summary>
        /// The selections of all six lists are cleared before the new-note window opens. NewNote
        /// is shown modeless, so the main form stays usable while it is open.
        /// </summary>
        void addNoteToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (allNotesList.SelectedItems.Count > 0)
            { allNotesList.SelectedItems.Clear(); }
            if (favoritesList.SelectedItems.Count > 0)
            { favoritesList.SelectedItems.Clear(); }
            if (personalList.SelectedItems.Count > 0)
            { personalList.SelectedItems.Clear(); }
            if (projectsList.SelectedItems.Count > 0)
            { projectsList.SelectedItems.Clear(); }
            if (workList.SelectedItems.Count > 0)
            { workList.SelectedItems.Clear(); }
            if (hiddenList.SelectedItems.Count > 0)
            { hiddenList.SelectedItems.Clear(); }

            // NewNote is given this form. Show returns at once, so unlike the modal handlers this
            // one runs no refresh afterwards.
            NewNote nn = new NewNote(this);
            nn.Show();
        }
        /// <summary>
        /// The hint is set to the help text while About is shown. SetLabelHintText runs after that
        /// modal dialog closes.
        /// </summary>
        void aboutXnoterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            labelHint.Text = "";
            labelHint.Text = Lang.helpHint;

            // Selections are cleared in all six lists, as for the other menu dialogs, so no note
            // is left selected behind About.
            if (allNotesList.SelectedItems.Count > 0)
            { allNotesList.SelectedItems.Clear(); }
            if (favoritesList.SelectedItems.Count > 0)
            { favoritesList.SelectedItems.Clear(); }
            if (personalList.SelectedItems.Count > 0)
            { personalList.SelectedItems.Clear(); }
            if (projectsList.SelectedItems.Count > 0)
            { projectsList.SelectedItems.Clear(); }
            if (workList.SelectedItems.Count > 0)
            { workList.SelectedItems.Clear(); }
            if (hiddenList.SelectedItems.Count > 0)
            { hiddenList.SelectedItems.Clear(); }

            // About is built without a reference to this form, so no flag is read from it. The
            // handler only waits for it to close.
            About abt = new About();
            abt.ShowDialog();

            SetLabelHintText();
        }
        /// <summary>
        /// Clears every list selection and shows Feedback modally. Unlike About and Settings, it
        /// changes no hint and reloads nothing after the dialog closes, so the lists stay as they
        /// were but with no selection.
        /// </summary>
        void feedbackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (allNotesList.SelectedItems.Count > 0)
            { allNotesList.SelectedItems.Clear(); }
            if (favoritesList.SelectedItems.Count > 0)
            { favoritesList.SelectedItems.Clear(); }
            if (personalList.SelectedItems.Count > 0)
            { personalList.SelectedItems.Clear(); }
            if (projectsList.SelectedItems.Count > 0)
            { projectsList.SelectedItems.Clear(); }
            if (workList.SelectedItems.Count > 0)
            { workList.SelectedItems.Clear(); }
            if (hiddenList.SelectedItems.Count > 0)
            { hiddenList.SelectedItems.Clear(); }

            Feedback fb = new Feedback();
            fb.ShowDialog();
        }
        /// <summary>
        /// Deletes the selected note in whichever list is on screen. The lists are tested for
        /// Visible in a fixed order (all notes, favorites, personal, projects, work, hidden), and
        /// only the first visible one is used. If that list has no selection, nothing happens: no
        /// hint change and no reload. Every branch then runs the same steps: the hint, an optional
        /// password check, and then either the DeleteWarning dialog or the pdel setting chooses
        /// between permanent deletion and the trash.
        /// </summary>
        void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Example: if allNotesList is hidden and both favoritesList and workList are visible,
            // only the favorites branch runs, because the else-if chain stops at the first visible
            // list.
            if (allNotesList.Visible)
            {
                if (allNotesList.SelectedItems.Count > 0)
                {
                    // The delete hint shows while the password and warning dialogs are open.
                    // SetLabelHintText replaces it at the end of the branch.
                    labelHint.Text = Lang.deleteHint;

                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        // With Psw "1", CheckIfPassIsRequired runs first, and the deletion goes
                        // ahead only if DeleteAllowed is true afterwards.
                        CheckIfPassIsRequired();
                        if (DeleteAllowed)
                        {
                            // DeleteAllowed is cleared before acting, so the next delete has to
                            // pass the check again and cannot reuse this result.
                            DeleteAllowed = false;
                            // With Deletion "1", the DeleteWarning dialog chooses the outcome. Any
                            // other value, or a missing key, leaves the choice to pdel.
                            if (ConfigurationManager.AppSettings["Deletion"] == "1")
                            {
                                DeleteWarning dw = new DeleteWarning(this);
                                // The dialog is modal and is given this form. Its result is read
                                // from DeleteThisNote, ToTrash and DoNothing after it closes.
                                dw.ShowDialog();

                                // There are three outcomes. DeleteThisNote alone means permanent
                                // removal, ToTrash alone means moving to the trash, and DoNothing
                                // means cancel. Each branch resets its own flag to false.
                                if (DeleteThisNote && ToTrash == false)
                                {
                                    DeleteThisNote = false;
                                    // DeleteNote and the calls that follow take no arguments, so
                                    // the list tested above is not passed to them. The permanent
                                    // path does not call SaveToRestore.
                                    DeleteNote();
                                    UpdateSavedList();
                                    DeleteFromBin();
                                }
                                else if (DeleteThisNote == false && ToTrash)
                                {
                                    ToTrash = false;
                                    // The trash path calls SaveToRestore before DeleteNote, then
                                    // refreshes the saved list, and calls SendToTrash last.
                                    SaveToRestore();
                                    DeleteNote();
                                    UpdateSavedList();
                                    SendToTrash();
                                }
                                else if (DoNothing)
                                { DoNothing = false; }
                            }
                            else
                            {
                                // pdel is compared exactly with "true". "true" gives permanent
                                // deletion, while "True", "1" or any other text goes to the trash
                                // path. This branch also needs the pdel key to be present, since
                                // Equals is called on the value that is read.
                                if (ConfigurationManager.AppSettings["pdel"].Equals("true"))
                                {
                                    // Unlike the permanent path after the dialog, this one calls
                                    // no UpdateSavedList, so only ReadData at the end reloads the
                                    // lists.
                                    DeleteNote();
                                    DeleteFromBin();
                                }
                                else
                                {
                                    SaveToRestore();
                                    DeleteNote();
                                    UpdateSavedList();
                                    SendToTrash();
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without Psw "1", no password check is made, and the same choice between
                        // the warning dialog and pdel runs directly.
                        if (ConfigurationManager.AppSettings["Deletion"] == "1")
                        {
                            DeleteWarning dw = new DeleteWarning(this);
                            dw.ShowDialog();

                            if (DeleteThisNote && ToTrash == false)
                            {
                                DeleteThisNote = false;
                                DeleteNote();
                                UpdateSavedList();
                                DeleteFromBin();
                            }
                            else if (DeleteThisNote == false && ToTrash)
                            {
                                ToTrash = false;
                                SaveToRestore();
                                DeleteNote();
                                UpdateSavedList();
                                SendToTrash();
                            }
                            else if (DoNothing)
                            { DoNothing = false; }
                        }
                        else
                        {
                            if (ConfigurationManager.AppSettings["pdel"].Equals("true"))
                            {
                                DeleteNote();
                                DeleteFromBin();
                            }
                            else
                            {
                                SaveToRestore();
                                DeleteNote();
                                UpdateSavedList();
                                SendToTrash();
                            }
                        }
                    }

                    // ReadData and SetLabelHintText run after every attempt on a selected note,
                    // including a refused password or a cancel, so the lists and label are
                    // reloaded each time.
                    ReadData();
                    SetLabelHintText();
                }
            }
            else if (favoritesList.Visible)
            {
                // This branch is reached only when allNotesList is hidden. favoritesList goes
                // through the same hint, password, warning and pdel steps as the first branch.
                if (favoritesList.SelectedItems.Count > 0)
                {
                    labelHint.Text = Lang.deleteHint;

                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        CheckIfPassIsRequired();
                        if (DeleteAllowed)
                        {
                            // The permission flag is reset here too, so each favorites delete
                            // needs its own successful check.
                            DeleteAllowed = false;
                            if (ConfigurationManager.AppSettings["Deletion"] == "1")
                            {
                                DeleteWarning dw = new DeleteWarning(this);
                                dw.ShowDialog();

                                // If all three dialog flags are false after it closes, no branch
                                // runs and nothing is deleted, although the lists are still
                                // reloaded below.
                                if (DeleteThisNote && ToTrash == false)
                                {
                                    DeleteThisNote = false;
                                    DeleteNote();
                                    UpdateSavedList();
                                    DeleteFromBin();
                                }
                                else if (DeleteThisNote == false && ToTrash)
                                {
                                    ToTrash = false;
                                    SaveToRestore();
                                    DeleteNote();
                                    UpdateSavedList();
                                    SendToTrash();
                                }
                                else if (DoNothing)
                                { DoNothing = false; }
                            }
                            else
                            {
                                // The pdel test here works the same way as in the all-notes
                                // branch: only the exact text "true" deletes permanently.
                                if (ConfigurationManager.AppSettings["pdel"].Equals("true"))
                                {
                                    DeleteNote();
                                    DeleteFromBin();
                                }
                                else
                                {
                                    SaveToRestore();
                                    DeleteNote();
                                    UpdateSavedList();
                                    SendToTrash();
                                }
                            }
                        }
                    }
                    else
                    {
                        if (ConfigurationManager.AppSettings["Deletion"] == "1")
                        {
                            DeleteWarning dw = new DeleteWarning(this);
                            dw.ShowDialog();

                            if (DeleteThisNote && ToTrash == false)
                            {
                                DeleteThisNote = false;
                                DeleteNote();
                                UpdateSavedList();
                                DeleteFromBin();
                            }
                            else if (DeleteThisNote == false && ToTrash)
                            {
                                ToTrash = false;
                                SaveToRestore();
                                DeleteNote();
                                UpdateSavedList();
                                SendToTrash();
                            }
                            else if (DoNothing)
                            { DoNothing = false; }
                        }
                        else
                        {
                            if (ConfigurationManager.AppSettings["pdel"].Equals("true"))
                            {
                                DeleteNote();
                                DeleteFromBin();
                            }
                            else
                            {
                                SaveToRestore();
                                DeleteNote();
                                UpdateSavedList();
                                SendToTrash();
                            }
                        }
                    }

                    ReadData();
                    SetLabelHintText();
                }
            }
            else if (personalList.Visible)
            {
                // This branch is reached only when the all-notes and favorites lists are hidden
                // and personalList is visible. Its steps match the earlier branches.
                if (personalList.SelectedItems.Count > 0)
                {
                    labelHint.Text = Lang.deleteHint;

                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        CheckIfPassIsRequired();
                        if (DeleteAllowed)
                        {
                            DeleteAllowed = false;
                            if (ConfigurationManager.AppSettings["Deletion"] == "1")
                            {
                                DeleteWarning dw = new DeleteWarning(this);
                                dw.ShowDialog();

                                if (DeleteThisNote && ToTrash == false)
                                {
                                    DeleteThisNote = false;
                                    DeleteNote();
                                    UpdateSavedList();
                                    DeleteFromBin();
                                }
                                else if (DeleteThisNote == false && ToTrash)
                                {
                                    ToTrash = false;
                                    SaveToRestore();
                                    // As in every trash path, SaveToRestore runs ahead of
                                    // DeleteNote and SendToTrash comes last.
                                    DeleteNote();
                                    UpdateSavedList();
                                    SendToTrash();
                                }
                                else if (DoNothing)
                                { DoNothing = false; }
                            }
                            else
                            {
                                if (ConfigurationManager.AppSettings["pdel"].Equals("true"))
                                {
                                    DeleteNote();
                                    DeleteFromBin();
                                }
                                else
                                {
                                    SaveToRestore();
                                    DeleteNote();
                                    UpdateSavedList();
                                    SendToTrash();
                                }
                            }
                        }
                    }
                    else
                    {
                        if (ConfigurationManager.AppSettings["Deletion"] == "1")
                        {
                            DeleteWarning dw = new DeleteWarning(this);
                            dw.ShowDialog();

                            if (DeleteThisNote && ToTrash == false)
                            {
                                DeleteThisNote = false;
                                DeleteNote();
                                UpdateSavedList();
                                DeleteFromBin();
                            }
                            else if (DeleteThisNote == false && ToTrash)
                            {
                                ToTrash = false;
                                SaveToRestore();
                                DeleteNote();
                                UpdateSavedList();
                                SendToTrash();
                            }
                            else if (DoNothing)
                            { DoNothing = false; }
                        }
                        else
                        {
                            // Example for this branch with Psw "0", Deletion "0" and pdel "true":
                            // no dialog opens, DeleteNote and DeleteFromBin run, and then ReadData
                            // and SetLabelHintText.
                            if (ConfigurationManager.AppSettings["pdel"].Equals("true"))
                            {
                                DeleteNote();
                                DeleteFromBin();
                            }
                            else
                            {
                                SaveToRestore();
                                DeleteNote();
                                UpdateSavedList();
                                SendToTrash();
                            }
                        }
                    }

                    ReadData();
                    SetLabelHintText();
                }
            }
            else if (projectsList.Visible)
            {
                // This branch is reached only when the all-notes, favorites and personal lists are
                // all hidden and projectsList is visible.
                if (projectsList.SelectedItems.Count > 0)
                {
                    labelHint.Text = Lang.deleteHint;

                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        CheckIfPassIsRequired();
                        if (DeleteAllowed)
                        {
                            DeleteAllowed = false;
                            if (ConfigurationManager.AppSettings["Deletion"] == "1")
                            {
                                DeleteWarning dw = new DeleteWarning(this);
                                dw.ShowDialog();

                                if (DeleteThisNote && ToTrash == false)
                                {
                                    DeleteThisNote = false;
                                    DeleteNote();
                                    UpdateSavedList();
                                    DeleteFromBin();
                                }
                                else if (DeleteThisNote == false && ToTrash)
                                {
                                    ToTrash = false;
                                    SaveToRestore();
                                    DeleteNote();
                                    UpdateSavedList();
                                    SendToTrash();
                                }
                                else if (DoNothing)
                                { DoNothing = false; }
                            }
                            else
                            {
                                if (ConfigurationManager.AppSettings["pdel"].Equals("true"))
                                {
                                    DeleteNote();
                                    DeleteFromBin();
                                }
                                else
                                {
                                    // Example with Psw "1", an allowed check, Deletion "0" and
                                    // pdel "false": SaveToRestore, DeleteNote, UpdateSavedList and
                                    // SendToTrash run in that order, with no dialog.
                                    SaveToRestore();
                                    DeleteNote();
                                    UpdateSavedList();
                                    SendToTrash();
                                }
                            }
                        }
                    }
                    else
                    {
                        if (ConfigurationManager.AppSettings["Deletion"] == "1")
                        {
                            DeleteWarning dw = new DeleteWarning(this);
                            dw.ShowDialog();

                            if (DeleteThisNote && ToTrash == false)
                            {
                                DeleteThisNote = false;
                                DeleteNote();
                                UpdateSavedList();
                                DeleteFromBin();
                            }
                            else if (DeleteThisNote == false && ToTrash)
                            {
                                ToTrash = false;
                                SaveToRestore();
                                DeleteNote();
                                UpdateSavedList();
                                SendToTrash();
                            }
                            else if (DoNothing)
                            { DoNothing = false; }
                        }
                        else
                        {
                            if (ConfigurationManager.AppSettings["pdel"].Equals("true"))
                            {
                                DeleteNote();
                                DeleteFromBin();
                            }
                            else
                            {
                                SaveToRestore();
                                DeleteNote();
                                UpdateSavedList();
                                SendToTrash();
                            }
                        }
                    }

                    ReadData();
                    SetLabelHintText();
                }
            }
            else if (workList.Visible)
            {
                // This branch is reached only when the first four lists are hidden and workList is
                // visible.
                if (workList.SelectedItems.Count > 0)
                {
                    labelHint.Text = Lang.deleteHint;

                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        CheckIfPassIsRequired();
                        if (DeleteAllowed)
                        {
                            DeleteAllowed = false;
                            if (ConfigurationManager.AppSettings["Deletion"] == "1")
                            {
                                DeleteWarning dw = new DeleteWarning(this);
                                dw.ShowDialog();

                                if (DeleteThisNote && ToTrash == false)
                                {
                                    // The DeleteThisNote flag is reset before the note is removed,
                                    // so the next warning dialog starts with it false.
                                    DeleteThisNote = false;
                                    DeleteNote();
                                    UpdateSavedList();
                                    DeleteFromBin();
                                }
                                else if (DeleteThisNote == false && ToTrash)
                                {
                                    ToTrash = false;
                                    SaveToRestore();
                                    DeleteNote();
                                    UpdateSavedList();
                                    SendToTrash();
                                }
                                else if (DoNothing)
                                { DoNothing = false; }
                            }
                            else
                            {
                                if (ConfigurationManager.AppSettings["pdel"].Equals("true"))
                                {
                                    DeleteNote();
                                    DeleteFromBin();
                                }
                                else
                                {
                                    SaveToRestore();
                                    DeleteNote();
                                    UpdateSavedList();
                                    SendToTrash();
                                }
                            }
                        }
                    }
                    else
                    {
                        if (ConfigurationManager.AppSettings["Deletion"] == "1")
                        {
                            DeleteWarning dw = new DeleteWarning(this);
                            dw.ShowDialog();

                            if (DeleteThisNote && ToTrash == false)
                            {
                                DeleteThisNote = false;
                                DeleteNote();
                                UpdateSavedList();
                                DeleteFromBin();
                            }
                            else if (DeleteThisNote == false && ToTrash)
                            {
                                ToTrash = false;
                                SaveToRestore();
                                DeleteNote();
                                UpdateSavedList();
                                SendToTrash();
                            }
                            else if (DoNothing)
                            { DoNothing = false; }
                        }
                        else
                        {
                            if (ConfigurationManager.AppSettings["pdel"].Equals("true"))
                            {
                                DeleteNote();
                                DeleteFromBin();
                            }
                            else
                            {
                                SaveToRestore();
                                DeleteNote();
                                UpdateSavedList();
                                SendToTrash();
                            }
                        }
                    }

                    ReadData();
                    SetLabelHintText();
                }
            }
            else if (hiddenList.Visible)
            {
                // This is the last branch of the chain. If none of the six lists is visible, the
                // handler does nothing at all.
                if (hiddenList.SelectedItems.Count > 0)
                {
                    labelHint.Text = Lang.deleteHint;

                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        // Notes in hiddenList get the same password step as the other lists and no
                        // extra check in this handler.
                        CheckIfPassIsRequired();
                        if (DeleteAllowed)
                        {
                            DeleteAllowed = false;
                            if (ConfigurationManager.AppSettings["Deletion"] == "1")
                            {
                                DeleteWarning dw = new DeleteWarning(this);
                                dw.ShowDialog();

                                if (DeleteThisNote && ToTrash == false)
                                {
                                    DeleteThisNote = false;
                                    DeleteNote();
                                    UpdateSavedList();
                                    DeleteFromBin();
                                }
                                else if (DeleteThisNote == false && ToTrash)
                                {
                                    ToTrash = false;
                                    SaveToRestore();
                                    DeleteNote();
                                    UpdateSavedList();
                                    SendToTrash();
                                }
                                else if (DoNothing)
                                { DoNothing = false; }
                            }
                            else
                            {
                                if (ConfigurationManager.AppSettings["pdel"].Equals("true"))
                                {
                                    DeleteNote();
                                    DeleteFromBin();
                                }
                                else
                                {
                                    SaveToRestore();
                                    DeleteNote();
                                    UpdateSavedList();
                                    SendToTrash();
                                }
                            }
                        }
                    }
                    else
                    {
                        if (ConfigurationManager.AppSettings["Deletion"] == "1")
                        {
                            DeleteWarning dw = new DeleteWarning(this);
                            dw.ShowDialog();

                            if (DeleteThisNote && ToTrash == false)
                            {
                                DeleteThisNote = false;
                                DeleteNote();
                                UpdateSavedList();
                                DeleteFromBin();
                            }
                            else if (DeleteThisNote == false && ToTrash)
                            {
                                ToTrash = false;
                                SaveToRestore();
                                DeleteNote();
                                UpdateSavedList();
                                SendToTrash();
                            }
                            else if (DoNothing)
                            { DoNothing = false; }
                        }
                        else
                        {
                            if (ConfigurationManager.AppSettings["pdel"].Equals("true"))
                            {
                                DeleteNote();
                                DeleteFromBin();
                            }
                            else
                            {
                                SaveToRestore();
                                DeleteNote();
                                UpdateSavedList();
                                SendToTrash();
                            }
                        }
                    }

                    ReadData();
                    SetLabelHintText();
                }
            }
        }
        /// <summary>
        /// Handles keys on allNotesList, but only while it has a selected item. Return opens the
        /// note, Delete removes it with the same steps as the Delete menu command, and Escape
        /// clears the selection. Other keys do nothing. Unlike the menu command, Delete here acts
        /// on allNotesList without checking which list is visible.
        /// </summary>
        void allNotesList_KeyDown(object sender, KeyEventArgs e)
        {
            if (allNotesList.SelectedItems.Count > 0)
            {
                if (e.KeyCode == Keys.Return)
                {
                    // With Psw "1", the note's bin entry decides whether a password is asked
                    // before opening. Otherwise the note opens at once.
                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        string bin;
                        // Any exception from opening the database, running the query or the
                        // dialogs is caught and dropped, so the key press then ends without a
                        // message.
                        try
                        {
                            // conn, cmd and reader are fields of the form and are replaced here on
                            // each Return. The connection is opened on db.
                            conn = new SQLiteConnection(db);
                            conn.Open();

                            cmd = conn.CreateCommand();
                            // The title is bound through the @title parameter rather than joined
                            // into the SQL text.
                            cmd.CommandText = "select Bin from bin where Title = @title";
                            // The Title column is matched against TripleDESEncrypt of the list
                            // text. A row is found only when the stored Title equals that
                            // encrypted form exactly.
                            cmd.Parameters.AddWithValue("@title",
                                encrlib.Encrypter.TripleDESEncrypt(allNotesList.SelectedItem.ToString()));
                            cmd.ExecuteNonQuery();
                            reader = cmd.ExecuteReader();

                            // With no matching row nothing opens: no password prompt and no
                            // ReadNote. Each matching row is handled in turn, so two rows with the
                            // same encrypted title would open the note twice.
                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    // ToString gives the column value as text, so both a stored
                                    // integer 1 and a stored string "1" match. A NULL Bin gives an
                                    // empty string, and the note opens without a prompt.
                                    bin = reader["Bin"].ToString();
                                    // A Bin of "1" requires the password. TypePass is shown
                                    // modally, and ReadNote opens only if isPassCorrect is true
                                    // afterwards, which is then reset. Any other Bin value opens
                                    // the note straight away.
                                    if (bin.Equals("1"))
                                    {
                                        TypePass cs = new TypePass(this);
                                        cs.ShowDialog();

                                        if (isPassCorrect)
                                        {
                                            isPassCorrect = false;

                                            // Data is a struct. Assigning filename is enough for
                                            // C# to treat the local as assigned, so filename is
                                            // its only field. ReadNote receives the title as shown
                                            // in the list, not the encrypted form.
                                            Data data;
                                            data.filename = allNotesList.SelectedItem.ToString();

                                            ReadNote cn = new ReadNote(data, this);
                                            // ReadNote is modeless, so Show returns at once and
                                            // the read loop carries on.
                                            cn.Show();
                                        }
                                    }
                                    else
                                    {
                                        Data data;
                                        data.filename = allNotesList.SelectedItem.ToString();

                                        ReadNote cn = new ReadNote(data, this);
                                        cn.Show();
                                    }
                                }
                            }
                            reader.Close();
                            cmd.Dispose();
                            conn.Close();
                        }
                        catch { }
                    }
                    else
                    {
                        // Without password protection no database lookup is made, so a note whose
                        // Bin is "1" opens like any other.
                        Data data;
                        data.filename = allNotesList.SelectedItem.ToString();

                        ReadNote cn = new ReadNote(data, this);
                        cn.Show();
                    }
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    // The Delete key follows the Delete menu command step by step, applied to
                    // allNotesList.
                    labelHint.Text = Lang.deleteHint;

                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        CheckIfPassIsRequired();
                        if (DeleteAllowed)
                        {
                            // As from the menu, DeleteAllowed is cleared before acting, so it
                            // cannot carry over to the next key press.
                            DeleteAllowed = false;
                            if (ConfigurationManager.AppSettings["Deletion"] == "1")
                            {
                                DeleteWarning dw = new DeleteWarning(this);
                                dw.ShowDialog();

                                // As from the menu, a permanent delete removes the bin entry
                                // for the title too.
                                if (DeleteThisNote && ToTrash == false)
                                {
                                    DeleteThisNote = false;
                                    DeleteNote();
                                    UpdateSavedList();
                                    DeleteFromBin();
                                }
                                else if (DeleteThisNote == false && ToTrash)
                                {
                                    ToTrash = false;
                                    SaveToRestore();
                                    DeleteNote();
                                    UpdateSavedList();
                                    SendToTrash();
                                }
                                else if (DoNothing)
                                { DoNothing = false; }
                            }
                            else
                            {
                                // The same exact "true" test on pdel applies here. Anything else
                                // sends the note to the trash.
                                if (ConfigurationManager.AppSettings["pdel"].Equals("true"))
                                {
                                    DeleteNote();
                                    DeleteFromBin();
                                }
                                else
                                {
                                    SaveToRestore();
                                    DeleteNote();
                                    UpdateSavedList();
                                    SendToTrash();
                                }
                            }
                        }
                    }
                    else
                    {
                        // With Deletion "1", the choice again goes through the warning dialog.
                        // Otherwise pdel decides.
                        if (ConfigurationManager.AppSettings["Deletion"] == "1")
                        {
                            DeleteWarning dw = new DeleteWarning(this);
                            dw.ShowDialog();

                            // Without password protection, the dialog's permanent choice does
                            // the same as from the menu.
                            if (DeleteThisNote && ToTrash == false)
                            {
                                DeleteThisNote = false;
                                DeleteNote();
                                UpdateSavedList();
                                DeleteFromBin();
                            }
                            else if (DeleteThisNote == false && ToTrash)
                            {
                                ToTrash = false;
                                SaveToRestore();
                                DeleteNote();
                                UpdateSavedList();
                                SendToTrash();
                            }
                            else if (DoNothing)
                            { DoNothing = false; }
                        }
                        else
                        {
                            // A pdel value of "true" deletes permanently without the
                            // UpdateSavedList call that the trash path makes.
                            if (ConfigurationManager.AppSettings["pdel"].Equals("true"))
                            {
                                DeleteNote();
                                DeleteFromBin();
                            }
                            else
                            {
                                SaveToRestore();
                                DeleteNote();
                                UpdateSavedList();
                                SendToTrash();
                            }
                        }
                    }

                    ReadData();
                    SetLabelHintText();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // Escape is handled only while something is selected, because the whole
                    // handler sits inside the selection check. With nothing selected, Escape
                    // leaves the context menu as it is.
                    allNotesList.SelectedItems.Clear();
                    allNotesList.ContextMenuStrip = simpleMenu;
                }
            }
        }
    }
}
