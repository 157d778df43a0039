/*
 * Opens sticky notes and runs the stickies-only mode for the main note window. Each creation
 * handler fills a GetFromClipboard value and passes it to a new StickyNoteForm, which gets
 * clipboard text, a reminder start, or a stored note's decrypted title and body. The reminder
 * handlers open a modal dialog first and open a sticky only if startReminderNow is true after that
 * dialog closes. Entering stickies-only mode switches back to the all-notes list, moves the tray
 * icon to stickiesOnlyMenu and hides the window; leaving it restores taskBarIconMenu and shows the
 * window again. Several handlers choose a "_2" dialog when the main window is hidden.
 */
#region Using directives

using System;
using System.Configuration;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Resources;
using System.Data.SQLite;
using encrlib;
using xnoter.Classes;
using DevExpress.XtraEditors;

#endregion

namespace xnoter
{
	public partial class Main : XtraForm
	{
        /// <summary>
        /// Opens an empty sticky. blankSticky3 and blankSticky4 do the same thing, so changing one
        /// of these handlers means changing all three.
        /// </summary>
        void blankSticky2_Click(object sender, EventArgs e)
        {
            // GetFromClipboard is declared here without new and only has its fields set, so it
            // must be a struct. The compiler lets it be passed only once every field is assigned,
            // which is why the unused fields are set to false or null.
            Main.GetFromClipboard getFromCB;
            getFromCB.getClipboardText = false;
            getFromCB.reminderStart = false;
            getFromCB.toStickyTitle = null;
            getFromCB.toStickyNote = null;

            StickyNoteForm form = new StickyNoteForm(getFromCB, this);
            form.Show();
        }

        void blankSticky3_Click(object sender, EventArgs e)
        {
            Main.GetFromClipboard getFromCB;
            getFromCB.getClipboardText = false;
            getFromCB.reminderStart = false;
            getFromCB.toStickyTitle = null;
            getFromCB.toStickyNote = null;

            StickyNoteForm form = new StickyNoteForm(getFromCB, this);
            form.Show();
        }

        void blankSticky4_Click(object sender, EventArgs e)
        {
            Main.GetFromClipboard getFromCB;
            getFromCB.getClipboardText = false;
            getFromCB.reminderStart = false;
            getFromCB.toStickyTitle = null;
            getFromCB.toStickyNote = null;

            StickyNoteForm form = new StickyNoteForm(getFromCB, this);
            form.Show();
        }

        /// <summary>
        /// Same as a blank sticky, except getClipboardText is true, which asks StickyNoteForm to
        /// fill itself from the clipboard. The three fromClipboardSticky handlers below are
        /// identical copies.
        /// </summary>
        void fromClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Main.GetFromClipboard getFromCB;
            getFromCB.getClipboardText = true;
            getFromCB.reminderStart = false;
            getFromCB.toStickyTitle = null;
            getFromCB.toStickyNote = null;

            StickyNoteForm form = new StickyNoteForm(getFromCB, this);
            form.Show();
        }

        void fromClipboardSticky2_Click(object sender, EventArgs e)
        {
            Main.GetFromClipboard getFromCB;
            getFromCB.getClipboardText = true;
            getFromCB.reminderStart = false;
            getFromCB.toStickyTitle = null;
            getFromCB.toStickyNote = null;

            StickyNoteForm form = new StickyNoteForm(getFromCB, this);
            form.Show();
        }

        void fromClipboardSticky3_Click(object sender, EventArgs e)
        {
            Main.GetFromClipboard getFromCB;
            getFromCB.getClipboardText = true;
            getFromCB.reminderStart = false;
            getFromCB.toStickyTitle = null;
            getFromCB.toStickyNote = null;

            StickyNoteForm form = new StickyNoteForm(getFromCB, this);
            form.Show();
        }

