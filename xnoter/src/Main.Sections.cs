/*
 * Runs the section actions of the main form against the SQLite database named by the db field.
 * These actions move the selected note into a fixed section, hide it, return it from the hidden
 * list to a section picked in a dialog, and check or clear the per-title Bin flag that gates
 * deletion. Most actions test allNotesList, favoritesList, personalList, projectsList, workList
 * and hiddenList in that order and use the selected item of the first visible one. The item text
 * is encrypted with Encrypter.TripleDESEncrypt and matched against the Title column, while Section
 * and Bin are written as plain strings. Each query opens a new connection in the shared conn and
 * cmd fields (and reader for the check), and results reach callers through the DeleteAllowed,
 * isPasswordOKForDelete and sectionName fields rather than return values.
 */
using System.Windows.Forms;
using System.Data.SQLite;

using wflib120;
using mwinlib32;
using encrlib;
using AppFonts;
using App.Configuration;
using DevExpress.XtraEditors;

namespace xnoter
{
    public partial class Main : DevExpress.XtraEditors.XtraForm
    {
        // Check Method
		#region Check Method

        private void CheckIfPassIsRequired()
        {

            // Only the first visible list in this else-if chain is consulted, so if two lists were
            // visible at once allNotesList would win. If none is visible the method does nothing
            // and DeleteAllowed keeps whatever value it had before the call. The method only ever
            // sets DeleteAllowed to true and never clears it, so a caller that needs a fresh
            // answer has to reset it first.
            if (allNotesList.Visible == true)
            {

                try
                {
                    // A new connection is built on every call and stored in the shared conn field,
                    // replacing the previous object; cmd and reader are likewise overwritten
                    // below.
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Bin from bin where Title = @title";
                    // The title is encrypted before binding because the bin table is matched on
                    // the encrypted form, so a row is found only when encrypting this text yields
                    // exactly the stored value. With nothing selected, SelectedItem.ToString()
                    // throws, control goes to the empty catch, and DeleteAllowed is left
                    // unchanged.
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(allNotesList.SelectedItem.ToString()));
                    // This executes the select once without using its result; the rows that matter
                    // come from the separate ExecuteReader call that follows.
                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();

                    // When the title has no row in bin, nothing below runs, so a note without a
                    // bin entry never gets DeleteAllowed set by this method.
                    if (reader.HasRows == true)
                    {
                        // Every matching row is processed in turn; if the same encrypted title
                        // appears in several rows, each row marked 1 shows the password dialog
                        // again.
                        while (reader.Read())
                        {
                            string bin = reader["Bin"].ToString();

                            // Bin is compared as text: only "1" requires the password, and any
                            // other value, such as "0" or an empty field, allows deletion at once.
                            // Example: a single row with Bin "0" sets DeleteAllowed to true with
                            // no dialog shown.
                            if(bin == "1")
                            {
                                // ShowDialog is modal, so the flag test below runs only after the
                                // user closes the password dialog; the dialog receives this form
                                // as its argument.
                                new TypePassBeforeDelete(this).ShowDialog();

                                if(isPasswordOKForDelete == true)
                                {
                                    // The flag is cleared immediately after being honoured so that
                                    // a success is not carried over to the next check. When the
                                    // flag is false, DeleteAllowed is simply not touched rather
                                    // than set to false.
                                    isPasswordOKForDelete = false;
                                    DeleteAllowed = true;
                                }
                            }
                            else
                            {
                                DeleteAllowed = true;
                            }
                        }
                    }

                    // These close and dispose calls sit inside the try, so they run only when
                    // every step above completed without an exception.
                    conn.Close();
                    conn.Dispose();
                }

                catch
                {
                }

            }
            else if (favoritesList.Visible == true)
            {

                // Taken only when allNotesList is not visible and favoritesList is; the lookup and
                // the password handling are the same as in the first branch.
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Bin from bin where Title = @title";
                    // The title comes from favoritesList here; an empty selection again ends in
                    // the empty catch with DeleteAllowed unchanged.
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(favoritesList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();

                    if (reader.HasRows == true)
                    {
                        while (reader.Read())
                        {
                            string bin = reader["Bin"].ToString();

                            if (bin == "1")
                            {
                                new TypePassBeforeDelete(this).ShowDialog();

                                if (isPasswordOKForDelete == true)
                                {
                                    isPasswordOKForDelete = false;
                                    DeleteAllowed = true;
                                }
                            }
                            else
                            {
                                DeleteAllowed = true;
                            }
                        }
                    }

                    conn.Close();
                    conn.Dispose();
                }

                catch
                {
                }

            }
            else if (personalList.Visible == true)
            {

                // Reached only when neither allNotesList nor favoritesList is visible; the title
                // is taken from personalList.
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Bin from bin where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(personalList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();

                    if (reader.HasRows == true)
                    {
                        while (reader.Read())
                        {
                            string bin = reader["Bin"].ToString();

                            if (bin == "1")
                            {
                                new TypePassBeforeDelete(this).ShowDialog();

                                if (isPasswordOKForDelete == true)
                                {
                                    isPasswordOKForDelete = false;
                                    DeleteAllowed = true;
                                }
                            }
                            else
                            {
                                DeleteAllowed = true;
                            }
                        }
                    }

                    conn.Close();
                    conn.Dispose();
                }

                catch
                {
                }

            }
            else if (projectsList.Visible == true)
            {

                // Reached when the three lists before it are all not visible; projectsList
                // supplies the title for the Bin lookup.
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Bin from bin where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(projectsList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();

                    if (reader.HasRows == true)
                    {
                        while (reader.Read())
                        {
                            string bin = reader["Bin"].ToString();

                            if (bin == "1")
                            {
                                new TypePassBeforeDelete(this).ShowDialog();

                                if (isPasswordOKForDelete == true)
                                {
                                    isPasswordOKForDelete = false;
                                    DeleteAllowed = true;
                                }
                            }
                            else
                            {
                                DeleteAllowed = true;
                            }
                        }
                    }

                    conn.Close();
                    conn.Dispose();
                }

                catch
                {
                }

            }
            else if (workList.Visible == true)
            {

                // workList is checked only after the four lists before it; its selected title is
                // encrypted and looked up in bin as above.
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Bin from bin where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(workList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();

                    if (reader.HasRows == true)
                    {
                        while (reader.Read())
                        {
                            string bin = reader["Bin"].ToString();

                            if (bin == "1")
                            {
                                new TypePassBeforeDelete(this).ShowDialog();

                                if (isPasswordOKForDelete == true)
                                {
                                    isPasswordOKForDelete = false;
                                    DeleteAllowed = true;
                                }
                            }
                            else
                            {
                                DeleteAllowed = true;
                            }
                        }
                    }

                    conn.Close();
                    conn.Dispose();
                }

                catch
                {
                }

            }
            else if (hiddenList.Visible == true)
            {

                // hiddenList is the last candidate, so a note from it is checked only when every
                // list before it is not visible.
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Bin from bin where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(hiddenList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();

                    if (reader.HasRows == true)
                    {
                        while (reader.Read())
                        {
                            string bin = reader["Bin"].ToString();

                            if (bin == "1")
                            {
                                new TypePassBeforeDelete(this).ShowDialog();

                                if (isPasswordOKForDelete == true)
                                {
                                    isPasswordOKForDelete = false;
                                    DeleteAllowed = true;
                                }
                            }
                            else
                            {
                                DeleteAllowed = true;
                            }
                        }
                    }

                    conn.Close();
                    conn.Dispose();
                }

                catch
                {
                }

            }

        }

