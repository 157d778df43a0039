using System;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;
using System.Security.Cryptography;

using DevExpress.XtraEditors;

using App.Configuration;
using App.Helper;

using System.Data.SQLite;
using System.Security.AccessControl;
using System.Linq;
using encrlib;

namespace xnoter
{
    partial class Main
    {
        /// <summary>
        /// Lang.importHint stays in the label while ImportFile runs. SetLabelHintText replaces it
        /// afterwards.
        /// </summary>
        private void importFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            labelHint.Text = Lang.importHint;
            ImportFile();
            SetLabelHintText();
        }

        private void importToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            labelHint.Text = Lang.importHint;
            ImportFile();
            SetLabelHintText();
        }

        /// <summary>
        /// Unlike the two import handlers above, this one leaves the hint label untouched.
        /// </summary>
        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportFile();
        }

        private void normalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Every size keeps the window 40 pixels wider and 130 taller than the lists. Here that
            // is 370x530 against 330x400; the others are 430/300, 630/500 and 700/560.
            Size = new Size(370, 530);

            allNotesList.Size = new Size(330, 400);
            favoritesList.Size = new Size(330, 400);
            personalList.Size = new Size(330, 400);
            projectsList.Size = new Size(330, 400);
            workList.Size = new Size(330, 400);
            hiddenList.Size = new Size(330, 400);
            // Size is set first so Height below is the new height. The window then moves so its
            // bottom edge sits on the bottom of the working area of the screen holding its
            // top-left corner, keeping its X.
            Screen myScreen = Screen.FromPoint(Location);
            Location = new Point(Location.X, myScreen.WorkingArea.Bottom - Height);

            // Each size handler sets all four check marks, so only one size shows as checked.
            normalToolStripMenuItem.Checked = true;
            smallToolStripMenuItem.Checked = false;
            mediumToolStripMenuItem.Checked = false;
            largeToolStripMenuItem.Checked = false;

            // mwinH stores the window height as text, one of 530, 430, 630 or 700 across the size
            // handlers.
            sp.SaveSettings("mwinH", "530");
        }

        private void smallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Window 430 high for lists of 300, the same 130-pixel margin as the other sizes.
            Size = new Size(370, 430);
            allNotesList.Size = new Size(330, 300);
            favoritesList.Size = new Size(330, 300);
            personalList.Size = new Size(330, 300);
            projectsList.Size = new Size(330, 300);
            workList.Size = new Size(330, 300);
            hiddenList.Size = new Size(330, 300);
            Screen myScreen = Screen.FromPoint(Location);
            Location = new Point(Location.X, myScreen.WorkingArea.Bottom - Height);

            normalToolStripMenuItem.Checked = false;
            smallToolStripMenuItem.Checked = true;
            mediumToolStripMenuItem.Checked = false;
            largeToolStripMenuItem.Checked = false;

            sp.SaveSettings("mwinH", "430");
        }

        private void mediumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Window 630 high for lists of 500.
            Size = new Size(370, 630);
            allNotesList.Size = new Size(330, 500);
            favoritesList.Size = new Size(330, 500);
            personalList.Size = new Size(330, 500);
            projectsList.Size = new Size(330, 500);
            workList.Size = new Size(330, 500);
            hiddenList.Size = new Size(330, 500);
            Screen myScreen = Screen.FromPoint(Location);
            Location = new Point(Location.X, myScreen.WorkingArea.Bottom - Height);

            normalToolStripMenuItem.Checked = false;
            smallToolStripMenuItem.Checked = false;
            mediumToolStripMenuItem.Checked = true;
            largeToolStripMenuItem.Checked = false;

            sp.SaveSettings("mwinH", "630");
        }

        private void largeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Window 700 high for lists of 560.
            Size = new Size(370, 700);
            allNotesList.Size = new Size(330, 560);
            favoritesList.Size = new Size(330, 560);
            personalList.Size = new Size(330, 560);
            projectsList.Size = new Size(330, 560);
            workList.Size = new Size(330, 560);
            hiddenList.Size = new Size(330, 560);
            Screen myScreen = Screen.FromPoint(Location);
            Location = new Point(Location.X, myScreen.WorkingArea.Bottom - Height);

            normalToolStripMenuItem.Checked = false;
            smallToolStripMenuItem.Checked = false;
            mediumToolStripMenuItem.Checked = false;
            largeToolStripMenuItem.Checked = true;

            sp.SaveSettings("mwinH", "700");
        }

        private void allNotesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // View stores the section as a number: 0 all notes, 1 favorites, 2 personal, 3
            // projects, 4 work.
            sp.SaveSettings("View", "0");

            // Leaving the hidden section restores the hide item text that the hidden handler
            // changed to unhide.
            if (hideToolStripMenuItem.Text != Lang.hide)
            {
                hideToolStripMenuItem.Text = Lang.hide;
            }

            allNotesToolStripMenuItem.Checked = true;
            favoritesToolStripMenuItem.Checked = false;
            personalToolStripMenuItem.Checked = false;
            projectsToolStripMenuItem.Checked = false;
            workToolStripMenuItem.Checked = false;
            hiddenToolStripMenuItem.Checked = false;

            // These items are hidden while in the hidden section and shown again for every
            // ordinary section.
            changeSectionToolStripMenuItem.Visible = true;
            secureNoteToolStripMenuItem.Visible = true;
            shareToolStripMenuItem.Visible = true;
            sendToStickyToolStripMenuItem.Visible = true;

            // Only the chosen list is left visible before ReadData reloads the notes.
            allNotesList.Visible = true;
            favoritesList.Visible = false;
            personalList.Visible = false;
            projectsList.Visible = false;
            workList.Visible = false;
            hiddenList.Visible = false;

            ReadData();

            SetLabelHintText();
        }

        /// <summary>
        /// Same steps as allNotesToolStripMenuItem_Click, with View 1 and the favorites list shown.
        /// </summary>
        private void favoritesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sp.SaveSettings("View", "1");

            if (hideToolStripMenuItem.Text != Lang.hide)
            {
                hideToolStripMenuItem.Text = Lang.hide;
            }

            allNotesToolStripMenuItem.Checked = false;
            favoritesToolStripMenuItem.Checked = true;
            personalToolStripMenuItem.Checked = false;
            projectsToolStripMenuItem.Checked = false;
            workToolStripMenuItem.Checked = false;

            changeSectionToolStripMenuItem.Visible = true;
            secureNoteToolStripMenuItem.Visible = true;
            hiddenToolStripMenuItem.Checked = false;
            shareToolStripMenuItem.Visible = true;
            sendToStickyToolStripMenuItem.Visible = true;

            allNotesList.Visible = false;
            favoritesList.Visible = true;
            personalList.Visible = false;
            projectsList.Visible = false;
            workList.Visible = false;
            hiddenList.Visible = false;

            ReadData();

            SetLabelHintText();
        }

        /// <summary>
        /// Same steps with View 2 and the personal list shown.
        /// </summary>
        private void personalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sp.SaveSettings("View", "2");

            if (hideToolStripMenuItem.Text != Lang.hide)
            {
                hideToolStripMenuItem.Text = Lang.hide;
            }

            allNotesToolStripMenuItem.Checked = false;
            favoritesToolStripMenuItem.Checked = false;
            personalToolStripMenuItem.Checked = true;
            projectsToolStripMenuItem.Checked = false;
            workToolStripMenuItem.Checked = false;

            changeSectionToolStripMenuItem.Visible = true;
            secureNoteToolStripMenuItem.Visible = true;
            hiddenToolStripMenuItem.Checked = false;
            shareToolStripMenuItem.Visible = true;
            sendToStickyToolStripMenuItem.Visible = true;

            allNotesList.Visible = false;
            favoritesList.Visible = false;
            personalList.Visible = true;
            projectsList.Visible = false;
            workList.Visible = false;
            hiddenList.Visible = false;

            ReadData();

            SetLabelHintText();
        }

        /// <summary>
        /// Same steps with View 3 and the projects list shown.
        /// </summary>
        private void projectsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sp.SaveSettings("View", "3");

            if (hideToolStripMenuItem.Text != Lang.hide)
            {
                hideToolStripMenuItem.Text = Lang.hide;
            }

            allNotesToolStripMenuItem.Checked = false;
            favoritesToolStripMenuItem.Checked = false;
            personalToolStripMenuItem.Checked = false;
            projectsToolStripMenuItem.Checked = true;
            workToolStripMenuItem.Checked = false;

            changeSectionToolStripMenuItem.Visible = true;
            secureNoteToolStripMenuItem.Visible = true;
            hiddenToolStripMenuItem.Checked = false;
            shareToolStripMenuItem.Visible = true;
            sendToStickyToolStripMenuItem.Visible = true;

            allNotesList.Visible = false;
            favoritesList.Visible = false;
            personalList.Visible = false;
            projectsList.Visible = true;
            workList.Visible = false;
            hiddenList.Visible = false;

            ReadData();

            SetLabelHintText();
        }

        /// <summary>
        /// Same steps with View 4 and the work list shown.
        /// </summary>
        private void workToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sp.SaveSettings("View", "4");

            if (hideToolStripMenuItem.Text != Lang.hide)
            {
                hideToolStripMenuItem.Text = Lang.hide;
            }

            allNotesToolStripMenuItem.Checked = false;
            favoritesToolStripMenuItem.Checked = false;
            personalToolStripMenuItem.Checked = false;
            projectsToolStripMenuItem.Checked = false;
            workToolStripMenuItem.Checked = true;

            changeSectionToolStripMenuItem.Visible = true;
            secureNoteToolStripMenuItem.Visible = true;
            hiddenToolStripMenuItem.Checked = false;
            shareToolStripMenuItem.Visible = true;
            sendToStickyToolStripMenuItem.Visible = true;

            allNotesList.Visible = false;
            favoritesList.Visible = false;
            personalList.Visible = false;
            projectsList.Visible = false;
            workList.Visible = true;
            hiddenList.Visible = false;

            ReadData();

            SetLabelHintText();
        }

        private void hiddenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts only while the hidden list is not already showing, so choosing the menu again
            // inside the hidden section does nothing.
            if (!hiddenList.Visible)
            {
                // Any exception inside, from the registry lookup, the dialog or ReadData, ends the
                // handler with no message shown.
                try
                {

                    Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser;
                    registryKey = registryKey.OpenSubKey(@"Control Panel\Desktop");

                    // The unlock dialog only appears when the current user's Control Panel\Desktop
                    // key holds a value named ActiveScreen. Without that value the click leaves
                    // the view unchanged and shows nothing.
                    if (registryKey.GetValueNames().Contains("ActiveScreen"))
                    {
                        UnlockHiddenSection unlockHS = new UnlockHiddenSection(this);
                        unlockHS.ShowDialog();

                        // showHidden is read after the modal unlock dialog closes. It is cleared
                        // straight away so a later attempt to enter the hidden section does not
                        // reuse this result.
                        if (showHidden)
                        {
                            showHidden = false;

                            // The hide item reads as unhide while the hidden section is shown.
                            // Every other section handler puts Lang.hide back.
                            if (hideToolStripMenuItem.Text != Lang.unhide)
                            {
                                hideToolStripMenuItem.Text = Lang.unhide;
                            }

                            // Unlike the other section handlers, no View value is saved here, so
                            // the stored view stays on the last ordinary section.
                            allNotesToolStripMenuItem.Checked = false;
                            favoritesToolStripMenuItem.Checked = false;
                            personalToolStripMenuItem.Checked = false;
                            projectsToolStripMenuItem.Checked = false;
                            workToolStripMenuItem.Checked = false;
                            hiddenToolStripMenuItem.Checked = true;

                            allNotesList.Visible = false;
                            favoritesList.Visible = false;
                            personalList.Visible = false;
                            projectsList.Visible = false;
                            workList.Visible = false;
                            hiddenList.Visible = true;

                            // In the hidden section the change-section, secure, share and sticky
                            // items are hidden. Each ordinary section handler makes them visible
                            // again.
                            changeSectionToolStripMenuItem.Visible = false;
                            secureNoteToolStripMenuItem.Visible = false;
                            shareToolStripMenuItem.Visible = false;
                            sendToStickyToolStripMenuItem.Visible = false;

                            ReadData();

                            SetLabelHintText();
                        }
                    }
                    registryKey.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// ReadData runs after ChangeToFavorites so the lists reflect the change.
        /// </summary>
        private void favoritesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ChangeToFavorites();
            ReadData();
        }

        /// <summary>
        /// ReadData runs after ChangeToPersonal so the lists reflect the change.
        /// </summary>
        private void personalToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ChangeToPersonal();
            ReadData();
        }

        private void projectsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ChangeToProjects();
            ReadData();
        }

        private void workToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ChangeToWork();
            ReadData();
        }

        private void hiddenList_DoubleClick(object sender, EventArgs e)
        {
            if (hiddenList.SelectedItems.Count > 0)
            {
                // With Psw set to "1", opening goes through the bin table lookup. Otherwise the
                // selected note opens straight away.
                if (ConfigurationManager.AppSettings["Psw"] == "1")
                {
                    // If opening the database, the lookup or the dialogs throw, the handler ends
                    // with no message and the note stays closed.
                    try
                    {
                        conn = new SQLiteConnection(db);
                        conn.Open();

                        cmd = conn.CreateCommand();
                        cmd.CommandText = "select Bin from bin where Title = @title";
                        // Titles in the bin table are compared in encrypted form, so the selected
                        // title is encrypted before the lookup. A row is found only if
                        // TripleDESEncrypt gives the same output each time for the same title.
                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(hiddenList.SelectedItem.ToString()));
                        cmd.ExecuteNonQuery();

                        reader = cmd.ExecuteReader();
                        // With Psw on and no matching row in the bin table, nothing opens and no
                        // message is shown.
                        if (reader.HasRows)
                        {
                            // Every row with this title is handled in turn, so duplicate titles
                            // give one password prompt or one ReadNote window per row.
                            while (reader.Read())
                            {
                                // A Bin value of "1" means the note needs the password first. Any
                                // other value opens it directly.
                                if (reader["Bin"].ToString().Equals("1"))
                                {
                                    TypePass tp = new TypePass(this);
                                    tp.ShowDialog();

                                    // isPassCorrect is read after the modal TypePass dialog
                                    // closes. It is cleared at once so the next locked note asks
                                    // for the password again.
                                    if (isPassCorrect)
                                    {
                                        isPassCorrect = false;

                                        // d must be fully assigned before it is passed on. Any
                                        // field added to Data also has to be set here and in every
                                        // copy of this block.
                                        Data d;
                                        d.filename = hiddenList.SelectedItem.ToString();
                                        ReadNote readNote = new ReadNote(d, this);
                                        readNote.Show();
                                    }  
                                }
                                else
                                {
                                    Data d;
                                    d.filename = hiddenList.SelectedItem.ToString();
                                    ReadNote readNote = new ReadNote(d, this);
                                    readNote.Show();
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
                    Data d;
                    d.filename = hiddenList.SelectedItem.ToString();
                    ReadNote readNote = new ReadNote(d, this);
                    readNote.Show();
                }
            }
        }

        /// <summary>
        /// Same steps as hiddenList_DoubleClick, applied to the work list. Keep all the
        /// double-click handlers in step when changing the lookup or the password rule.
        /// </summary>
        private void workList_DoubleClick(object sender, EventArgs e)
        {
            if (workList.SelectedItems.Count > 0)
            {
                if (ConfigurationManager.AppSettings["Psw"] == "1")
                {
                    try
                    {
                        conn = new SQLiteConnection(db);
                        conn.Open();

                        cmd = conn.CreateCommand();
                        cmd.CommandText = "select Bin from bin where Title = @title";
                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(workList.SelectedItem.ToString()));
                        cmd.ExecuteNonQuery();

                        reader = cmd.ExecuteReader();
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                if (reader["Bin"].ToString().Equals("1"))
                                {
                                    TypePass tp = new TypePass(this);
                                    tp.ShowDialog();

                                    if (isPassCorrect)
                                    {
                                        isPassCorrect = false;

                                        Data d;
                                        d.filename = workList.SelectedItem.ToString();
                                        ReadNote readNote = new ReadNote(d, this);
                                        readNote.Show();
                                    }
                                }
                                else
                                {
                                    Data d;
                                    d.filename = workList.SelectedItem.ToString();
                                    ReadNote readNote = new ReadNote(d, this);
                                    readNote.Show();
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
                    Data d;
                    d.filename = workList.SelectedItem.ToString();
                    ReadNote readNote = new ReadNote(d, this);
                    readNote.Show();
                }
            }
        }

        /// <summary>
        /// Same steps as hiddenList_DoubleClick, applied to the projects list.
        /// </summary>
        private void projectsList_DoubleClick(object sender, EventArgs e)
        {
            if (projectsList.SelectedItems.Count > 0)
            {
                if (ConfigurationManager.AppSettings["Psw"] == "1")
                {
                    try
                    {
                        conn = new SQLiteConnection(db);
                        conn.Open();

                        cmd = conn.CreateCommand();
                        cmd.CommandText = "select Bin from bin where Title = @title";
                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(projectsList.SelectedItem.ToString()));
                        cmd.ExecuteNonQuery();

                        reader = cmd.ExecuteReader();
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                if (reader["Bin"].ToString().Equals("1"))
                                {
                                    TypePass tp = new TypePass(this);
                                    tp.ShowDialog();

                                    if (isPassCorrect)
                                    {
                                        isPassCorrect = false;

                                        Data d;
                                        d.filename = projectsList.SelectedItem.ToString();
                                        ReadNote readNote = new ReadNote(d, this);
                                        readNote.Show();
                                    }
                                }
                                else
                                {
                                    Data d;
                                    d.filename = projectsList.SelectedItem.ToString();
                                    ReadNote readNote = new ReadNote(d, this);
                                    readNote.Show();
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
                    Data d;
                    d.filename = projectsList.SelectedItem.ToString();
                    ReadNote readNote = new ReadNote(d, this);
                    readNote.Show();
                }
            }
        }

        /// <summary>
        /// Same steps as hiddenList_DoubleClick, applied to the personal list.
        /// </summary>
        private void personalList_DoubleClick(object sender, EventArgs e)
        {
            if (personalList.SelectedItems.Count > 0)
            {
                if (ConfigurationManager.AppSettings["Psw"] == "1")
                {
                    try
                    {
                        conn = new SQLiteConnection(db);
                        conn.Open();

                        cmd = conn.CreateCommand();
                        cmd.CommandText = "select Bin from bin where Title = @title";
                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(personalList.SelectedItem.ToString()));
                        cmd.ExecuteNonQuery();

                        reader = cmd.ExecuteReader();
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                if (reader["Bin"].ToString().Equals("1"))
                                {
                                    TypePass tp = new TypePass(this);
                                    tp.ShowDialog();

                                    if (isPassCorrect)
                                    {
                                        isPassCorrect = false;

                                        Data d;
                                        d.filename = personalList.SelectedItem.ToString();
                                        ReadNote readNote = new ReadNote(d, this);
                                        readNote.Show();
                                    }
                                }
                                else
                                {
                                    Data d;
                                    d.filename = personalList.SelectedItem.ToString();
                                    ReadNote readNote = new ReadNote(d, this);
                                    readNote.Show();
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
                    Data d;
                    d.filename = personalList.SelectedItem.ToString();
                    ReadNote readNote = new ReadNote(d, this);
                    readNote.Show();
                }
            }
        }

        /// <summary>
        /// Same steps as hiddenList_DoubleClick, applied to the favorites list.
        /// </summary>
        private void favoritesList_DoubleClick(object sender, EventArgs e)
        {
            if (favoritesList.SelectedItems.Count > 0)
            {
                if (ConfigurationManager.AppSettings["Psw"] == "1")
                {
                    try
                    {
                        conn = new SQLiteConnection(db);
                        conn.Open();

                        cmd = conn.CreateCommand();
                        cmd.CommandText = "select Bin from bin where Title = @title";
                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(favoritesList.SelectedItem.ToString()));
                        cmd.ExecuteNonQuery();

                        reader = cmd.ExecuteReader();
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                if (reader["Bin"].ToString().Equals("1"))
                                {
                                    TypePass tp = new TypePass(this);
                                    tp.ShowDialog();

                                    if (isPassCorrect)
                                    {
                                        isPassCorrect = false;

                                        Data d;
                                        d.filename = favoritesList.SelectedItem.ToString();
                                        ReadNote readNote = new ReadNote(d, this);
                                        readNote.Show();
                                    }
                                }
                                else
                                {
                                    Data d;
                                    d.filename = favoritesList.SelectedItem.ToString();
                                    ReadNote readNote = new ReadNote(d, this);
                                    readNote.Show();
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
                    Data d;
                    d.filename = favoritesList.SelectedItem.ToString();
                    ReadNote readNote = new ReadNote(d, this);
                    readNote.Show();
                }
            }
        }

        private void hiddenList_KeyDown(object sender, KeyEventArgs e)
        {
            // No key does anything while nothing is selected, Escape included.
            if (hiddenList.SelectedItems.Count > 0)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        try
                        {
                            conn = new SQLiteConnection(db);
                            conn.Open();

                            cmd = conn.CreateCommand();
                            cmd.CommandText = "select Bin from bin where Title = @title";
                            cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(hiddenList.SelectedItem.ToString()));
                            cmd.ExecuteNonQuery();

                            reader = cmd.ExecuteReader();
                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    if (reader["Bin"].ToString().Equals("1"))
                                    {
                                        TypePass tp = new TypePass(this);
                                        tp.ShowDialog();

                                        if (isPassCorrect)
                                        {
                                            isPassCorrect = false;

                                            Data d;
                                            d.filename = hiddenList.SelectedItem.ToString();
                                            ReadNote readNote = new ReadNote(d, this);
                                            readNote.Show();
                                        }
                                    }
                                    else
                                    {
                                        Data d;
                                        d.filename = hiddenList.SelectedItem.ToString();
                                        ReadNote readNote = new ReadNote(d, this);
                                        readNote.Show();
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
                        Data d;
                        d.filename = hiddenList.SelectedItem.ToString();
                        ReadNote readNote = new ReadNote(d, this);
                        readNote.Show();
                    }
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    labelHint.Text = Lang.deleteHint;

                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        // DeleteAllowed is read after CheckIfPassIsRequired and cleared at once,
                        // so each Delete press goes through the check again.
                        CheckIfPassIsRequired();
                        if (DeleteAllowed)
                        {
                            DeleteAllowed = false;
                            // Deletion set to "1" asks through DeleteWarning first. The flags it
                            // leaves choose permanent removal, trash, or nothing.
                            if (ConfigurationManager.AppSettings["Deletion"] == "1")
                            {
                                DeleteWarning deleteWarning = new DeleteWarning(this);
                                deleteWarning.ShowDialog();

                                // DeleteThisNote without ToTrash removes the note and its bin row
                                // with no restore copy.
                                if ((DeleteThisNote) && (!ToTrash))
                                {
                                    DeleteThisNote = false;
                                    DeleteNote();

                                    UpdateSavedList();
                                    DeleteFromBin();
                                }
                                else if ((!DeleteThisNote) && (ToTrash))
                                {
                                    // In every trash branch SaveToRestore is called before
                                    // DeleteNote. Keep that order when changing either call.
                                    ToTrash = false;
                                    SaveToRestore();
                                    DeleteNote();

                                    UpdateSavedList();
                                    SendToTrash();
                                }
                                else if (DoNothing)
                                {
                                    DoNothing = false;
                                }
                            }
                            else if (ConfigurationManager.AppSettings["pdel"].Equals("true"))
                            {
                                // With pdel set to "true" and no warning configured, the note is
                                // removed outright without a prompt.
                                DeleteNote();
                                DeleteFromBin();
                            }
                            else
                            {
                                // When neither the warning nor pdel applies, the note goes to the
                                // trash.
                                SaveToRestore();
                                DeleteNote();

                                UpdateSavedList();
                                SendToTrash();
                            }
                        }
                    }
                    
                    else if (ConfigurationManager.AppSettings["Deletion"] == "1")
                    {
                        // Without Psw the same warning, pdel and trash rules apply, only without
                        // the password check.
                        DeleteWarning deleteWarning = new DeleteWarning(this);
                        deleteWarning.ShowDialog();

                        if ((DeleteThisNote) && (!ToTrash))
                        {
                            DeleteThisNote = false;
                            DeleteNote();
                            UpdateSavedList();
                            DeleteFromBin();
                        }
                        else if ((!DeleteThisNote) && (ToTrash))
                        {
                            ToTrash = false;
                            SaveToRestore();
                            DeleteNote();

                            UpdateSavedList();
                            SendToTrash();
                        }
                        else if (DoNothing)
                        {
                            DoNothing = false;
                        }
                    }
                    else if (ConfigurationManager.AppSettings["pdel"].Equals("true"))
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

                    // The list is reloaded and the delete hint replaced after every Delete press.
                    // This also happens when the warning was dismissed or deletion was not
                    // allowed.
                    ReadData();

                    SetLabelHintText();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // Escape drops the selection and makes simpleMenu the list's context menu
                    // again.
                    hiddenList.SelectedItems.Clear();
                    hiddenList.ContextMenuStrip = simpleMenu;
                }
            }
        }

        /// <summary>
        /// Same Enter, Delete and Escape handling as hiddenList_KeyDown, applied to the work list.
        /// Keep the two in step when changing either.
        /// </summary>
        private void workList_KeyDown(object sender, KeyEventArgs e)
        {
            if (workList.SelectedItems.Count > 0)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        try
                        {
                            conn = new SQLiteConnection(db);
                            conn.Open();

                            cmd = conn.CreateCommand();
                            cmd.CommandText = "select Bin from bin where Title = @title";
                            cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(workList.SelectedItem.ToString()));
                            cmd.ExecuteNonQuery();

                            reader = cmd.ExecuteReader();
                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    if (reader["Bin"].ToString().Equals("1"))
                                    {
                                        TypePass tp = new TypePass(this);
                                        tp.ShowDialog();

                                        if (isPassCorrect)
                                        {
                                            isPassCorrect = false;

                                            Data d;
                                            d.filename = workList.SelectedItem.ToString();
                                            ReadNote readNote = new ReadNote(d, this);
                                            readNote.Show();
                                        }
                                    }
                                    else
                                    {
                                        Data d;
                                        d.filename = workList.SelectedItem.ToString();
                                        ReadNote readNote = new ReadNote(d, this);
                                        readNote.Show();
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
                        Data d;
                        d.filename = workList.SelectedItem.ToString();
                        ReadNote readNote = new ReadNote(d, this);
                        readNote.Show();
                    }
                }
                else if (e.KeyCode == Keys.Delete)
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
                                DeleteWarning deleteWarning = new DeleteWarning(this);
                                deleteWarning.ShowDialog();

                                if ((DeleteThisNote) && (!ToTrash))
                                {
                                    DeleteThisNote = false;
                                    DeleteNote();

                                    UpdateSavedList();
                                    DeleteFromBin();
                                }
                                else if ((!DeleteThisNote) && (ToTrash))
                                {
                                    ToTrash = false;
                                    SaveToRestore();
                                    DeleteNote();

                                    UpdateSavedList();
                                    SendToTrash();
                                }
                                else if (DoNothing)
                                {
                                    DoNothing = false;
                                }
                            }
                            else if (ConfigurationManager.AppSettings["pdel"].Equals("true"))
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
                    
                    else if (ConfigurationManager.AppSettings["Deletion"] == "1")
                    {
                        DeleteWarning deleteWarning = new DeleteWarning(this);
                        deleteWarning.ShowDialog();

                        if ((DeleteThisNote) && (!ToTrash))
                        {
                            DeleteThisNote = false;
                            DeleteNote();
                            UpdateSavedList();
                            DeleteFromBin();
                        }
                        else if ((!DeleteThisNote) && (ToTrash))
                        {
                            ToTrash = false;
                            SaveToRestore();
                            DeleteNote();

                            UpdateSavedList();
                            SendToTrash();
                        }
                        else if (DoNothing)
                        {
                            DoNothing = false;
                        }
                    }
                    else if (ConfigurationManager.AppSettings["pdel"].Equals("true"))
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

                    ReadData();

                    SetLabelHintText();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    workList.SelectedItems.Clear();
                    workList.ContextMenuStrip = simpleMenu;
                }
            }
        }
    }
}