        void fromClipboardSticky4_Click(object sender, EventArgs e)
        {
            Main.GetFromClipboard getFromCB;
            getFromCB.getClipboardText = true;
            getFromCB.reminderStart = false;
            getFromCB.toStickyTitle = null;
            getFromCB.toStickyNote = null;
            StickyNoteForm form = new StickyNoteForm(getFromCB, this);
            form.Show();
        }

        /// <summary>
        /// If CheckReminderExists returns true, only a modal message is shown and no new reminder
        /// can be set up. Otherwise the Reminders dialog gets this form and runs modally, so
        /// startReminderNow is read only after the user closes it.
        /// </summary>
        void reminderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CheckReminderExists() == true)
            {
                IncompleteTaskMessage itm = new IncompleteTaskMessage();
                itm.ShowDialog();
            }
            else
            {
                Reminders reminder = new Reminders(this);
                reminder.ShowDialog();

                if (startReminderNow == true)
                {
                    // The flag is cleared before the sticky opens, so each request opens one
                    // reminder sticky and a later click needs the flag set again.
                    startReminderNow = false;

                    // reminderStart is true and no clipboard text is requested, so the new sticky
                    // starts from an empty title and body.
                    Main.GetFromClipboard getFromCB;
                    getFromCB.getClipboardText = false;
                    getFromCB.reminderStart = true;
                    getFromCB.toStickyTitle = null;
                    getFromCB.toStickyNote = null;

                    StickyNoteForm ss = new StickyNoteForm(getFromCB, this);
                    ss.Show();
                }
            }
        }

        /// <summary>
        /// Same flow as reminderToolStripMenuItem_Click, but this handler uses the "_2" forms when
        /// needed. IncompleteTaskMessage_2 is shown for an existing reminder, and Reminders_2 is
        /// used when the main window is not visible, as in stickies-only mode.
        /// </summary>
        void reminderSticky2_Click(object sender, EventArgs e)
        {
            if (CheckReminderExists() == true)
            {
                IncompleteTaskMessage_2 itm = new IncompleteTaskMessage_2();
                itm.ShowDialog();
            }
            else
            {
                // Visible is false after enableStickyonlyModeToolStripMenuItem_Click has called
                // Hide, so this branch decides which reminder dialog fits the current mode.
                if (this.Visible == true)
                {
                    Reminders reminder = new Reminders(this);
                    reminder.ShowDialog();

                    if (startReminderNow == true)
                    {
                        startReminderNow = false;

                        Main.GetFromClipboard getFromCB;
                        getFromCB.getClipboardText = false;
                        getFromCB.reminderStart = true;
                        getFromCB.toStickyTitle = null;
                        getFromCB.toStickyNote = null;

                        StickyNoteForm ss = new StickyNoteForm(getFromCB, this);
                        ss.Show();
                    }
                }
                else
                {
                    Reminders_2 reminder = new Reminders_2(this);
                    reminder.ShowDialog();

                    if (startReminderNow == true)
                    {
                        startReminderNow = false;

                        Main.GetFromClipboard getFromCB;
                        getFromCB.getClipboardText = false;
                        getFromCB.reminderStart = true;
                        getFromCB.toStickyTitle = null;
                        getFromCB.toStickyNote = null;

                        StickyNoteForm ss = new StickyNoteForm(getFromCB, this);
                        ss.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Identical to reminderToolStripMenuItem_Click: it always uses IncompleteTaskMessage and
        /// Reminders, whether or not the main window is visible.
        /// </summary>
        void reminderSticky3_Click(object sender, EventArgs e)
        {
            if (CheckReminderExists() == true)
            {
                IncompleteTaskMessage itm = new IncompleteTaskMessage();
                itm.ShowDialog();
            }
            else
            {
                Reminders reminder = new Reminders(this);
                reminder.ShowDialog();

                if (startReminderNow == true)
                {
                    startReminderNow = false;

                    Main.GetFromClipboard getFromCB;
                    getFromCB.getClipboardText = false;
                    getFromCB.reminderStart = true;
                    getFromCB.toStickyTitle = null;
                    getFromCB.toStickyNote = null;

                    StickyNoteForm ss = new StickyNoteForm(getFromCB, this);
                    ss.Show();
                }
            }
        }

        /// <summary>
        /// Another identical copy of reminderToolStripMenuItem_Click for a different menu entry.
        /// </summary>
        void reminderSticky4_Click(object sender, EventArgs e)
        {
            if (CheckReminderExists() == true)
            {
                IncompleteTaskMessage itm = new IncompleteTaskMessage();
                itm.ShowDialog();
            }
            else
            {
                Reminders reminder = new Reminders(this);
                reminder.ShowDialog();

                if (startReminderNow == true)
                {
                    startReminderNow = false;

                    Main.GetFromClipboard getFromCB;
                    getFromCB.getClipboardText = false;
                    getFromCB.reminderStart = true;
                    getFromCB.toStickyTitle = null;
                    getFromCB.toStickyNote = null;

                    StickyNoteForm ss = new StickyNoteForm(getFromCB, this);
                    ss.Show();
                }
            }
        }

        /// <summary>
        /// Selecting in the hidden list clears the selection in the other five lists, so at most
        /// one list's selection is in use. The secure-note menu item is hidden while this list is
        /// in use.
        /// </summary>
        void hiddenList_SelectedIndexChanged(object sender, EventArgs e)
        {

            favoritesList.SelectedItems.Clear();
            personalList.SelectedItems.Clear();
            projectsList.SelectedItems.Clear();
            workList.SelectedItems.Clear();
            allNotesList.SelectedItems.Clear();
            secureNoteToolStripMenuItem.Visible = false;
        }

        /// <summary>
        /// Before hiding, the window is put back on the all-notes list with its menu entries, so it
        /// reopens in that view. Then the tray icon gets stickiesOnlyMenu and the form is hidden.
        /// </summary>
        void enableStickyonlyModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (hiddenList.Visible == true)
            {
                hiddenList.Visible = false;
                allNotesList.Visible = true;

                hiddenToolStripMenuItem.Checked = false;
                allNotesToolStripMenuItem.Checked = true;

                // secureNoteToolStripMenuItem is first made visible together with the other
                // entries and then set again from the Psw setting. That setting has the final say:
                // "1" shows the item, and any other value, including a missing key, hides it.
                changeSectionToolStripMenuItem.Visible = true;
                secureNoteToolStripMenuItem.Visible = true;
                shareToolStripMenuItem.Visible = true;
                sendToStickyToolStripMenuItem.Visible = true;

                if (ConfigurationManager.AppSettings["Psw"] == "1")
                {
                    secureNoteToolStripMenuItem.Visible = true;
                }
                else
                {
                    secureNoteToolStripMenuItem.Visible = false;
                }
            }

            // Both branches set the same context menu and border effect and then hide the form.
            // The only difference is that the tray icon is made visible first if it was hidden, so
            // the app stays reachable after Hide.
            if (taskBarIcon.Visible == false)
            {
                taskBarIcon.Visible = true;
                taskBarIcon.ContextMenuStrip = this.stickiesOnlyMenu;

                // The form's border effect is turned off while it is hidden.
                // disableStickiesonlyModeToolStripMenuItem_Click restores Shadow only when the
                // "app" setting is "light".
                this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.None;

                this.Hide();
            }
            else
            {
                taskBarIcon.ContextMenuStrip = this.stickiesOnlyMenu;

                this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.None;

                this.Hide();
            }

            // The StickiesMode setting is written only after the window has been hidden, whichever
            // branch ran.
            sp.SaveSettings("StickiesMode", "true");
        }

        /// <summary>
        /// Works only when the Minimize setting is "0" or "1". Any other value, or a missing key,
        /// matches no case, so the window stays hidden and StickiesMode is not written.
        /// </summary>
        void disableStickiesonlyModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            switch (ConfigurationManager.AppSettings["Minimize"])
            {
                case "0":
                    sp.SaveSettings("StickiesMode", "false");
                    taskBarIcon.ContextMenuStrip = this.taskBarIconMenu;
                    // With Minimize set to "0", the tray icon is hidden when the window comes
                    // back. With "1", the icon stays visible and only its menu goes back to
                    // taskBarIconMenu.
                    taskBarIcon.Visible = false;

                    if (ConfigurationManager.AppSettings["app"] == "light")
                    {
                        this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
                    }

                    this.Show();
                    break;

                case "1":
                    sp.SaveSettings("StickiesMode", "false");
                    taskBarIcon.ContextMenuStrip = this.taskBarIconMenu;

                    if (ConfigurationManager.AppSettings["app"] == "light")
                    {
                        this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
                    }

                    this.Show();
                    break;
            }
        }

        /// <summary>
        /// The xt setting picks the exit behavior: "0" exits at once, "1" asks for confirmation
        /// first, and any other value does nothing. Environment.Exit ends the process directly
        /// instead of closing forms one by one.
        /// </summary>
        void exitFromStickiesOnlyMode_Click(object sender, EventArgs e)
        {
            switch (ConfigurationManager.AppSettings["xt"])
            {
                case "0":
                    Environment.Exit(0);
                    break;

                case "1":
                    // Application.OpenForms is searched by form name, so the stronger message
                    // appears when at least one StickyNoteForm is still open. Answering No to
                    // either question leaves the app running.
                    if (Application.OpenForms["StickyNoteForm"] != null)
                    {
                        DialogResult dr1 = MessageBox.Show(Lang.MsgbxExitAppFromStickiesOnlyModeMultipleOpenStickies, "Xnoter",
                                                                      MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dr1 == DialogResult.Yes)
                        {
                            Environment.Exit(0);
                        }
                    }
                    else
                    {
                        DialogResult dr2 = MessageBox.Show(Lang.MsgbxExitAppFromStickiesOnlyMode, "Xnoter",
                                                      MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dr2 == DialogResult.Yes)
                        {
                            Environment.Exit(0);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Unlike the blank-sticky handlers, this one passes null instead of this as the sticky's
        /// second constructor argument, because the main window is hidden in this mode.
        /// </summary>
        void newStickyOnlyMode_Click(object sender, EventArgs e)
        {
            Main.GetFromClipboard getFromCB;
            getFromCB.getClipboardText = false;
            getFromCB.reminderStart = false;
            getFromCB.toStickyTitle = null;
            getFromCB.toStickyNote = null;
            StickyNoteForm form = new StickyNoteForm(getFromCB, null);
            form.Show();
        }
		
		/// <summary>
		/// Puts the window back on the all-notes list with the same menu setup as entering
		/// stickies-only mode, then minimizes it instead of hiding it.
		/// </summary>
		void minimizeToolStripMenuItem_Click(object sender, EventArgs e)
		{
            if (hiddenList.Visible == true)
            {
                hiddenList.Visible = false;
                allNotesList.Visible = true;

                hiddenToolStripMenuItem.Checked = false;
                allNotesToolStripMenuItem.Checked = true;

                changeSectionToolStripMenuItem.Visible = true;
                secureNoteToolStripMenuItem.Visible = true;
                shareToolStripMenuItem.Visible = true;
                sendToStickyToolStripMenuItem.Visible = true;

                if (ConfigurationManager.AppSettings["Psw"] == "1")
                {
                    secureNoteToolStripMenuItem.Visible = true;
                }
                else
                {
                    secureNoteToolStripMenuItem.Visible = false;
                }

            }
            this.WindowState = FormWindowState.Minimized;
		}

        /// <summary>
        /// The Trash dialog opens only when GetTrashedNotesCount is above zero. Otherwise an
        /// empty-trash notice is shown, using the "_2" version when the main window is hidden.
        /// </summary>
        void trashFromTaskBar_Click(object sender, EventArgs e)
        {
            if (GetTrashedNotesCount() > 0)
            {
                Trash trash = new Trash(this);
                trash.ShowDialog();
            }
            else
            {
                if (this.Visible == true)
                {
                    TrashEmpty trashEmpty = new TrashEmpty();
                    trashEmpty.ShowDialog();
                }
                else
                {
                    TrashEmpty_2 trashEmpty = new TrashEmpty_2();
                    trashEmpty.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Opens About without blocking. aboutToolStripMenuItem1_Click below opens it modally.
        /// </summary>
        void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About about = new About();
            about.Show();
        }

        /// <summary>
        /// Opens every stored note whose title matches the item selected in the first visible list.
        /// The lists are checked in this order: all notes, favorites, personal, projects, work. If
        /// no list in that chain is visible, nothing happens.
        /// </summary>
        void sendToStickyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (allNotesList.Visible == true)
            {
                // conn and cmd are class fields reused by each branch. The using block disposes
                // the connection when the branch ends.
                using (conn = new SQLiteConnection(db))
                {
                    conn.Open();
                    using (cmd = conn.CreateCommand())
                    {
                        // Titles are stored encrypted, so the selected title is encrypted with
                        // TripleDESEncrypt before the exact-match WHERE. This match works only if
                        // encrypting the same title always produces the same stored text.
                        cmd.CommandText = "select Title, Notes from notes where Title = @title";
                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(allNotesList.SelectedItem.ToString()));
                        cmd.ExecuteNonQuery();
                        reader = cmd.ExecuteReader();
                        if (reader.HasRows)
                        {
                            // One sticky is opened for each matching row. If two notes share a
                            // title, two stickies open.
                            while (reader.Read())
                            {
                                Main.GetFromClipboard getFromCB;
                                getFromCB.getClipboardText = false;
                                getFromCB.reminderStart = false;
                                // Title and Notes are decrypted before being handed to the sticky,
                                // so StickyNoteForm receives plain text, with both flags false.
                                getFromCB.toStickyTitle = Encrypter.TripleDESDecrypt(reader["Title"].ToString());
                                getFromCB.toStickyNote = Encrypter.TripleDESDecrypt(reader["Notes"].ToString());

                                StickyNoteForm snf = new StickyNoteForm(getFromCB, null);
                                snf.Show();
                            }
                        }
                    }
                    conn.Close();
                }
            }
            else if (favoritesList.Visible == true)
            {
                using (conn = new SQLiteConnection(db))
                {
                    conn.Open();
                    using (cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "select Title, Notes from notes where Title = @title";
                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(favoritesList.SelectedItem.ToString()));
                        cmd.ExecuteNonQuery();
                        reader = cmd.ExecuteReader();
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                Main.GetFromClipboard getFromCB;
                                getFromCB.getClipboardText = false;
                                getFromCB.reminderStart = false;
                                getFromCB.toStickyTitle = Encrypter.TripleDESDecrypt(reader["Title"].ToString());
                                getFromCB.toStickyNote = Encrypter.TripleDESDecrypt(reader["Notes"].ToString());

                                StickyNoteForm snf = new StickyNoteForm(getFromCB, null);
                                snf.Show();
                            }
                        }
                    }
                    conn.Close();
                }
            }
            else if (personalList.Visible == true)
            {
                using (conn = new SQLiteConnection(db))
                {
                    conn.Open();
                    using (cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "select Title, Notes from notes where Title = @title";
                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(personalList.SelectedItem.ToString()));
                        cmd.ExecuteNonQuery();
                        reader = cmd.ExecuteReader();
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                Main.GetFromClipboard getFromCB;
                                getFromCB.getClipboardText = false;
                                getFromCB.reminderStart = false;
                                getFromCB.toStickyTitle = Encrypter.TripleDESDecrypt(reader["Title"].ToString());
                                getFromCB.toStickyNote = Encrypter.TripleDESDecrypt(reader["Notes"].ToString());

                                StickyNoteForm snf = new StickyNoteForm(getFromCB, null);
                                snf.Show();
                            }
                        }
                    }
                    conn.Close();
                }
            }
            else if (projectsList.Visible == true)
            {
                using (conn = new SQLiteConnection(db))
                {
                    conn.Open();
                    using (cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "select Title, Notes from notes where Title = @title";
                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(projectsList.SelectedItem.ToString()));
                        cmd.ExecuteNonQuery();
                        reader = cmd.ExecuteReader();
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                Main.GetFromClipboard getFromCB;
                                getFromCB.getClipboardText = false;
                                getFromCB.reminderStart = false;
                                getFromCB.toStickyTitle = Encrypter.TripleDESDecrypt(reader["Title"].ToString());
                                getFromCB.toStickyNote = Encrypter.TripleDESDecrypt(reader["Notes"].ToString());

                                StickyNoteForm snf = new StickyNoteForm(getFromCB, null);
                                snf.Show();
                            }
                        }
                    }
                    conn.Close();
                }
            }
            else if (workList.Visible == true)
            {
                using (conn = new SQLiteConnection(db))
                {
                    conn.Open();
                    using (cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "select Title, Notes from notes where Title = @title";
                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(workList.SelectedItem.ToString()));
                        cmd.ExecuteNonQuery();
                        reader = cmd.ExecuteReader();
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                Main.GetFromClipboard getFromCB;
                                getFromCB.getClipboardText = false;
                                getFromCB.reminderStart = false;
                                getFromCB.toStickyTitle = Encrypter.TripleDESDecrypt(reader["Title"].ToString());
                                getFromCB.toStickyNote = Encrypter.TripleDESDecrypt(reader["Notes"].ToString());

                                StickyNoteForm snf = new StickyNoteForm(getFromCB, null);
                                snf.Show();
                            }
                        }
                    }
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// sender.ToString() on a menu item gives its displayed text, so the menu's language picks
        /// the help file: English text opens en-US.chm and Spanish text opens es-ES.chm. Any other
        /// text matches no case and nothing opens.
        /// </summary>
        void userGuideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            switch (sender.ToString())
            {
                case "User guide":
                    string helpFile = Application.StartupPath + "\\help\\en-US.chm";
                    // File.Exists is checked first so that a missing help file shows the localized
                    // HelpFileMissing message instead of a failed Process.Start. If the file
                    // exists, it opens in the program set for that file type.
                    if (File.Exists(helpFile))
                    {
                        System.Diagnostics.Process.Start(helpFile);
                    }
                    else
                    {
                        MessageBox.Show(Lang.HelpFileMissing, "Xnoter", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    
                    break;

                case "Guía de usuario":
                    string helpFile2 = Application.StartupPath + "\\help\\es-ES.chm";
                    if (File.Exists(helpFile2))
                    {
                        System.Diagnostics.Process.Start(helpFile2);
                    }
                    else
                    {
                        MessageBox.Show(Lang.HelpFileMissing, "Xnoter", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    
                    break;
            }
        }

        /// <summary>
        /// Modal version of the About window, unlike the non-blocking Show in
        /// aboutToolStripMenuItem_Click.
        /// </summary>
        void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            About about = new About();
            about.ShowDialog();
        }

        /// <summary>
        /// Opens StickiesSettings modally, so this handler returns only after that dialog is
        /// closed.
        /// </summary>
        void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StickiesSettings ss = new StickiesSettings();
            ss.ShowDialog();
        }

        /// <summary>
        /// ExportFromTaskBar opens without blocking, so the tray menu stays usable while it is
        /// open.
        /// </summary>
        void exportFromTaskBar_Click(object sender, EventArgs e)
        {
            ExportFromTaskBar efs = new ExportFromTaskBar();
            efs.Show();
        }

        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only when disposing is true, meaning Dispose was
            // called explicitly. The base call runs in both cases so XtraForm can release its own
            // resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
