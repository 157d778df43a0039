/*
 * Deletes, copies and reads note rows in a SQLite database, and sets the form's look at startup.
 * Each data method acts on whichever note list is visible, checked in the fixed order All,
 * Favorites, Personal, Projects, Work, Hidden. It matches rows by comparing the Title column with
 * the encrypted text of that list's selected item. SaveToRestore fills the shared trashList from
 * the notes table, and SendToTrash writes that buffer into the trash table and then empties it, so
 * SaveToRestore must run first. The conn, cmd and reader form fields are reused by every method
 * here, and each call replaces them. LoadTheme picks a theme from the "app" setting, and
 * DetectRunningInstance ends the process when another process with the same name is running.
 */
using System;
using System.Linq;
using System.IO;
using DevExpress.XtraEditors;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Configuration;
using System.Data.SQLite;
using DevExpress.XtraSpellChecker;
using iTextSharp.text;
using iTextSharp.text.pdf;
using DevExpress.XtraRichEdit;
using Xceed.Words.NET;
using DevExpress.XtraRichEdit.Export.Rtf;
using DevExpress.XtraRichEdit.Export.OpenDocument;
using DevExpress.XtraRichEdit.API.Native;
using mwinlib32;
using encrlib;
using AppFonts;
using App.Helper;
using App.Configuration;
using System.ComponentModel.Design;

