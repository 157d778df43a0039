/*
 * Exports one stored note to a file the user picks, taking the note from whichever of six category
 * lists on the form is visible. The selected item's text is encrypted and used to look up rows in
 * the notes table of the SQLite database named by the form's db field, through the form's shared
 * conn, cmd and reader fields. Each matching row's Notes and Date columns are decrypted, joined
 * into one body and written as plain text, as a PDF through iTextSharp, or as a Word document
 * through DocX, chosen by the extension of the picked path. The six branches run the same steps
 * and differ only in which list supplies the title.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.xml;
using iTextSharp.text.pdf;
using System.Configuration;
using Xceed.Words.NET;
using wflib120;
using App.Helper;
using encrlib;
using System.IO;

namespace xnoter
{
    public partial class Main : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The lists are tested in a fixed order: all notes, favorites, personal, projects, work,
        /// hidden. Only the first one found visible is exported, so if two were visible at once the
        /// earlier one in this chain wins. When none is visible, the method returns without showing
        /// any dialog.
        /// </summary>
        private void ExportNote()
        {
            // The selected item's text serves twice: as the suggested file name and, once
            // encrypted, as the database lookup key. A selection is required, because
            // SelectedItem.ToString() is called before any try block is entered.
            if (allNotesList.Visible == true)
            {
                SaveFileDialog sfd = new SaveFileDialog();
                // The title and filter come from Lang, so the file types offered are whatever
                // Lang.ImportExportFilter lists. The code below only recognises .txt, .pdf and
                // .docx and writes every other extension as plain text.
                sfd.Title = Lang.exportTitle;
                sfd.Filter = Lang.ImportExportFilter;
                sfd.FileName = allNotesList.SelectedItem.ToString();
                // The start folder is the user's Personal (Documents) folder with the
                // Xnoter\Exported subpath appended, joined by plain string concatenation.
                sfd.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Xnoter\\Exported";
                // Nothing is read from the database unless the user confirms the dialog. Cancel
                // leaves the method with no side effects.
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // A new connection is opened on the form's conn field from the db
                        // connection string for each export. The cmd and reader fields are reused
                        // form fields too, so after the call they hold this export's objects.
                        conn = new System.Data.SQLite.SQLiteConnection(db);
                        conn.Open();
                        cmd = conn.CreateCommand();
                        // Title is matched by equality against an encrypted value. The lookup only
                        // finds a note if TripleDESEncrypt gives the same output for the same
                        // plain title each time, matching the way stored titles were written.
                        cmd.CommandText = "select Title, Notes, Date from notes where Title = @title";
                        // The encrypted title is bound as a parameter value, so its characters are
                        // not parsed as SQL.
                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(allNotesList.SelectedItem.ToString()));
                        // The statement runs once here and again through ExecuteReader below; only
                        // the reader's rows are used for the export.
                        cmd.ExecuteNonQuery();
                        reader = cmd.ExecuteReader();
                        // When no row matches, nothing is written and control goes straight to
                        // closing the connection.
                        if (reader.HasRows)
                        {
                            // Every matching row is exported to the same path. If several notes
                            // share the title, each later row rewrites the file, and the last row
                            // read is what remains for PDF, where FileMode.Create truncates, and
                            // for DOCX. For .txt the result depends on how Filer.WriteText treats
                            // an existing file.
                            while (reader.Read())
                            {
                                // The extension test is an exact, case-sensitive string
                                // comparison. For "Plan.PDF", Path.GetExtension returns ".PDF",
                                // which matches none of the three checks, so the final else branch
                                // writes the note as plain text under that .PDF name.
                                if (Path.GetExtension(sfd.FileName) == ".txt")
                                {
                                    // The exported body is the decrypted note, a blank line, then
                                    // the localised created label and the decrypted date. With
                                    // note "Buy milk", label L and date D, the body is "Buy
                                    // milk\n\nL D". Both columns are stored encrypted and are
                                    // decrypted row by row.
                                    Filer.WriteText(sfd.FileName, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                }
                                else if (Path.GetExtension(sfd.FileName) == ".pdf")
                                {
                                    // This inner try keeps a PDF failure inside the current row.
                                    // Any exception here ends the PDF step without a message, and
                                    // the loop continues with the next row instead of reaching the
                                    // outer catch.
                                    try
                                    {
                                        // FileMode.Create makes a new file or truncates an
                                        // existing one. FileShare.Read lets other programs read
                                        // the file while it is being written.
                                        using (FileStream stream = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write, FileShare.Read))
                                        {
                                            Document doc = new Document();
                                            // The writer must be bound to the document before
                                            // Open, because the writer is what turns added
                                            // elements into PDF output on the stream.
                                            PdfWriter.GetInstance(doc, stream);
                                            // A default-constructed Document uses iTextSharp's
                                            // default page size and margins.
                                            doc.Open();
                                            // The whole body goes into a single Paragraph, so the
                                            // embedded "\n" characters become line breaks inside
                                            // that one paragraph.
                                            doc.Add(new Paragraph(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())));
                                            // The PDFSExport setting chooses the author name, and
                                            // an empty value falls back to the Windows user name.
                                            // A missing key makes AppSettings return null, which
                                            // is not equal to "", so the first branch runs and
                                            // null is passed as the author.
                                            if (ConfigurationManager.AppSettings["PDFSExport"] != "")
                                                doc.AddAuthor(ConfigurationManager.AppSettings["PDFSExport"]);
                                            else
                                                doc.AddAuthor(Environment.UserName);
                                            // The creator field is a fixed string. AddCreationDate
                                            // stamps the current time when it is called.
                                            doc.AddCreator("Xnoter 2.0");
                                            doc.AddCreationDate();
                                            doc.AddSubject(Lang.pdfSubject);
                                            // The PDF title metadata is the decrypted Title column
                                            // of the row, not the file name the user chose.
                                            doc.AddTitle(Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                                            // Close finishes the document and writes it out. It
                                            // must run before the using block ends and disposes
                                            // the stream.
                                            doc.Close();
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                                else if (Path.GetExtension(sfd.FileName) == ".docx")
                                {
                                    // The font name is read from the WEFont setting before the try
                                    // and used as given. A missing key yields null.
                                    var fontName = ConfigurationManager.AppSettings["WEFont"];
                                    try
                                    {
                                        // DocX.Create builds the document in memory for this path;
                                        // nothing reaches the disk until Save below.
                                        var doc = DocX.Create(sfd.FileName);
                                        var paragraph = doc.InsertParagraph();
                                        // Append adds the same composed body as the other formats,
                                        // and the chained Font call applies the configured font to
                                        // that appended text only.
                                        paragraph.Append(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())).Font(new Xceed.Document.NET.Font(fontName));
                                        // Save writes the document to the chosen path. An
                                        // exception anywhere in this block ends the DOCX step
                                        // without a message, and the loop moves on to the next
                                        // row.
                                        doc.Save();
                                    }
                                    catch
                                    {

                                    }
                                }
                                else
                                {
                                    // Any other extension, including upper-case ones and names
                                    // with no extension, gets the same plain-text body as the .txt
                                    // branch.
                                    Filer.WriteText(sfd.FileName, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                }
                            }
                        }
                        // Close and Dispose are reached only when the query and every row finish
                        // without an exception reaching the outer catch below.
                        conn.Close();
                        conn.Dispose();
                    }
                    catch
                    {

                    }
                }
            }
            else if (favoritesList.Visible == true)
            {
                // Favorites branch: the same steps as the first branch, with favoritesList
                // supplying both the suggested file name and the lookup key.
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = Lang.exportTitle;
                sfd.Filter = Lang.ImportExportFilter;
                sfd.FileName = favoritesList.SelectedItem.ToString();
                sfd.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Xnoter\\Exported";
                // As in every branch, confirming the dialog is the only path to the database work.
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        conn = new System.Data.SQLite.SQLiteConnection(db);
                        conn.Open();
                        cmd = conn.CreateCommand();
                        cmd.CommandText = "select Title, Notes, Date from notes where Title = @title";
                        // The key is the encrypted favorites selection. A note is found only if
                        // its stored title was produced by the same encryption of the same text.
                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(favoritesList.SelectedItem.ToString()));
                        cmd.ExecuteNonQuery();
                        reader = cmd.ExecuteReader();
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                // The three extension checks are exact and case-sensitive here as
                                // well; anything else falls through to the plain-text write.
                                if (Path.GetExtension(sfd.FileName) == ".txt")
                                {
                                    Filer.WriteText(sfd.FileName, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                }
                                else if (Path.GetExtension(sfd.FileName) == ".pdf")
                                {
                                    try
                                    {
                                        using (FileStream stream = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write, FileShare.Read))
                                        {
                                            Document doc = new Document();
                                            PdfWriter.GetInstance(doc, stream);
                                            doc.Open();
                                            doc.Add(new Paragraph(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())));
                                            // Author selection matches the other branches: the
                                            // PDFSExport value if it is not empty, otherwise the
                                            // Windows user name.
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
                                else if (Path.GetExtension(sfd.FileName) == ".docx")
                                {
                                    // The font comes from the same WEFont setting used by every
                                    // branch, so a DOCX export looks the same whichever list it
                                    // came from.
                                    var fontName = ConfigurationManager.AppSettings["WEFont"];
                                    try
                                    {
                                        var doc = DocX.Create(sfd.FileName);
                                        var paragraph = doc.InsertParagraph();
                                        paragraph.Append(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())).Font(new Xceed.Document.NET.Font(fontName));
                                        doc.Save();
                                    }
                                    catch
                                    {

                                    }
                                }
                                else
                                {
                                    Filer.WriteText(sfd.FileName, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                }
                            }
                        }
                        // Reached only when no exception escaped to the outer catch, as in the
                        // first branch.
                        conn.Close();
                        conn.Dispose();
                    }
                    catch
                    {

                    }
                }
            }
            else if (personalList.Visible == true)
            {
                // Personal branch: the same sequence, with personalList as the source of the file
                // name and the lookup key.
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = Lang.exportTitle;
                sfd.Filter = Lang.ImportExportFilter;
                sfd.FileName = personalList.SelectedItem.ToString();
                sfd.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Xnoter\\Exported";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        conn = new System.Data.SQLite.SQLiteConnection(db);
                        conn.Open();
                        cmd = conn.CreateCommand();
                        cmd.CommandText = "select Title, Notes, Date from notes where Title = @title";
                        // The title is encrypted before binding because the Title column holds
                        // encrypted text, not plain titles.
                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(personalList.SelectedItem.ToString()));
                        cmd.ExecuteNonQuery();
                        reader = cmd.ExecuteReader();
                        if (reader.HasRows)
                        {
                            // Duplicate titles are handled as in the first branch: each row
                            // rewrites the same path.
                            while (reader.Read())
                            {
                                if (Path.GetExtension(sfd.FileName) == ".txt")
                                {
                                    Filer.WriteText(sfd.FileName, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                }
                                else if (Path.GetExtension(sfd.FileName) == ".pdf")
                                {
                                    try
                                    {
                                        using (FileStream stream = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write, FileShare.Read))
                                        {
                                            Document doc = new Document();
                                            PdfWriter.GetInstance(doc, stream);
                                            doc.Open();
                                            doc.Add(new Paragraph(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())));
                                            // A missing PDFSExport key gives null, which differs
                                            // from "", so the configured-author branch runs.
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
                                else if (Path.GetExtension(sfd.FileName) == ".docx")
                                {
                                    var fontName = ConfigurationManager.AppSettings["WEFont"];
                                    try
                                    {
                                        // The DOCX document is built in memory and written only by
                                        // Save; a failure before Save leaves no new file from this
                                        // step.
                                        var doc = DocX.Create(sfd.FileName);
                                        var paragraph = doc.InsertParagraph();
                                        paragraph.Append(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())).Font(new Xceed.Document.NET.Font(fontName));
                                        doc.Save();
                                    }
                                    catch
                                    {

                                    }
                                }
                                else
                                {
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
            else if (projectsList.Visible == true)
            {
                // Projects branch: the same sequence, with projectsList supplying the file name
                // and the lookup key.
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = Lang.exportTitle;
                sfd.Filter = Lang.ImportExportFilter;
                sfd.FileName = projectsList.SelectedItem.ToString();
                sfd.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Xnoter\\Exported";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        conn = new System.Data.SQLite.SQLiteConnection(db);
                        conn.Open();
                        cmd = conn.CreateCommand();
                        cmd.CommandText = "select Title, Notes, Date from notes where Title = @title";
                        // The lookup uses the encrypted projects selection, matched by exact
                        // equality on the Title column.
                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(projectsList.SelectedItem.ToString()));
                        cmd.ExecuteNonQuery();
                        reader = cmd.ExecuteReader();
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                if (Path.GetExtension(sfd.FileName) == ".txt")
                                {
                                    Filer.WriteText(sfd.FileName, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                }
                                else if (Path.GetExtension(sfd.FileName) == ".pdf")
                                {
                                    try
                                    {
                                        // Each matching row opens the path with FileMode.Create,
                                        // which replaces any file a previous row wrote.
                                        using (FileStream stream = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write, FileShare.Read))
                                        {
                                            Document doc = new Document();
                                            PdfWriter.GetInstance(doc, stream);
                                            doc.Open();
                                            doc.Add(new Paragraph(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())));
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
                                else if (Path.GetExtension(sfd.FileName) == ".docx")
                                {
                                    var fontName = ConfigurationManager.AppSettings["WEFont"];
                                    try
                                    {
                                        var doc = DocX.Create(sfd.FileName);
                                        var paragraph = doc.InsertParagraph();
                                        // The body is the decrypted note, a blank line, the
                                        // created label and the decrypted date, the same as in the
                                        // other formats.
                                        paragraph.Append(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())).Font(new Xceed.Document.NET.Font(fontName));
                                        doc.Save();
                                    }
                                    catch
                                    {

                                    }
                                }
                                else
                                {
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
            else if (workList.Visible == true)
            {
                // Work branch: the same sequence, with workList supplying the file name and the
                // lookup key.
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = Lang.exportTitle;
                sfd.Filter = Lang.ImportExportFilter;
                sfd.FileName = workList.SelectedItem.ToString();
                sfd.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Xnoter\\Exported";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        conn = new System.Data.SQLite.SQLiteConnection(db);
                        conn.Open();
                        cmd = conn.CreateCommand();
                        cmd.CommandText = "select Title, Notes, Date from notes where Title = @title";
                        // The encrypted work selection is bound as a parameter, so its characters
                        // are not parsed as SQL.
                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(workList.SelectedItem.ToString()));
                        cmd.ExecuteNonQuery();
                        reader = cmd.ExecuteReader();
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                if (Path.GetExtension(sfd.FileName) == ".txt")
                                {
                                    Filer.WriteText(sfd.FileName, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                }
                                else if (Path.GetExtension(sfd.FileName) == ".pdf")
                                {
                                    try
                                    {
                                        using (FileStream stream = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write, FileShare.Read))
                                        {
                                            Document doc = new Document();
                                            PdfWriter.GetInstance(doc, stream);
                                            doc.Open();
                                            // The note and date are decrypted per row and placed
                                            // in one paragraph before the metadata calls.
                                            doc.Add(new Paragraph(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())));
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
                                else if (Path.GetExtension(sfd.FileName) == ".docx")
                                {
                                    var fontName = ConfigurationManager.AppSettings["WEFont"];
                                    try
                                    {
                                        var doc = DocX.Create(sfd.FileName);
                                        var paragraph = doc.InsertParagraph();
                                        // The configured WEFont name is applied to the whole
                                        // appended body.
                                        paragraph.Append(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())).Font(new Xceed.Document.NET.Font(fontName));
                                        doc.Save();
                                    }
                                    catch
                                    {

                                    }
                                }
                                else
                                {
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
            else if (hiddenList.Visible == true)
            {
                // Hidden branch, the last in the chain: it runs only when none of the five lists
                // tested before it is visible.
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = Lang.exportTitle;
                sfd.Filter = Lang.ImportExportFilter;
                sfd.FileName = hiddenList.SelectedItem.ToString();
                sfd.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Xnoter\\Exported";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        conn = new System.Data.SQLite.SQLiteConnection(db);
                        conn.Open();
                        cmd = conn.CreateCommand();
                        cmd.CommandText = "select Title, Notes, Date from notes where Title = @title";
                        // Hidden notes are looked up in the same notes table with the same
                        // encrypted-title match as the other lists.
                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(hiddenList.SelectedItem.ToString()));
                        cmd.ExecuteNonQuery();
                        reader = cmd.ExecuteReader();
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                if (Path.GetExtension(sfd.FileName) == ".txt")
                                {
                                    Filer.WriteText(sfd.FileName, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                }
                                else if (Path.GetExtension(sfd.FileName) == ".pdf")
                                {
                                    try
                                    {
                                        using (FileStream stream = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write, FileShare.Read))
                                        {
                                            Document doc = new Document();
                                            PdfWriter.GetInstance(doc, stream);
                                            doc.Open();
                                            doc.Add(new Paragraph(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())));
                                            if (ConfigurationManager.AppSettings["PDFSExport"] != "")
                                                doc.AddAuthor(ConfigurationManager.AppSettings["PDFSExport"]);
                                            else
                                                doc.AddAuthor(Environment.UserName);
                                            doc.AddCreator("Xnoter 2.0");
                                            doc.AddCreationDate();
                                            doc.AddSubject(Lang.pdfSubject);
                                            // The PDF title metadata comes from the stored,
                                            // decrypted Title column.
                                            doc.AddTitle(Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                                            doc.Close();
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                                else if (Path.GetExtension(sfd.FileName) == ".docx")
                                {
                                    var fontName = ConfigurationManager.AppSettings["WEFont"];
                                    try
                                    {
                                        var doc = DocX.Create(sfd.FileName);
                                        var paragraph = doc.InsertParagraph();
                                        paragraph.Append(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())).Font(new Xceed.Document.NET.Font(fontName));
                                        doc.Save();
                                    }
                                    catch
                                    {

                                    }
                                }
                                else
                                {
                                    // Unrecognised or upper-case extensions are written as plain
                                    // text here, as in every other branch.
                                    Filer.WriteText(sfd.FileName, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                }
                            }
                        }
                        // Close and Dispose follow the same rule as in the first branch and run
                        // only after every row finishes.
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
}
