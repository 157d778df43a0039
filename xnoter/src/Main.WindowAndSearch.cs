/*
 * Opens notes from the six section lists, hides the main window to the tray or exits, runs the
 * startup sequence, and filters the shown list as the user types a search. When the "Psw" setting
 * is "1", opening a note first looks up the bin table by the title encrypted with
 * Encrypter.TripleDESEncrypt. A Bin value of "1" sends the open through the modal TypePass dialog
 * and the isPassCorrect field before ReadNote is shown. The exit paths use the "xt" setting to
 * decide whether the modal ConfirmExit dialog runs, then check CanExit, save the window position
 * through sp.SaveSettings and end the process with Environment.Exit. Search depends on a fixed
 * order: txtFind_Enter copies the shown titles into listFind, txtFind_TextChanged rebuilds the
 * list from listFind on each change, and txtFind_Leave empties listFind again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Configuration;
using encrlib;
using Config = App.Configuration.AppConfiguration;
using App.Helper;
using System.Data.SQLite;

namespace xnoter
{
    public partial class Main : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Opens the note double-clicked in the all-notes list. The bin lookup runs only when "Psw"
        /// is exactly "1". Any other value, including a missing key (null), takes the else branch
        /// and opens the note with no lookup.
        /// </summary>
        private void allNotesList_DoubleClick(object sender, EventArgs e)
        {
            // With no selection, SelectedItem would be null and its ToString call would throw, so
            // this count check guards every use of SelectedItem below.
            if (allNotesList.SelectedItems.Count > 0)
            {
                if (ConfigurationManager.AppSettings["Psw"] == "1")
                {
                    try
                    {
                        // The connection is kept in a field. It is closed, with its reader and
                        // command, only after the reader loop ends.
                        conn = new SQLiteConnection(db);
                        // The connection is opened in the conn field, so it is shared with every
                        // other lookup in this class that assigns conn, cmd and reader.
                        conn.Open();
                        cmd = conn.CreateCommand();
                        cmd.CommandText = "select Bin from bin where Title = @title";
                        // The stored Title is compared with the encrypted form of the shown title,
                        // so the plain text in the list is never compared directly. Passing it as
                        // a parameter keeps the encrypted value out of the SQL text.
                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(allNotesList.SelectedItem.ToString()));
                        cmd.ExecuteNonQuery();
                        reader = cmd.ExecuteReader();
                        // If no row matches the encrypted title, the loop body never runs and no
                        // window opens. The reader, command and connection are still closed below.
                        if (reader.HasRows)
                        {
                            // Each matching row runs its branch once. Two rows with the same title
                            // would therefore open the note twice, or ask for the password twice.
                            while (reader.Read())
                            {
                                // Bin is compared as text. Only the exact string "1" requires the
                                // password. Any other value, including a NULL column (DBNull gives
                                // an empty string), opens the note at once.
                                if (reader["Bin"].ToString().Equals("1"))
                                {
                                    // ShowDialog blocks until TypePass closes, so isPassCorrect is
                                    // only read after the dialog has had its chance to set it.
                                    new TypePass(this).ShowDialog();
                                    if (isPassCorrect)
                                    {
                                        // The flag is reset before the note opens, so a true value
                                        // does not carry over to the next protected note opened
                                        // through this handler.
                                        isPassCorrect = false;
                                        // Data carries the plain, unencrypted title to ReadNote in
                                        // its filename field.
                                        Data data = new Data();
                                        data.filename = allNotesList.SelectedItem.ToString();
                                        new ReadNote(data, this).Show();
                                    }
                                }
                                else
                                {
                                    Data data = new Data();
                                    data.filename = allNotesList.SelectedItem.ToString();
                                    // Show is non-modal, so the handler goes on to close the
                                    // reader while the note window stays open.
                                    new ReadNote(data, this).Show();
                                }
                            }
                        }
                        // The reader is closed first, then the command is disposed and the
                        // connection closed, working from the innermost object outward.
                        reader.Close();
                        cmd.Dispose();
                        conn.Close();
                    }
                    catch {
                    }
                }
                else
                {
                    // With password protection off, the bin table is not read at all, so notes
                    // whose Bin is "1" also open without a prompt.
                    Data data = new Data();
                    data.filename = allNotesList.SelectedItem.ToString();
                    new ReadNote(data, this).Show();
                }
            }
        }

        /// <summary>
        /// Decides what closing the main window does. The handler first reads the RESTART/Config
        /// entry of reset.ini in the startup folder. Only when that entry is "0" does any branch
        /// run. Otherwise e.Cancel is left untouched and the close goes ahead.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            String path = Application.StartupPath + @"\reset.ini";
            if (Config.Read(path, "RESTART", "Config") == "0")
            {
                try
                {
                    // A "Minimize" value of "1" turns the close into hide-to-tray. "0" and every
                    // other value, including a missing key (a null switch value goes to default),
                    // take identical exit paths.
                    switch (ConfigurationManager.AppSettings["Minimize"])
                    {
                        case "1":
                            // Cancelling keeps the form alive, so the process keeps running with
                            // only the tray icon showing.
                            e.Cancel = true;
                            // In the light theme the border effect is switched off before hiding.
                            // exitToolStripMenuItem_Click sets it back to Shadow before showing
                            // the window again.
                            if (ConfigurationManager.AppSettings["app"] == "light") this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.None;
                            // If the hidden-notes section was open, the window switches back to
                            // all notes before hiding. The checked menu states and the note menu
                            // items are restored to match that section.
                            if (hiddenList.Visible)
                            {
                                hiddenList.Visible = false;
                                allNotesList.Visible = true;
                                hiddenToolStripMenuItem.Checked = false;
                                allNotesToolStripMenuItem.Checked = true;
                                changeSectionToolStripMenuItem.Visible = true;
                                secureNoteToolStripMenuItem.Visible = true;
                                shareToolStripMenuItem.Visible = true;
                                sendToStickyToolStripMenuItem.Visible = true;
                                // This overrides the unconditional Visible = true above.
                                // The secure-note item only shows when password protection is on.
                                secureNoteToolStripMenuItem.Visible = ConfigurationManager.AppSettings["Psw"] == "1" ? true : false;
                            }

                            this.Visible = false;
                            // Clearing the selection means a menu action on the reshown window
                            // starts with no note selected.
                            allNotesList.SelectedItems.Clear();
                            // The tray icon becomes the only way back: taskBarIcon_DoubleClick or
                            // showToolStripMenuItem_Click shows the window again.
                            taskBarIcon.Visible = true;
                            break;
                        case "0":
                            // An "xt" value of "1" asks for confirmation, "0" exits at once, and
                            // any other value also asks. If the "xt" key is missing, Equals is
                            // called on null and throws NullReferenceException. The empty catch
                            // swallows it and the close proceeds normally.
                            if (ConfigurationManager.AppSettings["xt"].Equals("1"))
                            {
                                new ConfirmExit(this).ShowDialog();
                                // CanExit is read after the modal ConfirmExit closes. When it is
                                // false, setting e.Cancel keeps the window open.
                                if (CanExit)
                                {
                                    // The position is saved first because Environment.Exit ends
                                    // the process at once and nothing after it runs.
                                    sp.SaveSettings("mainX", this.Location.X.ToString());
                                    sp.SaveSettings("mainY", this.Location.Y.ToString());
                                    Environment.Exit(0);
                                }
                                else e.Cancel = true;
                            }
                            else if (ConfigurationManager.AppSettings["xt"].Equals("0"))
                            {
                                // No dialog appears on this path. The position is stored and the
                                // process ends straight away.
                                sp.SaveSettings("mainX", this.Location.X.ToString());
                                sp.SaveSettings("mainY", this.Location.Y.ToString());
                                Environment.Exit(0);
                            }
                            else
                            {
                                // Unrecognised "xt" values fall back to asking, the same as "1".
                                new ConfirmExit(this).ShowDialog();
                                if (CanExit)
                                {
                                    sp.SaveSettings("mainX", this.Location.X.ToString());
                                    sp.SaveSettings("mainY", this.Location.Y.ToString());
                                    Environment.Exit(0);
                                }
                                else e.Cancel = true;
                            }
                            break;
                        // The default case repeats the decision tree of case "0", so any change to
                        // the exit behaviour has to be made in both places.
                        default:
                            if (ConfigurationManager.AppSettings["xt"].Equals("1"))
                            {
                                new ConfirmExit(this).ShowDialog();
                                if (CanExit)
                                {
                                    sp.SaveSettings("mainX", this.Location.X.ToString());
                                    sp.SaveSettings("mainY", this.Location.Y.ToString());
                                    Environment.Exit(0);
                                }
                                else e.Cancel = true;
                            }
                            else if (ConfigurationManager.AppSettings["xt"].Equals("0"))
                            {
                                sp.SaveSettings("mainX", this.Location.X.ToString());
                                sp.SaveSettings("mainY", this.Location.Y.ToString());
                                Environment.Exit(0);
                            }
                            else
                            {
                                new ConfirmExit(this).ShowDialog();
                                if (CanExit)
                                {
                                    sp.SaveSettings("mainX", this.Location.X.ToString());
                                    sp.SaveSettings("mainY", this.Location.Y.ToString());
                                    Environment.Exit(0);
                                }
                                else e.Cancel = true;
                            }
                            break;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Exit from the tray menu. It never saves the window position, unlike
        /// exitApp_Click.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This path can be reached from the tray while the window is hidden. Before the
            // confirmation dialog it makes the window visible and, for the light theme, restores
            // the Shadow border.
            if (ConfigurationManager.AppSettings["xt"].Equals("1"))
            {
                if (ConfigurationManager.AppSettings["app"] == "light") this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
                this.Visible = true;
                new ConfirmExit(this).ShowDialog();
                // If CanExit is false, the window stays visible. The tray icon's visibility is not
                // changed here.
                if (CanExit) Environment.Exit(0);
            }
            else if (ConfigurationManager.AppSettings["xt"].Equals("0"))
            {
                // An "xt" value of "0" exits at once, without showing the window or asking.
                Environment.Exit(0);
            }
            else
            {
                // Any "xt" value other than "0" or "1" behaves like "1" and shows the window and
                // the confirmation.
                if (ConfigurationManager.AppSettings["app"] == "light") this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
                this.Visible = true;
                new ConfirmExit(this).ShowDialog();
                if (CanExit) Environment.Exit(0);
            }
        }

        /// <summary>
        /// Toggles between the window and the tray icon, so after each call exactly one of the two
        /// is shown.
        /// </summary>
        private void showToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.Visible = false;
                taskBarIcon.Visible = true;
            }
            else
            {
                // Showing the window reapplies the theme named by "app". Values other than
                // "classic" and "light" skip both theme calls.
                this.Visible = true;
                if (ConfigurationManager.AppSettings["app"].Equals("classic"))
                {
                    ClassicTheme();
                }
                else if (ConfigurationManager.AppSettings["app"].Equals("light"))
                {
                    LightTheme();
                }
                // LocateFormRight runs only when "LstLoc" is exactly "default". With any other
                // value the window keeps the location it had before it was hidden.
                if (ConfigurationManager.AppSettings["LstLoc"].Equals("default"))
                {
                    LocateFormRight();
                }
                taskBarIcon.Visible = false;
            }
        }

        /// <summary>
        /// The double-click acts only while the tray icon uses taskBarIconMenu. With any other
        /// context menu attached, it does nothing.
        /// </summary>
        private void taskBarIcon_DoubleClick(object sender, EventArgs e)
        {
            if (taskBarIcon.ContextMenuStrip == taskBarIconMenu)
            {
                if (this.Visible)
                {
                    // As in the close handler, the light theme's border effect is switched off
                    // before the window is hidden.
                    if (ConfigurationManager.AppSettings["app"] == "light") this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.None;
                    this.Visible = false;
                    taskBarIcon.Visible = true;
                }
                else
                {
                    // Here the theme is applied while the window is still hidden and only then
                    // shown, whereas showToolStripMenuItem_Click shows the window first.
                    if (ConfigurationManager.AppSettings["app"].Equals("classic"))
                    {
                        ClassicTheme();
                    }
                    else if (ConfigurationManager.AppSettings["app"].Equals("light"))
                    {
                        LightTheme();
                    }
                    this.Visible = true;
                    if (ConfigurationManager.AppSettings["LstLoc"].Equals("default"))
                    {
                        LocateFormRight();
                    }
                    // The tray icon is hidden once the window is back, keeping the window and the
                    // icon mutually exclusive.
                    taskBarIcon.Visible = false;
                }
            }
        }

        /// <summary>
        /// The steps run in order. DetectRunningInstance comes first so a second copy can stop
        /// before doing work. ReadData fills the lists before SetLabelHintText and UpdateSavedList use
        /// them. Positioning comes after the settings load.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            DetectRunningInstance();
            LoadTheme();
            ShowWelcomeWindow();
            LoadSettings();
            SetAppLanguage();
            ReadData();
            SetLabelHintText();
            UpdateSavedList();
            LocateFormRight();
            DisplayGreeting();
            CheckNotesNotExist();
            CreateRecentNotesFile();
            // Gray text marks the search box as showing its placeholder. txtFind_Enter switches it
            // to black when it removes the placeholder.
            txtFind.ForeColor = System.Drawing.Color.Gray;
            // The placeholder is compared by exact text in txtFind_Enter, txtFind_Leave and
            // txtFind_TextChanged. Assigning it raises TextChanged, which does nothing because the
            // text equals Lang.searchNotes.
            this.txtFind.Text = Lang.searchNotes;
            // Stickies-only mode lasts across restarts. It is entered once Load is over, since
            // hiding the window during Load would be undone when it is shown.
            if (ConfigurationManager.AppSettings["StickiesMode"] == "true") BeginInvoke(new EventHandler(enableStickyonlyModeToolStripMenuItem_Click), this, EventArgs.Empty);
        }

        /// <summary>
        /// Exit from the File menu. Like the close handler, it saves the position before exiting,
        /// and only "xt" = "0" skips the confirmation.
        /// </summary>
        private void exitApp_Click(object sender, EventArgs e)
        {
            if (ConfigurationManager.AppSettings["xt"].Equals("1"))
            {
                new ConfirmExit(this).ShowDialog();
                // Both coordinates are stored as strings under "mainX" and "mainY" before the
                // process ends.
                if (CanExit) {
                    sp.SaveSettings("mainX", this.Location.X.ToString());
                    sp.SaveSettings("mainY", this.Location.Y.ToString());
                    Environment.Exit(0);
                }
            }
            else if (ConfigurationManager.AppSettings["xt"].Equals("0"))
            {
                // An "xt" value of "0" saves the position and exits with no dialog.
                sp.SaveSettings("mainX", this.Location.X.ToString());
                sp.SaveSettings("mainY", this.Location.Y.ToString());
                Environment.Exit(0);
            }
            else
            {
                // Any "xt" value other than "0" or "1" also shows the confirmation. A missing key
                // throws at the first Equals, because this handler has no catch.
                new ConfirmExit(this).ShowDialog();
                if (CanExit)
                {
                    sp.SaveSettings("mainX", this.Location.X.ToString());
                    sp.SaveSettings("mainY", this.Location.Y.ToString());
                    Environment.Exit(0);
                }
            }
        }

        /// <summary>
        /// Opens the selected note of the visible section list. The lists are checked in the order
        /// all notes, favorites, personal, projects, work, hidden, and only the first visible one
        /// is used. Each branch repeats the bin-table lookup of the double-click handler with that
        /// list's selection.
        /// </summary>
        private void readToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (allNotesList.Visible)
            {
                // With no selection in the visible list, nothing happens, even if another list has
                // a selected item.
                if (allNotesList.SelectedItems.Count > 0)
                {
                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        try
                        {
                            conn = new SQLiteConnection(db);
                            conn.Open();
                            cmd = conn.CreateCommand();
                            cmd.CommandText = "select Bin from bin where Title = @title";
                            // The plain title of the selection is encrypted so it can be matched
                            // against the stored Title, as in the double-click handler.
                            cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(allNotesList.SelectedItem.ToString()));
                            cmd.ExecuteNonQuery();
                            reader = cmd.ExecuteReader();
                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    // Only the exact string "1" in Bin routes through TypePass.
                                    // Every other value opens the note directly.
                                    if (reader["Bin"].ToString().Equals("1"))
                                    {
                                        new TypePass(this).ShowDialog();
                                        // isPassCorrect is not reset here. TypePass sets it back to
                                        // false when it opens, so each protected note still asks
                                        // for the password.
                                        if (isPassCorrect)
                                        {
                                            Data data = new Data();
                                            data.filename = allNotesList.SelectedItem.ToString();
                                            new ReadNote(data, this).Show();
                                        }
                                    }
                                    else
                                    {
                                        Data data = new Data();
                                        data.filename = allNotesList.SelectedItem.ToString();
                                        new ReadNote(data, this).Show();
                                    }
                                }
                            }
                            // The reader, command and connection fields are released in the same
                            // order as in the double-click handler.
                            reader.Close();
                            cmd.Dispose();
                            conn.Close();
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // With protection off, the bin table is skipped and the note opens at
                        // once.
                        Data data = new Data();
                        data.filename = allNotesList.SelectedItem.ToString();
                        new ReadNote(data, this).Show();
                        return;
                    }
                }
            }
            else if (favoritesList.Visible)
            {
                // The favorites branch runs only when the all-notes list is hidden and favorites
                // is visible.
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
                            // The favorites selection is encrypted the same way, so the bin row is
                            // found by title whichever section shows the note.
                            cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(favoritesList.SelectedItem.ToString()));
                            cmd.ExecuteNonQuery();
                            reader = cmd.ExecuteReader();
                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    if (reader["Bin"].ToString().Equals("1"))
                                    {
                                        new TypePass(this).ShowDialog();
                                        if (isPassCorrect)
                                        {
                                            Data data = new Data();
                                            data.filename = favoritesList.SelectedItem.ToString();
                                            new ReadNote(data, this).Show();
                                        }
                                    }
                                    else
                                    {
                                        Data data = new Data();
                                        data.filename = favoritesList.SelectedItem.ToString();
                                        new ReadNote(data, this).Show();
                                    }
                                }
                            }
                            reader.Close();
                            cmd.Dispose();
                            conn.Close();
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        Data data = new Data();
                        data.filename = favoritesList.SelectedItem.ToString();
                        new ReadNote(data, this).Show();
                        return;
                    }
                }
            }
            else if (personalList.Visible)
            {
                // The personal list is checked only after the all-notes and favorites lists were
                // found hidden.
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
                            // The lookup key is again the encrypted form of the shown title.
                            cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(personalList.SelectedItem.ToString()));
                            cmd.ExecuteNonQuery();
                            reader = cmd.ExecuteReader();
                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    if (reader["Bin"].ToString().Equals("1"))
                                    {
                                        new TypePass(this).ShowDialog();
                                        if (isPassCorrect)
                                        {
                                            Data data = new Data();
                                            data.filename = personalList.SelectedItem.ToString();
                                            new ReadNote(data, this).Show();
                                        }
                                    }
                                    else
                                    {
                                        Data data = new Data();
                                        data.filename = personalList.SelectedItem.ToString();
                                        new ReadNote(data, this).Show();
                                    }
                                }
                            }
                            reader.Close();
                            cmd.Dispose();
                            conn.Close();
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        Data data = new Data();
                        data.filename = personalList.SelectedItem.ToString();
                        new ReadNote(data, this).Show();
                        return;
                    }
                }
            }
            else if (projectsList.Visible)
            {
                // The projects list follows the same lookup and password routing as the branches
                // above.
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
                                        new TypePass(this).ShowDialog();
                                        if (isPassCorrect)
                                        {
                                            Data data = new Data();
                                            data.filename = projectsList.SelectedItem.ToString();
                                            new ReadNote(data, this).Show();
                                        }
                                    }
                                    else
                                    {
                                        Data data = new Data();
                                        data.filename = projectsList.SelectedItem.ToString();
                                        new ReadNote(data, this).Show();
                                    }
                                }
                            }
                            reader.Close();
                            cmd.Dispose();
                            conn.Close();
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        Data data = new Data();
                        data.filename = projectsList.SelectedItem.ToString();
                        new ReadNote(data, this).Show();
                        return;
                    }
                }
            }
            else if (workList.Visible)
            {
                // The work list follows the same lookup and password routing.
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
                                        new TypePass(this).ShowDialog();
                                        if (isPassCorrect)
                                        {
                                            Data data = new Data();
                                            data.filename = workList.SelectedItem.ToString();
                                            new ReadNote(data, this).Show();
                                        }
                                    }
                                    else
                                    {
                                        Data data = new Data();
                                        data.filename = workList.SelectedItem.ToString();
                                        new ReadNote(data, this).Show();
                                    }
                                }
                            }
                            reader.Close();
                            cmd.Dispose();
                            conn.Close();
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        Data data = new Data();
                        data.filename = workList.SelectedItem.ToString();
                        new ReadNote(data, this).Show();
                        return;
                    }
                }
            }
            else if (hiddenList.Visible)
            {
                // The hidden-notes list is the last one checked. If none of the six lists is
                // visible, the handler does nothing.
                if (hiddenList.SelectedItems.Count > 0)
                {
                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        try
                        {
                            conn = new SQLiteConnection(db);
                            conn.Open();
                            cmd = conn.CreateCommand();
                            cmd.CommandText = "select Bin from bin where Title = @title";
                            // Hidden notes are matched in the bin table by encrypted title, just
                            // like notes in every other section.
                            cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(hiddenList.SelectedItem.ToString()));
                            cmd.ExecuteNonQuery();
                            reader = cmd.ExecuteReader();
                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    if (reader["Bin"].ToString().Equals("1"))
                                    {
                                        new TypePass(this).ShowDialog();
                                        if (isPassCorrect)
                                        {
                                            Data data = new Data();
                                            data.filename = hiddenList.SelectedItem.ToString();
                                            new ReadNote(data, this).Show();
                                        }
                                    }
                                    else
                                    {
                                        Data data = new Data();
                                        data.filename = hiddenList.SelectedItem.ToString();
                                        new ReadNote(data, this).Show();
                                    }
                                }
                            }
                            reader.Close();
                            cmd.Dispose();
                            conn.Close();
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        Data data = new Data();
                        data.filename = hiddenList.SelectedItem.ToString();
                        new ReadNote(data, this).Show();
                    }
                }
            }
        }

        /// <summary>
        /// Clears the selection in all six lists, then opens NewNote as a non-modal window with
        /// this form passed in.
        /// </summary>
        private void addNoteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (allNotesList.SelectedItems.Count > 0)
            {
                allNotesList.SelectedItems.Clear();
            }
            if (favoritesList.SelectedItems.Count > 0)
            {
                favoritesList.SelectedItems.Clear();
            }
            if (personalList.SelectedItems.Count > 0)
            {
                personalList.SelectedItems.Clear();
            }
            if (projectsList.SelectedItems.Count > 0)
            {
                projectsList.SelectedItems.Clear();
            }
            if (workList.SelectedItems.Count > 0)
            {
                workList.SelectedItems.Clear();
            }
            if (hiddenList.SelectedItems.Count > 0)
            {
                hiddenList.SelectedItems.Clear();
            }
            // Show returns at once, so the main window stays usable while NewNote is open.
            new NewNote(this).Show();
        }

        /// <summary>
        /// Filters the visible list against listFind, the titles captured when the search box got
        /// focus. The search text is lower-cased, so a note matches when its lower-case title contains
        /// it. For example, "ab" and "Ab" both find "Abc" through "abc".
        /// </summary>
        private void txtFind_TextChanged(object sender, EventArgs e)
        {
            // Only the first visible list is filtered, checked in the order all notes, favorites,
            // personal, projects, work, hidden.
            if (allNotesList.Visible)
            {
                try
                {
                    // The empty string and the placeholder text are both excluded from filtering,
                    // so assigning the placeholder from Load or txtFind_Leave leaves the list
                    // untouched.
                    if (txtFind.Text != "" && txtFind.Text != Lang.searchNotes)
                    {
                        // The list is cleared and refilled from listFind, so each keystroke
                        // filters the titles captured on entry, not the result of the previous
                        // keystroke.
                        allNotesList.Items.Clear();
                        // For a non-empty query, the list is rebuilt from listFind.
                        foreach (String items in listFind)
                        {
                            // The query is lower-cased on every pass of the loop. Its value is the
                            // same for every item.
                            String textChanged = txtFind.Text.ToLower();
                            // StartsWith implies Contains, so the StartsWith tests add no match
                            // that Contains misses. For example, the query "Plan" becomes "plan"
                            // and matches "Work Plan" through "work plan", but not "Shopping".
                            if (items.ToLower().StartsWith(textChanged) || items.ToUpper().StartsWith(textChanged) || items.ToLower().Contains(textChanged) || items.ToUpper().Contains(textChanged))
                            {
                                allNotesList.Items.Add(items);
                                // The label is rewritten for every item, so after the loop it
                                // shows the final count. Two matches give Lang.results followed by
                                // " 2". If listFind is empty, the loop never runs and the label
                                // keeps its previous text.
                                labelHint.Text = Lang.results + " " + allNotesList.Items.Count;
                            }
                            else
                            {
                                labelHint.Text = Lang.results + " " + allNotesList.Items.Count;
                            }
                        }
                    }
                    else if(txtFind.Text=="")
                    {
                        // Deleting all text calls ReadData and SetLabelHintText instead of
                        // filtering. This branch also runs when txtFind_Enter clears the
                        // placeholder.
                        ReadData();
                        SetLabelHintText();
                    }
                }
                catch { }
            }
            else if (favoritesList.Visible)
            {
                try
                {
                    // listFind holds the favorites titles here because txtFind_Enter copied them
                    // from the visible list.
                    if(txtFind.Text != "" && txtFind.Text != Lang.searchNotes)
                    {
                        favoritesList.Items.Clear();
                        foreach (String items in listFind)
                        {
                            String textChanged = txtFind.Text.ToLower();
                            if (items.ToLower().StartsWith(textChanged) || items.ToUpper().StartsWith(textChanged) || items.ToLower().Contains(textChanged) || items.ToUpper().Contains(textChanged))
                            {
                                // The match test is the same as in the all-notes branch.
                                favoritesList.Items.Add(items);
                                labelHint.Text = Lang.results + " " + favoritesList.Items.Count;
                            }
                            else
                            {
                                labelHint.Text = Lang.results + " " + favoritesList.Items.Count;
                            }
                        }
                    }
                    else if (txtFind.Text == "")
                    {
                        // An empty box calls the same ReadData and SetLabelHintText as the
                        // all-notes branch, whichever section is shown.
                        ReadData();
                        SetLabelHintText();
                    }
                }
                catch { }
            }
            else if (personalList.Visible)
            {
                try
                {
                    // The personal list is filtered from listFind in the same way.
                    if (txtFind.Text != "" && txtFind.Text != Lang.searchNotes)
                    {
                        personalList.Items.Clear();
                        foreach (String items in listFind)
                        {
                            String textChanged = txtFind.Text.ToLower();
                            if (items.ToLower().StartsWith(textChanged) || items.ToUpper().StartsWith(textChanged) || items.ToLower().Contains(textChanged) || items.ToUpper().Contains(textChanged))
                            {
                                personalList.Items.Add(items);
                                labelHint.Text = Lang.results + " " + personalList.Items.Count;
                            }
                            else
                            {
                                labelHint.Text = Lang.results + " " + personalList.Items.Count;
                            }
                        }
                    }
                    else if (txtFind.Text == "")
                    {
                        ReadData();
                        SetLabelHintText();
                    }
                }
                catch { }
            }
            else if (projectsList.Visible)
            {
                try
                {
                    // The projects list is filtered from listFind in the same way.
                    if (txtFind.Text != "" && txtFind.Text != Lang.searchNotes)
                    {
                        projectsList.Items.Clear();
                        foreach (String items in listFind)
                        {
                            String textChanged = txtFind.Text.ToLower();
                            if (items.ToLower().StartsWith(textChanged) || items.ToUpper().StartsWith(textChanged) || items.ToLower().Contains(textChanged) || items.ToUpper().Contains(textChanged))
                            {
                                projectsList.Items.Add(items);
                                labelHint.Text = Lang.results + " " + projectsList.Items.Count;
                            }
                            else
                            {
                                labelHint.Text = Lang.results + " " + projectsList.Items.Count;
                            }
                        }
                    }
                    else if (txtFind.Text == "")
                    {
                        ReadData();
                        SetLabelHintText();
                    }
                }
                catch { }
            }
            else if (workList.Visible)
            {
                try
                {
                    // The work list is filtered from listFind in the same way.
                    if (txtFind.Text != "" && txtFind.Text != Lang.searchNotes)
                    {
                        workList.Items.Clear();
                        foreach (String items in listFind)
                        {
                            String textChanged = txtFind.Text.ToLower();
                            if (items.ToLower().StartsWith(textChanged) || items.ToUpper().StartsWith(textChanged) || items.ToLower().Contains(textChanged) || items.ToUpper().Contains(textChanged))
                            {
                                workList.Items.Add(items);
                                labelHint.Text = Lang.results + " " + workList.Items.Count;
                            }
                            else
                            {
                                labelHint.Text = Lang.results + " " + workList.Items.Count;
                            }
                        }
                    }
                    else if (txtFind.Text == "")
                    {
                        ReadData();
                        SetLabelHintText();
                    }
                }
                catch { }
            }
            else if (hiddenList.Visible)
            {
                try
                {
                    // The hidden-notes list is filtered from listFind in the same way.
                    if (txtFind.Text != "" && txtFind.Text != Lang.searchNotes)
                    {
                        hiddenList.Items.Clear();
                        foreach (String items in listFind)
                        {
                            String textChanged = txtFind.Text.ToLower();
                            if (items.ToLower().StartsWith(textChanged) || items.ToUpper().StartsWith(textChanged) || items.ToLower().Contains(textChanged) || items.ToUpper().Contains(textChanged))
                            {
                                hiddenList.Items.Add(items);
                                labelHint.Text = Lang.results + " " + hiddenList.Items.Count;
                            }
                            else
                            {
                                labelHint.Text = Lang.results + " " + hiddenList.Items.Count;
                            }
                        }
                    }
                    else if (txtFind.Text == "")
                    {
                        ReadData();
                        SetLabelHintText();
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// listFind is filled from the visible list, so a search stays within the shown section. It is
        /// appended to, not replaced, and relies on txtFind_Leave clearing it. Without that,
        /// entering twice would list every title twice.
        /// </summary>
        private void txtFind_Enter(object sender, EventArgs e)
        {
            // The conditional picks the first visible list in the order favorites, personal,
            // projects, work, hidden. It falls back to allNotesList when none of those is visible.
            ListBox shown = favoritesList.Visible ? favoritesList : personalList.Visible ? personalList : projectsList.Visible ? projectsList
                          : workList.Visible ? workList : hiddenList.Visible ? hiddenList : allNotesList;
            // foreach casts each item to String, so every item in these lists must be a string.
            // Any other item type throws InvalidCastException, and this handler has no catch.
            foreach (String items in shown.Items)
            {
                listFind.Add(items);
            }
            if (allNotesList.Visible)
            {
                // The placeholder is removed only when it is actually shown. Text the user left in
                // the box stays, ready for further editing.
                if(txtFind.Text==Lang.searchNotes)
                {
                    txtFind.ForeColor = System.Drawing.Color.Black;
                    // Clearing the text raises TextChanged with an empty string. By then listFind
                    // has already been filled above.
                    txtFind.Text = "";
                }
                // Setting ContextMenuStrip to null means right-clicking the list shows no menu
                // once the search box has been entered.
                allNotesList.ContextMenuStrip = null;
            }
            else if (favoritesList.Visible)
            {
                if (txtFind.Text == Lang.searchNotes)
                {
                    txtFind.ForeColor = System.Drawing.Color.Black;
                    txtFind.Text = "";
                }
                // The favorites list loses its context menu on entry, like the all-notes list.
                favoritesList.ContextMenuStrip = null;
            }
            else if (personalList.Visible)
            {
                if (txtFind.Text == Lang.searchNotes)
                {
                    txtFind.ForeColor = System.Drawing.Color.Black;
                    txtFind.Text = "";
                }
                personalList.ContextMenuStrip = null;
            }
            else if (projectsList.Visible)
            {
                if (txtFind.Text == Lang.searchNotes)
                {
                    txtFind.ForeColor = System.Drawing.Color.Black;
                    txtFind.Text = "";
                }
                projectsList.ContextMenuStrip = null;
            }
            else if (workList.Visible)
            {
                if (txtFind.Text == Lang.searchNotes)
                {
                    txtFind.ForeColor = System.Drawing.Color.Black;
                    txtFind.Text = "";
                }
                workList.ContextMenuStrip = null;
            }
            else if (hiddenList.Visible)
            {
                if (txtFind.Text == Lang.searchNotes)
                {
                    txtFind.ForeColor = System.Drawing.Color.Black;
                    txtFind.Text = "";
                }
                // The hidden-notes list loses its context menu on entry in the same way.
                hiddenList.ContextMenuStrip = null;
            }
        }

        private void txtFind_Leave(object sender, EventArgs e)
        {
            // Empties the titles captured by txtFind_Enter. The filtered list itself is left as it
            // is shown.
            listFind.Clear();
            // Only an empty box gets the gray placeholder back. Typed text stays black and the
            // filtered list stays as it is.
            if (txtFind.Text == "")
            {
                txtFind.ForeColor = System.Drawing.Color.Gray;
                txtFind.Text = Lang.searchNotes;
            }
        }

        /// <summary>
        /// Toggles the pinned state. When checked, the window is TopMost, has no control box and
        /// hides the exitApp item. The choice is stored under "Front" as "1" or "0".
        /// </summary>
        private void alwaysVisibleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Every selection is cleared before the state changes, whichever section is shown.
            if (allNotesList.SelectedItems.Count > 0) allNotesList.SelectedItems.Clear();
            if (favoritesList.SelectedItems.Count > 0) favoritesList.SelectedItems.Clear();
            if (personalList.SelectedItems.Count > 0) personalList.SelectedItems.Clear();
            if (projectsList.SelectedItems.Count > 0) projectsList.SelectedItems.Clear();
            if (workList.SelectedItems.Count > 0) workList.SelectedItems.Clear();
            if (hiddenList.SelectedItems.Count > 0) hiddenList.SelectedItems.Clear();
            if (!alwaysVisibleToolStripMenuItem.Checked)
            {
                // Hiding the control box removes the window's close button while the window is
                // pinned.
                this.ControlBox = false;
                this.TopMost = true;
                alwaysVisibleToolStripMenuItem.Checked = true;
                exitApp.Visible = false;
                sp.SaveSettings("Front", "1");
            }
            else
            {
                this.ControlBox = true;
                this.TopMost = false;
                alwaysVisibleToolStripMenuItem.Checked = false;
                // When unpinning, exitApp returns only when "Minimize" is "1", the setting under
                // which the close box hides to the tray.
                exitApp.Visible = ConfigurationManager.AppSettings["Minimize"] == "1" ? true : false;
                sp.SaveSettings("Front", "0");
            }
        }

        /// <summary>
        /// Does the same as addNoteToolStripMenuItem1_Click: clears all six selections, then opens
        /// NewNote with this form.
        /// </summary>
        private void addNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (allNotesList.SelectedItems.Count > 0)
            {
                allNotesList.SelectedItems.Clear();
            }
            if (favoritesList.SelectedItems.Count > 0)
            {
                favoritesList.SelectedItems.Clear();
            }
            if (personalList.SelectedItems.Count > 0)
            {
                personalList.SelectedItems.Clear();
            }
            if (projectsList.SelectedItems.Count > 0)
            {
                projectsList.SelectedItems.Clear();
            }
            if (workList.SelectedItems.Count > 0)
            {
                workList.SelectedItems.Clear();
            }
            if (hiddenList.SelectedItems.Count > 0)
            {
                hiddenList.SelectedItems.Clear();
            }
            new NewNote(this).Show();
        }
    }
}
