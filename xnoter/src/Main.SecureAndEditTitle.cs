/*
 * Handles menu and mouse events for the main note form, acting on whichever note list is currently
 * visible. The secure and edit-title handlers test the lists in a fixed order: all notes,
 * favorites, personal, projects, work, hidden. They act only on the first visible list, and only
 * if it has a selected item. Securing or unsecuring a note writes a flag into the bin table,
 * matched by the note's encrypted title. Unsecuring, and editing a title when the Psw setting is
 * "1", each read a form field (Unsecure or EditTitleAllowed) right after a dialog or check runs,
 * then clear it before acting. The mouse handler keeps the all-notes context menu in step with the
 * selection, and the trash handler chooses a trash window from the trashed-note count.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using encrlib;
using System;
using System.Configuration;
using System.Data.SQLite;
using System.Windows.Forms;
using wflib120;

namespace xnoter
{
    public partial class Main : XtraForm
    {
        /// <summary>
        /// Toggles the secure flag of the selected note, using the menu item's check mark as the
        /// current state. Unchecked means the note is secured at once; checked means a password
        /// dialog must approve before the flag is cleared. Only the first visible list in the chain
        /// below is considered. If that list has no selection, the handler ends there, even when a
        /// later list has one.
        /// </summary>
        private void secureNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each list branch repeats the same steps with only the list control changed, so any
            // change to the securing logic has to be made in all six branches.
            if (allNotesList.Visible)
            {
                // With no selected item there is no title to match, so the branch does nothing and
                // the check mark is left as it was.
                if (allNotesList.SelectedItems.Count > 0)
                {
                    // An unchecked item means the note is not marked yet, so this path sets the
                    // flag without asking for a password.
                    if (secureNoteToolStripMenuItem.Checked == false)
                    {
                        // The check mark is set before the database write, so it stays set even if
                        // the update below throws and the empty catch swallows the error.
                        secureNoteToolStripMenuItem.Checked = true;
                        try
                        {
                            // Bin is written as the string "1" for a secured note and "0" for an
                            // unsecured one; every branch in this handler uses the same column and
                            // values.
                            string bin = "1";
                            // A fresh connection goes into the shared conn field and a fresh
                            // command into cmd, so the parameter list starts empty on each click;
                            // both fields are replaced on every call.
                            this.conn = new SQLiteConnection(this.db);
                            this.conn.Open();
                            this.cmd = this.conn.CreateCommand();
                            // Rows are matched by title alone, so every row whose stored title
                            // equals the selected one gets the new flag value.
                            this.cmd.CommandText = "update bin set Bin = @bin where Title = @title";
                            this.cmd.Parameters.AddWithValue("@bin", bin);
                            // The selected item's text is encrypted before being compared with
                            // Title, so the column is matched in its encrypted form. The match
                            // works only if encrypting the same title always gives the same
                            // output.
                            this.cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(allNotesList.SelectedItem.ToString()));
                            this.cmd.ExecuteNonQuery();
                            this.conn.Close();
                            this.conn.Dispose();
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // The password dialog receives this form and is shown modally, so the
                        // Unsecure test below runs only after it closes. The approval comes back
                        // through the Unsecure field; the dialog's return value is ignored.
                        TypePassBeforeUnsecure typePassBeforeUnsecure = new TypePassBeforeUnsecure(this);
                        typePassBeforeUnsecure.ShowDialog();
                        if (Unsecure)
                        {
                            // Unsecure is cleared immediately, so a later unsecure request must
                            // pass the password dialog again and cannot reuse this approval.
                            Unsecure = false;
                            // When the dialog leaves Unsecure false, both the check mark and the
                            // stored flag stay as they were.
                            secureNoteToolStripMenuItem.Checked = false;
                            try
                            {
                                // Same update as the securing path, with "0" in place of "1".
                                string bin = "0";
                                this.conn = new SQLiteConnection(this.db);
                                this.conn.Open();
                                this.cmd = this.conn.CreateCommand();
                                this.cmd.CommandText = "update bin set Bin = @bin where Title = @title";
                                this.cmd.Parameters.AddWithValue("@bin", bin);
                                this.cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(allNotesList.SelectedItem.ToString()));
                                this.cmd.ExecuteNonQuery();
                                this.conn.Close();
                                this.conn.Dispose();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            else if (favoritesList.Visible)
            {
                // Favorites follow the same secure and unsecure steps as the all-notes branch. The
                // title is taken from this list's selected item.
                if (favoritesList.SelectedItems.Count > 0)
                {
                    if (secureNoteToolStripMenuItem.Checked == false)
                    {
                        // The check mark changes before the write here as well, so a failed update
                        // leaves the menu showing a secured state.
                        secureNoteToolStripMenuItem.Checked = true;
                        try
                        {
                            string bin = "1";
                            this.conn = new SQLiteConnection(this.db);
                            this.conn.Open();
                            this.cmd = this.conn.CreateCommand();
                            this.cmd.CommandText = "update bin set Bin = @bin where Title = @title";
                            this.cmd.Parameters.AddWithValue("@bin", bin);
                            this.cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(favoritesList.SelectedItem.ToString()));
                            this.cmd.ExecuteNonQuery();
                            this.conn.Close();
                            this.conn.Dispose();
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // Unsecuring a favorite goes through the same password dialog and the same
                        // shared Unsecure field.
                        TypePassBeforeUnsecure typePassBeforeUnsecure = new TypePassBeforeUnsecure(this);
                        typePassBeforeUnsecure.ShowDialog();
                        if (Unsecure)
                        {
                            Unsecure = false;
                            secureNoteToolStripMenuItem.Checked = false;
                            try
                            {
                                string bin = "0";
                                this.conn = new SQLiteConnection(this.db);
                                this.conn.Open();
                                this.cmd = this.conn.CreateCommand();
                                this.cmd.CommandText = "update bin set Bin = @bin where Title = @title";
                                this.cmd.Parameters.AddWithValue("@bin", bin);
                                this.cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(favoritesList.SelectedItem.ToString()));
                                this.cmd.ExecuteNonQuery();
                                this.conn.Close();
                                this.conn.Dispose();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            else if (personalList.Visible)
            {
                // Personal notes follow the same steps, keyed by the personal list's selected
                // text.
                if (personalList.SelectedItems.Count > 0)
                {
                    if (secureNoteToolStripMenuItem.Checked == false)
                    {
                        secureNoteToolStripMenuItem.Checked = true;
                        try
                        {
                            string bin = "1";
                            this.conn = new SQLiteConnection(this.db);
                            this.conn.Open();
                            this.cmd = this.conn.CreateCommand();
                            this.cmd.CommandText = "update bin set Bin = @bin where Title = @title";
                            this.cmd.Parameters.AddWithValue("@bin", bin);
                            this.cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(personalList.SelectedItem.ToString()));
                            this.cmd.ExecuteNonQuery();
                            this.conn.Close();
                            this.conn.Dispose();
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // The same password gate applies, and the Unsecure field is reset before
                        // the flag is cleared.
                        TypePassBeforeUnsecure typePassBeforeUnsecure = new TypePassBeforeUnsecure(this);
                        typePassBeforeUnsecure.ShowDialog();
                        if (Unsecure)
                        {
                            Unsecure = false;
                            secureNoteToolStripMenuItem.Checked = false;
                            try
                            {
                                string bin = "0";
                                this.conn = new SQLiteConnection(this.db);
                                this.conn.Open();
                                this.cmd = this.conn.CreateCommand();
                                this.cmd.CommandText = "update bin set Bin = @bin where Title = @title";
                                this.cmd.Parameters.AddWithValue("@bin", bin);
                                this.cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(personalList.SelectedItem.ToString()));
                                this.cmd.ExecuteNonQuery();
                                this.conn.Close();
                                this.conn.Dispose();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            else if (projectsList.Visible)
            {
                // Project notes follow the same steps, keyed by the projects list's selected text.
                if (projectsList.SelectedItems.Count > 0)
                {
                    if (secureNoteToolStripMenuItem.Checked == false)
                    {
                        secureNoteToolStripMenuItem.Checked = true;
                        try
                        {
                            string bin = "1";
                            this.conn = new SQLiteConnection(this.db);
                            this.conn.Open();
                            this.cmd = this.conn.CreateCommand();
                            this.cmd.CommandText = "update bin set Bin = @bin where Title = @title";
                            this.cmd.Parameters.AddWithValue("@bin", bin);
                            this.cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(projectsList.SelectedItem.ToString()));
                            this.cmd.ExecuteNonQuery();
                            this.conn.Close();
                            this.conn.Dispose();
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // The password dialog and Unsecure field are shared by every list, so an
                        // approval is consumed by whichever branch reads it first.
                        TypePassBeforeUnsecure typePassBeforeUnsecure = new TypePassBeforeUnsecure(this);
                        typePassBeforeUnsecure.ShowDialog();
                        if (Unsecure)
                        {
                            Unsecure = false;
                            secureNoteToolStripMenuItem.Checked = false;
                            try
                            {
                                string bin = "0";
                                this.conn = new SQLiteConnection(this.db);
                                this.conn.Open();
                                this.cmd = this.conn.CreateCommand();
                                this.cmd.CommandText = "update bin set Bin = @bin where Title = @title";
                                this.cmd.Parameters.AddWithValue("@bin", bin);
                                this.cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(projectsList.SelectedItem.ToString()));
                                this.cmd.ExecuteNonQuery();
                                this.conn.Close();
                                this.conn.Dispose();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            else if (workList.Visible)
            {
                // Work notes follow the same steps, keyed by the work list's selected text.
                if (workList.SelectedItems.Count > 0)
                {
                    if (secureNoteToolStripMenuItem.Checked == false)
                    {
                        secureNoteToolStripMenuItem.Checked = true;
                        try
                        {
                            string bin = "1";
                            this.conn = new SQLiteConnection(this.db);
                            this.conn.Open();
                            this.cmd = this.conn.CreateCommand();
                            this.cmd.CommandText = "update bin set Bin = @bin where Title = @title";
                            this.cmd.Parameters.AddWithValue("@bin", bin);
                            this.cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(workList.SelectedItem.ToString()));
                            this.cmd.ExecuteNonQuery();
                            this.conn.Close();
                            this.conn.Dispose();
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // The same password gate applies before a work note's flag goes back to
                        // "0".
                        TypePassBeforeUnsecure typePassBeforeUnsecure = new TypePassBeforeUnsecure(this);
                        typePassBeforeUnsecure.ShowDialog();
                        if (Unsecure)
                        {
                            Unsecure = false;
                            secureNoteToolStripMenuItem.Checked = false;
                            try
                            {
                                string bin = "0";
                                this.conn = new SQLiteConnection(this.db);
                                this.conn.Open();
                                this.cmd = this.conn.CreateCommand();
                                this.cmd.CommandText = "update bin set Bin = @bin where Title = @title";
                                this.cmd.Parameters.AddWithValue("@bin", bin);
                                this.cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(workList.SelectedItem.ToString()));
                                this.cmd.ExecuteNonQuery();
                                this.conn.Close();
                                this.conn.Dispose();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            else if (hiddenList.Visible && hiddenList.SelectedItems.Count > 0)
            {
                // The hidden list folds its visibility and selection tests into one condition.
                // Because it is the last branch, a visible hidden list with no selection simply
                // ends the handler.
                if (secureNoteToolStripMenuItem.Checked == false)
                {
                    secureNoteToolStripMenuItem.Checked = true;
                    try
                    {
                        string bin = "1";
                        this.conn = new SQLiteConnection(this.db);
                        this.conn.Open();
                        this.cmd = this.conn.CreateCommand();
                        this.cmd.CommandText = "update bin set Bin = @bin where Title = @title";
                        this.cmd.Parameters.AddWithValue("@bin", bin);
                        this.cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(hiddenList.SelectedItem.ToString()));
                        this.cmd.ExecuteNonQuery();
                        this.conn.Close();
                        this.conn.Dispose();
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // Unsecuring a hidden note uses the same password dialog and Unsecure field as
                    // the other lists.
                    TypePassBeforeUnsecure typePassBeforeUnsecure = new TypePassBeforeUnsecure(this);
                    typePassBeforeUnsecure.ShowDialog();
                    if (Unsecure)
                    {
                        Unsecure = false;
                        secureNoteToolStripMenuItem.Checked = false;
                        try
                        {
                            string bin = "0";
                            this.conn = new SQLiteConnection(this.db);
                            this.conn.Open();
                            this.cmd = this.conn.CreateCommand();
                            this.cmd.CommandText = "update bin set Bin = @bin where Title = @title";
                            this.cmd.Parameters.AddWithValue("@bin", bin);
                            this.cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(hiddenList.SelectedItem.ToString()));
                            this.cmd.ExecuteNonQuery();
                            this.conn.Close();
                            this.conn.Dispose();
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the new-note window non-modally and passes this form to it. The main form stays
        /// usable while the window is open, and nothing here waits for it to close.
        /// </summary>
        private void addNoteToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            new NewNote(this).Show();
        }

        /// <summary>
        /// Opens the title editor for the selected note of the first visible list, using the same
        /// list order as the secure handler. When the Psw app setting is exactly "1",
        /// CheckIfCanEditTitle runs first, and the editor opens only if EditTitleAllowed is true
        /// afterwards. Any other value, including a missing key (which reads as null and so fails
        /// the comparison), opens the editor directly.
        /// </summary>
        private void editTitleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // As with securing, a visible list with no selection stops the chain, and later lists
            // are not checked.
            if (allNotesList.Visible)
            {
                if (allNotesList.SelectedItems.Count > 0)
                {
                    // The comparison is with the string "1", so values such as "true" or " 1" take
                    // the no-check path.
                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        // EditTitleAllowed is read right after this call, so the check must set
                        // the field before returning for the editor to open.
                        CheckIfCanEditTitle();
                        if (EditTitleAllowed)
                        {
                            // The permission is cleared before use, so each title edit under a
                            // password needs a fresh check.
                            EditTitleAllowed = false;
                            try
                            {
                                // Only the title is filled in; the other members of EditNoteTitle
                                // keep their default values. The title passed is the plain list
                                // text, unlike in the secure handler, which encrypts it.
                                EditNoteTitle parameters = default(EditNoteTitle);
                                parameters.title = allNotesList.SelectedItem.ToString();
                                // ShowDialog blocks until the editor closes, so ReadData runs only
                                // after it. An exception from the editor or from ReadData is
                                // swallowed by the empty catch.
                                new EditTitle(parameters, this).ShowDialog();
                                ReadData();
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        // Without the Psw setting, the same editor opens with no permission check.
                        try
                        {
                            EditNoteTitle parameters = default(EditNoteTitle);
                            parameters.title = allNotesList.SelectedItem.ToString();
                            new EditTitle(parameters, this).ShowDialog();
                            ReadData();
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else if (favoritesList.Visible)
            {
                // Favorites take the same path: an optional permission check, then the editor,
                // then ReadData.
                if (favoritesList.SelectedItems.Count > 0)
                {
                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        CheckIfCanEditTitle();
                        if (EditTitleAllowed)
                        {
                            // The permission is reset here too, so one successful check allows
                            // exactly one edit.
                            EditTitleAllowed = false;
                            try
                            {
                                EditNoteTitle parameters = default(EditNoteTitle);
                                parameters.title = favoritesList.SelectedItem.ToString();
                                new EditTitle(parameters, this).ShowDialog();
                                ReadData();
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            EditNoteTitle parameters = default(EditNoteTitle);
                            parameters.title = favoritesList.SelectedItem.ToString();
                            new EditTitle(parameters, this).ShowDialog();
                            ReadData();
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else if (personalList.Visible)
            {
                // Personal notes use the same editor, given the personal list's selected text.
                if (personalList.SelectedItems.Count > 0)
                {
                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        CheckIfCanEditTitle();
                        if (EditTitleAllowed)
                        {
                            EditTitleAllowed = false;
                            try
                            {
                                EditNoteTitle parameters = default(EditNoteTitle);
                                parameters.title = personalList.SelectedItem.ToString();
                                new EditTitle(parameters, this).ShowDialog();
                                ReadData();
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            EditNoteTitle parameters = default(EditNoteTitle);
                            parameters.title = personalList.SelectedItem.ToString();
                            new EditTitle(parameters, this).ShowDialog();
                            ReadData();
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else if (projectsList.Visible)
            {
                // Project notes use the same editor, given the projects list's selected text.
                if (projectsList.SelectedItems.Count > 0)
                {
                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        CheckIfCanEditTitle();
                        if (EditTitleAllowed)
                        {
                            EditTitleAllowed = false;
                            try
                            {
                                EditNoteTitle parameters = default(EditNoteTitle);
                                parameters.title = projectsList.SelectedItem.ToString();
                                new EditTitle(parameters, this).ShowDialog();
                                ReadData();
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            EditNoteTitle parameters = default(EditNoteTitle);
                            parameters.title = projectsList.SelectedItem.ToString();
                            new EditTitle(parameters, this).ShowDialog();
                            ReadData();
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else if (workList.Visible)
            {
                // Work notes use the same editor, given the work list's selected text.
                if (workList.SelectedItems.Count > 0)
                {
                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        CheckIfCanEditTitle();
                        if (EditTitleAllowed)
                        {
                            EditTitleAllowed = false;
                            try
                            {
                                EditNoteTitle parameters = default(EditNoteTitle);
                                parameters.title = workList.SelectedItem.ToString();
                                new EditTitle(parameters, this).ShowDialog();
                                ReadData();
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            EditNoteTitle parameters = default(EditNoteTitle);
                            parameters.title = workList.SelectedItem.ToString();
                            new EditTitle(parameters, this).ShowDialog();
                            ReadData();
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else if (hiddenList.Visible && hiddenList.SelectedItems.Count > 0)
            {
                // A hidden note reaches this point only when the combined condition above held, so
                // SelectedItem is present here.
                if (ConfigurationManager.AppSettings["Psw"] == "1")
                {
                    CheckIfCanEditTitle();
                    if (EditTitleAllowed)
                    {
                        // EditTitleAllowed is a single field shared by all six branches, so
                        // clearing it here affects every list.
                        EditTitleAllowed = false;
                        try
                        {
                            EditNoteTitle parameters = default(EditNoteTitle);
                            parameters.title = hiddenList.SelectedItem.ToString();
                            new EditTitle(parameters, this).ShowDialog();
                            ReadData();
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    // Without the Psw setting, a hidden note's title is as freely editable as any
                    // other note's.
                    try
                    {
                        EditNoteTitle parameters = default(EditNoteTitle);
                        parameters.title = hiddenList.SelectedItem.ToString();
                        new EditTitle(parameters, this).ShowDialog();
                        ReadData();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every mouse move over the all-notes list. By the time the user right-clicks, the
        /// context menu already matches the selection: selectedNoteMenu when a note is selected,
        /// simpleMenu when none is.
        /// </summary>
        private void allNotesList_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Only the all-notes list swaps menus in this handler; the other lists are not
                // touched here.
                if (allNotesList.SelectedItems.Count > 0)
                {
                    allNotesList.ContextMenuStrip = selectedNoteMenu;
                    // PassRequireCheck is called in both branches after the menu swap, so it runs
                    // on every move whatever the selection.
                    PassRequireCheck();
                }
                else
                {
                    allNotesList.ContextMenuStrip = simpleMenu;
                    PassRequireCheck();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens one of two trash windows, chosen by the number of trashed notes, and only the
        /// non-empty window receives this form. Both windows open modally, so the handler returns
        /// only after the chosen one closes.
        /// </summary>
        private void trashToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // For example, a count of 3 opens Trash, and a count of 0 opens TrashEmpty.
            if (GetTrashedNotesCount() <= 0)
            {
                // A negative count also lands here, because the test is less-than-or-equal to zero
                // rather than equal to zero.
                new TrashEmpty().ShowDialog();
            }
            else
            {
                // Trash gets a reference to this form, while the empty-trash window is created
                // without one.
                new Trash(this).ShowDialog();
            }
        }
    }
}
