/*
 * Main window of a note-taking app that keeps its notes in a SQLite file beside the executable and
 * uses four folders under the user's Documents\Xnoter. The constructor makes sure the database
 * tables exist, creates the folders, writes reset.ini and, if a reminder row is stored, opens a
 * sticky note for it. Each query method opens its own connection through the shared conn, cmd and
 * reader fields. Titles are stored TripleDES-encrypted, so lookups encrypt the plain title first
 * and displayed titles are decrypted. The public flags let dialogs that receive this form pass
 * results back: SavedNote_Click acts on isPassCorrect after its password dialog closes, and
 * RequirePasswordOrNot uses setImportedFileToBin and importWithPass after ImportFile's section
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using xnoter.Classes;
using encrlib;
using wflib120;
using System.IO;
using DevExpress.LookAndFeel;

namespace xnoter
{
    public partial class Main : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Every query method assigns new objects to these three fields, so they only ever hold the
        /// objects of the latest query. No method should rely on what another method left in them.
        /// </summary>
        System.Data.SQLite.SQLiteConnection conn;
        System.Data.SQLite.SQLiteCommand cmd;
        System.Data.SQLite.SQLiteDataReader reader;
        /// <summary>
        /// Connection string for the SQLite version 3 file xnoter.db in the folder the executable
        /// was started from. Every method in this form that touches the database opens its
        /// connection with it.
        /// </summary>
        string db = "Data Source=" + Application.StartupPath + "\\xnoter.db;Version=3;";
        /// <summary>
        /// Each of these four folders is inside an Xnoter subfolder of the user's Documents
        /// (Personal) folder. The first three take their last path segment from Lang, and Temp is
        /// fixed. The constructor creates all four.
        /// </summary>
        string sharedFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Xnoter\\" + Lang.sharedFolder;
        string backupFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Xnoter\\" + Lang.backupFolder;
        string exportedFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Xnoter\\" + Lang.exportedFolder;
        string tempFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Xnoter\\Temp";
        /// <summary>
        /// Writes application settings; it removes the FirstRun key in ShowWelcomeWindow and stores
        /// the user name in DisplayGreeting.
        /// </summary>
        SaveParams sp = new SaveParams();
        string returnedText;
        int notesCount = 0;
        public string sectionName;
        public string newTitle;
        string hiddenSectionName;
        /// <summary>
        /// These flags are public so that dialogs given this Main instance can set or read them. C#
        /// bool fields start as false, and the constructor also clears most of them explicitly.
        /// </summary>
        public bool isPassCorrect, isPasswordOKForDelete, isPasswordOKForExport, isPasswordOKForEditTitle,
            isPasswordOKForShare, isPassOKUnauth, EditTitleAllowed, ShareAllowed,
            Unsecure, DeleteThisNote, ToTrash, DoNothing, CanExit, showHidden, canUnhide, importWithPass,
            setImportedFileToBin, startReminderNow;
        bool DeleteAllowed, ExportAllowed;
        List<string> listFind = new List<string>();
        List<string> trashList = new List<string>();

        /// <summary>
        /// The control fields below are built by InitializeComponent. The public ones, such as the
        /// section lists, taskBarIcon and mainMenu, can be reached by other forms that hold this
        /// Main instance.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ContextMenuStrip taskBarIconMenu;
        private ToolStripMenuItem showToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ContextMenuStrip selectedNoteMenu;
        private ToolStripMenuItem readToolStripMenuItem;
        private TextBox txtFind;
        private ToolStripMenuItem addNoteToolStripMenuItem;
        private ToolStripMenuItem addNoteToolStripMenuItem2;
        private ToolStripMenuItem feedbackToolStripMenuItem;
        private ToolStripMenuItem aboutXnoterToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ContextMenuStrip simpleMenu;
        private ToolStripMenuItem addNoteToolStripMenuItem3;
        private ToolStripMenuItem editTitleToolStripMenuItem;
        public ListBox allNotesList;
        private ToolStripMenuItem shareToolStripMenuItem;
        public NotifyIcon taskBarIcon;
        private ToolStripMenuItem importToolStripMenuItem1;
        private ToolStripMenuItem importToolStripMenuItem;
        private ToolStripMenuItem alwaysVisibleToolStripMenuItem;
        private ToolStripMenuItem windowSizeToolStripMenuItem;
        private ToolStripMenuItem normalToolStripMenuItem;
        private ToolStripMenuItem smallToolStripMenuItem;
        private ToolStripMenuItem mediumToolStripMenuItem;
        private ToolStripMenuItem largeToolStripMenuItem;
        private ToolStripMenuItem moreToolStripMenuItem;
        private ToolStripMenuItem savedNotes;
        private ToolStripMenuItem allNotesToolStripMenuItem;
        private ToolStripMenuItem personalToolStripMenuItem;
        private ToolStripMenuItem workToolStripMenuItem;
        private ToolStripMenuItem projectsToolStripMenuItem;
        private ToolStripMenuItem favoritesToolStripMenuItem;
        private ToolStripMenuItem hiddenToolStripMenuItem;
        private ToolStripMenuItem changeSectionToolStripMenuItem;
        private ToolStripMenuItem favoritesToolStripMenuItem1;
        private ToolStripMenuItem personalToolStripMenuItem1;
        private ToolStripMenuItem projectsToolStripMenuItem1;
        private ToolStripMenuItem workToolStripMenuItem1;
        /// <summary>
        /// There is one ListBox per section. For each View value it knows, LoadSelectedSection
        /// shows exactly one of these or allNotesList and hides the rest.
        /// </summary>
        public ListBox favoritesList;
        public ListBox personalList;
        public ListBox projectsList;
        public ListBox workList;
        public ListBox hiddenList;
        private ToolStripMenuItem exportToolStripMenuItem;
        private ToolStripMenuItem hideToolStripMenuItem;
        private ToolStripMenuItem newStickyToolStripMenuItem3;
        private ToolStripMenuItem newStickyToolStripMenuItem;
        private ToolStripMenuItem newStickyToolStripMenuItem2;
        private Label labelHint;
        private ToolStripMenuItem blankSticky2;
        private ToolStripMenuItem reminderSticky2;
        private ToolStripMenuItem fromClipboardSticky2;
        private ToolStripMenuItem blankSticky3;
        private ToolStripMenuItem fromClipboardSticky3;
        private ToolStripMenuItem reminderSticky3;
        private ToolStripMenuItem blankSticky4;
        private ToolStripMenuItem fromClipboardSticky4;
        private ToolStripMenuItem reminderSticky4;
        private Button btnFocus;
        private ToolStripMenuItem addNoteToolStripMenuItem1;
        private ToolStripMenuItem newStickyToolStripMenuItem1;
        private ToolStripMenuItem blankToolStripMenuItem;
        private ToolStripMenuItem fromClipboardToolStripMenuItem;
        private ToolStripMenuItem reminderToolStripMenuItem;
        private ToolStripMenuItem importFileToolStripMenuItem;
        private ToolStripMenuItem trashToolStripMenuItem;
        private ToolStripMenuItem exitApp;
        public ToolStripMenuItem secureNoteToolStripMenuItem;
        private Label labelSeparator;
        private ToolStripMenuItem enableStickyonlyModeToolStripMenuItem;
        private ContextMenuStrip stickiesOnlyMenu;
        private ToolStripMenuItem disableStickiesonlyModeToolStripMenuItem;
        private ToolStripMenuItem newStickyOnlyMode;
        private ToolStripMenuItem exitFromStickiesOnlyMode;
        private ToolStripMenuItem minimizeToolStripMenuItem;
        private ToolStripMenuItem trashFromTaskBar;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem sendToStickyToolStripMenuItem;
        private ToolStripMenuItem userGuideToolStripMenuItem;
        public MenuStrip mainMenu;
        public ToolStripMenuItem helpToolStripMenuItem;
        public ToolStripMenuItem optionsToolStripMenuItem;
        public ToolStripMenuItem sectionsToolStripMenuItem;
        public ToolStripMenuItem fileToolStripMenuItem;
        private DefaultLookAndFeel Themes;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem1;
        private ToolStripMenuItem exportToolStripMenuItem1;
        private ToolStripMenuItem exportFromTaskBar;

        /// <summary>
        /// Builds the window, prepares folders and reset.ini, and may open a reminder sticky before
        /// the form is shown.
        /// </summary>
        public Main()
        {
            // The tables must exist before the first query (CheckReminderExists below).
            try { Database.EnsureSchema(); } catch { }

            // Must run before the colour lines below, because mainMenu and allNotesList only exist
            // once InitializeComponent has created them.
            InitializeComponent();

            // let's fill some color
            mainMenu.BackColor = this.BackColor;
            allNotesList.BackColor = this.BackColor;

            // initialize some variables
            newTitle = "";
            sectionName = "";
            hiddenSectionName = "";
            isPassCorrect = false;
            isPasswordOKForDelete = false;
            isPasswordOKForExport = false;
            DeleteAllowed = false;
            EditTitleAllowed = false;
            isPasswordOKForEditTitle = false;
            isPasswordOKForShare = false;
            isPassOKUnauth = false;
            ShareAllowed = false;
            ExportAllowed = false;
            Unsecure = false;
            DeleteThisNote = false;
            ToTrash = false;
            DoNothing = false;
            CanExit = false;
            showHidden = false;
            importWithPass = false;
            setImportedFileToBin = false;
            startReminderNow = false;
            notesCount = 0;

            // create sharedFolder folder
            Filer.CreateFolder(sharedFolder);

            // The backup and exported folders are created at every start, alongside the shared and
            // temp folders.
            Filer.CreateFolder(backupFolder);

            Filer.CreateFolder(exportedFolder);

            // create temp folder
            Filer.CreateFolder(tempFolder);

            // The reset file is written at every construction with all three keys at 0.
            CreateResetConfigurationFile();

            // start up reminder if exists
            if (Application.OpenForms["ReadNote"] == null &&
                Application.OpenForms["ReadNote_2"] == null)
            {
                // Application.OpenForms is looked up by form Name. The reminder sticky opens only
                // when neither reading window is open and CheckReminderExists reports a stored
                // reminder.
                if (CheckReminderExists())
                {
                    // GetFromClipboard is a local struct that is not built with new, so every
                    // field must be assigned before it is passed on. The sticky starts as a
                    // reminder, with no clipboard text and no preset title or note.
                    Main.GetFromClipboard gfc;
                    gfc.getClipboardText = false;
                    gfc.reminderStart = true;
                    gfc.toStickyTitle = null;
                    gfc.toStickyNote = null;

                    StickyNoteForm snf = new StickyNoteForm(gfc, this);
                    snf.Show();
                }
            }
        }

        /// <summary>
        /// Shows the first-run form modally and then deletes the FirstRun key. After that,
        /// IsFirstRun returns false on later starts.
        /// </summary>
        private void ShowWelcomeWindow()
        {
            // check if this is first run 
            // and display Welcome window
            if (IsFirstRun())
            {
                FirstRunForm frf = new FirstRunForm();
                frf.ShowDialog();

                sp.DeleteSetting("FirstRun");
            }
        }

        /// <summary>
        /// Returns true when the FirstRun key is present, whatever its value. Any error while
        /// opening or reading the configuration returns false.
        /// </summary>
        private bool IsFirstRun()
        {
            bool firstRun = false;

            try
            {
                // if the 'FirstRun' key is present
                // then the program will show welcome window
                Configuration objConfig = ConfigurationManager.OpenExeConfiguration
                    (Application.ExecutablePath);

                if (objConfig.AppSettings.Settings["FirstRun"] != null)
                {
                    firstRun = true;
                }
            }
            catch { }

            return firstRun;
        }

        // create dummy file
        private void CreateResetConfigurationFile()
        {
            // The file goes in the executable's folder: a comment line, then a [Config] section
            // with RESET, RESTART and WIPE_DATABASE all set to 0.
            Filer.WriteText(Application.StartupPath + "\\reset.ini", "# Reset configuration file - Xnoter 2.0\n\n" +
                                                                        "[Config]\n" +
                                                                        "RESET=0\n" +
                                                                        "RESTART=0\n" +
                                                                        "WIPE_DATABASE=0");
        }

        /// <summary>
        /// Counts the rows of the trash table. It fills a DataSet with all of them and increments
        /// once per row, so the result equals the row count; for example, 3 trashed rows give 3. An
        /// error, such as a missing table, returns 0.
        /// </summary>
        private int GetTrashedNotesCount()
        {
            int rows = 0;

            try
            {
                conn = new System.Data.SQLite.SQLiteConnection(db);
                conn.Open();

                cmd = conn.CreateCommand();
                cmd.CommandText = "select * from trash";
                cmd.ExecuteNonQuery();

                System.Data.SQLite.SQLiteDataAdapter adapter = new System.Data.SQLite.SQLiteDataAdapter(cmd);
                DataSet set = new DataSet();
                adapter.Fill(set);

                conn.Close();
                conn.Dispose();

                for (int i = 0; i < set.Tables[0].Rows.Count; i++)
                {
                    rows++;
                }
            }
            catch { }

            return rows;
        }

        /// <summary>
        /// Reports whether the reminder slot, the tasks row with ID 0, holds a reminder. It returns
        /// false when that row is missing, when an error occurs, or when the stored title is the
        /// literal text null.
        /// </summary>
        private bool CheckReminderExists()
        {
            bool exists = false;
            int id = 0; // the first reminder entry in the database has always the id value of 0
            
            try
            {
                using (conn = new System.Data.SQLite.SQLiteConnection(db))
                {
                    conn.Open();

                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Title from tasks where ID = '" + id + "'";
                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();

                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            // The literal four-letter word null is the marker for an empty slot.
                            // Any other title, including an empty one, counts as an existing
                            // reminder.
                            if (!reader["Title"].ToString().Equals("null")){
                                exists = true;
                            }
                        }
                    }

                    cmd.Dispose();
                }

                conn.Close();
            }
            catch { }

            return exists;
        }

        /// <summary>
        /// Writes notes.ini with only a [Recent] header, and only when the file does not exist, so
        /// an existing file is left as it is.
        /// </summary>
        private void CreateRecentNotesFile()
        {
            string recentNotesFile = Application.StartupPath + "\\notes.ini";

            if (!File.Exists(recentNotesFile))
            {
                Filer.WriteText(recentNotesFile, "[Recent]");
            }
        }

        /// <summary>
        /// Applies the View setting: 0 = all notes, 1 = favorites, 2 = personal, 3 = projects, 4 =
        /// work. A missing key or any other value changes nothing. Every branch hides hiddenList
        /// and gives focus to the visible list, so keyboard input goes there.
        /// </summary>
        private void LoadSelectedSection()
        {
            // ConfigurationManager.AppSettings is read as cached by the process, and the value is
            // compared as an exact string.
            string selected = ConfigurationManager.AppSettings["View"];

            // display all notes when executing program
            if (selected == "0")
            {
                allNotesToolStripMenuItem.Checked = true;
                favoritesToolStripMenuItem.Checked = false;
                personalToolStripMenuItem.Checked = false;
                projectsToolStripMenuItem.Checked = false;
                workToolStripMenuItem.Checked = false;

                allNotesList.Visible = true;
                favoritesList.Visible = false;
                personalList.Visible = false;
                projectsList.Visible = false;
                hiddenList.Visible = false;
                workList.Visible = false;
                allNotesList.Focus();
                SetLabelHintText();
            }
            else if (selected == "1")
            {
                // select main menu item
                allNotesToolStripMenuItem.Checked = false;
                favoritesToolStripMenuItem.Checked = true;
                personalToolStripMenuItem.Checked = false;
                projectsToolStripMenuItem.Checked = false;
                workToolStripMenuItem.Checked = false;

                // select list
                allNotesList.Visible = false;
                favoritesList.Visible = true;
                personalList.Visible = false;
                projectsList.Visible = false;
                workList.Visible = false;
                hiddenList.Visible = false;
                favoritesList.Focus();
                SetLabelHintText();
            }
            else if (selected == "2")
            {
                // select main menu item
                allNotesToolStripMenuItem.Checked = false;
                favoritesToolStripMenuItem.Checked = false;
                personalToolStripMenuItem.Checked = true;
                projectsToolStripMenuItem.Checked = false;
                workToolStripMenuItem.Checked = false;

                // select list
                allNotesList.Visible = false;
                favoritesList.Visible = false;
                personalList.Visible = true;
                projectsList.Visible = false;
                workList.Visible = false;
                hiddenList.Visible = false;
                personalList.Focus();
                SetLabelHintText();
            }
            else if (selected == "3")
            {
                // select main menu item
                allNotesToolStripMenuItem.Checked = false;
                favoritesToolStripMenuItem.Checked = false;
                personalToolStripMenuItem.Checked = false;
                projectsToolStripMenuItem.Checked = true;
                workToolStripMenuItem.Checked = false;

                // select list
                allNotesList.Visible = false;
                favoritesList.Visible = false;
                personalList.Visible = false;
                projectsList.Visible = true;
                workList.Visible = false;
                hiddenList.Visible = false;
                projectsList.Focus();
                SetLabelHintText();
            }
            else if (selected == "4")
            {
                // select main menu item
                allNotesToolStripMenuItem.Checked = false;
                favoritesToolStripMenuItem.Checked = false;
                personalToolStripMenuItem.Checked = false;
                projectsToolStripMenuItem.Checked = false;
                workToolStripMenuItem.Checked = true;

                // select list
                allNotesList.Visible = false;
                favoritesList.Visible = false;
                personalList.Visible = false;
                projectsList.Visible = false;
                workList.Visible = true;
                hiddenList.Visible = false;
                workList.Focus();
                SetLabelHintText();
            }
        }

        /// <summary>
        /// Assigns or clears shortcuts on the same nine menu items. Only the exact, case-sensitive
        /// value "true" for SKeys turns them on; a missing key or any other text sets every one to
        /// Keys.None.
        /// </summary>
        private void SetShortcutKeys()
        {
            if (ConfigurationManager.AppSettings["SKeys"] == "true")
            {
                ShortcutKeys.SetNKey(addNoteToolStripMenuItem1);
                ShortcutKeys.SetIKey(importFileToolStripMenuItem);
                ShortcutKeys.SetFKey(alwaysVisibleToolStripMenuItem);
                ShortcutKeys.SetMKey(moreToolStripMenuItem);
                ShortcutKeys.SetBSKey(blankToolStripMenuItem);
                ShortcutKeys.SetRKey(reminderToolStripMenuItem);
                ShortcutKeys.SetCKey(fromClipboardToolStripMenuItem);
                // Minimize and exit get Alt+M and Alt+X directly; the other seven items go through
                // the ShortcutKeys helpers.
                minimizeToolStripMenuItem.ShortcutKeys = Keys.M | Keys.Alt;
                exitApp.ShortcutKeys = Keys.X | Keys.Alt;
            }
            else
            {
                addNoteToolStripMenuItem1.ShortcutKeys = Keys.None;
                importFileToolStripMenuItem.ShortcutKeys = Keys.None;
                alwaysVisibleToolStripMenuItem.ShortcutKeys = Keys.None;
                moreToolStripMenuItem.ShortcutKeys = Keys.None;
                blankToolStripMenuItem.ShortcutKeys = Keys.None;
                reminderToolStripMenuItem.ShortcutKeys = Keys.None;
                fromClipboardToolStripMenuItem.ShortcutKeys = Keys.None;
                minimizeToolStripMenuItem.ShortcutKeys = Keys.None;
                exitApp.ShortcutKeys = Keys.None;
            }
        }

        /// <summary>
        /// Handles clicks on items in the saved-notes submenu. It finds the clicked item by
        /// comparing sender.ToString(), which for a menu item is its Text, with each item's title.
        /// If two items share a title, each match runs the block and the note opens once per match.
        /// </summary>
        private void SavedNote_Click(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem tsmi in savedNotes.DropDownItems)
            {
                if (sender.ToString() == tsmi.Text)
                {
                    // With Psw at "1", each note's bin row decides: Bin "1" asks for the password
                    // first, any other value opens the note at once. If the title has no bin row,
                    // or the query fails, nothing opens.
                    if (ConfigurationManager.AppSettings["Psw"] == "1")
                    {
                        try
                        {
                            conn = new System.Data.SQLite.SQLiteConnection(db);
                            conn.Open();

                            cmd = conn.CreateCommand();
                            cmd.CommandText = "select Bin from bin where Title = @title";
                            // The title parameter is the encrypted plain title. The match works
                            // only because encrypting the same title gives the same string that
                            // was stored.
                            cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(tsmi.Text));
                            cmd.ExecuteNonQuery();

                            reader = cmd.ExecuteReader();

                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    if (reader["Bin"].ToString().Equals("1"))
                                    {
                                        TypePass_2 tp = new TypePass_2(this);
                                        tp.ShowDialog();

                                        // The password dialog receives this form and returns
                                        // before this check. The flag is cleared straight away, so
                                        // the next protected note needs a fresh password.
                                        if (isPassCorrect)
                                        {
                                            isPassCorrect = false;

                                            // NotesListData is a struct assigned field by field;
                                            // only title is set before it is passed to the reading
                                            // window.
                                            Main.NotesListData nld;
                                            nld.title = tsmi.Text;

                                            ReadNote_2 nd = new ReadNote_2(nld, this);
                                            nd.Show();
                                        }
                                    }
                                    else
                                    {
                                        Main.NotesListData nld;
                                        nld.title = tsmi.Text;

                                        ReadNote_2 nd = new ReadNote_2(nld, this);
                                        nd.Show();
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
                        // Without the password setting, the note opens directly and no bin row is
                        // needed.
                        Main.NotesListData nld;
                        nld.title = tsmi.Text;

                        ReadNote_2 nd = new ReadNote_2(nld, this);
                        nd.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the saved-notes submenu from the notes table, newest first by ID. Titles are
        /// decrypted for display, and notes in the Hidden section are skipped. The submenu is
        /// enabled whenever any note row exists, even if every note is hidden and it stays empty.
        /// After an error it stays cleared.
        /// </summary>
        public void UpdateSavedList()
        {
            savedNotes.DropDownItems.Clear();

            try
            {
                using (conn = new System.Data.SQLite.SQLiteConnection(db))
                {
                    conn.Open();

                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Title, Section from notes order by ID desc";
                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();

                    // display all database notes and not hidden ones
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            savedNotes.Enabled = true;

                            if (reader["Section"].ToString() != "Hidden")
                            {
                                savedNotes.DropDownItems.Add(Encrypter.TripleDESDecrypt(reader["Title"].ToString()), null,
                                                            new EventHandler(SavedNote_Click));
                            }

                            // Every item added so far gets a white background again on each row,
                            // so all items end up white.
                            foreach (ToolStripMenuItem tsmi in savedNotes.DropDownItems)
                            {
                                tsmi.BackColor = Color.White;
                            }
                        }
                    }
                    else
                    {
                        savedNotes.Enabled = false;
                    }

                    cmd.Dispose();
                    conn.Close();
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes one bin row for an imported title, but only when setImportedFileToBin is set. The
        /// row's Bin value is "1" when importWithPass is true and "0" otherwise. For example,
        /// importing Report with the password box checked stores the encrypted Report with Bin "1",
        /// and SavedNote_Click will then ask for the password. Both branches clear importWithPass.
        /// </summary>
        public void RequirePasswordOrNot(string title)
        {
            // can save a record to password table
            bool passIsChecked = true;

            if (setImportedFileToBin == true)
            {
                // Used once: a later ImportFile whose file dialog is cancelled must not write a row.
                setImportedFileToBin = false;

                if (importWithPass == false)
                {
                    importWithPass = false;

                    try
                    {
                        string noPass = "0";

                        conn = new System.Data.SQLite.SQLiteConnection(db);
                        conn.Open();

                        cmd = conn.CreateCommand();
                        cmd.CommandText = "insert into bin (Title, Bin) values (@title, " +
                                          "'" + noPass + "')";
                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                        cmd.ExecuteNonQuery();

                        conn.Close();
                    }
                    catch { }
                }
                else if (importWithPass == passIsChecked)
                {
                    importWithPass = false;

                    try
                    {
                        string pass = "1";

                        conn = new System.Data.SQLite.SQLiteConnection(db);
                        conn.Open();

                        cmd = conn.CreateCommand();
                        cmd.CommandText = "insert into bin (Title, Bin) values (@title, " +
                                          "'" + pass + "')";
                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                        cmd.ExecuteNonQuery();

                        conn.Close();
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Lets the user pick a file, reads it into an ImportData struct and shows a section dialog
        /// to store it. Afterwards it records the title's bin row and refreshes the lists, whether
        /// or not a file was picked.
        /// </summary>
        private void ImportFile()
        {
            OpenFileDialog ofd = new OpenFileDialog();

            ofd.Title = Lang.SelectFile;
            ofd.Filter = Lang.ImportExportFilter;
            ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (ofd.ShowDialog().Equals(DialogResult.OK))
            {
                // import PDF file
                if (Path.GetExtension(ofd.FileName) == ".pdf")
                {
                    // While the main window is visible, the import goes through ImportToSection.
                    // When it is hidden, the same data goes to ImportToSection_Form2. All six
                    // branches fill the struct the same way apart from the text reader used.
                    if (this.Visible)
                    {
                        ImportData importData;
                        importData.importTitle = Path.GetFileNameWithoutExtension(ofd.FileName);
                        importData.importNote = TextExtractor.ReadPDF(ofd.FileName);

                        // The note date is the file's creation time converted with the current
                        // culture's default format.
                        importData.importDate = File.GetCreationTime(ofd.FileName).ToString();

                        ImportToSection dialog = new ImportToSection(importData, this);
                        dialog.ShowDialog();
                    }
                    else
                    {
                        ImportData importData;
                        importData.importTitle = Path.GetFileNameWithoutExtension(ofd.FileName);
                        importData.importNote = TextExtractor.ReadPDF(ofd.FileName);

                        importData.importDate = File.GetCreationTime(ofd.FileName).ToString();

                        ImportToSection_Form2 dialog = new ImportToSection_Form2(importData, this);
                        dialog.ShowDialog();
                    }
                }
                else if (Path.GetExtension(ofd.FileName) == ".docx")
                {
                    if (this.Visible)
                    {
                        ImportData importData;
                        importData.importTitle = Path.GetFileNameWithoutExtension(ofd.FileName);
                        importData.importNote = TextExtractor.ReadDOCX(ofd.FileName);

                        importData.importDate = File.GetCreationTime(ofd.FileName).ToString();

                        ImportToSection dialog = new ImportToSection(importData, this);
                        dialog.ShowDialog();
                    }
                    else
                    {
                        ImportData importData;
                        importData.importTitle = Path.GetFileNameWithoutExtension(ofd.FileName);
                        importData.importNote = TextExtractor.ReadDOCX(ofd.FileName);

                        importData.importDate = File.GetCreationTime(ofd.FileName).ToString();

                        ImportToSection_Form2 dialog = new ImportToSection_Form2(importData, this);
                        dialog.ShowDialog();
                    }
                }
                else  // import any other file as text
                {
                    if (this.Visible)
                    {
                        ImportData importData;
                        importData.importTitle = Path.GetFileNameWithoutExtension(ofd.FileName);
                        importData.importNote = Filer.ReadText(ofd.FileName);

                        importData.importDate = File.GetCreationTime(ofd.FileName).ToString();

                        ImportToSection dialog = new ImportToSection(importData, this);
                        dialog.ShowDialog();
                    }
                    else
                    {
                        ImportData importData;
                        importData.importTitle = Path.GetFileNameWithoutExtension(ofd.FileName);
                        importData.importNote = Filer.ReadText(ofd.FileName);
                        importData.importDate = File.GetCreationTime(ofd.FileName).ToString();

                        ImportToSection_Form2 dialog = new ImportToSection_Form2(importData, this);
                        dialog.ShowDialog();
                    }
                }
            }

            // Runs after the modal section dialog has closed, so any flags that dialog set on this
            // form are already in place. When the file dialog was cancelled, the title passed is
            // built from an empty file name.
            RequirePasswordOrNot(Path.GetFileNameWithoutExtension(ofd.FileName));

            // Refreshes the lists, the hint label and the saved-notes submenu so they show the
            // imported note.
            ReadData();
            SetLabelHintText();
            UpdateSavedList();
        }

        /// <summary>
        /// Returns the decrypted body of the note whose stored title matches the encrypted title.
        /// If several rows match, the last row read wins.
        /// </summary>
        private string GetNoteText(string title)
        {
            returnedText = null;
            try
            {
                conn = new System.Data.SQLite.SQLiteConnection(db);
                conn.Open();

                cmd = conn.CreateCommand();
                cmd.CommandText = "select Notes from notes where Title = @title";
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                cmd.ExecuteNonQuery();

                reader = cmd.ExecuteReader();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        returnedText = Encrypter.TripleDESDecrypt(reader["Notes"].ToString());
                    }
                }

                conn.Close();
                conn.Dispose();
            }
            catch { }

            // returnedText is a field, cleared first, so no row or an error gives null, never the
            // text of an earlier call.
            return returnedText;
        }

        /// <summary>
        /// Moves the form to the bottom-right corner of the working area (the screen without the
        /// taskbar) of the screen that contains its top-left point. For example, a working area
        /// ending at right 1920 and bottom 1040 with a 300×400 form gives the location (1620, 640).
        /// </summary>
        private void LocateFormRight()
        {
            Screen frmScreen = Screen.FromPoint(this.Location);
            this.Location = new Point((frmScreen.WorkingArea.Right - this.Width),
                                     (frmScreen.WorkingArea.Bottom - this.Height));
        }

        /// <summary>
        /// Puts the user name into the title bar. An empty user setting is first filled with the
        /// Windows account name; only an exactly empty value does this, a missing key does not.
        /// </summary>
        private void DisplayGreeting()
        {
            if (ConfigurationManager.AppSettings["user"] == "")
            {
                sp.SaveSettings("user", Environment.UserName);
            }

            // The greeting is appended to the current text, so each call adds another " - welcome
            // name" suffix.
            this.Text = this.Text + " - " + Lang.welcomeUser + " " + ConfigurationManager.AppSettings["user"];
        }
    }
}