		#endregion

        // [Change] Methods
		#region Change

        public void ChangeToFavorites()
        {
            // The target section is fixed to Favorites; the first visible list supplies the title,
            // so calling this while favoritesList is shown rewrites the value the note presumably
            // already has.
            if (allNotesList.Visible == true)
            {
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    // Every row in notes whose encrypted Title matches is updated; a title with no
                    // match changes nothing and raises no error.
                    cmd.CommandText = "update notes set Section = 'Favorites' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(allNotesList.SelectedItem.ToString()));
                    // The affected-row count returned by ExecuteNonQuery is not used, so the
                    // caller cannot tell whether a note actually moved.
                    cmd.ExecuteNonQuery();
                    // Close is reached only when the update succeeded; an exception jumps to the
                    // empty catch and the change is silently skipped.
                    conn.Close();
                }

                catch
                {
                }
            }
            else if (favoritesList.Visible == true)
            {
                // Same update as the all-notes branch, taken only when favoritesList is the first
                // visible list.
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "update notes set Section = 'Favorites' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(favoritesList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
            else if (personalList.Visible == true)
            {
                // The note selected in personalList is moved to Favorites when that list is the
                // first visible one.
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "update notes set Section = 'Favorites' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(personalList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
            else if (projectsList.Visible == true)
            {
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "update notes set Section = 'Favorites' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(projectsList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
            else if (workList.Visible == true)
            {
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "update notes set Section = 'Favorites' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(workList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
            else if (hiddenList.Visible == true)
            {
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "update notes set Section = 'Favorites' where Title = @title";
                    // Moving a note from hiddenList straight to Favorites takes it out of the
                    // Hidden section without the section dialog that UnhideNote shows.
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(hiddenList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
        }

        /// <summary>
        /// Same flow as ChangeToFavorites with the written section fixed to Personal; the same
        /// order of lists decides which selection is used.
        /// </summary>
        public void ChangeToPersonal()
        {
            if (allNotesList.Visible == true)
            {
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    // Section gets the literal Personal, while the title is bound as an encrypted
                    // parameter so it matches the stored Title.
                    cmd.CommandText = "update notes set Section = 'Personal' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(allNotesList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
            else if (favoritesList.Visible == true)
            {
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "update notes set Section = 'Personal' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(favoritesList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
            else if (personalList.Visible == true)
            {
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "update notes set Section = 'Personal' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(personalList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
            else if (projectsList.Visible == true)
            {
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "update notes set Section = 'Personal' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(projectsList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
            else if (workList.Visible == true)
            {
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "update notes set Section = 'Personal' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(workList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
            else if (hiddenList.Visible == true)
            {
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "update notes set Section = 'Personal' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(hiddenList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
        }

        /// <summary>
        /// Same flow as ChangeToFavorites, writing Projects into Section for the selected note of
        /// the first visible list.
        /// </summary>
        public void ChangeToProjects()
        {
            if (allNotesList.Visible == true)
            {
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    // Example: with workList visible and its selected title encrypted to the
                    // stored value, that note's Section becomes Projects; with no match nothing
                    // changes.
                    cmd.CommandText = "update notes set Section = 'Projects' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(allNotesList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
            else if (favoritesList.Visible == true)
            {
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "update notes set Section = 'Projects' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(favoritesList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
            else if (personalList.Visible == true)
            {
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "update notes set Section = 'Projects' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(personalList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
            else if (projectsList.Visible == true)
            {
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "update notes set Section = 'Projects' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(projectsList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
            else if (workList.Visible == true)
            {
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "update notes set Section = 'Projects' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(workList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
            else if (hiddenList.Visible == true)
            {
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "update notes set Section = 'Projects' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(hiddenList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
        }

        /// <summary>
        /// Same flow as ChangeToFavorites, writing Work into Section for the selected note of the
        /// first visible list.
        /// </summary>
        public void ChangeToWork()
        {
            if (allNotesList.Visible == true)
            {
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "update notes set Section = 'Work' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(allNotesList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
            else if (favoritesList.Visible == true)
            {
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "update notes set Section = 'Work' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(favoritesList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
            else if (personalList.Visible == true)
            {
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "update notes set Section = 'Work' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(personalList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
            else if (projectsList.Visible == true)
            {
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "update notes set Section = 'Work' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(projectsList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
            else if (workList.Visible == true)
            {
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "update notes set Section = 'Work' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(workList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
            else if (hiddenList.Visible == true)
            {
                // Moving a note from hiddenList to Work also ends its Hidden status, because
                // Section is its only field changed here.
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "update notes set Section = 'Work' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(hiddenList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
        }

		#endregion

        #region Hide / Unhide

        /// <summary>
        /// Hides a note by writing Hidden into its Section column, the value that UnhideNote later
        /// replaces with a chosen section; applied from hiddenList it rewrites the same value.
        /// </summary>
        private void HideNote()
        {
            if (allNotesList.Visible == true)
            {

                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    // Like the Change methods, only Section is rewritten; the Bin flag for the
                    // title is left as it was, so protection survives hiding.
                    cmd.CommandText = "update notes set Section = 'Hidden' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(allNotesList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
            else if (favoritesList.Visible == true)
            {

                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "update notes set Section = 'Hidden' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(favoritesList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
            else if (personalList.Visible == true)
            {

                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "update notes set Section = 'Hidden' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(personalList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
            else if (projectsList.Visible == true)
            {

                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "update notes set Section = 'Hidden' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(projectsList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
            else if (workList.Visible == true)
            {

                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "update notes set Section = 'Hidden' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(workList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
            else if (hiddenList.Visible == true)
            {

                // When hiddenList is the visible list the selected note already carries Hidden, so
                // this update leaves the row as it was.
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "update notes set Section = 'Hidden' where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(hiddenList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }
            }
        }

        private void UnhideNote()
        {
            // The modal dialog runs first and receives this form; after it closes, sectionName is
            // read, and an empty value means no section was chosen, so no update is made.
            new UnhideNoteToSection(this).ShowDialog();

            if (sectionName != "")
            {
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    // Both values are bound as parameters, the chosen section as plain text,
                    // matching how the fixed-section methods write Section.
                    cmd.CommandText = "update notes set Section = @section where Title = @title";
                    cmd.Parameters.AddWithValue("@section", sectionName);
                    // Unlike the other methods, the title always comes from hiddenList whatever
                    // list is visible; with nothing selected there the call throws and ends in the
                    // empty catch.
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(hiddenList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }

                catch
                {
                }

                // Reset outside the try so it runs even when the update fails, leaving sectionName
                // empty for the next call.
                sectionName = "";
            }
        }

        #endregion

        #region Bin Protection ON = 1 / OFF = 0

        /// <summary>
        /// Takes a plain title and encrypts it here to match the bin table. After a successful
        /// update, CheckIfPassIsRequired on that title finds Bin "0" and sets DeleteAllowed without
        /// the password dialog.
        /// </summary>
        private void SetBinToCeroNoPassword(string title)
        {
            try
            {
                conn = new SQLiteConnection(db);
                conn.Open();
                cmd = conn.CreateCommand();
                // Bin is written as the text '0', matching the string comparison with "1" in
                // CheckIfPassIsRequired; because this is an update, a title with no bin row still
                // has none afterwards.
                cmd.CommandText = "update bin set Bin = '0' where Title = @title";
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                cmd.ExecuteNonQuery();
                // Any failure goes to the empty catch, so a failed clear leaves the old flag in
                // place and the caller is not told.
                conn.Close();
            }

            catch
            {
            }
        }

        #endregion
    }
}
