using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using encrlib;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Data.SQLite;
using Xceed.Words.NET;
using wflib120;

namespace xnoter
{
    public partial class ReadNote_2 : DevExpress.XtraEditors.XtraForm
    {
        public struct TitleData
        {
            public string ttle;
        }

        // Create a connection object
        private SQLiteConnection conn;
        // ...and a command object. This is what you require to insert, retrieve, delete and search 
        private SQLiteCommand cmd;

        // A datareader
        private SQLiteDataReader reader;

        // DB path
        string db = "Data Source=" + Application.StartupPath + "\\xnoter.db;Version=3;";

        // Title of this note
        string title;

        // Title edited from another UI
        public string newTitle;

        // Section of the note
        string section;

        // Text in the txtnote
        string txtNoteSelectedText;

        // Access to Loadnotes() from Main form
        Main mainForm;

        // List to undo changes
        ArrayList undoList;
        ArrayList redoList;

        // Save Settings
        SaveParams sp = new SaveParams();

        // Check if Clear note was pressed
        public bool clearNote;

        // Check if note was modified
        bool isModified;

        // Check edited title
        public bool titleEdited;

        // For delete passwords
        public bool DoNothing;
        public bool ToTrash;
        public bool DeleteThisNote;

        // Constructor
        public ReadNote_2(Main.NotesListData received, Main f)
        {
            InitializeComponent();
            mainForm = f;

            // Init undo
            undoList = new ArrayList();

            // Init redo
            redoList = new ArrayList();

            // Undo positions! do not change the order, in first time,
            // press Undo does nothing, in second time if Redo is pressed,
            // text will be restored.
            undoList.Add("");

            // Set note title
            title = received.title;

            // Set new title variable empty in fisrt instance
            newTitle = "";
            section = "";

            // Set selectedtext
            txtNoteSelectedText = "";

            // Init modified variable
            isModified = false;

            // Edited title
            titleEdited = false;

            // Initial propierty for delete password
            DoNothing = false;
            ToTrash = false;
            DeleteThisNote = false;

            // Set txtNote ReadOnly
            txtNote.ReadOnly = true;

            // Set form title
            this.Text = Lang.ReadNoteWindowTitle + " " + title;

            // Load contents
            LoadNote(title);
        }

        // Change the note title
        private void ChangeNoteTitle(string nTitle)
        {
            try
            {
                // Create the connection object
                conn = new SQLiteConnection(db);

                // Open the connection            
                using (conn)
                {
                    conn.Open();
                    // Create a command object to edit contents of the database 
                    cmd = conn.CreateCommand();
                    // This define the command to eecute
                    cmd.CommandText = "update notes set Title = @newTitle where Title = @title";
                    cmd.Parameters.AddWithValue("@newTitle", Encrypter.TripleDESEncrypt(nTitle));
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                    cmd.ExecuteNonQuery();
                }

                conn.Close();
            }
            catch
            {
            }
        }

        // Edit the note title in the bin table
        private void EditNoteTitleInBinTable(string nTitle)
        {
            try
            {
                // Create the connection object
                conn = new SQLiteConnection(db);
                // Open the connection            
                conn.Open();
                // Create a command object to edit contents of the database 
                cmd = conn.CreateCommand();
                // This defines the command to eecute
                cmd.CommandText = "update bin set Title = @newTitle where Title = @title";
                cmd.Parameters.AddWithValue("@newTitle", Encrypter.TripleDESEncrypt(nTitle));
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                cmd.ExecuteNonQuery();

                conn.Close();

                conn.Dispose();
            }
            catch
            {
            }
        }

        // Export the current note
        private void ExportNote()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = Lang.exportTitle;
            sfd.Filter = Lang.ImportExportFilter;
            // Propose same note title to the file
            sfd.FileName = title;

            // My documents/Xnoter/Exported
            sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Xnoter\\Exported";

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Create the connection object
                    conn = new SQLiteConnection(db);

                    // Open the connection            
                    conn.Open();
                    // Create a command object to get contents of the database 
                    cmd = conn.CreateCommand();

                    // This define the command to execute
                    cmd.CommandText = "select Title, Notes, Date from notes where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                    cmd.ExecuteNonQuery();

                    // Create a data reader and pass SELECT Statement
                    reader = cmd.ExecuteReader();

