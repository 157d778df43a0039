/*
 * Lists the saved notes by decrypted title and writes the chosen one to a file the user names.
 * Load applies the theme, language and topmost setting and then fills the list. OK or a
 * double-click opens a save dialog; ExportNote then looks the note up again by its encrypted
 * title, builds the text and picks the writer from the file's extension. Database and file errors
 * are caught inside both methods and are not reported.
 */
using System;
using System.Configuration;
using System.Data.SQLite;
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

namespace xnoter
{
    /// <summary>
    /// Export from the tray menu (modeless, Main may be hidden): pick a saved note and save it as
    /// TXT, PDF or DOCX, chosen by the extension, exactly as Main's export writes it. Hidden notes
    /// are not listed, as in the saved-notes menu, and while password protection is on neither are
    /// notes that need the password, because this window cannot ask for it.
    /// </summary>
    public class ExportFromTaskBar : XtraForm
    {
        /// <summary>
        /// This is the same database file next to the executable that Database.EnsureSchema uses;
        /// each query opens its own connection from this string.
        /// </summary>
        string db = "Data Source=" + Application.StartupPath + "\\xnoter.db;Version=3;";

        private Label labelSelect;
        private ListBox notesList;
        private Label labelHint;
        private Button btnOK;
        private Button btnCancel;

        public ExportFromTaskBar()
        {
            InitializeComponent();
        }

        // Load the theme
        private void LoadTheme()
        {
            if (ConfigurationManager.AppSettings["app"] == "light")
                this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
        }

        // If set, set form on top
        private void SetOnTop()
        {
            if (ConfigurationManager.AppSettings["Front"] == "1")
            {
                this.TopMost = true;
            }
        }

        // Set language of the form
        private void SetLanguage()
        {
            this.Text = Lang.exportTitle;
            labelSelect.Text = Lang.ExportFromTaskBar_SelectToExportLabel;
            labelHint.Text = Lang.ExportFromTaskBar_Hint;
            btnOK.Text = Lang.btnOK;
            btnCancel.Text = Lang.btnCancel;
        }

