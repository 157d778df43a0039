/*
 * Handles keyboard, mouse-move and context-menu events for the form's note lists (all notes,
 * favorites, personal, projects, work, hidden). It opens, deletes, exports, hides and moves notes.
 * Whether a password is involved depends on the "Psw" app setting. Where it is, a modal dialog
 * gets this form and reports back through shared boolean fields (isPassCorrect, DeleteAllowed,
 * ExportAllowed, DeleteThisNote, ToTrash, DoNothing, canUnhide); the handler reads a field after
 * the dialog closes, and most handlers reset it to false. Note titles are passed through
 * TripleDESEncrypt before being matched against the SQLite "bin" and "notes" tables, using the
 * shared conn, cmd and reader fields. After a change, ReadData, UpdateSavedList and
 * SetLabelHintText refresh the lists and the hint label.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using Microsoft.Win32;
using System;
using System.Configuration;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using xnoter.Classes;

namespace xnoter
{
    public partial class Main : XtraForm
    {
        /// <summary>
        /// Opens or deletes the selected project note, or clears the selection, depending on the
        /// key pressed. Enter opens the note in a modeless ReadNote window. Delete runs the trash
        /// or permanent-delete sequence. Escape drops the selection.
        /// </summary>
        private void projectsList_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key action, Escape included, happens only while something is selected; with an
            // empty selection the key is ignored.
            if (projectsList.SelectedItems.Count > 0)
            {                    
                if (e.KeyCode == Keys.Enter)
            {
                // Comparing with == means a missing "Psw" setting (null) counts as "not 1", so the
                // note opens with no lookup or prompt.
                if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        try
                    {
                        // conn, cmd and reader are form fields reused by all the handlers here, so
                        // this block replaces whatever they held before.
                        conn = new SQLiteConnection(db);
                        conn.Open();
                        cmd = conn.CreateCommand();
                        cmd.CommandText = "select Bin from bin where Title = @title";
                        // The title is encrypted before matching, so a row is found only when the
                        // stored Title is exactly the encryption of the displayed text.
                        cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(projectsList.SelectedItem.ToString()));
                        cmd.ExecuteNonQuery();
                        reader = cmd.ExecuteReader();
                        // If the bin table has no row for this title, nothing opens at all on this
                        // path. For example, with Psw = "1" and no matching row, pressing Enter
                        // only opens and closes the connection.
                        if (reader.HasRows)
                        {
                            // Each matching row is handled on its own, so two rows for the same
                            // title would prompt or open the note twice.
                            while (reader.Read())
                            {
                                // A Bin value of "1" sends the note through the password dialog;
                                // any other value opens it directly.
                                if (reader["Bin"].ToString().Equals("1"))
                                {
                                    // TypePass is modal and receives this form, so isPassCorrect
                                    // is read only after the dialog has closed.
                                    new TypePass(this).ShowDialog();
                                    if (isPassCorrect)
                                    {
                                        // The flag is cleared before opening, so the next
                                        // protected note starts from false and needs its own
                                        // correct entry.
                                        isPassCorrect = false;
                                        Data data;
                                        // Assigning filename is enough for the Data struct local
                                        // to count as fully assigned before it is passed to
                                        // ReadNote.
                                        data.filename = projectsList.SelectedItem.ToString();
                                        new ReadNote(data, this).Show();
                                    }
                                }
                                else
                                {
                                    Data data;
                                    data.filename = projectsList.SelectedItem.ToString();
                                    new ReadNote(data, this).Show();
                                }
                            }
                        }
                        // Cleanup runs only when no exception was thrown; anything thrown in the
                        // block is swallowed by the empty catch below.
                        reader.Close();
                        cmd.Dispose();
                        conn.Close();
                         }
                    catch { }
                    }

                else
                {
                    // No-password path: the selected text goes straight to ReadNote with no
                    // database lookup.
                    Data fileN;
                    fileN.filename = projectsList.SelectedItem.ToString();
                    new ReadNote(fileN, this).Show();
                    return;
                }

            }
            else if (e.KeyCode == Keys.Delete)
            {
                // The delete hint stays on the label while the dialogs run; SetLabelHintText at
                // the end replaces it on every Delete press.
                labelHint.Text = Lang.deleteHint;
                if (ConfigurationManager.AppSettings["Psw"] == "1")
                {
                    // CheckIfPassIsRequired is expected to set DeleteAllowed. It is read and reset
                    // right away, so each Delete press needs its own approval.
                    CheckIfPassIsRequired();
                    if (DeleteAllowed == true)
                    {
                        DeleteAllowed = false;
                        // With "Deletion" = "1" the user chooses in DeleteWarning. With any other
                        // value the "pdel" setting picks permanent deletion or trash with no
                        // prompt.
                        if (ConfigurationManager.AppSettings["Deletion"] == "1")
                        {
                            // DeleteWarning is modal and sets DeleteThisNote, ToTrash or DoNothing
                            // on this form. The checks below run after it closes.
                            new DeleteWarning(this).ShowDialog();
                            // Permanent delete needs DeleteThisNote true and ToTrash false. If
                            // both were true, neither delete branch runs and only the DoNothing
                            // check below is reached.
                            if (DeleteThisNote == true && ToTrash == false)
                            {
                                DeleteThisNote = false;
                                DeleteNote();
                                UpdateSavedList();
                                DeleteFromBin();
                            }
                            else if (DeleteThisNote == false && ToTrash == true)
                            {
                                ToTrash = false;
                                // SaveToRestore runs before DeleteNote, so whatever it records is
                                // taken while the note still exists; keep this order.
                                SaveToRestore();
                                DeleteNote();
                                UpdateSavedList();
                                SendToTrash();
                            }
                            else if (DoNothing == true)
                                DoNothing = false;
                        }
                        else
                        {
                            // "pdel" must be present in the config, because Equals is called on
                            // the value itself. With "true" the note is removed and its bin row
                            // deleted, with no restore copy and no saved-list update here.
                            if (ConfigurationManager.AppSettings["pdel"].Equals("true"))
                            {
                                DeleteNote();
                                DeleteFromBin();
                            }
                            
                            else
                            {
                                // Trash path with no prompt: same order as the dialog's trash
                                // choice, restore copy first and the trash step last.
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
                    // No-password path: the same decision tree as above, but without the
                    // DeleteAllowed gate.
                    if (ConfigurationManager.AppSettings["Deletion"] == "1")
                        {
                            new DeleteWarning(this).ShowDialog();
                            if (DeleteThisNote == true && ToTrash == false)
                            {
                                DeleteThisNote = false;
                                DeleteNote();
                                UpdateSavedList();
                                DeleteFromBin();
                            }
                            else if (DeleteThisNote == false && ToTrash == true)
                            {
                                ToTrash = false;
                                SaveToRestore();
                                DeleteNote();
                                UpdateSavedList();
                                SendToTrash();
                            }
                            else if (DoNothing == true)
                                DoNothing = false;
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
                // Refresh runs after every Delete press, including a cancelled dialog or a refused
                // password, so the list is reloaded even when nothing changed.
                ReadData();
                SetLabelHintText();
            }
            else if(e.KeyCode == Keys.Escape)
            {
                    // Escape clears the selection and puts back the menu used when no note is
                    // selected.
                    projectsList.SelectedItems.Clear();
                    projectsList.ContextMenuStrip = simpleMenu;
            }
                
        }
        }

        /// <summary>
        /// Handles Enter, Delete and Escape on the personal list exactly as the projects handler
        /// does, with the personal list's selection as the source. Enter opens or password-prompts,
        /// Delete runs the trash or permanent sequence, Escape clears the selection.
        /// </summary>
        private void personalList_KeyDown(object sender, KeyEventArgs e)
        {
            if (personalList.SelectedItems.Count > 0)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // A missing "Psw" value is not "1", so it takes the direct-open path.
                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        try
                        {
                            conn = new SQLiteConnection(db);
                            conn.Open();
                            cmd = conn.CreateCommand();
                            cmd.CommandText = "select Bin from bin where Title = @title";
                            // Lookup key is the encrypted display text of the selected item;
                            // matching depends on the stored title being encrypted the same way.
                            cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(personalList.SelectedItem.ToString()));
                            cmd.ExecuteNonQuery();
                            reader = cmd.ExecuteReader();
                            // No bin row means nothing opens on the password path.
                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    if (reader["Bin"].ToString().Equals("1"))
                                    {
                                        // Modal prompt; isPassCorrect is set by the dialog through
                                        // this form and checked after it closes.
                                        new TypePass(this).ShowDialog();
                                        if (isPassCorrect)
                                        {
                                            // Reset before opening so the next protected note must
                                            // be unlocked again.
                                            isPassCorrect = false;
                                            Data data;
                                            data.filename = personalList.SelectedItem.ToString();
                                            new ReadNote(data, this).Show();
                                        }
                                    }
                                    else
                                    {
                                        Data data;
                                        data.filename = personalList.SelectedItem.ToString();
                                        new ReadNote(data, this).Show();
                                    }
                                }
                            }
                            // Reached only if nothing threw; errors are swallowed by the empty
                            // catch.
                            reader.Close();
                            cmd.Dispose();
                            conn.Close();
                        }
                        catch { }
                    }
                    else
                    {
                        // No password configured: open the note directly.
                        Data fileN;
                        fileN.filename = personalList.SelectedItem.ToString();
                        new ReadNote(fileN, this).Show();
                        return;
                    }

                }
                else if (e.KeyCode == Keys.Delete)
                {
                    // Temporary hint, replaced by SetLabelHintText once the delete sequence
                    // finishes.
                    labelHint.Text = Lang.deleteHint;
                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        // CheckIfPassIsRequired decides DeleteAllowed; it is reset so approval
                        // does not carry over to a later press.
                        CheckIfPassIsRequired();
                        if (DeleteAllowed == true)
                        {
                            DeleteAllowed = false;
                            if (ConfigurationManager.AppSettings["Deletion"] == "1")
                            {
                                // The dialog's choice arrives through DeleteThisNote, ToTrash and
                                // DoNothing.
                                new DeleteWarning(this).ShowDialog();
                                if (DeleteThisNote == true && ToTrash == false)
                                {
                                    DeleteThisNote = false;
                                    DeleteNote();
                                    UpdateSavedList();
                                    DeleteFromBin();
                                }
                                else if (DeleteThisNote == false && ToTrash == true)
                                {
                                    ToTrash = false;
                                    // Restore data is saved before the note is deleted.
                                    SaveToRestore();
                                    DeleteNote();
                                    UpdateSavedList();
                                    SendToTrash();
                                }
                                else if (DoNothing == true)
                                    DoNothing = false;
                            }
                            else
                            {
                                // With pdel "true" the note and its bin row are removed without a
                                // restore copy.
                                if (ConfigurationManager.AppSettings["pdel"].Equals("true"))
                                {
                                    DeleteNote();
                                    DeleteFromBin();
                                }

                                else
                                {
                                    // Automatic trash: restore copy, delete, refresh saved list,
                                    // then move to trash.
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
                        // Same choices as the password path, without the DeleteAllowed check.
                        if (ConfigurationManager.AppSettings["Deletion"] == "1")
                        {
                            new DeleteWarning(this).ShowDialog();
                            if (DeleteThisNote == true && ToTrash == false)
                            {
                                DeleteThisNote = false;
                                DeleteNote();
                                UpdateSavedList();
                                DeleteFromBin();
                            }
                            else if (DeleteThisNote == false && ToTrash == true)
                            {
                                ToTrash = false;
                                SaveToRestore();
                                DeleteNote();
                                UpdateSavedList();
                                SendToTrash();
                            }
                            else if (DoNothing == true)
                                DoNothing = false;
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
                    // The list and the hint label are refreshed after every Delete press, whatever
                    // the outcome.
                    ReadData();
                    SetLabelHintText();
                }
                else if(e.KeyCode == Keys.Escape)
                {
                    // Escape works only while a note is selected, since it sits inside the
                    // selection check.
                    personalList.SelectedItems.Clear();
                    personalList.ContextMenuStrip = simpleMenu;
                }
                
            }
        }

        /// <summary>
        /// Handles Enter, Delete and Escape on the favorites list like the other KeyDown handlers.
        /// The one difference is in the trash branches: UpdateSavedList is not called inside them.
        /// Instead it runs after ReadData at the end of every Delete press.
        /// </summary>
        private void favoritesList_KeyDown(object sender, KeyEventArgs e)
        {
            if (favoritesList.SelectedItems.Count > 0)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // An absent "Psw" setting takes the direct-open branch.
                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        try
                        {
                            conn = new SQLiteConnection(db);
                            conn.Open();
                            cmd = conn.CreateCommand();
                            cmd.CommandText = "select Bin from bin where Title = @title";
                            // Encrypted title lookup; only an exact ciphertext match finds the bin
                            // row.
                            cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(favoritesList.SelectedItem.ToString()));
                            cmd.ExecuteNonQuery();
                            reader = cmd.ExecuteReader();
                            // With no matching bin row, nothing opens.
                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    if (reader["Bin"].ToString().Equals("1"))
                                    {
                                        // Modal password prompt; its result is read from
                                        // isPassCorrect afterwards.
                                        new TypePass(this).ShowDialog();
                                        if (isPassCorrect)
                                        {
                                            // Cleared so the next protected open starts locked.
                                            isPassCorrect = false;
                                            Data data;
                                            data.filename = favoritesList.SelectedItem.ToString();
                                            new ReadNote(data, this).Show();
                                        }
                                    }
                                    else
                                    {
                                        Data data;
                                        data.filename = favoritesList.SelectedItem.ToString();
                                        new ReadNote(data, this).Show();
                                    }
                                }
                            }
                            // Skipped if anything above threw; the empty catch hides the error.
                            reader.Close();
                            cmd.Dispose();
                            conn.Close();
                        }
                        catch { }
                    }
                    else
                    {
                        // No password configured: open directly.
                        Data fileN;
                        fileN.filename = favoritesList.SelectedItem.ToString();
                        new ReadNote(fileN, this).Show();
                        return;
                    }

                }
                else if (e.KeyCode == Keys.Delete)
                {
                    // Hint shown only while the delete flow runs.
                    labelHint.Text = Lang.deleteHint;
                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        // DeleteAllowed comes from CheckIfPassIsRequired and is reset right after
                        // it is read.
                        CheckIfPassIsRequired();
                        if (DeleteAllowed == true)
                        {
                            DeleteAllowed = false;
                            if (ConfigurationManager.AppSettings["Deletion"] == "1")
                            {
                                // The user's choice comes back through the form's flags once the
                                // modal dialog closes.
                                new DeleteWarning(this).ShowDialog();
                                if (DeleteThisNote == true && ToTrash == false)
                                {
                                    DeleteThisNote = false;
                                    DeleteNote();
                                    UpdateSavedList();
                                    DeleteFromBin();
                                }
                                else if (DeleteThisNote == false && ToTrash == true)
                                {
                                    ToTrash = false;
                                    // Restore copy before deletion. The saved-list update for this
                                    // branch happens at the end of the handler.
                                    SaveToRestore();
                                    DeleteNote();                                    
                                    SendToTrash();
                                }
                                else if (DoNothing == true)
                                    DoNothing = false;
                            }
                            else
                            {
                                // Requires "pdel" to exist; "true" means permanent deletion with
                                // no restore copy.
                                if (ConfigurationManager.AppSettings["pdel"].Equals("true"))
                                {
                                    DeleteNote();
                                    DeleteFromBin();
                                }

                                else
                                {
                                    // Automatic trash without UpdateSavedList here; the call after
                                    // ReadData covers it.
                                    SaveToRestore();
                                    DeleteNote();                                   
                                    SendToTrash();
                                }
                            }
                        }
                    }
                    else
                    {
                        // Same decision tree without the password gate.
                        if (ConfigurationManager.AppSettings["Deletion"] == "1")
                        {
                            new DeleteWarning(this).ShowDialog();
                            if (DeleteThisNote == true && ToTrash == false)
                            {
                                DeleteThisNote = false;
                                DeleteNote();
                                UpdateSavedList();
                                DeleteFromBin();
                            }
                            else if (DeleteThisNote == false && ToTrash == true)
                            {
                                ToTrash = false;
                                SaveToRestore();
                                DeleteNote();                                
                                SendToTrash();
                            }
                            else if (DoNothing == true)
                                DoNothing = false;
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
                                SendToTrash();
                            }
                        }
                    }
                    // ReadData and UpdateSavedList run after every Delete press, so the saved list
                    // is refreshed even when the dialog was cancelled.
                    ReadData();
                    UpdateSavedList();
                    SetLabelHintText();
                }
                else if(e.KeyCode == Keys.Escape)
                {
                    // Escape clears the favorites selection and restores the plain context menu.
                    favoritesList.SelectedItems.Clear();
                    favoritesList.ContextMenuStrip = simpleMenu;
                }
                
            }
        }

        /// <summary>
        /// Swaps the hidden list's context menu on every mouse move: selectedNoteMenu while a note
        /// is selected, simpleMenu otherwise. It also calls PassRequireCheck in both cases. Because
        /// it runs on each move event, anything PassRequireCheck does repeats often.
        /// </summary>
        private void hiddenList_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Selection decides which menu a right-click will show next.
                if (hiddenList.SelectedItems.Count > 0)
                {
                    hiddenList.ContextMenuStrip = selectedNoteMenu;
                    // Called on both branches, so it runs whether or not a note is selected.
                    PassRequireCheck();
                }
                else
                {
                    hiddenList.ContextMenuStrip = simpleMenu;
                    PassRequireCheck();
                }
            }
            catch { }
        }

        /// <summary>
        /// Same as the hidden-list handler, for the work list: the context menu follows the
        /// selection and PassRequireCheck runs on each move.
        /// </summary>
        private void workList_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (workList.SelectedItems.Count > 0)
                {
                    workList.ContextMenuStrip = selectedNoteMenu;
                    PassRequireCheck();
                }
                else
                {
                    workList.ContextMenuStrip = simpleMenu;
                    PassRequireCheck();
                }
 }
            catch { }
        }

        /// <summary>
        /// Same as the hidden-list handler, for the projects list: menu chosen by selection,
        /// PassRequireCheck on each mouse move.
        /// </summary>
        private void projectsList_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (projectsList.SelectedItems.Count > 0)
                {
                    projectsList.ContextMenuStrip = selectedNoteMenu;
                    PassRequireCheck();
                }
                else
                {
                    projectsList.ContextMenuStrip = simpleMenu;
                    PassRequireCheck();
                }
            }
            catch { }
        }

        /// <summary>
        /// Same as the hidden-list handler, for the personal list; any exception from the menu swap
        /// or PassRequireCheck is swallowed.
        /// </summary>
        private void personalList_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (personalList.SelectedItems.Count > 0)
                {
                    personalList.ContextMenuStrip = selectedNoteMenu;
                    PassRequireCheck();
                }
                else
                {
                    personalList.ContextMenuStrip = simpleMenu;
                    PassRequireCheck();
                }

            }
            catch { }
        }

        /// <summary>
        /// Same as the hidden-list handler, for the favorites list; the context menu follows the
        /// selection and PassRequireCheck runs on each move.
        /// </summary>
        private void favoritesList_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (favoritesList.SelectedItems.Count > 0)
                {
                    favoritesList.ContextMenuStrip = selectedNoteMenu;
                    PassRequireCheck();
                }
                else
                {
                    favoritesList.ContextMenuStrip = simpleMenu;
                    PassRequireCheck();
                }
            }
            catch { }
        }

        /// <summary>
        /// Exports the selected note from the list that is currently visible. When "Psw" is "1",
        /// the export goes through CheckIfCanExport first.
        /// </summary>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Lists are tested in a fixed order: all notes, favorites, personal, projects, work,
            // hidden. Only the first visible one is used. For example, if allNotesList is visible
            // with nothing selected, the handler does nothing, even if another visible list has a
            // selection.
            if (allNotesList.Visible)
            {
                if (allNotesList.SelectedItems.Count > 0)
                {
                    labelHint.Text = Lang.exportHint;
                    // The export hint is shown during the check and replaced by SetLabelHintText
                    // afterwards.
                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        // CheckIfCanExport is expected to set ExportAllowed; it is reset after use
                        // so each export needs approval again.
                        CheckIfCanExport();
                        if (ExportAllowed == true)
                        {
                            ExportAllowed = false;
                            ExportNote();
                        }
                    }
                    else
                        ExportNote();

                    // Runs whether or not the export went ahead.
                    SetLabelHintText();
                }
            }

            else if (favoritesList.Visible)
            {
                // Favorites export, gated the same way as the all-notes branch.
                if (favoritesList.SelectedItems.Count > 0)
                {
                    labelHint.Text = Lang.exportHint;
                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        CheckIfCanExport();
                        if (ExportAllowed == true)
                        {
                            ExportAllowed = false;
                            ExportNote();
                        }
                    }
                    else
                        ExportNote();
                    SetLabelHintText();
                }
            }

            else if (personalList.Visible)
            {
                // Personal export, same password gate and hint handling.
                if (personalList.SelectedItems.Count > 0)
                {
                labelHint.Text = Lang.exportHint;
                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        CheckIfCanExport();
                        if (ExportAllowed == true)
                        {
                            ExportAllowed = false;
                            ExportNote();
                        }
                    }
                    else
                        ExportNote();
                    SetLabelHintText();
                }
                    }

            else if (projectsList.Visible)
            {
                // Projects export, same gating.
                if (projectsList.SelectedItems.Count > 0)
                {
                    labelHint.Text = Lang.exportHint;
                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        CheckIfCanExport();
                        if (ExportAllowed == true)
                        {
                            ExportAllowed = false;
                            ExportNote();
                        }
                    }
                    else
                        ExportNote();
                    SetLabelHintText();
                }
            }

            else if (workList.Visible)
            {
                // Work export, same gating.
                if (workList.SelectedItems.Count > 0)
                {
                    labelHint.Text = Lang.exportHint;
                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        CheckIfCanExport();
                        if (ExportAllowed == true)
                        {
                            ExportAllowed = false;
                            ExportNote();
                        }
                    }
                    else
                        ExportNote();
                    SetLabelHintText();
                }
            }

            else if (hiddenList.Visible)
            {
                // Hidden-list export, same gating; this is the last list checked.
                if (hiddenList.SelectedItems.Count > 0)
                {
                    labelHint.Text = Lang.exportHint;
                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        CheckIfCanExport();
                        if (ExportAllowed == true)
                        {
                            ExportAllowed = false;
                            ExportNote();
                        }
                    }
                    else
                        ExportNote();
                    SetLabelHintText();
                }
            }
        }

        /// <summary>
        /// Hides or unhides the selected note. Which one happens depends on the menu item's current
        /// text.
        /// </summary>
        private void hideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu text must equal Lang.hide or Lang.unhide exactly; any other text makes the
            // click do nothing.
            if (hideToolStripMenuItem.Text == Lang.hide)
            {
                // HideNote runs first. Then the bin entry of the note selected in the visible list
                // is updated through SetBinToCeroNoPassword.
                HideNote();

                // The same visibility order as export is used, but hiddenList is not part of this
                // chain. If only the hidden list is visible, SetBinToCeroNoPassword is not called.
                if (allNotesList.Visible)
                {
                    SetBinToCeroNoPassword(allNotesList.SelectedItem.ToString());
                }
                else if(favoritesList.Visible)
                {
                    SetBinToCeroNoPassword(favoritesList.SelectedItem.ToString());
                }
                else if(personalList.Visible)
                {
                    SetBinToCeroNoPassword(personalList.SelectedItem.ToString());
                }
                else if(projectsList.Visible)
                {
                    SetBinToCeroNoPassword(projectsList.SelectedItem.ToString());
                }
                else if(workList.Visible)
                {
                    SetBinToCeroNoPassword(workList.SelectedItem.ToString());
                }
                // Refresh the lists, the hint and the saved list after hiding.
                ReadData();
                SetLabelHintText();
                UpdateSavedList();
            }

            else if (hideToolStripMenuItem.Text == Lang.unhide)
            {
                // UnhideNote is modal and receives this form; canUnhide is read after it closes.
                new UnhideNote(this).ShowDialog();
                if (canUnhide)
                {
                    // Unhiding and the refresh happen only when the dialog set canUnhide.
                    UnhideNote();
                    ReadData();
                    SetLabelHintText();
                    UpdateSavedList();
                }
            }
            
        }

        /// <summary>
        /// Keeps the selection in one list only, and sets up the "change section" menu for the
        /// selected note. The note's own section is hidden from the menu. The secure-note item is
        /// also hidden when a registry value is missing.
        /// </summary>
        private void allNotesList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the other lists means later handlers that look at SelectedItems see only
            // this list's choice.
            favoritesList.SelectedItems.Clear();
            personalList.SelectedItems.Clear();
            projectsList.SelectedItems.Clear();
            workList.SelectedItems.Clear();
            hiddenList.SelectedItems.Clear();
            // If this list's selection is empty, SelectedItem is null and ToString throws. The
            // empty catch then leaves the section menu as it was.
            try
            {
                // The using block disposes the connection even when the default case returns early
                // from inside it.
                using (conn = new SQLiteConnection(db))
                {
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Section from notes where Title = @title";
                    // The encrypted title is matched against the notes table to read the note's
                    // stored section.
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(allNotesList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    reader = cmd.ExecuteReader();
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            // The stored section name maps to its localized combo text. For
                            // example, "Work" becomes Lang.ComboWork, which is the menu item that
                            // then gets hidden.
                            switch (reader["Section"].ToString())
                            {
                                case "Favorites":
                                    hiddenSectionName = Lang.ComboFavorites;
                                    break;
                                case "Personal":
                                    hiddenSectionName = Lang.ComboPersonal;
                                    break;
                                case "Projects":
                                    hiddenSectionName = Lang.ComboProjects;
                                    break;
                                case "Work":
                                    hiddenSectionName = Lang.ComboWork;
                                    break;
                                default:
                                    // An unknown section returns from the whole handler, so the
                                    // menu is left unchanged and the registry check below is
                                    // skipped too.
                                    return;                                    
                            }                            
                            // Exactly the item whose text equals the note's section is hidden and
                            // every other item is shown, so a note cannot be moved to the section
                            // it is already in.
                            foreach (ToolStripMenuItem item in changeSectionToolStripMenuItem.DropDownItems)
                            {
                                if (item.Text == hiddenSectionName)
                                    item.Visible = false;
                                else
                                    item.Visible = true;
                            }                                       
                        }
                    }
                    // Redundant with the using block, but it closes the connection before dispose.
                    conn.Close();
                }
            }
            catch { }


            #region Hide Secure Note

            try
            {
                // The current user's desktop settings key is opened read-only.
                RegistryKey rk = Registry.CurrentUser;
                RegistryKey subkey = rk.OpenSubKey("Control Panel\\Desktop");
                // The item is only ever hidden here, never shown again, so once hidden it stays
                // hidden until other code makes it visible.
                if (!subkey.GetValueNames().Contains("ActiveScreen"))
                    secureNoteToolStripMenuItem.Visible = false;
                // If OpenSubKey returned null, the call above throws first, the catch swallows it,
                // and visibility is left unchanged.
                subkey.Close();
            }
            catch { }
            #endregion
        }

        /// <summary>
        /// Same as the all-notes handler, for the work list: clears the other selections, hides the
        /// note's current section in the move menu, and checks the registry value for the
        /// secure-note item.
        /// </summary>
        private void workList_SelectedIndexChanged(object sender, EventArgs e)
        {
            favoritesList.SelectedItems.Clear();
            personalList.SelectedItems.Clear();
            projectsList.SelectedItems.Clear();
            hiddenList.SelectedItems.Clear();
            allNotesList.SelectedItems.Clear();
            try
            {
                using (conn = new SQLiteConnection(db))
                {
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Section from notes where Title = @title";
                    // Section lookup by the encrypted title of the work-list selection.
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(workList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    reader = cmd.ExecuteReader();
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            switch (reader["Section"].ToString())
                            {
                                case "Favorites":
                                    hiddenSectionName = Lang.ComboFavorites;
                                    break;
                                case "Personal":
                                    hiddenSectionName = Lang.ComboPersonal;
                                    break;
                                case "Projects":
                                    hiddenSectionName = Lang.ComboProjects;
                                    break;
                                case "Work":
                                    hiddenSectionName = Lang.ComboWork;
                                    break;
                                default:
                                    // Unknown section: return, skipping both the menu update and
                                    // the registry check.
                                    return;
                            }
                            // Hide the item matching the current section; show the rest.
                            foreach (ToolStripMenuItem item in changeSectionToolStripMenuItem.DropDownItems)
                            {
                                if (item.Text == hiddenSectionName)
                                    item.Visible = false;
                                else
                                    item.Visible = true;
                            }
                        }
                    }
                    conn.Close();
                }
            }
            catch { }


            #region Hide Secure Note

            try
            {
                RegistryKey rk = Registry.CurrentUser;
                RegistryKey subkey = rk.OpenSubKey("Control Panel\\Desktop");
                // A missing value name hides the secure-note item.
                if (!subkey.GetValueNames().Contains("ActiveScreen"))
                    secureNoteToolStripMenuItem.Visible = false;
                subkey.Close();
            }
            catch { }
            #endregion
        }

        /// <summary>
        /// Same as the all-notes handler, for the projects list: single-list selection,
        /// section-aware move menu and secure-note visibility check.
        /// </summary>
        private void projectsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            favoritesList.SelectedItems.Clear();
            personalList.SelectedItems.Clear();
            hiddenList.SelectedItems.Clear();
            workList.SelectedItems.Clear();
            allNotesList.SelectedItems.Clear();
            try
            {
                using (conn = new SQLiteConnection(db))
                {
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Section from notes where Title = @title";
                    // Encrypted title of the projects selection; a null selection throws and is
                    // caught.
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(projectsList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    reader = cmd.ExecuteReader();
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            switch (reader["Section"].ToString())
                            {
                                case "Favorites":
                                    hiddenSectionName = Lang.ComboFavorites;
                                    break;
                                case "Personal":
                                    hiddenSectionName = Lang.ComboPersonal;
                                    break;
                                case "Projects":
                                    hiddenSectionName = Lang.ComboProjects;
                                    break;
                                case "Work":
                                    hiddenSectionName = Lang.ComboWork;
                                    break;
                                default:
                                    // Early return on an unrecognised section leaves the menu and
                                    // the secure-note item untouched.
                                    return;
                            }
                            // Only the matching section entry is hidden.
                            foreach (ToolStripMenuItem item in changeSectionToolStripMenuItem.DropDownItems)
                            {
                                if (item.Text == hiddenSectionName)
                                    item.Visible = false;
                                else
                                    item.Visible = true;
                            }
                        }
                    }
                    conn.Close();
                }
            }
            catch { }


            #region Hide Secure Note

            try
            {
                RegistryKey rk = Registry.CurrentUser;
                RegistryKey subkey = rk.OpenSubKey("Control Panel\\Desktop");
                // Hide the secure-note item when the value name is absent.
                if (!subkey.GetValueNames().Contains("ActiveScreen"))
                    secureNoteToolStripMenuItem.Visible = false;
                subkey.Close();
            }
            catch { }
            #endregion
        }

        /// <summary>
        /// Same as the all-notes handler, for the personal list: other selections are cleared and
        /// the move menu and secure-note item are updated.
        /// </summary>
        private void personalList_SelectedIndexChanged(object sender, EventArgs e)
        {
            favoritesList.SelectedItems.Clear();
            hiddenList.SelectedItems.Clear();
            projectsList.SelectedItems.Clear();
            workList.SelectedItems.Clear();
            allNotesList.SelectedItems.Clear();
            try
            {

                using (conn = new SQLiteConnection(db))
                {
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Section from notes where Title = @title";
                    // Look up the section stored for the encrypted personal-list title.
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(personalList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    reader = cmd.ExecuteReader();
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            switch (reader["Section"].ToString())
                            {
                                case "Favorites":
                                    hiddenSectionName = Lang.ComboFavorites;
                                    break;
                                case "Personal":
                                    hiddenSectionName = Lang.ComboPersonal;
                                    break;
                                case "Projects":
                                    hiddenSectionName = Lang.ComboProjects;
                                    break;
                                case "Work":
                                    hiddenSectionName = Lang.ComboWork;
                                    break;
                                default:
                                    // Any section outside the four known names ends the handler
                                    // here.
                                    return;
                            }
                            // The current section's entry is hidden; the other entries are made
                            // visible.
                            foreach (ToolStripMenuItem item in changeSectionToolStripMenuItem.DropDownItems)
                            {
                                if (item.Text == hiddenSectionName)
                                    item.Visible = false;
                                else
                                    item.Visible = true;
                            }
                        }
                    }
                    conn.Close();
                }
            }
            catch { }


            #region Hide Secure Note

            try
            {
                RegistryKey rk = Registry.CurrentUser;
                RegistryKey subkey = rk.OpenSubKey("Control Panel\\Desktop");
                // The item is hidden when the value name is not present.
                if (!subkey.GetValueNames().Contains("ActiveScreen"))
                    secureNoteToolStripMenuItem.Visible = false;
                subkey.Close();
            }
            catch { }
            #endregion
        }

        /// <summary>
        /// Same as the all-notes handler, for the favorites list: keeps one selection, adjusts the
        /// move menu to the note's section, and checks the secure-note registry value.
        /// </summary>
        private void favoritesList_SelectedIndexChanged(object sender, EventArgs e)
        {
            hiddenList.SelectedItems.Clear();
            personalList.SelectedItems.Clear();
            projectsList.SelectedItems.Clear();
            workList.SelectedItems.Clear();
            allNotesList.SelectedItems.Clear();
           
            try
            {

                using (conn = new SQLiteConnection(db))
                {
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Section from notes where Title = @title";
                    // Section lookup uses the encrypted favorites-list title.
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(favoritesList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    reader = cmd.ExecuteReader();
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            switch (reader["Section"].ToString())
                            {
                                case "Favorites":
                                    hiddenSectionName = Lang.ComboFavorites;
                                    break;
                                case "Personal":
                                    hiddenSectionName = Lang.ComboPersonal;
                                    break;
                                case "Projects":
                                    hiddenSectionName = Lang.ComboProjects;
                                    break;
                                case "Work":
                                    hiddenSectionName = Lang.ComboWork;
                                    break;
                                default:
                                    // Returning on an unknown section skips the rest, including
                                    // the registry check.
                                    return;
                            }
                            // Hide the entry for the note's own section.
                            foreach (ToolStripMenuItem item in changeSectionToolStripMenuItem.DropDownItems)
                            {
                                if (item.Text == hiddenSectionName)
                                    item.Visible = false;
                                else
                                    item.Visible = true;
                            }
                        }
                    }
                    conn.Close();
                }
            }
            catch { }

            #region Hide Secure Note

            try
            {
                RegistryKey rk = Registry.CurrentUser;
                RegistryKey subkey = rk.OpenSubKey("Control Panel\\Desktop");
                // Absent value name: hide the secure-note item.
                if (!subkey.GetValueNames().Contains("ActiveScreen"))
                    secureNoteToolStripMenuItem.Visible = false;
                subkey.Close();
            }
            catch { }

            #endregion

        }

        /// <summary>
        /// Opens an empty sticky note window, with no clipboard text and no reminder.
        /// </summary>
        private void blankToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GetFromClipboard getFromCB;
            // Every field of the GetFromClipboard struct is set so the local is fully assigned
            // before it is passed. Clipboard reading and the reminder are off, and the title and
            // note are null, so the sticky note starts blank.
            getFromCB.getClipboardText = false;
            getFromCB.reminderStart = false;
            getFromCB.toStickyTitle = null;
            getFromCB.toStickyNote = null;
            // Shown modeless, so the main form stays usable and several sticky notes can be open
            // at once.
            new StickyNoteForm(getFromCB, this).Show();
        }
    }
   
}