                    // If reader has anything to read i.e. if the table has anything
                    if (reader.HasRows)
                    {
                        // Read the values one by one 
                        while (reader.Read())
                        {
                            // If wants to save as TXT
                            if (Path.GetExtension(sfd.FileName) == ".txt")
                            {
                                // Create the file (if the path exist) and save contents
                                Filer.WriteText(sfd.FileName, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                            }
                            // If wants to save as PDF
                            else if (Path.GetExtension(sfd.FileName) == ".pdf")
                            {
                                try
                                {
                                    // Create the documents
                                    FileStream fs;
                                    Document document;
                                    fs = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write);
                                    document = new Document();

                                    // Create a PDF writer
                                    PdfWriter.GetInstance(document, fs);
                                    document.Open();

                                    // Build the content
                                    document.Add(new Paragraph(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())));

                                    // Build some attributes
                                    if (ConfigurationManager.AppSettings["PDFSExport"] != "")
                                    {
                                        document.AddAuthor(ConfigurationManager.AppSettings["PDFSExport"]);
                                    }
                                    else
                                    {
                                        document.AddAuthor(Environment.UserName);
                                    }

                                    // Program build the PDF
                                    document.AddCreator("Xnoter 2.0");

                                    // Current date
                                    document.AddCreationDate();

                                    // Subject
                                    document.AddSubject(Lang.pdfSubject);

                                    // Title
                                    document.AddTitle(Encrypter.TripleDESDecrypt(reader["Title"].ToString()));

                                    // Close all the uses
                                    document.Close();
                                }
                                catch
                                {
                                }
                            }
                            // If wants to save as DOCX
                            else if (Path.GetExtension(sfd.FileName) == ".docx")
                            {
                                string font = ConfigurationManager.AppSettings["WEFont"];
                                try
                                {
                                    // Create the document
                                    var doc = DocX.Create(sfd.FileName);

                                    // Create a paragraph
                                    var p = doc.InsertParagraph();

                                    // Insert and set some text
                                    p.Append(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())).Font(new Xceed.Document.NET.Font(font));

                                    // Serialize the document to disk.
                                    doc.Save(@"");
                                }
                                catch
                                {
                                }
                            }
                            // Selected type wasn't detected, will be .txt
                            else
                            {
                                // Create the file (if the path exist) and save contents
                                Filer.WriteText(sfd.FileName, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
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

        // Delete the note
        private void DeleteNote()
        {
            try
            {
                // Create the connection object
                conn = new SQLiteConnection(db);

                // Open the connection            
                conn.Open();
                // Create a command object to insert contents of the database 
                cmd = conn.CreateCommand();

                // This define the command to execute
                cmd.CommandText = "delete from notes where Title = @title";
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                cmd.ExecuteNonQuery();

                conn.Close();
                conn.Dispose();
            }
            catch
            {
            }
        }

        // Delete the note from the bin
        private void DeleteFromBin()
        {
            try
            {
                // Create the connection object
                conn = new SQLiteConnection(db);

                // Open the connection            
                conn.Open();
                // Create a command object to insert contents of the database 
                cmd = conn.CreateCommand();

                // This define the command to execute
                cmd.CommandText = "delete from bin where Title = @title";
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                cmd.ExecuteNonQuery();

                conn.Close();
                conn.Dispose();
            }
            catch
            {
            }
        }

        // Send the note to trash
        private bool SendToTrash()
        {
            string text = txtNote.Text;
            string created = labelDate.Text.Remove(0, Lang.labelDate.Length + 1);
            string accessed = labelLastEdited.Text.Remove(0, Lang.LastAccess.Length + 1);

            if (labelSectionName.Text == Lang.ComboFavorites)
            {
                section = "Favorites";
            }
            else
                if (labelSectionName.Text == Lang.ComboPersonal)
                    section = "Personal";
                else
                    if (labelSectionName.Text == Lang.ComboProjects)
                        section = "Projects";
                    else
                        if (labelSectionName.Text == Lang.ComboWork)
                            section = "Work";
                        else
                            if (labelSectionName.Text == Lang.ComboHidden)
                                section = "Hidden";
            bool sent = false;
            try
            {
                // Create the connection object
                conn = new SQLiteConnection(db);

                // Open the connection            
                conn.Open();
                // Create a command object to insert contents of the database 
                cmd = conn.CreateCommand();

                // This define the command to execute
                cmd.CommandText = "insert into trash (Title, Notes, Date, Last_Access, Section) values (@title, @notes, @date, @lastAccess, @section)";
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                cmd.Parameters.AddWithValue("@notes", Encrypter.TripleDESEncrypt(text));
                cmd.Parameters.AddWithValue("@date", Encrypter.TripleDESEncrypt(created));
                cmd.Parameters.AddWithValue("@lastAccess", Encrypter.TripleDESEncrypt(accessed));
                cmd.Parameters.AddWithValue("@section", section);
                cmd.ExecuteNonQuery();
                sent = true;

                conn.Close();
                conn.Dispose();
            }
            catch
            {
            }
            section = "";
            return sent;
        }

        // Load theme
        private void LoadTheme()
        {
            // Only use theme with the light app style
            if (ConfigurationManager.AppSettings["app"] == "light")
            {
                // Shadow borders for this window
                this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
                
                // Fix form background color
                txtNote.BackColor = this.BackColor;

                // Remove 3d look menu for a flat menu
                menu.RenderMode = ToolStripRenderMode.Professional;
                menuActions.RenderMode = ToolStripRenderMode.Professional;
                
                // Set bar visible
                labelSeparator_Large.Visible = true;
            }
        }

        // Set current language
        private void SetLanguage()
        {
            // Set strings for current UI language
            btnOK.Text = Lang.btnOK;
            chkEditNote.Text = Lang.chkEditNote;
            chkAlwaysVisible.Text = Lang.AlwaysVisible;
            undoToolStripMenuItem.Text = Lang.undoToolStripMenuItem;
            redoToolStripMenuItem.Text = Lang.redoToolStripMenuItem;
            copyToolStripMenuItem.Text = Lang.copyToolStripMenuItem;
            cutToolStripMenuItem.Text = Lang.cutToolStripMenuItem;
            pasteToolStripMenuItem.Text = Lang.pasteToolStripMenuItem;
            deleteToolStripMenuItem.Text = Lang.deleteToolStripMenuItem;
            pasteAsPlainTextToolStripMenuItem.Text = Lang.pasteAsPlainTextToolStripMenuItem;
            deleteToolStripMenuItem1.Text = Lang.deleteToolStripMenuItem;
            exportToolStripMenuItem.Text = Lang.exportToTXTToolStripMenuItem;
            changeToSectionToolStripMenuItem.Text = Lang.ChangeSection;
            favoritesToolStripMenuItem.Text = Lang.ComboFavorites;
            btnActions.Text = Lang.btnActions;
            personalToolStripMenuItem.Text = Lang.ComboPersonal;
            editTitleToolStripMenuItem.Text = Lang.editTitleToolStripMenuItem;
            selectAllToolStripMenuItem.Text = Lang.SelectAll;
            projectsToolStripMenuItem.Text = Lang.ComboProjects;
            workToolStripMenuItem.Text = Lang.ComboWork;
            uppercaseToolStripMenuItem.Text = Lang.uppercase;
            lowercaseToolStripMenuItem.Text = Lang.lowercase;
            deleteEverythingToolStripMenuItem.Text = Lang.deleteEverythingToolStripMenuItem;
            labelFocused.Text = Lang.labelFocused;
        }

        // Load ReadNote.cs checkbox and others settings
        private void LoadSettings()
        {
            // If is necessary set top-most
            if (ConfigurationManager.AppSettings["Front"] == "1")
            {
                this.TopMost = true;
            }

            // Set font style
            try
            {
                if (ConfigurationManager.AppSettings["Style"] == "Regular")
                {
                    // Font not inherit style
                    txtNote.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], int.Parse(ConfigurationManager.AppSettings["Size"]), FontStyle.Regular);
                }
                else if (ConfigurationManager.AppSettings["Style"] == "Bold")
                {
                    // Font inherit style
                    txtNote.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], int.Parse(ConfigurationManager.AppSettings["Size"]), FontStyle.Bold);
                }
                else if (ConfigurationManager.AppSettings["Style"] == "Italic")
                {
                    // Font inherit style
                    txtNote.Font = new System.Drawing.Font(ConfigurationManager.AppSettings["Font"], int.Parse(ConfigurationManager.AppSettings["Size"]), FontStyle.Italic);
                }