namespace xnoter
{
    public partial class Main : DevExpress.XtraEditors.XtraForm
    {
        // deleting notes from bin
        private void DeleteFromBin()
        {
            //All 
            if (allNotesList.Visible == true)
            {
                // Only the first visible list in the fixed order is used, and if no list is
                // visible nothing is deleted. The selected text is encrypted before the compare,
                // so a bin row is found only when its stored Title equals that encrypted form.
                try
                {
                    // conn and cmd are form fields shared with the other methods here; each call
                    // replaces them with a new connection to the db connection string.
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "delete from bin where" + " Title = @title";
                    // With no selection, SelectedItem is null and ToString throws inside this try.
                    // The empty catch swallows that, and the method returns without deleting
                    // anything.
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(allNotesList.SelectedItem.ToString()));
                    // The delete has no row limit, so every bin row with this encrypted title is
                    // removed; zero matches is not an error.
                    cmd.ExecuteNonQuery();
                    conn.Close();
                    conn.Dispose();
                }
                catch
                {

                }
            }
            //Favorites
            else if (favoritesList.Visible == true)
            {
                // Same delete as the All branch, keyed on the Favorites selection.
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "delete from bin where" + " Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(favoritesList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                    conn.Dispose();
                }
                catch
                {

                }
            }
            //Personal
            else if (personalList.Visible == true)
            {
                // Same delete, keyed on the Personal selection.
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "delete from bin where" + " Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(personalList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                    conn.Dispose();
                }
                catch
                {

                }
            }
            //Projects
            else if (projectsList.Visible == true)
            {
                // Same delete, keyed on the Projects selection.
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "delete from bin where" + " Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(projectsList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                    conn.Dispose();
                }
                catch
                {

                }
            }
            //Work
            else if (workList.Visible == true)
            {
                // Same delete, keyed on the Work selection.
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "delete from bin where" + " Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(workList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                    conn.Dispose();
                }
                catch
                {

                }
            }
            //Hidden
            else if (hiddenList.Visible == true)
            {
                // Same delete, keyed on the Hidden selection, the last list checked; nothing runs
                // when all six lists are hidden.
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "delete from bin where" + " Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(hiddenList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    conn.Close();
                    conn.Dispose();
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Copies the selected note's row from the notes table into trashList, where SendToTrash
        /// reads it later, so this must run while the row still exists in notes. It uses the same
        /// visible-list order as DeleteFromBin, and a title with no row leaves trashList unchanged.
        /// </summary>
        private void SaveToRestore()
        {
            // All
            if (allNotesList.Visible == true)
            {
                // The title is read before the try, so a missing selection throws a
                // NullReferenceException out of this method instead of being swallowed like the
                // failures inside the try.
                string restoreNoteTitle = allNotesList.SelectedItem.ToString();
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    // Section is read along with the four encrypted columns; unlike them it is
                    // kept as plain text and is not decrypted below.
                    cmd.CommandText = "select Title, Notes, Date, Last_Access, Section from notes where" + " Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(restoreNoteTitle));
                    cmd.ExecuteNonQuery();
                    reader = cmd.ExecuteReader();
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            // Each row inserts its five values at indices 0 to 4, pushing earlier
                            // entries back. With two matching rows A then B, the list ends as B's
                            // five values followed by A's, so SendToTrash, which reads only
                            // indices 0 to 4, gets the last row read.
                            trashList.Insert(0, Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                            trashList.Insert(1, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()));
                            trashList.Insert(2, Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                            trashList.Insert(3, Encrypter.TripleDESDecrypt(reader["Last_Access"].ToString()));
                            // Index 4 keeps Section as raw text, and SendToTrash binds it
                            // unencrypted to match.
                            trashList.Insert(4, reader["Section"].ToString());
                        }
                    }
                    conn.Close();
                    conn.Dispose();
                }
                catch
                {

                }
            }
            // Favorites
            else if (favoritesList.Visible == true)
            {
                // Same copy as the All branch, taking the title from the Favorites selection, with
                // the same uncaught failure on a null selection.
                string restoreNoteTitle = favoritesList.SelectedItem.ToString();
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Title, Notes, Date, Last_Access, Section from notes where" + " Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(restoreNoteTitle));
                    cmd.ExecuteNonQuery();
                    reader = cmd.ExecuteReader();
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            trashList.Insert(0, Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                            trashList.Insert(1, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()));
                            trashList.Insert(2, Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                            trashList.Insert(3, Encrypter.TripleDESDecrypt(reader["Last_Access"].ToString()));
                            trashList.Insert(4, reader["Section"].ToString());
                        }
                    }
                    conn.Close();
                    conn.Dispose();
                }
                catch
                {

                }
            }
            // Personal
            else if (personalList.Visible == true)
            {
                // Same copy, taking the title from the Personal selection.
                string restoreNoteTitle = personalList.SelectedItem.ToString();
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Title, Notes, Date, Last_Access, Section from notes where" + " Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(restoreNoteTitle));
                    cmd.ExecuteNonQuery();
                    reader = cmd.ExecuteReader();
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            trashList.Insert(0, Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                            trashList.Insert(1, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()));
                            trashList.Insert(2, Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                            trashList.Insert(3, Encrypter.TripleDESDecrypt(reader["Last_Access"].ToString()));
                            trashList.Insert(4, reader["Section"].ToString());
                        }
                    }
                    conn.Close();
                    conn.Dispose();
                }
                catch
                {

                }
            }
            // Projects
            else if (projectsList.Visible == true)
            {
                // Same copy, taking the title from the Projects selection.
                string restoreNoteTitle = projectsList.SelectedItem.ToString();
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Title, Notes, Date, Last_Access, Section from notes where" + " Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(restoreNoteTitle));
                    cmd.ExecuteNonQuery();
                    reader = cmd.ExecuteReader();
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            trashList.Insert(0, Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                            trashList.Insert(1, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()));
                            trashList.Insert(2, Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                            trashList.Insert(3, Encrypter.TripleDESDecrypt(reader["Last_Access"].ToString()));
                            trashList.Insert(4, reader["Section"].ToString());
                        }
                    }
                    conn.Close();
                    conn.Dispose();
                }
                catch
                {

                }
            }
            // Work
            else if (workList.Visible == true)
            {
                // Same copy, taking the title from the Work selection.
                string restoreNoteTitle = workList.SelectedItem.ToString();
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Title, Notes, Date, Last_Access, Section from notes where" + " Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(restoreNoteTitle));
                    cmd.ExecuteNonQuery();
                    reader = cmd.ExecuteReader();
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            trashList.Insert(0, Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                            trashList.Insert(1, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()));
                            trashList.Insert(2, Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                            trashList.Insert(3, Encrypter.TripleDESDecrypt(reader["Last_Access"].ToString()));
                            trashList.Insert(4, reader["Section"].ToString());
                        }
                    }
                    conn.Close();
                    conn.Dispose();
                }
                catch
                {

                }
            }
            // Hidden
            else if (hiddenList.Visible == true)
            {
                // Same copy, taking the title from the Hidden selection; when no list is visible
                // trashList is left as it was.
                string restoreNoteTitle = hiddenList.SelectedItem.ToString();
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Title, Notes, Date, Last_Access, Section from notes where" + " Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(restoreNoteTitle));
                    cmd.ExecuteNonQuery();
                    reader = cmd.ExecuteReader();
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            trashList.Insert(0, Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                            trashList.Insert(1, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()));
                            trashList.Insert(2, Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                            trashList.Insert(3, Encrypter.TripleDESDecrypt(reader["Last_Access"].ToString()));
                            trashList.Insert(4, reader["Section"].ToString());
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

        // sending items to the trash notes
        private void SendToTrash()
        {
            // trashList must already hold at least five entries in the order Title, Notes, Date,
            // Last_Access, Section, as SaveToRestore leaves it. These reads are outside the try,
            // so an exception from a short or empty list reaches the caller and the list is not
            // cleared.
            string sendToTrashTitle = trashList[0];
            string sendToTrashNotes = trashList[1];
            string sendToTrashDate = trashList[2];
            string sendToTrashAccess = trashList[3];
            string sendToTrashSection = trashList[4];
            try
            {
                conn = new SQLiteConnection(db);
                conn.Open();
                cmd = conn.CreateCommand();
                // The column order here matches the five values read above, so the indices in
                // trashList and the parameter names must be kept in step.
                cmd.CommandText = "insert into trash (Title, Notes, Date, Last_Access, Section) values (@title, @notes, @date, @access, @section)";
                // The four text fields are encrypted again on the way in, reversing the decryption
                // done in SaveToRestore, so trash rows hold the same encrypted form as notes rows.
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(sendToTrashTitle));
                cmd.Parameters.AddWithValue("@notes", Encrypter.TripleDESEncrypt(sendToTrashNotes));
                cmd.Parameters.AddWithValue("@date", Encrypter.TripleDESEncrypt(sendToTrashDate));
                cmd.Parameters.AddWithValue("@access", Encrypter.TripleDESEncrypt(sendToTrashAccess));
                // Section is bound as read, in plain text, just as it came from the notes table.
                cmd.Parameters.AddWithValue("@section", sendToTrashSection);
                cmd.ExecuteNonQuery();
                conn.Close();
                conn.Dispose();
            }
            catch
            {

            }
            // The list is cleared even when the insert failed and its exception was swallowed, so
            // the buffered note is dropped either way. The next SaveToRestore then starts from an
            // empty list rather than adding in front of old entries.
            trashList.Clear();
        }

        /// <summary>
        /// Light styling gives the main menu and all six note lists the form's own BackColor, and
        /// switches the five menus to the Professional renderer. The shadow border applies to the
        /// form itself.
        /// </summary>
        private void LightTheme()
        {
            // settings
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;

            // main form
            this.mainMenu.BackColor = this.BackColor;
            
            // notes menu
            this.allNotesList.BackColor = this.BackColor;
            // The lists are set one by one; a list left out here would keep its designer colour.
            this.favoritesList.BackColor = this.BackColor;
            this.personalList.BackColor = this.BackColor;
            this.projectsList.BackColor = this.BackColor;
            this.workList.BackColor = this.BackColor;
            this.hiddenList.BackColor = this.BackColor;
            
            // menus
            this.mainMenu.RenderMode = ToolStripRenderMode.Professional;
            // Each of these menus gets the Professional renderer individually, so adding a new
            // menu means adding a line here.
            this.taskBarIconMenu.RenderMode = ToolStripRenderMode.Professional;
            this.selectedNoteMenu.RenderMode = ToolStripRenderMode.Professional;
            this.simpleMenu.RenderMode = ToolStripRenderMode.Professional;
            this.stickiesOnlyMenu.RenderMode = ToolStripRenderMode.Professional;
        }

        /// <summary>
        /// Classic styling changes only the main menu background. The border effect, list colours
        /// and menu render modes keep whatever values they already had, so calling this after
        /// LightTheme leaves most of the light settings in place.
        /// </summary>
        private void ClassicTheme()
        {
            // menus
            this.mainMenu.BackColor = Color.White;
        }

        // load theme
        public void LoadTheme()
        {
            // Any exception while reading the setting or styling controls is swallowed, and the
            // controls keep whatever look they already had.
            try
            {
                // A missing "app" key gives null, which matches no case and falls to default. The
                // compare is case-sensitive, so light is used unless the value is exactly
                // "classic"; for example "Classic" still gives light.
                switch (ConfigurationManager.AppSettings["app"])
                {
                    case "light":
                        LightTheme();
                        break;

                    case "classic":
                        ClassicTheme();
                        break;

                    // The default branch repeats the light case, so unknown values and a missing
                    // key behave the same as "light".
                    default:
                        LightTheme();
                        break;
                }
            }
            catch
            {

            }
        }
        
        // detecting running instance of app
        private void DetectRunningInstance()
        {
            // If the process lookup throws, the catch lets startup carry on as if no other
            // instance were running.
            try
            {
                // The name is the entry assembly's file name without its extension; for example
                // C:\Apps\Notes.exe gives Notes. The count includes the current process, so a
                // value above 1 means at least one other process has that name, whichever
                // executable it came from.
                if (Process.GetProcessesByName(Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location)).Count() > 1)
                {
                    // The dialog is modal, so the exit happens only after the user closes it.
                    new RunningInstanceMessage().ShowDialog();
                    // Environment.Exit(0) ends the whole process with exit code 0, not just this
                    // form, so no later startup code runs.
                    Environment.Exit(0);
                }
            }
            catch
            {

            }
        }

        // password require check
        private void PassRequireCheck()
        {
            // All
            if (allNotesList.Visible == true)
            {
                // Reads the Bin column of the selected note's bin row and copies it onto the
                // secure-note menu item's check mark. It uses the same visible-list order as the
                // methods above.
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Bin from bin where" + " Title = @title";
                    // A null selection throws inside this try and is swallowed, so the check mark
                    // keeps its previous state.
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(allNotesList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    reader = cmd.ExecuteReader();
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            // Bin is compared as text, and only a value whose string form is
                            // exactly "1" checks the item. 0, an empty string or a database null,
                            // which turns into an empty string, all uncheck it. With several
                            // matching rows the last one read decides, and with none the check
                            // mark is left unchanged.
                            string bin = reader["Bin"].ToString();
                            if (bin == "1")
                            {
                                secureNoteToolStripMenuItem.Checked = true;
                            }
                            else
                            {
                                secureNoteToolStripMenuItem.Checked = false;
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
            // Favorites
            else if (favoritesList.Visible == true)
            {
                // Same check as the All branch, keyed on the Favorites selection.
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Bin from bin where" + " Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(favoritesList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    reader = cmd.ExecuteReader();
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            string bin = reader["Bin"].ToString();
                            if (bin == "1")
                            {
                                secureNoteToolStripMenuItem.Checked = true;
                            }
                            else
                            {
                                secureNoteToolStripMenuItem.Checked = false;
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
            // Personal
            else if (personalList.Visible == true)
            {
                // Same check, keyed on the Personal selection.
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Bin from bin where" + " Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(personalList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    reader = cmd.ExecuteReader();
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            string bin = reader["Bin"].ToString();
                            if (bin == "1")
                            {
                                secureNoteToolStripMenuItem.Checked = true;
                            }
                            else
                            {
                                secureNoteToolStripMenuItem.Checked = false;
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
            // Projects
            else if (projectsList.Visible == true)
            {
                // Same check, keyed on the Projects selection.
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Bin from bin where" + " Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(projectsList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    reader = cmd.ExecuteReader();
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            string bin = reader["Bin"].ToString();
                            if (bin == "1")
                            {
                                secureNoteToolStripMenuItem.Checked = true;
                            }
                            else
                            {
                                secureNoteToolStripMenuItem.Checked = false;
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
            // Work
            else if (workList.Visible == true)
            {
                // Same check, keyed on the Work selection.
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Bin from bin where" + " Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(workList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    reader = cmd.ExecuteReader();
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            string bin = reader["Bin"].ToString();
                            if (bin == "1")
                            {
                                secureNoteToolStripMenuItem.Checked = true;
                            }
                            else
                            {
                                secureNoteToolStripMenuItem.Checked = false;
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
            // Hidden
            else if (hiddenList.Visible == true)
            {
                // Same check, keyed on the Hidden selection; if no list is visible the menu item
                // is not touched.
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Bin from bin where" + " Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(hiddenList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();
                    reader = cmd.ExecuteReader();
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            string bin = reader["Bin"].ToString();
                            if (bin == "1")
                            {
                                secureNoteToolStripMenuItem.Checked = true;
                            }
                            else
                            {
                                secureNoteToolStripMenuItem.Checked = false;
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
    }
}