        private void ReadNotes()
        {
            // The list is cleared first so that calling ReadNotes again does not duplicate its
            // entries.
            notesList.Items.Clear();

            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(db))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    // The subquery gives each note the Bin value of the bin row with the same
                    // encrypted title, or NULL when there is no such row; the highest IDs come
                    // first.
                    cmd.CommandText = "select Title, Section, (select Bin from bin where bin.Title = notes.Title) as Bin from notes order by ID desc";
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Section is stored as plain text, so it is compared without
                            // decrypting. Bin "1" marks a note that needs the password; such notes
                            // are skipped only while "Psw" is "1", and a NULL Bin reads as "" and
                            // is kept.
                            if (reader["Section"].ToString() == "Hidden")
                                continue;
                            if (ConfigurationManager.AppSettings["Psw"] == "1" && reader["Bin"].ToString().Equals("1"))
                                continue;
                            notesList.Items.Add(Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                        }
                    }
                }
            }
            catch
            {
            }

            // If the query fails or finds nothing, the list stays empty and OK stays disabled.
            if (notesList.Items.Count > 0)
                notesList.SelectedIndex = 0;
            btnOK.Enabled = notesList.Items.Count > 0;
        }

        /// <summary>
        /// Writes the note as Main.ExportNote does: the decrypted note, a blank line, then the
        /// creation date; ".pdf" through iTextSharp, ".docx" through DocX with the WEFont font, any
        /// other extension as plain text.
        /// </summary>
        private void ExportNote(string title, string fileName)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(db))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "select Title, Notes, Date from notes where Title = @title";
                    // Titles are stored encrypted, so the chosen title is encrypted again to
                    // match; the row is found only if this gives the same text as the stored one.
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(title));
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Body and date are decrypted separately. The body is followed by two
                            // newlines, the localized created-date label, a space and the date,
                            // and the same text is used for all three formats.
                            string text = Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString());

                            // The extension comparison is case-sensitive, so "Note.PDF" fails both
                            // checks and is written as plain text.
                            if (Path.GetExtension(fileName) == ".pdf")
                            {
                                try
                                {
                                    // FileMode.Create replaces an existing file, and
                                    // FileShare.Read lets other programs read it while it is being
                                    // written.
                                    using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.Read))
                                    {
                                        Document doc = new Document();
                                        PdfWriter.GetInstance(doc, stream);
                                        doc.Open();
                                        doc.Add(new Paragraph(text));
                                        // An empty "PDFSExport" setting falls back to the Windows
                                        // user name as the PDF author.
                                        if (ConfigurationManager.AppSettings["PDFSExport"] != "")
                                            doc.AddAuthor(ConfigurationManager.AppSettings["PDFSExport"]);
                                        else
                                            doc.AddAuthor(Environment.UserName);
                                        doc.AddCreator("Xnoter 2.0");
                                        doc.AddCreationDate();
                                        doc.AddSubject(Lang.pdfSubject);
                                        doc.AddTitle(Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                                        doc.Close();
                                    }
                                }
                                catch
                                {
                                }
                            }
                            else if (Path.GetExtension(fileName) == ".docx")
                            {
                                // The font name comes from "WEFont" and is applied to the whole
                                // paragraph.
                                var fontName = ConfigurationManager.AppSettings["WEFont"];
                                try
                                {
                                    var doc = DocX.Create(fileName);
                                    var paragraph = doc.InsertParagraph();
                                    paragraph.Append(text).Font(new Xceed.Document.NET.Font(fontName));
                                    doc.Save();
                                }
                                catch
                                {
                                }
                            }
                            else
                            {
                                Filer.WriteText(fileName, text);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (notesList.SelectedItem == null)
                return;

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = Lang.exportTitle;
            sfd.Filter = Lang.ImportExportFilter;
            // The title is offered as the file name, and the dialog starts in the localized export
            // folder under Xnoter in the user's Documents.
            sfd.FileName = notesList.SelectedItem.ToString();
            sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Xnoter\\" + Lang.exportedFolder;
            // The window closes only after a save; cancelling the dialog leaves it open with the
            // same selection.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                ExportNote(notesList.SelectedItem.ToString(), sfd.FileName);
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void notesList_DoubleClick(object sender, EventArgs e)
        {
            // This goes through OK, so a double-click does nothing while that button is disabled.
            btnOK.PerformClick();
        }

        private void ExportFromTaskBar_Load(object sender, EventArgs e)
        {
            LoadTheme();
            SetLanguage();
            SetOnTop();
            // ReadNotes runs last, so the list fills after the language and theme are set; this is
            // the only place the list is filled.
            ReadNotes();
        }

        private void InitializeComponent()
        {
            this.labelSelect = new Label();
            this.notesList = new ListBox();
            this.labelHint = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // labelSelect
            // 
            this.labelSelect.AutoSize = true;
            this.labelSelect.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelSelect.Location = new Point(9, 11);
            this.labelSelect.Name = "labelSelect";
            this.labelSelect.Size = new Size(120, 13);
            this.labelSelect.TabIndex = 3;
            this.labelSelect.Text = "Select the note to export:";
            // 
            // notesList
            // 
            this.notesList.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.notesList.IntegralHeight = false;
            this.notesList.Location = new Point(12, 27);
            this.notesList.Name = "notesList";
            this.notesList.Size = new Size(280, 200);
            this.notesList.TabIndex = 0;
            this.notesList.DoubleClick += new EventHandler(this.notesList_DoubleClick);
            // 
            // labelHint
            // 
            this.labelHint.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelHint.ForeColor = Color.DimGray;
            this.labelHint.Location = new Point(9, 232);
            this.labelHint.Name = "labelHint";
            this.labelHint.Size = new Size(283, 30);
            this.labelHint.TabIndex = 4;
            this.labelHint.Text = "The file type (TXT, PDF or DOCX) is chosen in the save dialog.";
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new Point(12, 268);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new Point(217, 268);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // ExportFromTaskBar
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(304, 303);
            this.Controls.Add(this.labelSelect);
            this.Controls.Add(this.notesList);
            this.Controls.Add(this.labelHint);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportFromTaskBar";
            this.ShowIcon = false;
            this.ShowInTaskbar = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Export note";
            this.Load += new EventHandler(this.ExportFromTaskBar_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
