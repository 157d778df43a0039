/*
 * Shows one note from the local SQLite database in a window, lets the user edit it, and acts on
 * it: change its section, rename it, export it, delete it, or move it to a trash table. The
 * constructor loads the note through LoadNote, and the Load event then applies theme, language,
 * saved window bounds and settings in that order. Each database method opens its own connection
 * and finds rows by the title run through Encrypter.TripleDESEncrypt, so a lookup matches only if
 * encrypting the same title gives the same text each time. Edits set isModified, and FormClosing
 * writes the text back only then, after it stores the last access time and the window bounds.
 * Dialogs are handed this form, and once ShowDialog returns the code acts on its public fields
 * clearNote, newTitle, DeleteThisNote, ToTrash and DoNothing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using encrlib;
using iTextSharp.text;
using iTextSharp.text.pdf;
using wflib120;
using Xceed.Words.NET;
using Font = System.Drawing.Font;
using Paragraph = iTextSharp.text.Paragraph;

namespace xnoter
{
    public class ReadNote : XtraForm
    {
        /// <summary>
        /// The database file xnoter.db sits in the executable's startup folder and is opened as
        /// SQLite version 3.
        /// </summary>
        private string db = "Data Source=" + Application.StartupPath + @"\xnoter.db;Version=3;";
        /// <summary>
        /// conn, cmd and reader are shared by all the database methods, and each call replaces
        /// them, so they hold only the objects of the most recent operation.
        /// </summary>
        private SQLiteConnection conn;
        private SQLiteCommand cmd;
        private SQLiteDataReader reader;
        /// <summary>
        /// The plain, decrypted title of the note. Every query encrypts it to find the row, and a
        /// rename replaces it.
        /// </summary>
        public string title;
        /// <summary>
        /// Empty means no rename. The edit title handler reads it after the dialog closes and
        /// resets it to empty.
        /// </summary>
        public string newTitle;
        /// <summary>
        /// Scratch value used only inside SendToTrash, where it holds the untranslated section key.
        /// It is reset to empty before that method returns.
        /// </summary>
        private string section;
        /// <summary>
        /// Holds the selected text from the moment edit mode is switched off. Its length restores a
        /// selection of the same size when edit mode is switched back on.
        /// </summary>
        private string txtNoteSelectedText;
        private Main mainForm;
        /// <summary>
        /// Snapshots of the whole note text. TextChanged appends one on each change, and undo steps
        /// back through them.
        /// </summary>
        private ArrayList undoList;
        /// <summary>
        /// Undo pushes the current text here and redo pops the most recent entry.
        /// </summary>
        private ArrayList redoList;
        public bool clearNote;
        /// <summary>
        /// Decides whether FormClosing writes the text back to the database.
        /// </summary>
        private bool isModified;
        public bool titleEdited;
        /// <summary>
        /// DoNothing, ToTrash and DeleteThisNote record the choice made in the delete warning
        /// dialog. The delete handler reads them and resets whichever one it acted on.
        /// </summary>
        public bool DoNothing;
        public bool ToTrash;
        public bool DeleteThisNote;

        private IContainer components;
        public Button btnOK;
        public RichTextBox txtNote;
        public CheckBox chkAlwaysVisible;
        public CheckBox chkEditNote;
        private Label labelDate;
        private ContextMenuStrip menu;
        private ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripMenuItem redoToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem deleteEverythingToolStripMenuItem;
        private Label labelLastEdited;
        private PictureBox pictureBox1;
        private Label labelFocused;
        private ToolStripMenuItem uppercaseToolStripMenuItem;
        private ToolStripMenuItem lowercaseToolStripMenuItem;
        public Button btnActions;
        private ContextMenuStrip menuActions;
        private ToolStripMenuItem exportToolStripMenuItem;
        private Label labelSectionName;
        private ToolStripMenuItem changeToSectionToolStripMenuItem;
        private ToolStripMenuItem favoritesToolStripMenuItem;
        private ToolStripMenuItem personalToolStripMenuItem;
        private ToolStripMenuItem projectsToolStripMenuItem;
        private ToolStripMenuItem workToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem1;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripMenuItem editTitleToolStripMenuItem;
        private ToolStripMenuItem pasteAsPlainTextToolStripMenuItem;
        private PictureBox pictProjects;
        private PictureBox pictFavorites;
        private PictureBox pictWork;
        private PictureBox pictPersonal;
        private PictureBox pictHidden;
        private Label labelSeparator_Large;
        private Label labelSeparator_Small;

        /// <summary>
        /// Used on close to store width, height, X and Y, the same keys LoadWindowState reads on
        /// the next open.
        /// </summary>
        SaveParams sp = new SaveParams();

        /// <summary>
        /// received.filename is taken as the plain title. The form is built, loaded from the
        /// database and left read only, so it opens in view mode until chkEditNote is checked.
        /// </summary>
        public ReadNote(Main.Data received, Main f)
        {
            InitializeComponent();

            mainForm = f;
            undoList = new ArrayList();
            redoList = new ArrayList();
            // With this entry in place, loading a note whose text is "abc" leaves the list as "",
            // "abc", so the first undo can step back to an empty box.
            undoList.Add(""); //inici sense contingut

            title = received.filename;
            newTitle = "";
            section = "";
            txtNoteSelectedText = "";
            isModified = false;
            titleEdited = false;

            DoNothing = false;
            ToTrash = false;
            DeleteThisNote = false;
            // This must be set before LoadNote. Loading raises TextChanged, and the handler marks
            // the note modified only when the box is writable, so the loaded text does not count
            // as an edit.
            txtNote.ReadOnly = true;

            Text = Lang.ReadNoteWindowTitle + " " + title;

            // The window caption and section label are filled from this load before the Load event
            // runs. LoadSettings depends on that when it reads labelSectionName.
            LoadNote(title);
        }

        /// <summary>
        /// Renames the notes row whose title matches the current title field. It must run before
        /// title is reassigned, because that field supplies the old key. Any database error is
        /// swallowed and nothing changes.
        /// </summary>
        private void ChangeNoteTitle(string nTitle)
        {
            try
            {
                using (conn = new SQLiteConnection(db))
                {
                    conn.Open();
                    cmd = conn.CreateCommand();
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

        /// <summary>
        /// Applies the same rename to the bin table. When no bin row has the old title, the update
        /// affects nothing and no error comes back.
        /// </summary>
        private void EditNoteTitleInBinTable(string nTitle)
        {
            try
            {
                conn = new SQLiteConnection(db);
                conn.Open();
                cmd = conn.CreateCommand();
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

        /// <summary>
        /// Exports the note as stored in the database, not as shown in the box, so edits not yet
        /// saved are left out. The dialog starts under the user's Documents folder in Xnoter and a
        /// localized subfolder, with the title as the file name. The format is chosen by an exact,
        /// case-sensitive match on the extension. For example, "a.pdf" produces a PDF, while
        /// "a.PDF" falls to the last branch and gets plain text. Failures are swallowed, so the
        /// user sees no message.
        /// </summary>
        private void ExportNote()
        {
            var save = new SaveFileDialog();
            save.Title = Lang.exportTitle;
            save.Filter = Lang.ImportExportFilter;
            save.FileName = title;
            save.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\Xnoter\" + Lang.exportedFolder;

            if (save.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Title, Notes, Date from notes where Title = @title";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                    cmd.ExecuteNonQuery();
                    reader = cmd.ExecuteReader();
                    // Each branch writes the decrypted note, two newlines, the localized created
                    // label and the decrypted creation date.
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            //Exportar a TXT
                            if (Path.GetExtension(save.FileName) == ".txt")
                            {
                                Filer.WriteText(save.FileName, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                            }
                            //Exportar a PDF
                            else if (Path.GetExtension(save.FileName) == ".pdf")
                            {
                                try {
                                    // FileMode.Create truncates an existing file of the same name
                                    // before the PDF is written.
                                    var fs = new FileStream(save.FileName, FileMode.Create, FileAccess.Write);
                                    var doc = new Document();
                                    PdfWriter.GetInstance(doc, fs);
                                    doc.Open();
                                    doc.Add(new Paragraph(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())));
                                    //Metadades
                                    if (ConfigurationManager.AppSettings["PDFSExport"] != "")
                                    {
                                        doc.AddAuthor(ConfigurationManager.AppSettings["PDFSExport"]);
                                    }
                                    else
                                    {
                                        doc.AddAuthor(Environment.UserName);
                                    }
                                    doc.AddCreator("Xnoter 2.0");
                                    doc.AddCreationDate();
                                    doc.AddSubject(Lang.pdfSubject);
                                    // The PDF title comes from the decrypted Title column of the
                                    // row, not from the title field.
                                    doc.AddTitle(Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                                    doc.Close();
                                }
                                catch { }
                            }
                            //Exportar a DOCX
                            else if (Path.GetExtension(save.FileName) == ".docx")
                            {
                                // The font family named by the WEFont setting is applied to the
                                // whole appended paragraph.
                                string font = ConfigurationManager.AppSettings["WEFont"];
                                try {
                                    var doc = DocX.Create(save.FileName, Xceed.Document.NET.DocumentTypes.Document);
                                    var paragraph = doc.InsertParagraph();
                                    paragraph.Append(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()))
                                        .Font(new Xceed.Document.NET.Font(font));
                                    doc.Save();
                                }
                                catch { }
                            }
                            else
                            {
                                // Any extension other than the three recognised ones, including a
                                // differently cased version of them, gets the same plain text as
                                // the .txt branch.
                                Filer.WriteText(save.FileName, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                            }
                        }
                    }
                    conn.Close();
                    conn.Dispose();
                }
                catch { }
            }
        }

        /// <summary>
        /// Removes every notes row whose encrypted title matches. Errors are swallowed.
        /// </summary>
        private void DeleteNote()
        {
            try
            {
                conn = new SQLiteConnection(db);
                conn.Open();
                cmd = conn.CreateCommand();
                cmd.CommandText = "delete from notes where Title = @title";
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                cmd.ExecuteNonQuery();
                conn.Close();
                conn.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Removes every bin row whose encrypted title matches. When no bin row exists, nothing
        /// happens.
        /// </summary>
        private void DeleteFromBin()
        {
            try
            {
                conn = new SQLiteConnection(db);
                conn.Open();
                cmd = conn.CreateCommand();
                cmd.CommandText = "delete from bin where Title = @title";
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                cmd.ExecuteNonQuery();
                conn.Close();
                conn.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Builds a trash row from what the window shows: the current box text, including unsaved
        /// edits, and the two dates cut out of their labels. Each Remove takes off the localized
        /// prefix plus one space, which undoes how LoadNote composed the label. For example, if the
        /// prefix is "Created:" (8 characters), 9 characters are removed, so "Created: X" becomes
        /// "X". These calls sit outside the try, so a label shorter than its prefix makes Remove
        /// throw out of the method.
        /// </summary>
        private bool SendToTrash()
        {
            string notes = txtNote.Text;
            string created = labelDate.Text.Remove(0, Lang.labelDate.Length + 1);
            string LastA = labelLastEdited.Text.Remove(0, Lang.LastAccess.Length + 1);

            // The localized label is mapped back to the untranslated key that LoadNote switches
            // on. A label matching none of the five, such as the designer default "?", leaves the
            // section empty.
            if (labelSectionName.Text == Lang.ComboFavorites)
            {
                section = "Favorites";
            }
            else if (labelSectionName.Text == Lang.ComboPersonal)
            {
                section = "Personal";
            }
            else if (labelSectionName.Text == Lang.ComboProjects)
            {
                section = "Projects";
            }
            else if (labelSectionName.Text == Lang.ComboWork)
            {
                section = "Work";
            }
            else if (labelSectionName.Text == Lang.ComboHidden)
            {
                section = "Hidden";
            }

            bool sent = false;
            try
            {
                conn = new SQLiteConnection(db);
                conn.Open();
                cmd = conn.CreateCommand();
                cmd.CommandText = "insert into trash (Title, Notes, Date, Last_Access, Section) values (@title, @notes, @date, @lastAccess, @section)";
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                cmd.Parameters.AddWithValue("@notes", Encrypter.TripleDESEncrypt(notes));
                cmd.Parameters.AddWithValue("@date", Encrypter.TripleDESEncrypt(created));
                cmd.Parameters.AddWithValue("@lastAccess", Encrypter.TripleDESEncrypt(LastA));
                // The section is stored unencrypted, unlike the other four columns, which matches
                // how the section handlers write it.
                cmd.Parameters.AddWithValue("@section", section);
                cmd.ExecuteNonQuery();
                // This is reached only if the insert did not throw, so the return value tells the
                // caller whether it is safe to delete the note.
                sent = true;
                conn.Close();
                conn.Dispose();
            }
            catch { }

            section = "";
            return sent;
        }

        /// <summary>
        /// Only the "light" app setting changes anything. Any other value keeps the designer look:
        /// system menu rendering and the large separator hidden.
        /// </summary>
        private void LoadTheme()
        {
            if (ConfigurationManager.AppSettings["app"] == "light")
            {
                FormBorderEffect = FormBorderEffect.Shadow;
                // The designer sets both the box's back colour and fore colour to
                // SystemColors.Window. Here the back colour is replaced by the form's own.
                txtNote.BackColor = BackColor;
                menu.RenderMode = ToolStripRenderMode.Professional;
                menuActions.RenderMode = ToolStripRenderMode.Professional;
                labelSeparator_Large.Visible = true;
            }
        }

        /// <summary>
        /// Replaces the designer's English texts with Lang strings. The help handler later picks a
        /// help file from the text given to btnOK here.
        /// </summary>
        private void SetLanguage()
        {
            btnOK.Text = Lang.btnOK;
            chkEditNote.Text = Lang.chkEditNote;
            chkAlwaysVisible.Text = Lang.AlwaysVisible;

            undoToolStripMenuItem.Text = Lang.undoToolStripMenuItem;
            redoToolStripMenuItem.Text = Lang.redoToolStripMenuItem;
            editTitleToolStripMenuItem.Text = Lang.editTitleToolStripMenuItem;
            copyToolStripMenuItem.Text = Lang.copyToolStripMenuItem;
            cutToolStripMenuItem.Text = Lang.cutToolStripMenuItem;
            pasteToolStripMenuItem.Text = Lang.pasteToolStripMenuItem;
            pasteAsPlainTextToolStripMenuItem.Text = Lang.pasteAsPlainTextToolStripMenuItem;
            deleteToolStripMenuItem.Text = Lang.deleteToolStripMenuItem;

            // The delete entry in the actions menu reuses the label of the delete entry in the
            // edit menu.
            deleteToolStripMenuItem1.Text = Lang.deleteToolStripMenuItem;
            exportToolStripMenuItem.Text = Lang.exportToTXTToolStripMenuItem;

            btnActions.Text = Lang.btnActions;
            changeToSectionToolStripMenuItem.Text = Lang.ChangeSection;
            favoritesToolStripMenuItem.Text = Lang.ComboFavorites;
            personalToolStripMenuItem.Text = Lang.ComboPersonal;
            selectAllToolStripMenuItem.Text = Lang.SelectAll;
            projectsToolStripMenuItem.Text = Lang.ComboProjects;
            workToolStripMenuItem.Text = Lang.ComboWork;
            uppercaseToolStripMenuItem.Text = Lang.uppercase;
            lowercaseToolStripMenuItem.Text = Lang.lowercase;

            deleteEverythingToolStripMenuItem.Text = Lang.deleteEverythingToolStripMenuItem;
            labelFocused.Text = Lang.labelFocused;
        }

        /// <summary>
        /// Top-most mode, the note font, the text colour and the visibility of the last access
        /// label and the export entry all come from app settings.
        /// </summary>
        private void LoadSettings()
        {
            if (ConfigurationManager.AppSettings["Front"] == "1")
            {
                TopMost = true;
            }

            // Style must be exactly Regular, Bold or Italic, or the designer font stays. Size is
            // parsed as a whole number. If the font step throws, for example on a non-numeric
            // size, the colour line is skipped as well.
            try
            {
                if (ConfigurationManager.AppSettings["Style"] == "Regular")
                {
                    txtNote.Font = new Font(ConfigurationManager.AppSettings["Font"], int.Parse(ConfigurationManager.AppSettings["Size"]), FontStyle.Regular);
                }
                else if (ConfigurationManager.AppSettings["Style"] == "Bold")
                {
                    txtNote.Font = new Font(ConfigurationManager.AppSettings["Font"], int.Parse(ConfigurationManager.AppSettings["Size"]), FontStyle.Bold);
                }
                else if (ConfigurationManager.AppSettings["Style"] == "Italic")
                {
                    txtNote.Font = new Font(ConfigurationManager.AppSettings["Font"], int.Parse(ConfigurationManager.AppSettings["Size"]), FontStyle.Italic);
                }

                // This is the line that makes the note text readable, because the designer gives
                // it the same colour as the background.
                txtNote.ForeColor = Color.FromName(ConfigurationManager.AppSettings["Color"]);
            }
            catch { }

            // LstAcc and Exp must exist in the settings. Calling Equals on a missing value throws
            // here, outside the try.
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

            // This relies on LoadNote having filled labelSectionName before the Load event. Notes
            // in the Hidden section get no entry for changing their section.
            changeToSectionToolStripMenuItem.Visible = (labelSectionName.Text != Lang.ComboHidden);
        }

        /// <summary>
        /// Restores the bounds saved on close. If X or Y is missing or not a number, nothing is
        /// applied. If only width or height fails, the location is kept but the size is not.
        /// WinForms clamps the size to the designer limits of 493x368 and 1086x685.
        /// </summary>
        private void LoadWindowState()
        {
            try
            {
                int x = int.Parse(ConfigurationManager.AppSettings["X"]);
                int y = int.Parse(ConfigurationManager.AppSettings["Y"]);
                Location = new Point(x, y);

                int w = int.Parse(ConfigurationManager.AppSettings["width"]);
                int h = int.Parse(ConfigurationManager.AppSettings["height"]);
                Size = new Size(w, h);
            }
            catch { }
        }

        /// <summary>
        /// If no row matches, the box stays empty and the labels keep their designer texts,
        /// including "?" for the section.
        /// </summary>
        private void LoadNote(string note_title)
        {
            try
            {
                conn = new SQLiteConnection(db);
                conn.Open();
                cmd = conn.CreateCommand();
                cmd.CommandText = "select Notes, Date, Last_Access, Section from notes where Title = @title";
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(note_title));
                cmd.ExecuteNonQuery();
                reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        txtNote.Text = Encrypter.TripleDESDecrypt(reader["Notes"].ToString());
                        labelDate.Text = Lang.labelDate + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString());
                        labelLastEdited.Text = Lang.LastAccess + " " + Encrypter.TripleDESDecrypt(reader["Last_Access"].ToString());

                        // The five section icons share one position in the designer, so exactly
                        // one is made visible here. A Section value outside these five cases
                        // leaves the label at "?" and the icons untouched.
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
            catch { }
        }

        /// <summary>
        /// Writes only the encrypted text of the box. The title and the dates are left as they are.
        /// </summary>
        private void UpdateNote()
        {
            try
            {
                conn = new SQLiteConnection(db);
                conn.Open();
                cmd = conn.CreateCommand();
                cmd.CommandText = "update notes set Notes = @notes where Title = @title";
                cmd.Parameters.AddWithValue("@notes", Encrypter.TripleDESEncrypt(txtNote.Text));
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                cmd.ExecuteNonQuery();
                conn.Close();
                conn.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// The time is written as DateTime.Now.ToString(), in the current culture's format, and
        /// LoadNote shows that string unchanged next time.
        /// </summary>
        private void SetLastAccess()
        {
            try
            {
                conn = new SQLiteConnection(db);
                conn.Open();
                cmd = conn.CreateCommand();
                cmd.CommandText = "update notes set Last_Access = @lastAccess where Title = @title";
                cmd.Parameters.AddWithValue("@lastAccess", Encrypter.TripleDESEncrypt(DateTime.Now.ToString()));
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                cmd.ExecuteNonQuery();
                conn.Close();
                conn.Dispose();
            }
            catch { }

        }

        /// <summary>
        /// Focus mode hides the dates, buttons and section icons, shows the "Focused" label,
        /// removes the control box and keeps the window on top.
        /// </summary>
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

                ControlBox = false;
                TopMost = true;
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

                // Focus mode hid all five icons, so the visible one is worked out again from the
                // localized section label.
                if (labelSectionName.Text == Lang.ComboFavorites)
                {
                    pictHidden.Visible = false;
                    pictFavorites.Visible = true;
                    pictPersonal.Visible = false;
                    pictWork.Visible = false;
                    pictProjects.Visible = false;
                }
                else if (labelSectionName.Text == Lang.ComboHidden)
                {
                    pictHidden.Visible = true;
                    pictFavorites.Visible = false;
                    pictPersonal.Visible = false;
                    pictWork.Visible = false;
                    pictProjects.Visible = false;
                }
                else if (labelSectionName.Text == Lang.ComboPersonal)
                {
                    pictHidden.Visible = false;
                    pictFavorites.Visible = false;
                    pictPersonal.Visible = true;
                    pictWork.Visible = false;
                    pictProjects.Visible = false;
                }
                else if (labelSectionName.Text == Lang.ComboProjects)
                {
                    pictHidden.Visible = false;
                    pictFavorites.Visible = false;
                    pictPersonal.Visible = false;
                    pictWork.Visible = false;
                    pictProjects.Visible = true;
                }
                else if (labelSectionName.Text == Lang.ComboWork)
                {
                    pictHidden.Visible = false;
                    pictFavorites.Visible = false;
                    pictPersonal.Visible = false;
                    pictWork.Visible = true;
                    pictProjects.Visible = false;
                }

                TopMost = false;
                ControlBox = true;
            }
        }

        /// <summary>
        /// The edit context menu is attached only in edit mode, which is what keeps the uppercase
        /// and lowercase entries out of reach in view mode.
        /// </summary>
        private void chkEditNote_CheckedChanged(object sender, EventArgs e)
        {
            if (chkEditNote.Checked)
            {
                // This restores only the length of the earlier selection, counted from the caret's
                // current start. For example, if "abc" was saved, three characters are selected
                // from wherever the caret now is.
                txtNote.SelectionLength = txtNoteSelectedText.Length;
                txtNote.ReadOnly = false;
                txtNote.ContextMenuStrip = menu;
                if(txtNote.CanFocus) txtNote.Focus();
            }
            else
            {
                txtNote.ReadOnly = true;

                // The selection is remembered and then cleared, so nothing stays highlighted while
                // the note is read only.
                if (txtNote.SelectionLength > 0)
                {
                    txtNoteSelectedText = txtNote.SelectedText;
                    txtNote.SelectionLength = 0;
                }

                txtNote.ContextMenuStrip = null;
                if (btnOK.CanFocus) btnOK.Focus();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The '*' marker is added once. Because the check looks for '*' anywhere in the caption, a
        /// title that already contains one never gets the marker.
        /// </summary>
        private void txtNote_KeyPress(object sender, KeyPressEventArgs e)
        {
            isModified = true;
            if (!Text.Contains("*") && !txtNote.ReadOnly)
            {
                string caption = Text;
                Text = ""; //fuerça refrescar text
                Text = "*" + caption;
            }
        }

        /// <summary>
        /// Undo and redo also pass through here, and undo relies on this append when it trims its
        /// list.
        /// </summary>
        private void txtNote_TextChanged(object sender, EventArgs e)
        {
            undoList.Add(txtNote.Text);
            // An edit that raises no KeyPress, such as the Delete key, must be saved too.
            if (!txtNote.ReadOnly) isModified = true;
        }

        /// <summary>
        /// Settings come last because LoadSettings overrides the theme's text colour and reads the
        /// section label that LoadNote filled.
        /// </summary>
        private void ReadNote_Load(object sender, EventArgs e)
        {
            LoadTheme();
            SetLanguage();
            LoadWindowState();
            LoadSettings();
        }

        /// <summary>
        /// Here is a trace with the list "", "a", "ab" and the text "ab". "ab" goes to redo, and
        /// the text becomes "a", which TextChanged appends, giving "", "a", "ab", "a". The two
        /// removals then leave "", "a", so the list again ends with the current text. If there are
        /// fewer than two entries, the index is negative and the catch ends the step, but the text
        /// was already pushed to redo.
        /// </summary>
        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chkEditNote.Checked)
            {
                try
                {
                    redoList.Add(txtNote.Text);
                    txtNote.Text = undoList[undoList.Count - 2].ToString();
                    undoList.RemoveAt(undoList.Count - 1);
                    undoList.RemoveAt(undoList.Count - 1);
                    isModified = true;

                    if (!Text.Contains("*"))
                    {
                        //fuerça refrescar text
                        string caption = Text;
                        Text = "";
                        Text = "*" + caption;
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Sets the most recent redo entry as the text and pops it. TextChanged appends it to
        /// undoList, so the step can be undone again. An empty redo list gives index -1, which the
        /// catch absorbs.
        /// </summary>
        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chkEditNote.Checked)
            {
                try
                {
                    txtNote.Text = redoList[redoList.Count - 1].ToString();
                    redoList.RemoveAt(redoList.Count - 1);
                    isModified = true;

                    if (!Text.Contains("*"))
                    {
                        //fuerça refrescar text
                        string caption = Text;
                        Text = "";
                        Text = "*" + caption;
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Opens the clicked link text with the shell. Failures are ignored.
        /// </summary>
        private void txtNote_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                Process.Start(e.LinkText);
            }
            catch { }
        }

        /// <summary>
        /// Works only in edit mode with the box focused and text on the clipboard. Paste may also
        /// bring in rich formatting, unlike the plain text entry below.
        /// </summary>
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chkEditNote.Checked && txtNote.Focused)
            {
                if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
                {
                    txtNote.Paste();
                    isModified = true;

                    if (!Text.Contains("*"))
                    {
                        //fuerça refrescar text
                        string caption = Text;
                        Text = "";
                        Text = "*" + caption;
                    }
                }
            }
        }

        /// <summary>
        /// Passing true to SetDataObject keeps the cut text on the clipboard after the application
        /// exits.
        /// </summary>
        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chkEditNote.Checked && txtNote.SelectionLength > 0)
            {
                var obj = new DataObject(DataFormats.Text, txtNote.SelectedText);
                Clipboard.SetDataObject(obj, true);
                txtNote.SelectedText = "";
                isModified = true;

                if (!Text.Contains("*"))
                {
                    //fuerça refrescar text
                    string caption = Text;
                    Text = "";
                    Text = "*" + caption;
                }
            }
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chkEditNote.Checked && txtNote.SelectionLength > 0)
            {
                var obj = new DataObject(DataFormats.Text, txtNote.SelectedText);
                Clipboard.SetDataObject(obj, true);
            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chkEditNote.Checked && txtNote.SelectionLength > 0)
            {
                txtNote.SelectedText = "";
                isModified = true;

                if (!Text.Contains("*"))
                {
                    //fuerça refrescar text
                    string caption = Text;
                    Text = "";
                    Text = "*" + caption;
                }
            }
        }

        /// <summary>
        /// Does nothing when the box is empty or shows the hint text. clearNote is reset, so each
        /// clear needs its own confirmation from ClearNote2.
        /// </summary>
        private void deleteEverythingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txtNote.Text != Lang.txtNoteHint && txtNote.Text != "" && chkEditNote.Checked)
            {
                new ClearNote2(this).ShowDialog();

                if (clearNote)
                {
                    clearNote = false;
                    txtNote.Clear();
                    isModified = true;

                    if (!Text.Contains("*"))
                    {
                        //fuerça refrescar text
                        string caption = Text;
                        Text = "";
                        Text = "*" + caption;
                    }
                }
            }
        }

        /// <summary>
        /// There is no edit mode check here. The entry is reachable only through the context menu,
        /// which is attached in edit mode. The case conversion follows the current culture.
        /// </summary>
        private void uppercaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txtNote.SelectionLength > 0)
            {
                txtNote.SelectedText = txtNote.SelectedText.ToUpper();
                isModified = true;

                if (!Text.Contains("*"))
                {
                    //fuerça refrescar text
                    string caption = Text;
                    Text = "";
                    Text = "*" + caption;
                }
            }
        }

        private void lowercaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txtNote.SelectionLength > 0)
            {
                txtNote.SelectedText = txtNote.SelectedText.ToLower();
                isModified = true;

                if (!Text.Contains("*"))
                {
                    //fuerça refrescar text
                    string caption = Text;
                    Text = "";
                    Text = "*" + caption;
                }
            }
        }

        /// <summary>
        /// Drops the actions menu from the button's lower left corner, converted to screen
        /// coordinates.
        /// </summary>
        private void btnActions_Click(object sender, EventArgs e)
        {
            btnActions = (Button)sender;

            Point ptLowerLeft = new Point(0, btnActions.Height);
            ptLowerLeft = btnActions.PointToScreen(ptLowerLeft);

            menuActions.Show(ptLowerLeft);
        }

        /// <summary>
        /// Stores the section key as plain text. The label and icon are updated even when the
        /// update threw, so the window can show a section the database does not hold. The personal,
        /// projects and work handlers follow the same steps.
        /// </summary>
        private void favoritesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                conn = new SQLiteConnection(db);
                conn.Open();
                cmd = conn.CreateCommand();
                cmd.CommandText = "update notes set Section = 'Favorites' where Title = @title";
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            catch { }

            // This refreshes the main window held in mainForm.
            mainForm.ReadData();
            mainForm.SetLabelHintText();
            labelSectionName.Text = Lang.ComboFavorites;
            pictHidden.Visible = false;
            pictFavorites.Visible = true;
            pictPersonal.Visible = false;
            pictWork.Visible = false;
            pictProjects.Visible = false;
        }

        private void personalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                conn = new SQLiteConnection(db);
                conn.Open();
                cmd = conn.CreateCommand();
                cmd.CommandText = "update notes set Section = 'Personal' where Title = @title";
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            catch { }
            // Refreshes the main form's data and hint text so the moved note appears under its new
            // section there.
            mainForm.ReadData();
            mainForm.SetLabelHintText();
            labelSectionName.Text = Lang.ComboPersonal;
            pictHidden.Visible = false;
            pictFavorites.Visible = false;
            pictPersonal.Visible = true;
            pictWork.Visible = false;
            pictProjects.Visible = false;
        }

        private void projectsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                conn = new SQLiteConnection(db);
                conn.Open();
                cmd = conn.CreateCommand();
                cmd.CommandText = "update notes set Section = 'Projects' where Title = @title";
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            catch { }
            mainForm.ReadData();
            mainForm.SetLabelHintText();
            labelSectionName.Text = Lang.ComboProjects;
            pictHidden.Visible = false;
            pictFavorites.Visible = false;
            pictPersonal.Visible = false;
            pictWork.Visible = false;
            pictProjects.Visible = true;
        }

        private void workToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                conn = new SQLiteConnection(db);
                conn.Open();
                cmd = conn.CreateCommand();
                cmd.CommandText = "update notes set Section = 'Work' where Title = @title";
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            catch { }
            mainForm.ReadData();
            mainForm.SetLabelHintText();
            labelSectionName.Text = Lang.ComboWork;
            pictHidden.Visible = false;
            pictFavorites.Visible = false;
            pictPersonal.Visible = false;
            pictWork.Visible = true;
            pictProjects.Visible = false;
        }

        /// <summary>
        /// Skips empty text and the hint text, so the placeholder is never selected.
        /// </summary>
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txtNote.Text.Length > 0 && txtNote.Text != Lang.txtNoteHint)
            {
                txtNote.SelectAll();
            }
        }

        private void txtNote_Enter(object sender, EventArgs e)
        {
            if (!chkEditNote.Checked)
            {
                btnOK.Focus(); //focus per evitar que si es fan gestos kinetics es modifiqui el text
            }
        }

        /// <summary>
        /// Carries the current title into EditTitle_3.
        /// </summary>
        public struct TitleData
        {
            public string ttle;
        }

        /// <summary>
        /// The rename runs only if the dialog left a non-empty newTitle. Both tables are renamed
        /// while title still holds the old key. The caption is rebuilt without '*', but isModified
        /// is untouched, so unsaved edits are still written on close under the new title.
        /// </summary>
        private void editTitleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TitleData bundle;
            bundle.ttle = title;
            new EditTitle_3(bundle, this).ShowDialog();
            if(newTitle != "")
            {
                ChangeNoteTitle(newTitle);
                EditNoteTitleInBinTable(newTitle);
                title = newTitle;
                newTitle = "";
                mainForm.ReadData();
                mainForm.UpdateSavedList();
        
                Text = Lang.ReadNoteWindowTitle + " " + title;
            }
        }

        /// <summary>
        /// Hides the submenu entry for the section the note is already in. The comparison works
        /// because SetLanguage gave these entries the same Lang texts that label the section.
        /// </summary>
        private void changeToSectionToolStripMenuItem_MouseMove(object sender, MouseEventArgs e)
        {
            foreach (ToolStripMenuItem tmp in changeToSectionToolStripMenuItem.DropDownItems)
            {
                if (tmp.Text == labelSectionName.Text)
                {
                    tmp.Visible = false;
                }
                else
                {
                    tmp.Visible = true;
                }
            }
        }

        /// <summary>
        /// The bounds are saved before the text, and SetLastAccess runs even when nothing was
        /// edited.
        /// </summary>
        private void ReadNote_FormClosing_1(object sender, FormClosingEventArgs e)
        {
            SetLastAccess();
            sp.SaveSettings("width", Size.Width.ToString());
            sp.SaveSettings("height", Size.Height.ToString());
            sp.SaveSettings("X", Location.X.ToString());
            sp.SaveSettings("Y", Location.Y.ToString());

            // Text is saved only when an edit set isModified.
            if (isModified)
            {
                UpdateNote();
            }
        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportNote();
        }

        /// <summary>
        /// When Deletion is "1", the dialog decides. DeleteThisNote without ToTrash erases the note
        /// from notes and bin, ToTrash alone moves it to trash, and DoNothing only resets. Any
        /// other combination leaves the flags as they are and the window open. Without the dialog,
        /// pdel "true" erases at once, and any other value moves to trash.
        /// </summary>
        private void deleteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (ConfigurationManager.AppSettings["Deletion"] == "1") //envia a la paperera
            {
                new DeleteWarningFromRN_1(this).ShowDialog();

                if (DeleteThisNote && !ToTrash)
                {
                    DeleteThisNote = false;
                    DeleteNote();
                    DeleteFromBin();
                    mainForm.ReadData();
                    mainForm.UpdateSavedList();
                    // Close raises FormClosing, whose updates match no row once the note is gone.
                    Close();
                }
                else if (!DeleteThisNote && ToTrash)
                {
                    ToTrash = false;
                    // SendToTrash builds the trash row from what the window shows, not from the
                    // database. The note is deleted only once that row is written, so a failed
                    // move keeps it.
                    if (SendToTrash())
                        DeleteNote();
                    mainForm.ReadData();
                    mainForm.UpdateSavedList();
                    Close();
                }
                else if (DoNothing)
                {
                    DoNothing = false;
                }
            }
            else
            {
                if (ConfigurationManager.AppSettings["pdel"].Equals("true"))
                {
                    DeleteNote();
                    DeleteFromBin();
                    mainForm.ReadData();
                    mainForm.UpdateSavedList();
                    Close();
                }
                else
                {
                    // The main form is refreshed and the window closes even if writing to trash
                    // failed and the note was kept.
                    if (SendToTrash())
                        DeleteNote();
                    mainForm.ReadData();
                    mainForm.UpdateSavedList();
                    Close();
                }
            }
        }

        private void pasteAsPlainTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The check is for Unicode text, and only the plain string is inserted, so no
            // formatting comes in.
            if (chkEditNote.Checked && txtNote.Focused)
            {
                if (Clipboard.GetDataObject().GetDataPresent(DataFormats.UnicodeText) == true)
                {
                    // The clipboard text goes in at the caret and replaces any selection.
                    txtNote.SelectedText = Clipboard.GetText();
                    isModified = true;

                    if (!Text.Contains("*"))
                    {
                        //fuerça refrescar text
                        string caption = Text;
                        Text = "";
                        Text = "*" + caption;
                    }
                }
            }
        }

        /// <summary>
        /// The help file is chosen from btnOK's text as set by SetLanguage. Only "OK" and "Aceptar"
        /// map to a file, and any other language opens nothing. The file must exist in the help
        /// folder under the startup path.
        /// </summary>
        private void ReadNote_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            string language = btnOK.Text;
            switch (language)
            {
                case "OK":
                    var helpEN = Application.StartupPath + @"\help\en-US.chm";

                    if (File.Exists(helpEN))
                    {
                        Help.ShowHelp(this, helpEN, HelpNavigator.Topic, "Read_notes.htm");
                    }
                    break;
                case "Aceptar":
                    var helpES = Application.StartupPath + @"\help\es-ES.chm";

                    if (File.Exists(helpES))
                    {
                        Help.ShowHelp(this, helpES, HelpNavigator.Topic, "Leyendo_notas.htm");
                    }
                    break;
            }
        }

        /// <summary>
        /// Disposes the designer's component container, which owns both context menus, and then the
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. The five section icons share one location, so only the
        /// visible one shows. The text box fore colour equals its back colour until LoadSettings
        /// applies the Color setting. labelFocused and labelLastEdited start hidden, and the form
        /// cannot be minimized or maximized.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReadNote));
            txtNote = new RichTextBox();
            menu = new ContextMenuStrip(components);
            undoToolStripMenuItem = new ToolStripMenuItem();
            redoToolStripMenuItem = new ToolStripMenuItem();
            selectAllToolStripMenuItem = new ToolStripMenuItem();
            copyToolStripMenuItem = new ToolStripMenuItem();
            cutToolStripMenuItem = new ToolStripMenuItem();
            pasteToolStripMenuItem = new ToolStripMenuItem();
            pasteAsPlainTextToolStripMenuItem = new ToolStripMenuItem();
            deleteToolStripMenuItem = new ToolStripMenuItem();
            uppercaseToolStripMenuItem = new ToolStripMenuItem();
            lowercaseToolStripMenuItem = new ToolStripMenuItem();
            deleteEverythingToolStripMenuItem = new ToolStripMenuItem();
            btnOK = new Button();
            chkAlwaysVisible = new CheckBox();
            chkEditNote = new CheckBox();
            labelDate = new Label();
            labelLastEdited = new Label();
            pictureBox1 = new PictureBox();
            labelFocused = new Label();
            btnActions = new Button();
            menuActions = new ContextMenuStrip(components);
            changeToSectionToolStripMenuItem = new ToolStripMenuItem();
            personalToolStripMenuItem = new ToolStripMenuItem();
            favoritesToolStripMenuItem = new ToolStripMenuItem();
            projectsToolStripMenuItem = new ToolStripMenuItem();
            workToolStripMenuItem = new ToolStripMenuItem();
            exportToolStripMenuItem = new ToolStripMenuItem();
            editTitleToolStripMenuItem = new ToolStripMenuItem();
            deleteToolStripMenuItem1 = new ToolStripMenuItem();
            labelSectionName = new Label();
            pictProjects = new PictureBox();
            pictFavorites = new PictureBox();
            pictWork = new PictureBox();
            pictPersonal = new PictureBox();
            pictHidden = new PictureBox();
            labelSeparator_Large = new Label();
            labelSeparator_Small = new Label();
            menu.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            menuActions.SuspendLayout();
            ((ISupportInitialize)pictProjects).BeginInit();
            ((ISupportInitialize)pictFavorites).BeginInit();
            ((ISupportInitialize)pictWork).BeginInit();
            ((ISupportInitialize)pictPersonal).BeginInit();
            ((ISupportInitialize)pictHidden).BeginInit();
            SuspendLayout();
            // 
            // txtNote
            // 
            txtNote.AcceptsTab = true;
            txtNote.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtNote.BackColor = SystemColors.Window;
            txtNote.BorderStyle = BorderStyle.None;
            txtNote.Font = new Font("Segoe Print", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtNote.ForeColor = SystemColors.Window;
            txtNote.HideSelection = false;
            txtNote.Location = new Point(0, -1);
            txtNote.Name = "txtNote";
            txtNote.Size = new Size(478, 228);
            txtNote.TabIndex = 1;
            txtNote.Text = "";
            txtNote.LinkClicked += txtNote_LinkClicked;
            txtNote.TextChanged += txtNote_TextChanged;
            txtNote.Enter += txtNote_Enter;
            txtNote.KeyPress += txtNote_KeyPress;
            // 
            // menu
            // 
            menu.Items.AddRange(new ToolStripItem[] {
                undoToolStripMenuItem,
                redoToolStripMenuItem,
                selectAllToolStripMenuItem,
                copyToolStripMenuItem,
                cutToolStripMenuItem,
                pasteToolStripMenuItem,
                pasteAsPlainTextToolStripMenuItem,
                deleteToolStripMenuItem,
                uppercaseToolStripMenuItem,
                lowercaseToolStripMenuItem,
                deleteEverythingToolStripMenuItem});
            menu.Name = "contextMenuStrip1";
            menu.RenderMode = ToolStripRenderMode.System;
            menu.Size = new Size(169, 246);
            // 
            // undoToolStripMenuItem
            // 
            undoToolStripMenuItem.BackColor = SystemColors.ControlLightLight;
            undoToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("undoToolStripMenuItem.Image");
            undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            undoToolStripMenuItem.Size = new Size(168, 22);
            undoToolStripMenuItem.Text = "Undo";
            undoToolStripMenuItem.Click += undoToolStripMenuItem_Click;
            // 
            // redoToolStripMenuItem
            // 
            redoToolStripMenuItem.BackColor = SystemColors.ControlLightLight;
            redoToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("redoToolStripMenuItem.Image");
            redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            redoToolStripMenuItem.Size = new Size(168, 22);
            redoToolStripMenuItem.Text = "Redo";
            redoToolStripMenuItem.Click += redoToolStripMenuItem_Click;
            // 
            // selectAllToolStripMenuItem
            // 
            selectAllToolStripMenuItem.BackColor = Color.White;
            selectAllToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("selectAllToolStripMenuItem.Image");
            selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            selectAllToolStripMenuItem.Size = new Size(168, 22);
            selectAllToolStripMenuItem.Text = "Select all";
            selectAllToolStripMenuItem.Click += selectAllToolStripMenuItem_Click;
            // 
            // copyToolStripMenuItem
            // 
            copyToolStripMenuItem.BackColor = SystemColors.ControlLightLight;
            copyToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("copyToolStripMenuItem.Image");
            copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            copyToolStripMenuItem.Size = new Size(168, 22);
            copyToolStripMenuItem.Text = "Copy";
            copyToolStripMenuItem.Click += copyToolStripMenuItem_Click;
            // 
            // cutToolStripMenuItem
            // 
            cutToolStripMenuItem.BackColor = SystemColors.ControlLightLight;
            cutToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("cutToolStripMenuItem.Image");
            cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            cutToolStripMenuItem.Size = new Size(168, 22);
            cutToolStripMenuItem.Text = "Cut";
            cutToolStripMenuItem.Click += cutToolStripMenuItem_Click;
            // 
            // pasteToolStripMenuItem
            // 
            pasteToolStripMenuItem.BackColor = SystemColors.ControlLightLight;
            pasteToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("pasteToolStripMenuItem.Image");
            pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            pasteToolStripMenuItem.Size = new Size(168, 22);
            pasteToolStripMenuItem.Text = "Paste";
            pasteToolStripMenuItem.Click += pasteToolStripMenuItem_Click;
            // 
            // pasteAsPlainTextToolStripMenuItem
            // 
            pasteAsPlainTextToolStripMenuItem.BackColor = Color.White;
            pasteAsPlainTextToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("pasteAsPlainTextToolStripMenuItem.Image");
            pasteAsPlainTextToolStripMenuItem.Name = "pasteAsPlainTextToolStripMenuItem";
            pasteAsPlainTextToolStripMenuItem.Size = new Size(168, 22);
            pasteAsPlainTextToolStripMenuItem.Text = "Paste as plain text";
            pasteAsPlainTextToolStripMenuItem.Click += pasteAsPlainTextToolStripMenuItem_Click;
            // 
            // deleteToolStripMenuItem
            // 
            deleteToolStripMenuItem.BackColor = SystemColors.ControlLightLight;
            deleteToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("deleteToolStripMenuItem.Image");
            deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            deleteToolStripMenuItem.Size = new Size(168, 22);
            deleteToolStripMenuItem.Text = "Delete";
            deleteToolStripMenuItem.Click += deleteToolStripMenuItem_Click;
            // 
            // uppercaseToolStripMenuItem
            // 
            uppercaseToolStripMenuItem.BackColor = Color.White;
            uppercaseToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("uppercaseToolStripMenuItem.Image");
            uppercaseToolStripMenuItem.Name = "uppercaseToolStripMenuItem";
            uppercaseToolStripMenuItem.Size = new Size(168, 22);
            uppercaseToolStripMenuItem.Text = "Uppercase";
            uppercaseToolStripMenuItem.Click += uppercaseToolStripMenuItem_Click;
            // 
            // lowercaseToolStripMenuItem
            // 
            lowercaseToolStripMenuItem.BackColor = Color.White;
            lowercaseToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("lowercaseToolStripMenuItem.Image");
            lowercaseToolStripMenuItem.Name = "lowercaseToolStripMenuItem";
            lowercaseToolStripMenuItem.Size = new Size(168, 22);
            lowercaseToolStripMenuItem.Text = "Lowercase";
            lowercaseToolStripMenuItem.Click += lowercaseToolStripMenuItem_Click;
            // 
            // deleteEverythingToolStripMenuItem
            // 
            deleteEverythingToolStripMenuItem.BackColor = SystemColors.ControlLightLight;
            deleteEverythingToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("deleteEverythingToolStripMenuItem.Image");
            deleteEverythingToolStripMenuItem.Name = "deleteEverythingToolStripMenuItem";
            deleteEverythingToolStripMenuItem.Size = new Size(168, 22);
            deleteEverythingToolStripMenuItem.Text = "Clear note";
            deleteEverythingToolStripMenuItem.Click += deleteEverythingToolStripMenuItem_Click;
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnOK.Location = new Point(393, 294);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 0;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // chkAlwaysVisible
            // 
            chkAlwaysVisible.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            chkAlwaysVisible.AutoSize = true;
            chkAlwaysVisible.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkAlwaysVisible.Location = new Point(12, 303);
            chkAlwaysVisible.Name = "chkAlwaysVisible";
            chkAlwaysVisible.Size = new Size(88, 17);
            chkAlwaysVisible.TabIndex = 3;
            chkAlwaysVisible.TabStop = false;
            chkAlwaysVisible.Text = "Focus mode";
            chkAlwaysVisible.UseVisualStyleBackColor = true;
            chkAlwaysVisible.CheckedChanged += chkAlwaysVisible_CheckedChanged;
            // 
            // chkEditNote
            // 
            chkEditNote.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            chkEditNote.AutoSize = true;
            chkEditNote.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkEditNote.Location = new Point(12, 280);
            chkEditNote.Name = "chkEditNote";
            chkEditNote.Size = new Size(73, 17);
            chkEditNote.TabIndex = 2;
            chkEditNote.TabStop = false;
            chkEditNote.Text = "Edit note";
            chkEditNote.UseVisualStyleBackColor = true;
            chkEditNote.CheckedChanged += chkEditNote_CheckedChanged;
            // 
            // labelDate
            // 
            labelDate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelDate.AutoSize = true;
            labelDate.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelDate.Location = new Point(46, 242);
            labelDate.Name = "labelDate";
            labelDate.Size = new Size(59, 17);
            labelDate.TabIndex = 4;
            labelDate.Text = "Created:";
            // 
            // labelLastEdited
            // 
            labelLastEdited.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelLastEdited.AutoSize = true;
            labelLastEdited.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelLastEdited.ForeColor = Color.DimGray;
            labelLastEdited.Location = new Point(48, 257);
            labelLastEdited.Name = "labelLastEdited";
            labelLastEdited.Size = new Size(76, 17);
            labelLastEdited.TabIndex = 5;
            labelLastEdited.Text = "Last access:";
            labelLastEdited.Visible = false;
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            pictureBox1.Image = (System.Drawing.Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(10, 243);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(32, 32);
            pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 6;
            pictureBox1.TabStop = false;
            // 
            // labelFocused
            // 
            labelFocused.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelFocused.AutoSize = true;
            labelFocused.Font = new Font("Segoe UI", 18F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelFocused.ForeColor = Color.DarkGray;
            labelFocused.Location = new Point(5, 238);
            labelFocused.Name = "labelFocused";
            labelFocused.Size = new Size(108, 32);
            labelFocused.TabIndex = 7;
            labelFocused.Text = "Focused";
            labelFocused.Visible = false;
            // 
            // btnActions
            // 
            btnActions.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnActions.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnActions.Location = new Point(312, 294);
            btnActions.Name = "btnActions";
            btnActions.Size = new Size(75, 23);
            btnActions.TabIndex = 8;
            btnActions.Text = "Actions ▼";
            btnActions.UseVisualStyleBackColor = true;
            btnActions.Click += btnActions_Click;
            // 
            // menuActions
            // 
            menuActions.Items.AddRange(new ToolStripItem[] {
                changeToSectionToolStripMenuItem,
                exportToolStripMenuItem,
                editTitleToolStripMenuItem,
                deleteToolStripMenuItem1});
            menuActions.Name = "menuActions";
            menuActions.RenderMode = ToolStripRenderMode.System;
            menuActions.Size = new Size(171, 92);
            // 
            // changeToSectionToolStripMenuItem
            // 
            changeToSectionToolStripMenuItem.BackColor = Color.White;
            changeToSectionToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                personalToolStripMenuItem,
                favoritesToolStripMenuItem,
                projectsToolStripMenuItem,
                workToolStripMenuItem});
            changeToSectionToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("changeToSectionToolStripMenuItem.Image");
            changeToSectionToolStripMenuItem.Name = "changeToSectionToolStripMenuItem";
            changeToSectionToolStripMenuItem.Size = new Size(170, 22);
            changeToSectionToolStripMenuItem.Text = "Change to section";
            changeToSectionToolStripMenuItem.MouseMove += changeToSectionToolStripMenuItem_MouseMove;
            // 
            // personalToolStripMenuItem
            // 
            personalToolStripMenuItem.BackColor = Color.White;
            personalToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("personalToolStripMenuItem.Image");
            personalToolStripMenuItem.Name = "personalToolStripMenuItem";
            personalToolStripMenuItem.Size = new Size(121, 22);
            personalToolStripMenuItem.Text = "Personal";
            personalToolStripMenuItem.Click += personalToolStripMenuItem_Click;
            // 
            // favoritesToolStripMenuItem
            // 
            favoritesToolStripMenuItem.BackColor = Color.White;
            favoritesToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("favoritesToolStripMenuItem.Image");
            favoritesToolStripMenuItem.Name = "favoritesToolStripMenuItem";
            favoritesToolStripMenuItem.Size = new Size(121, 22);
            favoritesToolStripMenuItem.Text = "Favorites";
            favoritesToolStripMenuItem.Click += favoritesToolStripMenuItem_Click;
            // 
            // projectsToolStripMenuItem
            // 
            projectsToolStripMenuItem.BackColor = Color.White;
            projectsToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("projectsToolStripMenuItem.Image");
            projectsToolStripMenuItem.Name = "projectsToolStripMenuItem";
            projectsToolStripMenuItem.Size = new Size(121, 22);
            projectsToolStripMenuItem.Text = "Projects";
            projectsToolStripMenuItem.Click += projectsToolStripMenuItem_Click;
            // 
            // workToolStripMenuItem
            // 
            workToolStripMenuItem.BackColor = Color.White;
            workToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("workToolStripMenuItem.Image");
            workToolStripMenuItem.Name = "workToolStripMenuItem";
            workToolStripMenuItem.Size = new Size(121, 22);
            workToolStripMenuItem.Text = "Work";
            workToolStripMenuItem.Click += workToolStripMenuItem_Click;
            // 
            // exportToolStripMenuItem
            // 
            exportToolStripMenuItem.BackColor = Color.White;
            exportToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("exportToolStripMenuItem.Image");
            exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            exportToolStripMenuItem.Size = new Size(170, 22);
            exportToolStripMenuItem.Text = "Export";
            exportToolStripMenuItem.Click += exportToolStripMenuItem_Click;
            // 
            // editTitleToolStripMenuItem
            // 
            editTitleToolStripMenuItem.BackColor = Color.White;
            editTitleToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("editTitleToolStripMenuItem.Image");
            editTitleToolStripMenuItem.Name = "editTitleToolStripMenuItem";
            editTitleToolStripMenuItem.Size = new Size(170, 22);
            editTitleToolStripMenuItem.Text = "Edit title";
            editTitleToolStripMenuItem.Click += editTitleToolStripMenuItem_Click;
            // 
            // deleteToolStripMenuItem1
            // 
            deleteToolStripMenuItem1.BackColor = Color.White;
            deleteToolStripMenuItem1.Image = (System.Drawing.Image)resources.GetObject("deleteToolStripMenuItem1.Image");
            deleteToolStripMenuItem1.Name = "deleteToolStripMenuItem1";
            deleteToolStripMenuItem1.Size = new Size(170, 22);
            deleteToolStripMenuItem1.Text = "Delete";
            deleteToolStripMenuItem1.Click += deleteToolStripMenuItem1_Click;
            // 
            // labelSectionName
            // 
            labelSectionName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelSectionName.AutoSize = true;
            labelSectionName.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelSectionName.Location = new Point(350, 249);
            labelSectionName.Name = "labelSectionName";
            labelSectionName.Size = new Size(14, 17);
            labelSectionName.TabIndex = 20;
            labelSectionName.Text = "?";
            // 
            // pictProjects
            // 
            pictProjects.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            pictProjects.Image = (System.Drawing.Image)resources.GetObject("pictProjects.Image");
            pictProjects.Location = new Point(312, 242);
            pictProjects.Name = "pictProjects";
            pictProjects.Size = new Size(32, 32);
            pictProjects.SizeMode = PictureBoxSizeMode.AutoSize;
            pictProjects.TabIndex = 21;
            pictProjects.TabStop = false;
            // 
            // pictFavorites
            // 
            pictFavorites.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            pictFavorites.Image = (System.Drawing.Image)resources.GetObject("pictFavorites.Image");
            pictFavorites.Location = new Point(312, 242);
            pictFavorites.Name = "pictFavorites";
            pictFavorites.Size = new Size(32, 32);
            pictFavorites.SizeMode = PictureBoxSizeMode.AutoSize;
            pictFavorites.TabIndex = 22;
            pictFavorites.TabStop = false;
            // 
            // pictWork
            // 
            pictWork.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            pictWork.Image = (System.Drawing.Image)resources.GetObject("pictWork.Image");
            pictWork.Location = new Point(312, 242);
            pictWork.Name = "pictWork";
            pictWork.Size = new Size(32, 32);
            pictWork.SizeMode = PictureBoxSizeMode.AutoSize;
            pictWork.TabIndex = 23;
            pictWork.TabStop = false;
            // 
            // pictPersonal
            // 
            pictPersonal.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            pictPersonal.Image = (System.Drawing.Image)resources.GetObject("pictPersonal.Image");
            pictPersonal.Location = new Point(312, 242);
            pictPersonal.Name = "pictPersonal";
            pictPersonal.Size = new Size(32, 32);
            pictPersonal.SizeMode = PictureBoxSizeMode.AutoSize;
            pictPersonal.TabIndex = 24;
            pictPersonal.TabStop = false;
            // 
            // pictHidden
            // 
            pictHidden.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            pictHidden.BackColor = Color.Transparent;
            pictHidden.Image = (System.Drawing.Image)resources.GetObject("pictHidden.Image");
            pictHidden.Location = new Point(312, 242);
            pictHidden.Name = "pictHidden";
            pictHidden.Size = new Size(32, 32);
            pictHidden.SizeMode = PictureBoxSizeMode.AutoSize;
            pictHidden.TabIndex = 25;
            pictHidden.TabStop = false;
            // 
            // labelSeparator_Large
            // 
            labelSeparator_Large.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            labelSeparator_Large.BorderStyle = BorderStyle.Fixed3D;
            labelSeparator_Large.Location = new Point(0, 230);
            labelSeparator_Large.Name = "labelSeparator_Large";
            labelSeparator_Large.Size = new Size(478, 2);
            labelSeparator_Large.TabIndex = 26;
            labelSeparator_Large.Visible = false;
            // 
            // labelSeparator_Small
            // 
            labelSeparator_Small.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelSeparator_Small.BorderStyle = BorderStyle.Fixed3D;
            labelSeparator_Small.Location = new Point(286, 236);
            labelSeparator_Small.Name = "labelSeparator_Small";
            labelSeparator_Small.Size = new Size(2, 43);
            labelSeparator_Small.TabIndex = 34;
            // 
            // ReadNote
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(477, 329);
            Controls.Add(labelSeparator_Small);
            Controls.Add(labelSeparator_Large);
            Controls.Add(txtNote);
            Controls.Add(labelSectionName);
            Controls.Add(btnActions);
            Controls.Add(pictureBox1);
            Controls.Add(chkEditNote);
            Controls.Add(chkAlwaysVisible);
            Controls.Add(btnOK);
            Controls.Add(labelDate);
            Controls.Add(labelLastEdited);
            Controls.Add(labelFocused);
            Controls.Add(pictPersonal);
            Controls.Add(pictWork);
            Controls.Add(pictFavorites);
            Controls.Add(pictProjects);
            Controls.Add(pictHidden);
            HelpButton = true;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new Size(1086, 685);
            MinimizeBox = false;
            MinimumSize = new Size(493, 368);
            Name = "ReadNote";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Note:";
            HelpButtonClicked += ReadNote_HelpButtonClicked;
            FormClosing += ReadNote_FormClosing_1;
            Load += ReadNote_Load;
            menu.ResumeLayout(false);
            ((ISupportInitialize)pictureBox1).EndInit();
            menuActions.ResumeLayout(false);
            ((ISupportInitialize)pictProjects).EndInit();
            ((ISupportInitialize)pictFavorites).EndInit();
            ((ISupportInitialize)pictWork).EndInit();
            ((ISupportInitialize)pictPersonal).EndInit();
            ((ISupportInitialize)pictHidden).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
