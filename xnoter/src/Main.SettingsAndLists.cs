/*
 * Applies settings and localized text to the main notes window, and fills its six section lists
 * from the notes database. SetAppLanguage copies Lang strings onto menu items and the hint label.
 * LoadSettings and UpdateSettings read AppSettings keys to set list fonts, menu visibility, the
 * tray icon, always-on-top and one of four fixed window heights, and both call SetShortcutKeys
 * after the layout is set. ReadData clears every list, then reads titles in descending ID order,
 * decrypting each one and routing it by its Section value. SetLabelHintText and CheckNotesNotExist
 * then act on the counts those lists hold.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using App.Configuration;
using App.Helper;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using encrlib;

namespace xnoter
{
    public partial class Main : XtraForm
    {
        /// <summary>
        /// Sets the text of each menu item listed below, and of the hint label, from the current
        /// Lang strings, so it must run after Lang holds the chosen language. Several items share
        /// one string; for example, every "add note" and "sticky notes" entry in the different
        /// menus reads the same Lang property.
        /// </summary>
        private void SetAppLanguage()
        {
            fileToolStripMenuItem.Text = Lang.fileToolStripMenuItem;
            addNoteToolStripMenuItem1.Text = Lang.addNote;
            sectionsToolStripMenuItem.Text = Lang.menuItemSections;
            allNotesToolStripMenuItem.Text = Lang.AllNotes; //ВСЕ ЗАМЕТКИ VERSION 2.0
            favoritesToolStripMenuItem.Text = Lang.ComboFavorites;
            personalToolStripMenuItem.Text = Lang.ComboPersonal;
            projectsToolStripMenuItem.Text = Lang.ComboProjects;
            workToolStripMenuItem.Text = Lang.ComboWork;
            hiddenToolStripMenuItem.Text = Lang.ComboHidden;
            addNoteToolStripMenuItem3.Text = Lang.addNote;
            moreToolStripMenuItem.Text = Lang.settingsToolStripMenuItem;
            newStickyToolStripMenuItem.Text = Lang.stickyNotes;
            newStickyToolStripMenuItem1.Text = Lang.stickyNotes;
            sendToStickyToolStripMenuItem.Text = Lang.sendToStickyToolStripMenuItem;
            newStickyToolStripMenuItem2.Text = Lang.stickyNotes;
            newStickyToolStripMenuItem3.Text = Lang.stickyNotes;
            changeSectionToolStripMenuItem.Text = Lang.ChangeSection;
            settingsToolStripMenuItem.Text = Lang.settingsToolStripMenuItem;
            aboutToolStripMenuItem1.Text = Lang.aboutToolStripMenuItem;
            favoritesToolStripMenuItem1.Text = Lang.ComboFavorites;
            personalToolStripMenuItem1.Text = Lang.ComboPersonal;
            projectsToolStripMenuItem1.Text = Lang.ComboProjects;
            // The tray export entry appends three dots to the localized export text, so a Lang
            // value of X is shown as X...
            exportFromTaskBar.Text = Lang.exportToTXTToolStripMenuItem + "...";
            workToolStripMenuItem1.Text = Lang.ComboWork;
            userGuideToolStripMenuItem.Text = Lang.UserGuide;
            exitApp.Text = Lang.exitToolStripMenuItem1;
            helpToolStripMenuItem.Text = Lang.toolHelp;
            feedbackToolStripMenuItem.Text = Lang.btnFeedback;
            editTitleToolStripMenuItem.Text = Lang.editTitleToolStripMenuItem;
            enableStickyonlyModeToolStripMenuItem.Text = Lang.enableStickyonlyModeToolStripMenuItem;
            disableStickiesonlyModeToolStripMenuItem.Text = Lang.disableStickiesonlyModeToolStripMenuItem;
            newStickyOnlyMode.Text = Lang.newStickyOnlyMode;
            exitFromStickiesOnlyMode.Text = Lang.exitToolStripMenuItem;
            aboutXnoterToolStripMenuItem.Text = Lang.AboutWindowTitle;
            alwaysVisibleToolStripMenuItem.Text = Lang.AlwaysVisible;
            blankToolStripMenuItem.Text = Lang.blankSticky;
            fromClipboardToolStripMenuItem.Text = Lang.stickyFromClipboard;
            trashFromTaskBar.Text = Lang.trashWindow;
            reminderToolStripMenuItem.Text = Lang.stickyReminder;
            // Each of the four sticky submenus gets the same three entries, in the order blank,
            // from clipboard and reminder, all taken from the same three Lang strings.
            blankSticky2.Text = Lang.blankSticky;
            minimizeToolStripMenuItem.Text = Lang.minimizeToolStripMenuItem;
            fromClipboardSticky2.Text = Lang.stickyFromClipboard;
            reminderSticky2.Text = Lang.stickyReminder; 
            blankSticky3.Text = Lang.blankSticky;
            fromClipboardSticky3.Text = Lang.stickyFromClipboard;
            reminderSticky3.Text = Lang.stickyReminder; 
            blankSticky4.Text = Lang.blankSticky;
            fromClipboardSticky4.Text = Lang.stickyFromClipboard;
            reminderSticky4.Text = Lang.stickyReminder; 
            // This is the plain no-notes text; SetLabelHintText later replaces it with a count and
            // a section name.
            labelHint.Text = Lang.labelNoNotes;
            shareToolStripMenuItem.Text = Lang.shareNote;
            showToolStripMenuItem.Text = Lang.showToolStripMenuItem;
            aboutToolStripMenuItem.Text = Lang.aboutToolStripMenuItem;
            exitToolStripMenuItem.Text = Lang.exitToolStripMenuItem;
            importFileToolStripMenuItem.Text = Lang.importNote;
            importToolStripMenuItem1.Text = Lang.importNote;
            importToolStripMenuItem.Text = Lang.importNote;
            readToolStripMenuItem.Text = Lang.readToolStripMenuItem;
            exportToolStripMenuItem.Text = Lang.exportToTXTToolStripMenuItem;
            addNoteToolStripMenuItem.Text = Lang.addNoteToolStripMenuItem1;
            optionsToolStripMenuItem.Text = Lang.settingsToolStripMenuItem;
            // This second assignment to moreToolStripMenuItem replaces the text set earlier in
            // this method, so the item shows Lang.moreToolStripMenuItem.
            moreToolStripMenuItem.Text = Lang.moreToolStripMenuItem;
            addNoteToolStripMenuItem2.Text = Lang.addNoteToolStripMenuItem1;
            windowSizeToolStripMenuItem.Text = Lang.windowSizeToolStripMenuItem;
            normalToolStripMenuItem.Text = Lang.normalToolStripMenuItem;
            smallToolStripMenuItem.Text = Lang.smallToolStripMenuItem;
            mediumToolStripMenuItem.Text = Lang.mediumToolStripMenuItem;
            largeToolStripMenuItem.Text = Lang.largeToolStripMenuItem;
            deleteToolStripMenuItem.Text = Lang.deleteToolStripMenuItem;
            secureNoteToolStripMenuItem.Text = Lang.secureNoteToolStripMenuItem;
            trashToolStripMenuItem.Text = Lang.trashWindow;
            hideToolStripMenuItem.Text = Lang.hide;
        }

        /// <summary>
        /// Applies saved settings at start-up in this order: position, tray icon, always-on-top,
        /// list fonts, menu visibility, window size, shortcuts and finally the last selected
        /// section. Only the position block catches errors. A missing Minimize key or a Size value
        /// that does not parse throws out of the method, and every step after it is skipped.
        /// </summary>
        public void LoadSettings()
        {
            // The position is restored only when both mainX and mainY parse as integers. If either
            // is missing or malformed, int.Parse throws, the empty catch swallows the error and
            // Location stays unchanged.
            try
            {
                int mainX = int.Parse(ConfigurationManager.AppSettings["mainX"]);
                int mainY = int.Parse(ConfigurationManager.AppSettings["mainY"]);
                Location = new System.Drawing.Point(mainX, mainY);
            }
            catch
            {
            }

            // A Minimize value of 1 shows the tray icon and its exit item, and 0 hides both. Any
            // other value leaves their visibility as it was. Equals is called on the value itself,
            // so the key must exist.
            if (ConfigurationManager.AppSettings["Minimize"].Equals("1"))
            {
                taskBarIcon.Visible = true;
                exitApp.Visible = true;
            }
            else if (ConfigurationManager.AppSettings["Minimize"].Equals("0"))
            {
                taskBarIcon.Visible = false;
                exitApp.Visible = false;
            }

            // A saved always-on-top state ("Front" = "1") is applied at start too, with its menu check.
            if (ConfigurationManager.AppSettings["Front"] == "1" && !alwaysVisibleToolStripMenuItem.Checked) alwaysVisibleToolStripMenuItem_Click(this, EventArgs.Empty);

            // When listFont is 1, every section list uses the family stored under Font, in bold
            // when TBold is 1. Otherwise the lists fall back to Segoe UI. Both cases use the saved
            // Size; for example, Font = Arial and Size = 10 gives 10-point Arial in all six lists.
            if (ConfigurationManager.AppSettings["listFont"] == "1")
            {
                if (ConfigurationManager.AppSettings["TBold"] == "1")
                {
                    allNotesList.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], float.Parse(ConfigurationManager.AppSettings["Size"]), System.Drawing.FontStyle.Bold);
                    favoritesList.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], float.Parse(ConfigurationManager.AppSettings["Size"]), System.Drawing.FontStyle.Bold);
                    personalList.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], float.Parse(ConfigurationManager.AppSettings["Size"]), System.Drawing.FontStyle.Bold);
                    projectsList.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], float.Parse(ConfigurationManager.AppSettings["Size"]), System.Drawing.FontStyle.Bold);
                    workList.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], float.Parse(ConfigurationManager.AppSettings["Size"]), System.Drawing.FontStyle.Bold);
                    hiddenList.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], float.Parse(ConfigurationManager.AppSettings["Size"]), System.Drawing.FontStyle.Bold);
                }
                else
                {
                    allNotesList.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], float.Parse(ConfigurationManager.AppSettings["Size"]));
                    favoritesList.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], float.Parse(ConfigurationManager.AppSettings["Size"]));
                    personalList.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], float.Parse(ConfigurationManager.AppSettings["Size"]));
                    projectsList.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], float.Parse(ConfigurationManager.AppSettings["Size"]));
                    workList.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], float.Parse(ConfigurationManager.AppSettings["Size"]));
                    hiddenList.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], float.Parse(ConfigurationManager.AppSettings["Size"]));
                }
            }
            else
            {
                // This fallback finds lists through the form's Controls collection, which holds
                // only direct children. A ListBox placed inside a panel or another container is
                // not reached and keeps its previous font. UpdateSettings sets the six lists by
                // name instead.
                foreach (System.Windows.Forms.Control c in Controls)
                {
                    if (c is System.Windows.Forms.ListBox)
                    {
                        c.Font = new System.Drawing.Font("Segoe UI", float.Parse(ConfigurationManager.AppSettings["Size"]));
                    }
                }
            }

            // Psw = 1 shows the secure-note, hide and hidden-section menu items. Any other value,
            // including a missing key, hides all three, because == on a null string is simply
            // false.
            if (ConfigurationManager.AppSettings["Psw"] == "1")
            {
                secureNoteToolStripMenuItem.Visible = true;
                hideToolStripMenuItem.Visible = true;
                hiddenToolStripMenuItem.Visible = true;
            }
            else
            {
                secureNoteToolStripMenuItem.Visible = false;
                hideToolStripMenuItem.Visible = false;
                hiddenToolStripMenuItem.Visible = false;
            }

            // Exp controls the main-menu export entry and the tray export entry together. Only the
            // exact value 1 shows them.
            if (ConfigurationManager.AppSettings["Exp"] == "1")
            {
                exportToolStripMenuItem.Visible = true;
                exportFromTaskBar.Visible = true;
            }
            else
            {
                exportToolStripMenuItem.Visible = false;
                exportFromTaskBar.Visible = false;
            }

            //Window size
            switch(ConfigurationManager.AppSettings["mwinH"])
            {
                // mwinH selects one of four fixed presets. The form is always 370 wide and each
                // list 330 wide, and exactly one size menu item is checked to match. For 530 the
                // lists are 400 tall, 130 less than the form. A value that matches no case, or a
                // missing key, leaves the size and the check marks unchanged.
                case "530":
                Size = new System.Drawing.Size(370, 530);
                allNotesList.Size = new System.Drawing.Size(330, 400);
                favoritesList.Size = new System.Drawing.Size(330, 400);
                personalList.Size = new System.Drawing.Size(330, 400);
                projectsList.Size = new System.Drawing.Size(330, 400);
                workList.Size = new System.Drawing.Size(330, 400);
                hiddenList.Size = new System.Drawing.Size(330, 400);
                normalToolStripMenuItem.Checked = true;
                smallToolStripMenuItem.Checked = false;
                mediumToolStripMenuItem.Checked = false;
                largeToolStripMenuItem.Checked = false;
                break;
                // 430 is the preset tied to the small menu item; its lists are 300 tall, again 130
                // less than the form.
                case "430":
                Size = new System.Drawing.Size(370, 430);
                allNotesList.Size = new System.Drawing.Size(330, 300);
                favoritesList.Size = new System.Drawing.Size(330, 300);
                personalList.Size = new System.Drawing.Size(330, 300);
                projectsList.Size = new System.Drawing.Size(330, 300);
                workList.Size = new System.Drawing.Size(330, 300);
                hiddenList.Size = new System.Drawing.Size(330, 300);
                normalToolStripMenuItem.Checked = false;
                smallToolStripMenuItem.Checked = true;
                mediumToolStripMenuItem.Checked = false;
                largeToolStripMenuItem.Checked = false;
                break;
                // 630 checks the medium item and gives lists of 500.
                case "630":
                Size = new System.Drawing.Size(370, 630);
                allNotesList.Size = new System.Drawing.Size(330, 500);
                favoritesList.Size = new System.Drawing.Size(330, 500);
                personalList.Size = new System.Drawing.Size(330, 500);
                projectsList.Size = new System.Drawing.Size(330, 500);
                workList.Size = new System.Drawing.Size(330, 500);
                hiddenList.Size = new System.Drawing.Size(330, 500);
                normalToolStripMenuItem.Checked = false;
                smallToolStripMenuItem.Checked = false;
                mediumToolStripMenuItem.Checked = true;
                largeToolStripMenuItem.Checked = false;
                break;
                // 700 checks the large item. Its lists get 560, which is 140 less than the form, a
                // larger margin than the other three presets use.
                case "700":
                Size = new System.Drawing.Size(370, 700);
                allNotesList.Size = new System.Drawing.Size(330, 560);
                favoritesList.Size = new System.Drawing.Size(330, 560);
                personalList.Size = new System.Drawing.Size(330, 560);
                projectsList.Size = new System.Drawing.Size(330, 560);
                workList.Size = new System.Drawing.Size(330, 560);
                hiddenList.Size = new System.Drawing.Size(330, 560);
                normalToolStripMenuItem.Checked = false;
                smallToolStripMenuItem.Checked = false;
                mediumToolStripMenuItem.Checked = false;
                largeToolStripMenuItem.Checked = true;
                break;
            }

            // Shortcuts are assigned once menu visibility is settled. LoadSelectedSection runs
            // last, after the fonts and sizes above are already in place.
            SetShortcutKeys();

            LoadSelectedSection();
        }

        /// <summary>
        /// Reapplies settings while the form is running. Unlike LoadSettings, it does not restore
        /// the window location or the selected section.
        /// </summary>
        private void UpdateSettings()
        {
            #region FONT SETTINGS
            //LIST FONT
            if (ConfigurationManager.AppSettings["listFont"] == "1")
            {
                // The font rules are the same as in LoadSettings: the Font and Size keys, with
                // bold only when TBold is 1. If Size does not parse as a float, the method throws
                // before any later setting is applied.
                if (ConfigurationManager.AppSettings["TBold"] == "1")
                {
                    allNotesList.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], float.Parse(ConfigurationManager.AppSettings["Size"]), System.Drawing.FontStyle.Bold);
                    favoritesList.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], float.Parse(ConfigurationManager.AppSettings["Size"]), System.Drawing.FontStyle.Bold);
                    personalList.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], float.Parse(ConfigurationManager.AppSettings["Size"]), System.Drawing.FontStyle.Bold);
                    projectsList.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], float.Parse(ConfigurationManager.AppSettings["Size"]), System.Drawing.FontStyle.Bold);
                    workList.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], float.Parse(ConfigurationManager.AppSettings["Size"]), System.Drawing.FontStyle.Bold);
                    hiddenList.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], float.Parse(ConfigurationManager.AppSettings["Size"]), System.Drawing.FontStyle.Bold);
                }
                else
                {
                    allNotesList.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], float.Parse(ConfigurationManager.AppSettings["Size"]));
                    favoritesList.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], float.Parse(ConfigurationManager.AppSettings["Size"]));
                    personalList.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], float.Parse(ConfigurationManager.AppSettings["Size"]));
                    projectsList.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], float.Parse(ConfigurationManager.AppSettings["Size"]));
                    workList.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], float.Parse(ConfigurationManager.AppSettings["Size"]));
                    hiddenList.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], float.Parse(ConfigurationManager.AppSettings["Size"]));
                }
            }
            else
            {
                // Unlike the LoadSettings fallback, this one assigns Segoe UI to the six lists by
                // name rather than scanning Controls, so each list is updated wherever it sits in
                // the control tree.
                allNotesList.Font = new System.Drawing.Font("Segoe UI", float.Parse(ConfigurationManager.AppSettings["Size"]));
                favoritesList.Font = new System.Drawing.Font("Segoe UI", float.Parse(ConfigurationManager.AppSettings["Size"]));
                personalList.Font = new System.Drawing.Font("Segoe UI", float.Parse(ConfigurationManager.AppSettings["Size"]));
                projectsList.Font = new System.Drawing.Font("Segoe UI", float.Parse(ConfigurationManager.AppSettings["Size"]));
                workList.Font = new System.Drawing.Font("Segoe UI", float.Parse(ConfigurationManager.AppSettings["Size"]));
                hiddenList.Font = new System.Drawing.Font("Segoe UI", float.Parse(ConfigurationManager.AppSettings["Size"]));
            }
            #endregion FONT SETTINGS

            #region ALWAYS ON TOP

            // Front is applied directly here. A value of 1 removes the control box and keeps the
            // window on top, and any other value restores both. LoadSettings goes through the
            // always-visible menu handler instead, while this path leaves that item's Checked
            // state untouched.
            if (ConfigurationManager.AppSettings["Front"] == "1")
            {
                ControlBox = false;
                TopMost = true;
            }
            else
            {
                ControlBox = true;
                TopMost = false;
            }

            #endregion ALWAYS ON TOP

            #region PASSWORD CHANGE
            // This is the same three-item rule used at start-up, so switching the password option
            // off at runtime hides the secure-note, hide and hidden-section items at once.
            if (ConfigurationManager.AppSettings["Psw"] == "1")
            {
                secureNoteToolStripMenuItem.Visible = true;
                hideToolStripMenuItem.Visible = true;
                hiddenToolStripMenuItem.Visible = true;
            }
            else
            {
                secureNoteToolStripMenuItem.Visible = false;
                hideToolStripMenuItem.Visible = false;
                hiddenToolStripMenuItem.Visible = false;
            }
            #endregion PASSWORD CHANGE

            #region EXPORT
            // Export visibility follows Exp exactly as in LoadSettings: 1 shows both entries,
            // anything else hides them.
            if (ConfigurationManager.AppSettings["Exp"] == "1")
            {
                exportToolStripMenuItem.Visible = true;
                exportFromTaskBar.Visible = true;
            }
            else
            {
                exportToolStripMenuItem.Visible = false;
                exportFromTaskBar.Visible = false;
            }
            #endregion EXPORT
            // As at start-up, a Minimize value other than 0 or 1 leaves the tray icon and exit
            // item as they are, and a missing key throws here.
            if (ConfigurationManager.AppSettings["Minimize"].Equals("1"))
            {
                taskBarIcon.Visible = true;
                exitApp.Visible = true;
            }
            else if (ConfigurationManager.AppSettings["Minimize"].Equals("0"))
            {
                taskBarIcon.Visible = false;
                exitApp.Visible = false;
            }

            //Window size
            switch (ConfigurationManager.AppSettings["mwinH"])
            {
                // These presets repeat the table in LoadSettings. Change a size in both switches,
                // or the start-up and runtime layouts will differ.
                case "530":
                Size = new System.Drawing.Size(370, 530);
                allNotesList.Size = new System.Drawing.Size(330, 400);
                favoritesList.Size = new System.Drawing.Size(330, 400);
                personalList.Size = new System.Drawing.Size(330, 400);
                projectsList.Size = new System.Drawing.Size(330, 400);
                workList.Size = new System.Drawing.Size(330, 400);
                hiddenList.Size = new System.Drawing.Size(330, 400);
                normalToolStripMenuItem.Checked = true;
                smallToolStripMenuItem.Checked = false;
                mediumToolStripMenuItem.Checked = false;
                largeToolStripMenuItem.Checked = false;
                break;
                case "430":
                Size = new System.Drawing.Size(370, 430);
                allNotesList.Size = new System.Drawing.Size(330, 300);
                favoritesList.Size = new System.Drawing.Size(330, 300);
                personalList.Size = new System.Drawing.Size(330, 300);
                projectsList.Size = new System.Drawing.Size(330, 300);
                workList.Size = new System.Drawing.Size(330, 300);
                hiddenList.Size = new System.Drawing.Size(330, 300);
                normalToolStripMenuItem.Checked = false;
                smallToolStripMenuItem.Checked = true;
                mediumToolStripMenuItem.Checked = false;
                largeToolStripMenuItem.Checked = false;
                break;
                case "630":
                Size = new System.Drawing.Size(370, 630);
                allNotesList.Size = new System.Drawing.Size(330, 500);
                favoritesList.Size = new System.Drawing.Size(330, 500);
                personalList.Size = new System.Drawing.Size(330, 500);
                projectsList.Size = new System.Drawing.Size(330, 500);
                workList.Size = new System.Drawing.Size(330, 500);
                hiddenList.Size = new System.Drawing.Size(330, 500);
                normalToolStripMenuItem.Checked = false;
                smallToolStripMenuItem.Checked = false;
                mediumToolStripMenuItem.Checked = true;
                largeToolStripMenuItem.Checked = false;
                break;
                case "700":
                Size = new System.Drawing.Size(370, 700);
                allNotesList.Size = new System.Drawing.Size(330, 560);
                favoritesList.Size = new System.Drawing.Size(330, 560);
                personalList.Size = new System.Drawing.Size(330, 560);
                projectsList.Size = new System.Drawing.Size(330, 560);
                workList.Size = new System.Drawing.Size(330, 560);
                hiddenList.Size = new System.Drawing.Size(330, 560);
                normalToolStripMenuItem.Checked = false;
                smallToolStripMenuItem.Checked = false;
                mediumToolStripMenuItem.Checked = false;
                largeToolStripMenuItem.Checked = true;
                break;
            }
            // Shortcuts are reassigned on every settings update, but no section is reloaded.
            SetShortcutKeys();
        }

        /// <summary>
        /// Возвращает кол-во заметок в списке, прибавленное к count
        /// </summary>
        /// <param name="list"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        private string GetNotesCount(System.Windows.Forms.ListBox list, int count)
        {
            // Adds one for each item, so the result is count plus list.Items.Count, returned as
            // text. For example, count 0 with 12 items gives "12", and an empty list returns count
            // unchanged.
            for (int i = 0; i < list.Items.Count; i++)
            {
                count++;
            }

            return count.ToString();
        }

        /// <summary>
        /// Считывает заметки из базы и выкладывает все в списки на форме
        /// </summary>
        public void ReadData()
        {
            // All six lists are cleared first so that a reload does not duplicate titles. If
            // anything fails later, the empty catch leaves whatever rows had been added by then.
            allNotesList.Items.Clear();
            favoritesList.Items.Clear();
            personalList.Items.Clear();
            projectsList.Items.Clear();
            workList.Items.Clear();
            hiddenList.Items.Clear();

            try
            {
                // conn, cmd and reader are fields shared by the form, not locals, so each call
                // replaces what they held before. The connection string comes from the db field.
                conn = new System.Data.SQLite.SQLiteConnection(db);
                conn.Open();

                cmd = conn.CreateCommand();
                // Only Title and Section are read, with the highest ID first, so every list ends
                // up in descending ID order.
                cmd.CommandText = "select Title, Section from notes order by ID desc";
                cmd.ExecuteNonQuery();

                reader = cmd.ExecuteReader();

                // HasRows separates an empty table from a filled one. Only the empty case writes
                // the label from the current count and disables tray export; every row read in the
                // loop enables it.
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        //Filling List AllNOTES
                        if (reader["Section"].ToString() != "Hidden")
                        {
                            // Every section except Hidden also feeds the all-notes list, so a
                            // Favorites note appears in both allNotesList and favoritesList. Each
                            // title goes through Encrypter.TripleDESDecrypt before it is shown.
                            allNotesList.Items.Add(Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                        }

                        // Section names are compared exactly and are case-sensitive. A row whose
                        // Section matches none of the five names still goes into allNotesList, but
                        // into no section list.
                        if (reader["Section"].ToString().Equals("Favorites"))
                        {
                            favoritesList.Items.Add(Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                        }
                        else if (reader["Section"].ToString().Equals("Personal"))
                        {
                            personalList.Items.Add(Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                        }
                        else if (reader["Section"].ToString().Equals("Projects"))
                        {
                            projectsList.Items.Add(Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                        }
                        else if (reader["Section"].ToString().Equals("Work"))
                        {
                            workList.Items.Add(Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                        }
                        else if (reader["Section"].ToString().Equals("Hidden"))
                        {
                            hiddenList.Items.Add(Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                        }

                        //"Saved notes (2340)"
                        if (reader["Section"].ToString() != "Hidden")
                        {
                            // The label is rewritten after each non-hidden row, so when the loop
                            // ends it shows notesCount plus the final size of allNotesList. For
                            // example, notesCount 0 and 7 non-hidden rows give the savedNotes text
                            // followed by (7). If every row is Hidden, this line never runs and
                            // the label keeps its previous text.
                            savedNotes.Text = Lang.savedNotes + " (" + GetNotesCount(allNotesList, notesCount) + ")";
                        }

                        //Enable feature of  Export All Notes to TEXT file
                        exportFromTaskBar.Enabled = true;
                    }
                }
                else
                {
                    //"Saved notes (0)"
                    savedNotes.Text = Lang.savedNotes + " (" + GetNotesCount(allNotesList, notesCount) + ")";

                    //Disable feature of  Export All Notes to TEXT file
                    exportFromTaskBar.Enabled = false;
                }

                // The connection is closed and disposed here, inside the try, once all rows have
                // been read.
                conn.Close();
                conn.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves focus to the main menu when the all-notes list is empty, and leaves focus alone
        /// otherwise. Hidden notes are never added to allNotesList, so a database that holds only
        /// hidden notes counts as empty here.
        /// </summary>
        private void CheckNotesNotExist()
        {
            int n = allNotesList.Items.Count;

            if (n == 0)
            {
                ActiveControl = mainMenu;
            }
        }

        /// <summary>
        /// Writes a count and a section name for the first visible list, checked in the order all
        /// notes, favorites, personal, projects, work and hidden. If none is visible, the label is
        /// unchanged. A count of zero uses the no-notes text, one uses the singular noteString and
        /// more uses notesString; for example, 3 favorites gives "3 " + notesString + " (" +
        /// ComboFavorites + ")".
        /// </summary>
        public void SetLabelHintText()
        {
            if (allNotesList.Visible)
            {
                if (allNotesList.Items.Count == 0)
                {
                    labelHint.Text = Lang.labelNoNotes + " (" + Lang.AllNotes + ")";
                }
                else if (allNotesList.Items.Count == 1)
                {
                    // Exactly one note uses the singular word, giving "1 " + noteString + " (" +
                    // AllNotes + ")".
                    labelHint.Text = allNotesList.Items.Count + " " + Lang.noteString + " (" + Lang.AllNotes + ")";
                }
                else if (allNotesList.Items.Count > 1)
                {
                    labelHint.Text = allNotesList.Items.Count + " " + Lang.notesString + " (" + Lang.AllNotes + ")";

                }
            }

            else if (favoritesList.Visible)
            {
                // The favorites branch is reached only when allNotesList is hidden, because the
                // visibility checks stop at the first visible list.
                if (favoritesList.Items.Count == 0)
                {
                    labelHint.Text = Lang.labelNoNotes + " (" + Lang.ComboFavorites + ")";
                }
                else if (favoritesList.Items.Count == 1)
                {
                    labelHint.Text = favoritesList.Items.Count + " " + Lang.noteString + " (" + Lang.ComboFavorites + ")";
                }
                else if (favoritesList.Items.Count > 1)
                {
                    labelHint.Text = favoritesList.Items.Count + " " + Lang.notesString + " (" + Lang.ComboFavorites + ")";
                }
            }
            else if (personalList.Visible)
            {
                if (personalList.Items.Count == 0)
                {
                    labelHint.Text = Lang.labelNoNotes + " (" + Lang.ComboPersonal + ")";
                }
                else if (personalList.Items.Count == 1)
                {
                    labelHint.Text = personalList.Items.Count + " " + Lang.noteString + " (" + Lang.ComboPersonal + ")";
                }
                else if (personalList.Items.Count > 1)
                {
                    labelHint.Text = personalList.Items.Count + " " + Lang.notesString + " (" + Lang.ComboPersonal + ")";
                }
            }
            else if (projectsList.Visible)
            {
                if (projectsList.Items.Count == 0)
                {
                    labelHint.Text = Lang.labelNoNotes + " (" + Lang.ComboProjects + ")";
                }
                else if (projectsList.Items.Count == 1)
                {
                    labelHint.Text = projectsList.Items.Count + " " + Lang.noteString + " (" + Lang.ComboProjects + ")";
                }
                else if (projectsList.Items.Count > 1)
                {
                    labelHint.Text = projectsList.Items.Count + " " + Lang.notesString + " (" + Lang.ComboProjects + ")";
                }
            }
            else if (workList.Visible)
            {
                if (workList.Items.Count == 0)
                {
                    labelHint.Text = Lang.labelNoNotes + " (" + Lang.ComboWork + ")";
                }
                else if (workList.Items.Count == 1)
                {
                    labelHint.Text = workList.Items.Count + " " + Lang.noteString + " (" + Lang.ComboWork + ")";
                }
                else if (workList.Items.Count > 1)
                {
                    labelHint.Text = workList.Items.Count + " " + Lang.notesString + " (" + Lang.ComboWork + ")";
                }
            }
            else if (hiddenList.Visible)
            {
                // The hidden list is checked last. It holds only rows whose Section is Hidden,
                // which the all-notes count leaves out.
                if (hiddenList.Items.Count == 0)
                {
                    labelHint.Text = Lang.labelNoNotes + " (" + Lang.ComboHidden + ")";
                }
                else if (hiddenList.Items.Count == 1)
                {
                    labelHint.Text = hiddenList.Items.Count + " " + Lang.noteString + " (" + Lang.ComboHidden + ")";
                }
                else if (hiddenList.Items.Count > 1)
                {
                    labelHint.Text = hiddenList.Items.Count + " " + Lang.notesString + " (" + Lang.ComboHidden + ")";
                }
            }
        }
    }
}