                // Set font color
                txtNote.ForeColor = Color.FromName(ConfigurationManager.AppSettings["Color"]);
            }
            catch
            {
            }

            // Load more settings to this window
            if (ConfigurationManager.AppSettings["LstAcc"].Equals("1"))
            {
                labelLastEdited.Visible = true;
            }
            else
            {
                labelLastEdited.Visible = false;
            }

            if (ConfigurationManager.AppSettings["Exp"].Equals("1"))
            {
                exportToolStripMenuItem.Visible = true;
            }
            else
            {
                exportToolStripMenuItem.Visible = false;
            }

            if (labelSectionName.Text == Lang.ComboHidden)
            {
                changeToSectionToolStripMenuItem.Visible = false;
            }
            else
            {
                changeToSectionToolStripMenuItem.Visible = true;
            }            
        }

        // Load the saved state of the form
        private void LoadWindowState()
        {
            try
            {
                int x = int.Parse(ConfigurationManager.AppSettings["X"]);
                int y = int.Parse(ConfigurationManager.AppSettings["Y"]);
                this.Location = new System.Drawing.Point(x, y);
                int w = int.Parse(ConfigurationManager.AppSettings["width"]);
                int h = int.Parse(ConfigurationManager.AppSettings["height"]);
                this.Size = new System.Drawing.Size(w, h);
            }
            catch
            {
            }
        }

        // Load contents from the dertemined note
        private void LoadNote(string note_title)
        {
            try
            {
                // Create the connection object
                conn = new SQLiteConnection(db);

                // Open the connection            
                conn.Open();
                // Create a command object to get contents of the database 
                cmd = conn.CreateCommand();

                // This define the command to execute
                cmd.CommandText = "select Notes, Date, Last_Access, Section from notes where Title = @title";
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(note_title));
                cmd.ExecuteNonQuery();

                // Create a data reader and pass SELECT Statement
                reader = cmd.ExecuteReader();

                // If reader has anything to read i.e. if the table has anything
                if (reader.HasRows)
                {
                    // Read the values one by one 
                    while (reader.Read())
                    {
                        // note contents
                        txtNote.Text = Encrypter.TripleDESDecrypt(reader["Notes"].ToString());

                        // note date
                        labelDate.Text = Lang.labelDate + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString());

                        // note last modification
                        labelLastEdited.Text = Lang.LastAccess + " " + Encrypter.TripleDESDecrypt(reader["Last_Access"].ToString());

                        // note section
                        switch (reader["Section"].ToString())
                        {
                            case "Favorites":
                                labelSectionName.Text = Lang.ComboFavorites;
                                pictHidden.Visible = false;
                                pictFavorites.Visible = true;
                                pictPersonal.Visible = false;
                                pictWork.Visible = false;
                                pictProjects.Visible = false;
                                break;

                            case "Personal":
                                labelSectionName.Text = Lang.ComboPersonal;
                                pictHidden.Visible = false;
                                pictFavorites.Visible = false;
                                pictPersonal.Visible = true;
                                pictWork.Visible = false;
                                pictProjects.Visible = false;
                                break;

                            case "Projects":
                                labelSectionName.Text = Lang.ComboProjects;
                                pictHidden.Visible = false;
                                pictFavorites.Visible = false;
                                pictPersonal.Visible = false;
                                pictWork.Visible = false;
                                pictProjects.Visible = true;
                                break;

                            case "Work":
                                labelSectionName.Text = Lang.ComboWork;
                                pictHidden.Visible = false;
                                pictFavorites.Visible = false;
                                pictPersonal.Visible = false;
                                pictWork.Visible = true;
                                pictProjects.Visible = false;
                                break;

                            case "Hidden":
                                labelSectionName.Text = Lang.ComboHidden;
                                pictHidden.Visible = true;
                                pictFavorites.Visible = false;
                                pictPersonal.Visible = false;
                                pictWork.Visible = false;
                                pictProjects.Visible = false;
                                break;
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

        // Update the note
        private void UpdateNote()
        {
            try
            {
                // Create the connection object
                conn = new SQLiteConnection(db);
                // Open the connection            
                conn.Open();
                // Create a command object to insert contents of the database 
                cmd = conn.CreateCommand();
                // This define the command to execute
                cmd.CommandText = "update notes set Notes = @notes where Title = @title";
                cmd.Parameters.AddWithValue("@notes", Encrypter.TripleDESEncrypt(txtNote.Text));
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                cmd.ExecuteNonQuery();

                conn.Close();
                conn.Dispose();
            }
            catch
            {
            }
        }

        // Set note last access
        private void SetLastAccess()
        {
            try
            {
                // Create the connection object
                conn = new SQLiteConnection(db);
                // Open the connection      
                conn.Open();
                // Create a command object to insert contents of the database 
                cmd = conn.CreateCommand();
                // This define the command to execute
                cmd.CommandText = "update notes set Last_Access = @lastAccess where Title = @title";
                cmd.Parameters.AddWithValue("@lastAccess", Encrypter.TripleDESEncrypt(DateTime.Now.ToString()));
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                cmd.ExecuteNonQuery();

                conn.Close();
                conn.Dispose();
            }
            catch
            {
            }
        }

        // Focus mode: show only the note, always on top
        private void chkAlwaysVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAlwaysVisible.Checked)
            {
                labelDate.Visible = false;
                labelLastEdited.Visible = false;
                pictureBox1.Visible = false;
                labelSectionName.Visible = false;
                btnActions.Visible = false;
                btnOK.Visible = false;
                labelFocused.Visible = true;

                labelSeparator_Small.Visible = false;
                pictHidden.Visible = false;
                pictFavorites.Visible = false;
                pictPersonal.Visible = false;
                pictWork.Visible = false;
                pictProjects.Visible = false;
                
                this.TopMost = true;
                this.ControlBox = false;
            }
            else
            {
                labelDate.Visible = true;
                labelLastEdited.Visible = true;
                pictureBox1.Visible = true;
                labelSectionName.Visible = true;
                btnActions.Visible = true;
                btnOK.Visible = true;
                labelFocused.Visible = false;

                labelSeparator_Small.Visible = true;

                if (labelSectionName.Text == Lang.ComboFavorites)
                {
                    pictHidden.Visible = false;
                    pictFavorites.Visible = true;
                    pictPersonal.Visible = false;
                    pictWork.Visible = false;
                    pictProjects.Visible = false;
                }
                else
                    if (labelSectionName.Text == Lang.ComboHidden)
                    {
                        pictHidden.Visible = true;
                        pictFavorites.Visible = false;
                        pictPersonal.Visible = false;
                        pictWork.Visible = false;
                        pictProjects.Visible = false;
                    }
                    else
                        if (labelSectionName.Text == Lang.ComboPersonal)
                        {
                            pictHidden.Visible = false;
                            pictFavorites.Visible = false;
                            pictPersonal.Visible = true;
                            pictWork.Visible = false;
                            pictProjects.Visible = false;
                        }
                        else
                            if (labelSectionName.Text == Lang.ComboProjects)
                            {
                                pictHidden.Visible = false;
                                pictFavorites.Visible = false;
                                pictPersonal.Visible = false;
                                pictWork.Visible = false;
                                pictProjects.Visible = true;
                            }
                            else
                                if (labelSectionName.Text == Lang.ComboWork)
                                {
                                    pictHidden.Visible = false;
                                    pictFavorites.Visible = false;
                                    pictPersonal.Visible = false;
                                    pictWork.Visible = true;
                                    pictProjects.Visible = false;
                                }

                this.TopMost = false;
                this.ControlBox = true;
            }
        }

        // Change txtNote enable to disable the "readonly" property
        private void chkEditNote_CheckedChanged(object sender, EventArgs e)
        {
            if (chkEditNote.Checked)
            {
                txtNote.SelectionLength = txtNoteSelectedText.Length;
                txtNote.ReadOnly = false;
                txtNote.ContextMenuStrip = menu;
                txtNote.Focus();
            }
            else
            {
                txtNote.ReadOnly = true;

                if (txtNote.SelectionLength > 0)
                {
                    // Save the text
                    txtNoteSelectedText = txtNote.SelectedText;

                    // Unselect the selected text
                    txtNote.SelectionLength = 0;
                }

                txtNote.ContextMenuStrip = null;
                txtNote.Focus();
            }
        }

        // Note was modified. Will save when the form will close
        private void txtNote_KeyPress(object sender, KeyPressEventArgs e)
        {
            isModified = true;

            // If is editing
            if (!this.Text.Contains("*") && !txtNote.ReadOnly)
            {
                string aux = this.Text;
                this.Text = "";
                this.Text = "*" + aux;
            }
        }

        // For undo and redo
        private void txtNote_TextChanged(object sender, EventArgs e)
        {
            undoList.Add(txtNote.Text);
            // An edit that raises no KeyPress, such as the Delete key, must be saved too.
            if (!txtNote.ReadOnly) isModified = true;
        }

        // When the form is closing. Will save if modified
        private void ReadNote_2_FormClosing(object sender, FormClosingEventArgs e)
        {
            SetLastAccess();

            // Save the window state in disk file
            sp.SaveSettings("width", Size.Width.ToString());
            sp.SaveSettings("height", Size.Height.ToString());
            sp.SaveSettings("X", Location.X.ToString());
            sp.SaveSettings("Y", Location.Y.ToString());

            // Save all changes (if the note was modified)
            if (isModified == true) UpdateNote();
        }

        // On form load
        private void ReadNote_2_Load(object sender, EventArgs e)
        {
            LoadTheme();

            SetLanguage();

            LoadWindowState();

            LoadSettings();
        }

        // On Undo was click
        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chkEditNote.Checked)
            {
                try // For txtNote was empty
                {
                    // Save on Redo list
                    redoList.Add(txtNote.Text);

                    // Paste text
                    txtNote.Text = (string)undoList[undoList.Count - 2];

                    // Remove from the current list
                    undoList.RemoveAt(undoList.Count - 1);
                    undoList.RemoveAt(undoList.Count - 1);

                    // Modified is true
                    isModified = true;

                    // Just mark as changed
                    if (!this.Text.Contains("*"))
                    {
                        string aux = this.Text;
                        this.Text = "";
                        this.Text = "*" + aux;
                    }
                }
                catch
                {
                }
            }
        }

        // Read from redo list, when was click
        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chkEditNote.Checked)
            {
                try // For txtNote was empty
                {
                    // Paste text
                    txtNote.Text = (string)redoList[redoList.Count - 1];

                    // Remove from the current list
                    redoList.RemoveAt(redoList.Count - 1);

                    // Modified is true
                    isModified = true;

                    // Just mark as changed
                    if (!this.Text.Contains("*"))
                    {
                        string aux = this.Text;
                        this.Text = "";
                        this.Text = "*" + aux;
                    }
                }
                catch
                {
                }
            }
        }

        // When the user click in a link
        private void txtNote_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                Process.Start(e.LinkText);
            }
            catch
            {
            }
        }

        // When is click paste
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chkEditNote.Checked && txtNote.Focused && Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
            {
                txtNote.Paste();

                isModified = true;

                // Just mark as changed
                if (!this.Text.Contains("*"))
                {
                    string aux = this.Text;
                    this.Text = "";
                    this.Text = "*" + aux;
                }
            }
        }

        // When is click cut
        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chkEditNote.Checked && txtNote.SelectionLength > 0)
            {
                // Save in clipboard
                DataObject dataObj = new DataObject(DataFormats.Text, txtNote.SelectedText);
                Clipboard.SetDataObject(dataObj, true);

                // Remove from note
                txtNote.SelectedText = "";

                isModified = true;

                // Just mark as changed
                if (!this.Text.Contains("*"))
                {
                    string aux = this.Text;
                    this.Text = "";
                    this.Text = "*" + aux;
                }
            }
        }

        // When is click copy
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chkEditNote.Checked && txtNote.SelectionLength > 0)
            {
                // Save in clipboard
                DataObject dataObj = new DataObject(DataFormats.Text, txtNote.SelectedText);
                Clipboard.SetDataObject(dataObj, true);
            }
        }

        // When is click delete
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chkEditNote.Checked && txtNote.SelectionLength > 0)
            {
                // Remove from note
                txtNote.SelectedText = "";

                isModified = true;

                // Just mark as changed
                if (!this.Text.Contains("*"))
                {
                    string aux = this.Text;
                    this.Text = "";
                    this.Text = "*" + aux;
                }
            }
        }

        // When is click Clear Note
        private void deleteEverythingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txtNote.Text != Lang.txtNoteHint && txtNote.Text != "" && chkEditNote.Checked)
            {
                // Ask for the action
                new ClearNote3(this).ShowDialog();

                // Only if accept
                if (clearNote == true)
                {
                    // Set false
                    clearNote = false;

                    // Clear note
                    txtNote.Clear();

                    isModified = true;

                    // Just mark as changed
                    if (!this.Text.Contains("*"))
                    {
                        string aux = this.Text;
                        this.Text = "";
                        this.Text = "*" + aux;
                    }
                }
            }
        }

        // When is click lowercase
        private void lowercaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txtNote.SelectionLength > 0)
            {
                // Conver text to lowercase and copy the result
                string selected = txtNote.SelectedText;
                string converted = selected.ToLower();
                txtNote.SelectedText = converted;

                isModified = true;

                // Just mark as changed
                if (!this.Text.Contains("*"))
                {
                    string aux = this.Text;
                    this.Text = "";
                    this.Text = "*" + aux;
                }
            }
        }

        // When is click uppercase
        private void uppercaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txtNote.SelectionLength > 0)
            {
                // Conver text to uppercase and copy the result
                string selected = txtNote.SelectedText;
                string converted = selected.ToUpper();
                txtNote.SelectedText = converted;

                isModified = true;

                // Just mark as changed
                if (!this.Text.Contains("*"))
                {
                    string aux = this.Text;
                    this.Text = "";
                    this.Text = "*" + aux;
                }
            }
        }

        // When is click "Actions ▼" button
        private void btnActions_Click(object sender, EventArgs e)
        {
            btnActions = (Button)sender;
            Point ptLowerLeft = new Point(0, btnActions.Height);
            ptLowerLeft = btnActions.PointToScreen(ptLowerLeft);
            menuActions.Show(ptLowerLeft);
        }

        // When is click Favorites
        private void favoritesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Create the connection object
                conn = new SQLiteConnection(db);

                // Open the connection            
                conn.Open();
                // Create a command object to edit contents of the database 
                cmd = conn.CreateCommand();
                // This defines the command to execute
                cmd.CommandText = "update notes set Section = 'Favorites' where Title = @title";
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                cmd.ExecuteNonQuery();

                conn.Close();
            }
            catch
            {
            }


            // Readeharse the main table and refresh the notes list box
            mainForm.ReadData();
            mainForm.SetLabelHintText();

            labelSectionName.Text = Lang.ComboFavorites;
            pictHidden.Visible = false;
            pictFavorites.Visible = true;
            pictPersonal.Visible = false;
            pictWork.Visible = false;
            pictProjects.Visible = false;
        }

        // When is click personal
        private void personalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Create the connection object
                conn = new SQLiteConnection(db);

                // Open the connection            
                conn.Open();
                // Create a command object to edit contents of the database 
                cmd = conn.CreateCommand();
                // This defines the command to execute
                cmd.CommandText = "update notes set Section = 'Personal' where Title = @title";
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                cmd.ExecuteNonQuery();

                conn.Close();
            }
            catch
            {
            }


            // Readeharse the main table and refresh the notes list box
            mainForm.ReadData();
            mainForm.SetLabelHintText();

            labelSectionName.Text = Lang.ComboPersonal;
            pictHidden.Visible = false;
            pictFavorites.Visible = false;
            pictPersonal.Visible = true;
            pictWork.Visible = false;
            pictProjects.Visible = false;
        }

        // When is click projects
        private void projectsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Create the connection object
                conn = new SQLiteConnection(db);

                // Open the connection            
                conn.Open();
                // Create a command object to edit contents of the database 
                cmd = conn.CreateCommand();
                // This defines the command to execute
                cmd.CommandText = "update notes set Section = 'Projects' where Title = @title";
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                cmd.ExecuteNonQuery();

                conn.Close();
            }
            catch
            {
            }


            // Readeharse the main table and refresh the notes list box
            mainForm.ReadData();
            mainForm.SetLabelHintText();

            labelSectionName.Text = Lang.ComboProjects;
            pictHidden.Visible = false;
            pictFavorites.Visible = false;
            pictPersonal.Visible = false;
            pictWork.Visible = false;
            pictProjects.Visible = true;
        }

        // When is click work
        private void workToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Create the connection object
                conn = new SQLiteConnection(db);

                // Open the connection            
                conn.Open();
                // Create a command object to edit contents of the database 
                cmd = conn.CreateCommand();
                // This defines the command to execute
                cmd.CommandText = "update notes set Section = 'Work' where Title = @title";
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                cmd.ExecuteNonQuery();

                conn.Close();
            }
            catch
            {
            }


            // Readeharse the main table and refresh the notes list box
            mainForm.ReadData();
            mainForm.SetLabelHintText();

            labelSectionName.Text = Lang.ComboWork;
            pictHidden.Visible = false;
            pictFavorites.Visible = false;
            pictPersonal.Visible = false;
            pictWork.Visible = true;
            pictProjects.Visible = false;
        }

        // When click OK button
        private void btnOK_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        // When is click select all
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only do this if note isn't empty
            if (txtNote.Text.Length > 0 && txtNote.Text != Lang.txtNoteHint)
            {
                txtNote.SelectAll();
            }
        }

        // Focus the btnOK when the textBox gets the focus and isn't editable
        private void txtNote_Enter(object sender, EventArgs e)
        {
            if (chkEditNote.Checked == false)
            {
                btnOK.Focus();
            }
        }

        // When is click edit title
        private void editTitleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Create a structure to send and receive the title
            ReadNote_2.TitleData data;
            data.ttle = title;

            // Call to EditTitle_2.cs
            new EditTitle_2(data, this).ShowDialog();

            // If newtitle isn't empty, rename note title
            if (newTitle != "")
            {
                ChangeNoteTitle(newTitle);

                EditNoteTitleInBinTable(newTitle);

                // Change local variable
                title = newTitle;
                newTitle = "";

                // Readeharse the main table and refresh the notes list box
                mainForm.ReadData();
                mainForm.UpdateSavedList();

                // Rename the title bar
                this.Text = Lang.ReadNoteWindowTitle + " " + title;
            }
        }

        // When the mouse moves in change to section item button
        private void changeToSectionToolStripMenuItem_MouseMove(object sender, MouseEventArgs e)
        {
            foreach (ToolStripItem item in changeToSectionToolStripMenuItem.DropDownItems)
            {
                if (item.Text == labelSectionName.Text)
                {
                    item.Visible = false;
                }
                else
                {
                    item.Visible = true;
                }
            }
        }

        // When is click export
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportNote();
        }

        // When is click delete
        private void deleteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // If is true
            if (ConfigurationManager.AppSettings["Deletion"] == "1")
            {
                // Call to DeleteWarningFromRN_2.cs
                new DeleteWarningFromRN_2(this).ShowDialog();

                // Delete the note for good
                if (DeleteThisNote == true && ToTrash == false)
                {
                    DeleteThisNote = false;

                    DeleteNote();

                    // Delete also from the bin table
                    DeleteFromBin();

                    // Readh the main table and refresh the notes list box
                    mainForm.ReadData();
                    mainForm.UpdateSavedList();

                    this.Close();
                }
                else if (DeleteThisNote == false && ToTrash == true)
                {
                    ToTrash = false;

                    // Add to trash, and delete the note only once it is there
                    if (SendToTrash())
                        DeleteNote();

                    // Readh the main table and refresh the notes list box
                    mainForm.ReadData();
                    mainForm.UpdateSavedList();

                    this.Close();
                }
                else if (DoNothing == true)
                {
                    DoNothing = false;
                }
            }
            else
            {
                // If it was disabled delete permanently
                if (ConfigurationManager.AppSettings["pdel"].Equals("true"))
                {
                    DeleteNote();

                    // Delete also from the bin table
                    DeleteFromBin();

                    // Readh the main table and refresh the notes list box
                    mainForm.ReadData();
                    mainForm.UpdateSavedList();

                    this.Close();
                }
                else
                {
                    // Add to trash, and delete the note only once it is there
                    if (SendToTrash())
                        DeleteNote();

                    // Readh the main table and refresh the notes list box
                    mainForm.ReadData();
                    mainForm.UpdateSavedList();

                    this.Close();
                }
            }
        }

        // When is click paste as plain text
        private void pasteAsPlainTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chkEditNote.Checked && txtNote.Focused && Clipboard.GetDataObject().GetDataPresent(DataFormats.UnicodeText))
            {
                txtNote.SelectedText = Clipboard.GetText();

                isModified = true;

                // Just mark as changed
                if (!this.Text.Contains("*"))
                {
                    string aux = this.Text;
                    this.Text = "";
                    this.Text = "*" + aux;
                }
            }
        }

        // When the help button is pressed
        private void ReadNote_2_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            switch (btnOK.Text)
            {
                case "OK":
                    string helpFile = Application.StartupPath + @"\help\en-US.chm";
                    if (File.Exists(helpFile))
                    {
                        Help.ShowHelp(this, helpFile, HelpNavigator.Topic, "Read_notes.htm");
                    }
                    break;

                case "Aceptar":
                    string helpFile2 = Application.StartupPath + @"\help\es-ES.chm";
                    if (File.Exists(helpFile2))
                    {
                        Help.ShowHelp(this, helpFile2, HelpNavigator.Topic, "Leyendo_notas.htm");
                    }
                    break;
            }
        }
    }
}
