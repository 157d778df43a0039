/*
 * Handles the Share menu command on the main form. It takes the first visible note list out of
 * six, reads the selected title and passes a NoteData record to a modal ShareNote dialog. When the
 * "att" setting is "1", it first reads the note's encrypted Notes and Date from the SQLite notes
 * table (and Title for PDF), decrypts them and writes a .txt, .pdf or .docx file in sharedFolder,
 * as "ShareFormat" selects. When "Psw" is "1", CheckIfCanShare must set ShareAllowed first, and
 * the flag is cleared at once. The database work reuses the form fields conn, cmd and reader.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using App;
using System.Configuration;
using System.Data.SQLite;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using System.Drawing;
using System.Data.Common;
using DevExpress.XtraRichEdit;
using DevExpress.Skins;
using encrlib;
using App.Configuration;
using wflib120;
using System.Collections.Concurrent;

namespace xnoter {
    public partial class Main : XtraForm {

        /// <summary>
        /// The handler returns nothing, so every result is a side effect: a file in sharedFolder, a
        /// modal ShareNote dialog and a change to labelHint. Only one branch of the else-if chain
        /// runs. If several lists are visible, the first in the order all notes, favorites,
        /// personal, projects, work, hidden is used. A visible list with nothing selected ends the
        /// handler without checking the other lists and without changing the hint.
        /// </summary>
        void shareToolStripMenuItem_Click(object sender, EventArgs e) {
            // Six branches follow, one per list, and they are built the same way. They differ in
            // which list supplies SelectedItem, and in the FileShare mode that some PDF branches
            // pass to FileStream. A change made in one branch has to be copied to the other five,
            // or sharing will behave differently depending on which list is on screen.
            if (allNotesList.Visible) {
                // Testing SelectedItems.Count first means an empty selection leaves this branch
                // without touching the database or the hint. Every later step reads
                // SelectedItem.ToString() again instead of keeping it in a local, so all of them
                // assume the selection does not change while the handler runs.
                if (allNotesList.SelectedItems.Count > 0) {
                    // The hint is set before any database or file work. It stays until
                    // SetLabelHintText runs at the end of this branch, which happens only after
                    // the ShareNote dialog has closed, so the hint is on screen for the whole time
                    // the dialog is open.
                    labelHint.Text = Lang.shareHint;
                    // Only the exact string "1" routes the share through the permission check. Any
                    // other value, including a missing key, whose null compares unequal to "1",
                    // takes the else branch further down. That branch runs the same format logic
                    // without asking CheckIfCanShare.
                    if (ConfigurationManager.AppSettings["Psw"] == "1") {
                        // CheckIfCanShare is expected to set the form's ShareAllowed member. This
                        // handler only reads the flag after the call, so the call must come before
                        // the test that follows. Moving the test earlier would act on whatever
                        // value an earlier share left behind.
                        CheckIfCanShare();
                        if (ShareAllowed) {
                            // The flag is cleared before any sharing work. A later click must
                            // therefore pass CheckIfCanShare again, so one permission covers one
                            // share. The flag stays cleared even when the file work below fails
                            // inside its catch, so a failed attempt still uses up the permission.
                            ShareAllowed = false;
                            // Equals is called on the setting's value itself. If the "att" key is
                            // missing, this throws a NullReferenceException outside every try
                            // block, and the exception leaves the click handler. With "1" a file
                            // is produced, with "0" the dialog opens with no attachment, and any
                            // other value only resets the hint at the end.
                            if (ConfigurationManager.AppSettings["att"].Equals("1")) {
                                // ShareFormat chooses the file type: "0" for plain text, "1" for
                                // PDF, "2" for a Word document. A missing key or a value outside
                                // these three matches no branch. Then no file is written and no
                                // dialog opens, even though att asked for an attachment, and only
                                // the hint reset runs.
                                if (ConfigurationManager.AppSettings["ShareFormat"] == "0") {
                                    // The path is built by plain concatenation with a backslash.
                                    // For example, if sharedFolder is X and the selected title is
                                    // Groceries, the path is X\Groceries.txt. The title is used as
                                    // it stands, so characters that are not valid in a file name
                                    // make the write throw, the catch swallows it, and no dialog
                                    // is shown.
                                    string attachment = sharedFolder + @"\" + allNotesList.SelectedItem.ToString() + ".txt";
                                    try {
                                        // Each share opens its own connection from the db
                                        // connection string and keeps it in the form-level conn
                                        // field, not in a local. The field is overwritten on every
                                        // share, so it only points at this connection until the
                                        // next share.
                                        conn = new SQLiteConnection(db);
                                        conn.Open();
                                        cmd = conn.CreateCommand();
                                        // A text file needs only the body and the date, so Title
                                        // is not selected here. The PDF branch selects Title as
                                        // well, to use as document metadata.
                                        cmd.CommandText = @"select Notes, Date from notes where Title = @title";
                                        // Titles are stored encrypted, so the lookup encrypts the
                                        // plain title and compares it with the stored ciphertext.
                                        // A match needs Encrypter.TripleDESEncrypt to return the
                                        // same output each time it gets the same input. Because a
                                        // parameter is used, quotes or other SQL characters in a
                                        // title need no escaping.
                                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(allNotesList.SelectedItem.ToString()));
                                        cmd.ExecuteNonQuery();
                                        // The reader is stored in the form's reader field. If no
                                        // row matches, HasRows is false, no file is written, and
                                        // the code still goes on to open the dialog with the
                                        // attachment path, which then names a file that was not
                                        // created here.
                                        reader = cmd.ExecuteReader();
                                        if (reader.HasRows) {
                                            // Every row with this encrypted title is written to
                                            // the same path. With duplicate titles, the file's
                                            // final content depends on how Filer.WriteText treats
                                            // a file that already exists. Either way, the dialog
                                            // receives a single path.
                                            while (reader.Read()) {
                                                // The file holds the decrypted body, a blank line
                                                // made by the two newlines, then Lang.dateCreated, a
                                                // space and the decrypted Date. For example, a body
                                                // of Buy milk gives Buy milk, an empty line, then
                                                // the label and the date. This call has no inner
                                                // try, so a decryption or write failure jumps to the
                                                // outer catch and the dialog does not open.
                                                wflib120.Filer.WriteText(attachment, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                            }
                                        }
                                        // The connection is closed before the dialog opens, so the
                                        // database is not held open while the user works in
                                        // ShareNote. The reader is not used after this point.
                                        conn.Close();
                                        conn.Dispose();
                                        // NoteData carries the title, the text and the attachment
                                        // path into ShareNote. noteText comes from a separate call
                                        // to GetNoteText with the plain title. It is not taken
                                        // from the row just read, so the text and the file content
                                        // come from two different reads.
                                        Main.NoteData noteData = new NoteData();
                                        noteData.noteTitle = allNotesList.SelectedItem.ToString();
                                        noteData.noteText = GetNoteText(noteData.noteTitle);
                                        noteData.attachment = attachment;
                                        // ShowDialog is modal and returns only after the ShareNote
                                        // window closes. Its result is ignored, so nothing in this
                                        // handler depends on whether the user actually sent the
                                        // note or cancelled.
                                        new ShareNote(noteData).ShowDialog();
                                    }
                                    catch { }
                                }
                                else if (ConfigurationManager.AppSettings["ShareFormat"] == "1") {
                                    // The same naming rule, with a .pdf extension: a title of
                                    // Report in sharedFolder X becomes X\Report.pdf. The stream
                                    // opened below uses FileMode.Create, so a file with this name
                                    // left by an earlier share is truncated and replaced.
                                    string attachment = sharedFolder + @"\" + allNotesList.SelectedItem.ToString() + ".pdf";
                                    try {
                                        conn = new SQLiteConnection(db);
                                        conn.Open();
                                        cmd = conn.CreateCommand();
                                        // Title is selected in addition to Notes and Date because
                                        // the PDF title metadata is set from the stored, decrypted
                                        // Title column, not from the list text. Both should
                                        // normally decrypt to the same string, since the row was
                                        // found by that title.
                                        cmd.CommandText = @"select Title, Notes, Date from notes where Title = @title";
                                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(allNotesList.SelectedItem.ToString()));
                                        cmd.ExecuteNonQuery();
                                        reader = cmd.ExecuteReader();
                                        if (reader.HasRows) {
                                            while (reader.Read()) {
                                                // This inner try wraps the PDF work for each row. A
                                                // failure while building the document is swallowed,
                                                // and control goes on to close the connection and
                                                // open the dialog with a path that may name a
                                                // missing or partly written file.
                                                try {

                                                    // FileMode.Create makes the file or truncates an
                                                    // existing one. FileShare.Read lets other handles
                                                    // read it while this stream is open. In the non-Psw
                                                    // branch for this list the mode is None, which stops
                                                    // any other handle from opening the file until the
                                                    // stream closes.
                                                    FileStream fs = new FileStream(attachment, FileMode.Create, FileAccess.Write, FileShare.Read);
                                                    // A default iTextSharp Document is created, so page
                                                    // size and margins are the library defaults. Nothing
                                                    // in this handler sets them.
                                                    iTextSharp.text.Document doc = new iTextSharp.text.Document();
                                                    // GetInstance ties the document to the file stream,
                                                    // so anything added after Open is written to the
                                                    // path through this writer. The writer variable
                                                    // itself is not used again.
                                                    iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
                                                    doc.Open();
                                                    // The whole note becomes a single Paragraph:
                                                    // decrypted body, a blank line, Lang.dateCreated, a
                                                    // space and the decrypted Date. This is the same
                                                    // text layout as the .txt format, so all three
                                                    // formats carry the same words.
                                                    doc.Add(new iTextSharp.text.Paragraph(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())));
                                                    // The setting must be exactly the lowercase string
                                                    // "true" for the PDFS setting to be passed as
                                                    // author. "True", a missing key or any other value
                                                    // falls to the else branch, which passes the Windows
                                                    // user name from Environment.UserName.
                                                    if (ConfigurationManager.AppSettings["WinUserSignature"] == "true") {
                                                        doc.AddAuthor(ConfigurationManager.AppSettings["PDFS"]);
                                                    }
                                                    else {
                                                        doc.AddAuthor(Environment.UserName);
                                                    }
                                                    // The creator is a fixed string. The author, by
                                                    // contrast, comes from configuration or from the
                                                    // logged-on user.
                                                    doc.AddCreator("Xnoter 2.0");
                                                    // AddCreationDate takes the current time on this
                                                    // machine at the moment of sharing, not the note's
                                                    // own stored Date.
                                                    doc.AddCreationDate();
                                                    doc.AddSubject(Lang.pdfSubject);
                                                    doc.AddTitle(Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                                                    // Close ends the PDF document and must come after
                                                    // every Add and metadata call. If an exception
                                                    // happens earlier, Close is skipped and the file at
                                                    // the path can be left incomplete.
                                                    doc.Close();
                                                }
                                                catch { }
                                            }
                                        }
                                        // This point is reached after a successful write and also
                                        // after an inner failure that was swallowed, because that
                                        // catch sits inside the loop. The dialog below therefore
                                        // opens in both cases.
                                        conn.Close();
                                        conn.Dispose();
                                        Main.NoteData noteData = new NoteData();
                                        noteData.noteTitle = allNotesList.SelectedItem.ToString();
                                        noteData.noteText = GetNoteText(noteData.noteTitle);
                                        noteData.attachment = attachment;
                                        // The handler waits here until ShareNote closes. Only then
                                        // does the branch fall through to the hint reset and
                                        // return.
                                        new ShareNote(noteData).ShowDialog();
                                    }
                                    catch { }
                                }
                                else if (ConfigurationManager.AppSettings["ShareFormat"] == "2") {
                                    // For Word documents the extension is .docx: a title of Plan
                                    // in sharedFolder X becomes X\Plan.docx. The same rules on
                                    // file-name characters apply as for the other formats.
                                    string attachment = sharedFolder + @"\" + allNotesList.SelectedItem.ToString() + ".docx";
                                    try {
                                        conn = new SQLiteConnection(db);
                                        conn.Open();
                                        cmd = conn.CreateCommand();
                                        cmd.CommandText = @"select Notes, Date from notes where Title = @title";
                                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(allNotesList.SelectedItem.ToString()));
                                        cmd.ExecuteNonQuery();
                                        reader = cmd.ExecuteReader();
                                        if (reader.HasRows) {
                                            while (reader.Read()) {
                                                // The font name is read from the WSFont setting once
                                                // for each row, before the document is built. It is
                                                // applied to the paragraph after the text has been
                                                // appended.
                                                string font = ConfigurationManager.AppSettings["WSFont"];
                                                try {
                                                    // DocX.Create starts a new document for the path on
                                                    // each row. With more than one matching row, each
                                                    // Save replaces the file, so the last row read
                                                    // decides what the shared document contains.
                                                    Xceed.Words.NET.DocX doc = Xceed.Words.NET.DocX.Create(attachment, Xceed.Document.NET.DocumentTypes.Document);
                                                    // A single paragraph receives the body, a blank
                                                    // line, Lang.dateCreated, a space and the date, the
                                                    // same text the other two formats produce.
                                                    Xceed.Document.NET.Paragraph paragraph = doc.InsertParagraph();
                                                    paragraph.Append(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                                    // The font is set on the paragraph after its text is
                                                    // in place. If building the font from the setting
                                                    // throws, the inner catch swallows it, Save never
                                                    // runs, and the dialog still receives the path.
                                                    paragraph.Font(new Xceed.Document.NET.Font(font));
                                                    // Save writes the document to the path given to
                                                    // Create. Until this call returns, no file from this
                                                    // share exists at that path.
                                                    doc.Save();
                                                }
                                                catch { }
                                            }
                                        }
                                        conn.Close();
                                        conn.Dispose();
                                        Main.NoteData noteData = new NoteData();
                                        noteData.noteTitle = allNotesList.SelectedItem.ToString();
                                        noteData.noteText = GetNoteText(noteData.noteTitle);
                                        noteData.attachment = attachment;
                                        new ShareNote(noteData).ShowDialog();
                                    }
                                    catch { }
                                }
                            }
                            else if (ConfigurationManager.AppSettings["att"] == "0") {
                                Main.NoteData noteData = new NoteData();
                                noteData.noteTitle = allNotesList.SelectedItem.ToString();
                                noteData.noteText = GetNoteText(noteData.noteTitle);
                                // An empty string, not null, is stored as the attachment when no
                                // file is made. Code that reads NoteData.attachment sees a string
                                // of length 0 in this case.
                                noteData.attachment = "";
                                new ShareNote(noteData).ShowDialog();
                            }
                        
                        }
                    }
                    else {
                        // Without password protection, the same att and ShareFormat decisions run
                        // with no permission check, and ShareAllowed is neither read nor changed.
                        // The file layout, paths and dialog are the same as in the protected
                        // branch.
                        if (ConfigurationManager.AppSettings["att"].Equals("1")) {
                            if (ConfigurationManager.AppSettings["ShareFormat"] == "0") {
                                string attachment = sharedFolder + @"\" + allNotesList.SelectedItem.ToString() + ".txt";
                                try {
                                    conn = new SQLiteConnection(db);
                                    conn.Open();
                                    cmd = conn.CreateCommand();
                                    // The query needs only the body and the date; the stored title
                                    // is not read back in the text format.
                                    cmd.CommandText = @"select Notes, Date from notes where Title = @title";
                                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(allNotesList.SelectedItem.ToString()));
                                    cmd.ExecuteNonQuery();
                                    reader = cmd.ExecuteReader();
                                    if (reader.HasRows) {
                                        while (reader.Read()) {
                                            // The body, a blank line, Lang.dateCreated and the
                                            // date are written as the file content. A failure here
                                            // goes straight to the outer catch, so neither the
                                            // connection close nor the dialog runs.
                                            wflib120.Filer.WriteText(attachment, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                        }
                                    }
                                    conn.Close();
                                    conn.Dispose();
                                    Main.NoteData noteData = new NoteData();
                                    noteData.noteTitle = allNotesList.SelectedItem.ToString();
                                    noteData.noteText = GetNoteText(noteData.noteTitle);
                                    noteData.attachment = attachment;
                                    // Modal dialog: execution pauses here until ShareNote closes,
                                    // and then continues to the hint reset shared by both
                                    // permission branches.
                                    new ShareNote(noteData).ShowDialog();
                                }
                                catch { }
                            }
                            else if (ConfigurationManager.AppSettings["ShareFormat"] == "1") {
                                // A PDF path for this list in the unprotected branch. For example,
                                // a title of Memo in sharedFolder X gives X\Memo.pdf.
                                string attachment = sharedFolder + @"\" + allNotesList.SelectedItem.ToString() + ".pdf";
                                try {
                                    conn = new SQLiteConnection(db);
                                    conn.Open();
                                    cmd = conn.CreateCommand();
                                    // Title is selected only for the PDF metadata. The lookup
                                    // value is still the encrypted list text.
                                    cmd.CommandText = @"select Title, Notes, Date from notes where Title = @title";
                                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(allNotesList.SelectedItem.ToString()));
                                    cmd.ExecuteNonQuery();
                                    reader = cmd.ExecuteReader();
                                    if (reader.HasRows) {
                                        while (reader.Read()) {
                                            try {

                                                // Here FileShare.None is used, unlike the Read mode
                                                // in the protected branch for the same list. While
                                                // this stream is open, no other handle can open the
                                                // file at all, so an outside reader trying to open
                                                // it during the write fails.
                                                FileStream fs = new FileStream(attachment, FileMode.Create, FileAccess.Write, FileShare.None);
                                                iTextSharp.text.Document doc = new iTextSharp.text.Document();
                                                iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
                                                doc.Open();
                                                // The same single-paragraph layout as in every other
                                                // format branch. A decryption failure of Notes or
                                                // Date is caught by the inner catch, and the dialog
                                                // still opens.
                                                doc.Add(new iTextSharp.text.Paragraph(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())));
                                                // The PDFS setting becomes the author only when
                                                // WinUserSignature is exactly "true". Otherwise
                                                // Environment.UserName is used.
                                                if (ConfigurationManager.AppSettings["WinUserSignature"] == "true") {
                                                    doc.AddAuthor(ConfigurationManager.AppSettings["PDFS"]);
                                                }
                                                else {
                                                    doc.AddAuthor(Environment.UserName);
                                                }
                                                doc.AddCreator("Xnoter 2.0");
                                                doc.AddCreationDate();
                                                doc.AddSubject(Lang.pdfSubject);
                                                doc.AddTitle(Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                                                // Close completes the document. If it is skipped by
                                                // an exception, the file can be left unfinished
                                                // while the dialog still receives its path.
                                                doc.Close();
                                            }
                                            catch { }
                                        }
                                    }
                                    // The connection is closed whether or not the inner PDF work
                                    // succeeded, since inner failures do not leave the loop.
                                    conn.Close();
                                    conn.Dispose();
                                    Main.NoteData noteData = new NoteData();
                                    noteData.noteTitle = allNotesList.SelectedItem.ToString();
                                    noteData.noteText = GetNoteText(noteData.noteTitle);
                                    noteData.attachment = attachment;
                                    new ShareNote(noteData).ShowDialog();
                                }
                                catch { }
                            }
                            else if (ConfigurationManager.AppSettings["ShareFormat"] == "2") {
                                // Word output for the unprotected branch: with sharedFolder X and
                                // title Plan, the file is X\Plan.docx.
                                string attachment = sharedFolder + @"\" + allNotesList.SelectedItem.ToString() + ".docx";
                                try {
                                    conn = new SQLiteConnection(db);
                                    conn.Open();
                                    cmd = conn.CreateCommand();
                                    cmd.CommandText = @"select Notes, Date from notes where Title = @title";
                                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(allNotesList.SelectedItem.ToString()));
                                    cmd.ExecuteNonQuery();
                                    reader = cmd.ExecuteReader();
                                    if (reader.HasRows) {
                                        while (reader.Read()) {
                                            // WSFont is read once for each matching row. A missing
                                            // key yields null, which is then passed to the Font
                                            // constructor inside the inner try.
                                            string font = ConfigurationManager.AppSettings["WSFont"];
                                            try {
                                                // A fresh document is created for each row, and each
                                                // Save writes over the same path, so only the last
                                                // row's content remains.
                                                Xceed.Words.NET.DocX doc = Xceed.Words.NET.DocX.Create(attachment, Xceed.Document.NET.DocumentTypes.Document);
                                                Xceed.Document.NET.Paragraph paragraph = doc.InsertParagraph();
                                                paragraph.Append(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                                paragraph.Font(new Xceed.Document.NET.Font(font));

                                                // Save is the step that writes the file. Until it
                                                // returns, nothing from this share exists at the
                                                // path.
                                                doc.Save();
                                            }
                                            catch { }
                                        }
                                    }
                                    conn.Close();
                                    conn.Dispose();
                                    Main.NoteData noteData = new NoteData();
                                    noteData.noteTitle = allNotesList.SelectedItem.ToString();
                                    noteData.noteText = GetNoteText(noteData.noteTitle);
                                    noteData.attachment = attachment;
                                    new ShareNote(noteData).ShowDialog();
                                }
                                catch { }
                            }
                        }
                        else if (ConfigurationManager.AppSettings["att"] == "0") {
                            Main.NoteData noteData = new NoteData();
                            noteData.noteTitle = allNotesList.SelectedItem.ToString();
                            noteData.noteText = GetNoteText(noteData.noteTitle);
                            noteData.attachment = "";
                            new ShareNote(noteData).ShowDialog();
                        }
                    }
                    // This runs after every outcome inside the selected-list branch, including a
                    // refused permission or an unmatched ShareFormat, and after any dialog has
                    // closed. It replaces the Lang.shareHint text set at the start.
                    SetLabelHintText();
                    // The return ends the handler after one list has been handled. The else-if
                    // chain already stops the other lists from running, so this only makes the
                    // exit explicit.
                    return;
                }
            }
            else if (favoritesList.Visible) {
                if (favoritesList.SelectedItems.Count > 0) {
                    labelHint.Text = Lang.shareHint;
                    if (ConfigurationManager.AppSettings["Psw"] == "1") {
                        // Same permission step as for all notes. ShareAllowed is a single form
                        // member, so a permission granted here is not tied to this list in any
                        // way.
                        CheckIfCanShare();
                        if (ShareAllowed) {
                            ShareAllowed = false;
                            if (ConfigurationManager.AppSettings["att"].Equals("1")) {
                                if (ConfigurationManager.AppSettings["ShareFormat"] == "0") {
                                    // For a favorite titled Ideas in sharedFolder X, the text file
                                    // is X\Ideas.txt.
                                    string attachment = sharedFolder + @"\" + favoritesList.SelectedItem.ToString() + ".txt";
                                    try {
                                        conn = new SQLiteConnection(db);
                                        conn.Open();
                                        cmd = conn.CreateCommand();
                                        cmd.CommandText = @"select Notes, Date from notes where Title = @title";
                                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(favoritesList.SelectedItem.ToString()));
                                        cmd.ExecuteNonQuery();
                                        reader = cmd.ExecuteReader();
                                        if (reader.HasRows) {
                                            while (reader.Read()) {
                                                // Content layout: decrypted body, blank line,
                                                // Lang.dateCreated, a space, decrypted Date. This
                                                // call is not wrapped in an inner try, so a failure
                                                // skips the dialog.
                                                wflib120.Filer.WriteText(attachment, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                            }
                                        }
                                        conn.Close();
                                        conn.Dispose();
                                        Main.NoteData noteData = new NoteData();
                                        noteData.noteTitle = favoritesList.SelectedItem.ToString();
                                        noteData.noteText = GetNoteText(noteData.noteTitle);
                                        noteData.attachment = attachment;
                                        new ShareNote(noteData).ShowDialog();
                                    }
                                    catch { }
                                }
                                else if (ConfigurationManager.AppSettings["ShareFormat"] == "1") {
                                    // The PDF path follows the same rule: a favorite titled Ideas
                                    // becomes X\Ideas.pdf under sharedFolder X, and
                                    // FileMode.Create truncates an older copy.
                                    string attachment = sharedFolder + @"\" + favoritesList.SelectedItem.ToString() + ".pdf";
                                    try {
                                        conn = new SQLiteConnection(db);
                                        conn.Open();
                                        cmd = conn.CreateCommand();
                                        cmd.CommandText = @"select Title, Notes, Date from notes where Title = @title";
                                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(favoritesList.SelectedItem.ToString()));
                                        cmd.ExecuteNonQuery();
                                        reader = cmd.ExecuteReader();
                                        if (reader.HasRows) {
                                            while (reader.Read()) {
                                                try {

                                                    // The three-argument FileStream constructor uses the
                                                    // .NET default share mode, FileShare.Read. This
                                                    // branch therefore behaves like the explicit Read in
                                                    // the all-notes protected branch, not like the None
                                                    // used in the unprotected branches.
                                                    FileStream fs = new FileStream(attachment, FileMode.Create, FileAccess.Write);
                                                    iTextSharp.text.Document doc = new iTextSharp.text.Document();
                                                    iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
                                                    doc.Open();
                                                    doc.Add(new iTextSharp.text.Paragraph(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())));
                                                    if (ConfigurationManager.AppSettings["WinUserSignature"] == "true") {
                                                        // The author comes from the PDFS setting only when
                                                        // WinUserSignature is exactly "true". Otherwise the
                                                        // Windows user name is used.
                                                        doc.AddAuthor(ConfigurationManager.AppSettings["PDFS"]);
                                                    }
                                                    else {
                                                        doc.AddAuthor(Environment.UserName);
                                                    }
                                                    doc.AddCreator("Xnoter 2.0");
                                                    doc.AddCreationDate();
                                                    doc.AddSubject(Lang.pdfSubject);
                                                    doc.AddTitle(Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                                                    doc.Close();
                                                }
                                                catch { }
                                            }
                                        }
                                        conn.Close();
                                        conn.Dispose();
                                        Main.NoteData noteData = new NoteData();
                                        noteData.noteTitle = favoritesList.SelectedItem.ToString();
                                        noteData.noteText = GetNoteText(noteData.noteTitle);
                                        noteData.attachment = attachment;
                                        new ShareNote(noteData).ShowDialog();
                                    }
                                    catch { }
                                }
                                else if (ConfigurationManager.AppSettings["ShareFormat"] == "2") {
                                    // Word document for a favorite: the title plus .docx inside
                                    // sharedFolder. The file is created by DocX.Create and written
                                    // by Save.
                                    string attachment = sharedFolder + @"\" + favoritesList.SelectedItem.ToString() + ".docx";
                                    try {
                                        conn = new SQLiteConnection(db);
                                        conn.Open();
                                        cmd = conn.CreateCommand();
                                        cmd.CommandText = @"select Notes, Date from notes where Title = @title";
                                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(favoritesList.SelectedItem.ToString()));
                                        cmd.ExecuteNonQuery();
                                        reader = cmd.ExecuteReader();
                                        if (reader.HasRows) {
                                            while (reader.Read()) {
                                                string font = ConfigurationManager.AppSettings["WSFont"];
                                                try {
                                                    Xceed.Words.NET.DocX doc = Xceed.Words.NET.DocX.Create(attachment, Xceed.Document.NET.DocumentTypes.Document);
                                                    Xceed.Document.NET.Paragraph paragraph = doc.InsertParagraph();
                                                    paragraph.Append(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                                    // Font from WSFont is applied after the text. If it
                                                    // fails, the inner catch skips Save for this row,
                                                    // and the dialog still opens with the path.
                                                    paragraph.Font(new Xceed.Document.NET.Font(font));
                                                    doc.Save();
                                                }
                                                catch { }
                                            }
                                        }
                                        conn.Close();
                                        conn.Dispose();
                                        Main.NoteData noteData = new NoteData();
                                        noteData.noteTitle = favoritesList.SelectedItem.ToString();
                                        noteData.noteText = GetNoteText(noteData.noteTitle);
                                        noteData.attachment = attachment;
                                        new ShareNote(noteData).ShowDialog();
                                    }
                                    catch { }
                                }
                            }
                            else if (ConfigurationManager.AppSettings["att"] == "0") {
                                // The att value "0" gives a dialog with no file. Any exception
                                // from GetNoteText or ShareNote is not caught in this branch.
                                Main.NoteData noteData = new NoteData();
                                noteData.noteTitle = favoritesList.SelectedItem.ToString();
                                noteData.noteText = GetNoteText(noteData.noteTitle);
                                noteData.attachment = "";
                                new ShareNote(noteData).ShowDialog();
                            }
                        }
                    }
                    else {
                        // Unprotected branch for favorites: no CheckIfCanShare call, and the flag
                        // is left unchanged.
                        if (ConfigurationManager.AppSettings["att"].Equals("1")) {
                            if (ConfigurationManager.AppSettings["ShareFormat"] == "0") {
                                string attachment = sharedFolder + @"\" + favoritesList.SelectedItem.ToString() + ".txt";
                                try {
                                    conn = new SQLiteConnection(db);
                                    conn.Open();
                                    cmd = conn.CreateCommand();
                                    cmd.CommandText = @"select Notes, Date from notes where Title = @title";
                                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(favoritesList.SelectedItem.ToString()));
                                    cmd.ExecuteNonQuery();
                                    reader = cmd.ExecuteReader();
                                    if (reader.HasRows) {
                                        while (reader.Read()) {
                                            // The expression continues onto the next line and
                                            // produces the same content as the one-line versions
                                            // in the other branches: body, blank line, label,
                                            // space, date.
                                            wflib120.Filer.WriteText(attachment, Encrypter.TripleDESDecrypt(reader["Notes"].ToString())
                                                + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                        }
                                    }
                                    conn.Close();
                                    conn.Dispose();
                                    Main.NoteData noteData = new NoteData();
                                    noteData.noteTitle = favoritesList.SelectedItem.ToString();
                                    noteData.noteText = GetNoteText(noteData.noteTitle);
                                    noteData.attachment = attachment;
                                    new ShareNote(noteData).ShowDialog();
                                }
                                catch { }
                            }
                            else if (ConfigurationManager.AppSettings["ShareFormat"] == "1") {
                                string attachment = sharedFolder + @"\" + favoritesList.SelectedItem.ToString() + ".pdf";
                                try {
                                    conn = new SQLiteConnection(db);
                                    conn.Open();
                                    cmd = conn.CreateCommand();
                                    cmd.CommandText = @"select Title, Notes, Date from notes where Title = @title";
                                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(favoritesList.SelectedItem.ToString()));
                                    cmd.ExecuteNonQuery();
                                    reader = cmd.ExecuteReader();
                                    if (reader.HasRows) {
                                        while (reader.Read()) {
                                            try {

                                                // FileShare.None blocks every other handle to the
                                                // file until the stream closes. The protected
                                                // favorites branch relies on the default Read share
                                                // mode instead.
                                                FileStream fs = new FileStream(attachment, FileMode.Create, FileAccess.Write, FileShare.None);
                                                iTextSharp.text.Document doc = new iTextSharp.text.Document();
                                                iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
                                                doc.Open();
                                                doc.Add(new iTextSharp.text.Paragraph(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())));
                                                if (ConfigurationManager.AppSettings["WinUserSignature"] == "true") {
                                                    doc.AddAuthor(ConfigurationManager.AppSettings["PDFS"]);
                                                }
                                                else {
                                                    doc.AddAuthor(Environment.UserName);
                                                }
                                                doc.AddCreator("Xnoter 2.0");
                                                doc.AddCreationDate();
                                                doc.AddSubject(Lang.pdfSubject);
                                                doc.AddTitle(Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                                                doc.Close();
                                            }
                                            catch { }
                                        }
                                    }
                                    conn.Close();
                                    conn.Dispose();
                                    Main.NoteData noteData = new NoteData();
                                    noteData.noteTitle = favoritesList.SelectedItem.ToString();
                                    noteData.noteText = GetNoteText(noteData.noteTitle);
                                    noteData.attachment = attachment;
                                    new ShareNote(noteData).ShowDialog();
                                }
                                catch { }
                            }
                            else if (ConfigurationManager.AppSettings["ShareFormat"] == "2") {
                                // The .docx path is built from the favorite's title. With
                                // sharedFolder X and title Ideas it is X\Ideas.docx.
                                string attachment = sharedFolder + @"\" + favoritesList.SelectedItem.ToString() + ".docx";
                                try {
                                    conn = new SQLiteConnection(db);
                                    conn.Open();
                                    cmd = conn.CreateCommand();
                                    cmd.CommandText = @"select Notes, Date from notes where Title = @title";
                                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(favoritesList.SelectedItem.ToString()));
                                    cmd.ExecuteNonQuery();
                                    reader = cmd.ExecuteReader();
                                    if (reader.HasRows) {
                                        while (reader.Read()) {
                                            string font = ConfigurationManager.AppSettings["WSFont"];
                                            try {
                                                Xceed.Words.NET.DocX doc = Xceed.Words.NET.DocX.Create(attachment, Xceed.Document.NET.DocumentTypes.Document);
                                                Xceed.Document.NET.Paragraph paragraph = doc.InsertParagraph();
                                                paragraph.Append(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                                paragraph.Font(new Xceed.Document.NET.Font(font));
                                                doc.Save();
                                            }
                                            catch { }
                                        }
                                    }
                                    conn.Close();
                                    conn.Dispose();
                                    Main.NoteData noteData = new NoteData();
                                    noteData.noteTitle = favoritesList.SelectedItem.ToString();
                                    noteData.noteText = GetNoteText(noteData.noteTitle);
                                    noteData.attachment = attachment;
                                    new ShareNote(noteData).ShowDialog();
                                }
                                catch { }
                            }
                        }
                        else if (ConfigurationManager.AppSettings["att"] == "0") {
                            Main.NoteData noteData = new NoteData();
                            noteData.noteTitle = favoritesList.SelectedItem.ToString();
                            noteData.noteText = GetNoteText(noteData.noteTitle);
                            noteData.attachment = "";
                            new ShareNote(noteData).ShowDialog();
                        }
                    }
                    // Resets the hint after the favorites share, whatever the outcome. The return
                    // that follows skips the remaining list checks.
                    SetLabelHintText();
                    return;
                }
            }
            else if (personalList.Visible) {
                if (personalList.SelectedItems.Count > 0) {
                    labelHint.Text = Lang.shareHint;
                    if (ConfigurationManager.AppSettings["Psw"] == "1") {
                        // Permission is checked per click. Because ShareAllowed is cleared on use,
                        // two shares in a row need two successful checks.
                        CheckIfCanShare();
                        if (ShareAllowed) {
                            ShareAllowed = false;
                            if (ConfigurationManager.AppSettings["att"].Equals("1")) {
                                if (ConfigurationManager.AppSettings["ShareFormat"] == "0") {
                                    // For a personal note titled Diary in sharedFolder X, the text
                                    // file path is X\Diary.txt.
                                    string attachment = sharedFolder + @"\" + personalList.SelectedItem.ToString() + ".txt";
                                    try {
                                        conn = new SQLiteConnection(db);
                                        conn.Open();
                                        cmd = conn.CreateCommand();
                                        cmd.CommandText = @"select Notes, Date from notes where Title = @title";
                                        // The encrypted title must equal the stored ciphertext
                                        // byte for byte. A title whose stored form came from a
                                        // different key or a non-repeating encryption would not be
                                        // found, and the dialog would open without a written file.
                                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(personalList.SelectedItem.ToString()));
                                        cmd.ExecuteNonQuery();
                                        reader = cmd.ExecuteReader();
                                        if (reader.HasRows) {
                                            while (reader.Read()) {
                                                wflib120.Filer.WriteText(attachment, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                            }
                                        }
                                        conn.Close();
                                        conn.Dispose();
                                        Main.NoteData noteData = new NoteData();
                                        noteData.noteTitle = personalList.SelectedItem.ToString();
                                        noteData.noteText = GetNoteText(noteData.noteTitle);
                                        noteData.attachment = attachment;
                                        new ShareNote(noteData).ShowDialog();
                                    }
                                    catch { }
                                }
                                else if (ConfigurationManager.AppSettings["ShareFormat"] == "1") {
                                    string attachment = sharedFolder + @"\" + personalList.SelectedItem.ToString() + ".pdf";
                                    try {
                                        conn = new SQLiteConnection(db);
                                        conn.Open();
                                        cmd = conn.CreateCommand();
                                        cmd.CommandText = @"select Title, Notes, Date from notes where Title = @title";
                                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(personalList.SelectedItem.ToString()));
                                        cmd.ExecuteNonQuery();
                                        reader = cmd.ExecuteReader();
                                        if (reader.HasRows) {
                                            while (reader.Read()) {
                                                try {

                                                    // Default share mode Read, through the
                                                    // three-argument constructor, as in the favorites
                                                    // protected branch. The unprotected personal branch
                                                    // passes None explicitly.
                                                    FileStream fs = new FileStream(attachment, FileMode.Create, FileAccess.Write);
                                                    iTextSharp.text.Document doc = new iTextSharp.text.Document();
                                                    iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
                                                    doc.Open();
                                                    doc.Add(new iTextSharp.text.Paragraph(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())));
                                                    if (ConfigurationManager.AppSettings["WinUserSignature"] == "true") {
                                                        doc.AddAuthor(ConfigurationManager.AppSettings["PDFS"]);
                                                    }
                                                    else {
                                                        doc.AddAuthor(Environment.UserName);
                                                    }
                                                    doc.AddCreator("Xnoter 2.0");
                                                    doc.AddCreationDate();
                                                    doc.AddSubject(Lang.pdfSubject);
                                                    // The PDF title metadata uses the decrypted Title
                                                    // column read in this row.
                                                    doc.AddTitle(Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                                                    doc.Close();
                                                }
                                                catch { }
                                            }
                                        }
                                        conn.Close();
                                        conn.Dispose();
                                        Main.NoteData noteData = new NoteData();
                                        noteData.noteTitle = personalList.SelectedItem.ToString();
                                        noteData.noteText = GetNoteText(noteData.noteTitle);
                                        noteData.attachment = attachment;
                                        new ShareNote(noteData).ShowDialog();
                                    }
                                    catch { }
                                }
                                else if (ConfigurationManager.AppSettings["ShareFormat"] == "2") {
                                    string attachment = sharedFolder + @"\" + personalList.SelectedItem.ToString() + ".docx";
                                    try {
                                        conn = new SQLiteConnection(db);
                                        conn.Open();
                                        cmd = conn.CreateCommand();
                                        cmd.CommandText = @"select Notes, Date from notes where Title = @title";
                                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(personalList.SelectedItem.ToString()));
                                        cmd.ExecuteNonQuery();
                                        reader = cmd.ExecuteReader();
                                        if (reader.HasRows) {
                                            while (reader.Read()) {
                                                // WSFont is looked up for each row. Its value is
                                                // used only for the paragraph font, not for anything
                                                // in the dialog.
                                                string font = ConfigurationManager.AppSettings["WSFont"];
                                                try {
                                                    Xceed.Words.NET.DocX doc = Xceed.Words.NET.DocX.Create(attachment, Xceed.Document.NET.DocumentTypes.Document);
                                                    Xceed.Document.NET.Paragraph paragraph = doc.InsertParagraph();
                                                    paragraph.Append(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                                    paragraph.Font(new Xceed.Document.NET.Font(font));
                                                    doc.Save();
                                                }
                                                catch { }
                                            }
                                        }
                                        conn.Close();
                                        conn.Dispose();
                                        Main.NoteData noteData = new NoteData();
                                        noteData.noteTitle = personalList.SelectedItem.ToString();
                                        noteData.noteText = GetNoteText(noteData.noteTitle);
                                        noteData.attachment = attachment;
                                        new ShareNote(noteData).ShowDialog();
                                    }
                                    catch { }
                                }
                            }
                            else if (ConfigurationManager.AppSettings["att"] == "0") {
                                // No attachment path: ShareNote receives the title, the text from
                                // GetNoteText and an empty string.
                                Main.NoteData noteData = new NoteData();
                                noteData.noteTitle = personalList.SelectedItem.ToString();
                                noteData.noteText = GetNoteText(noteData.noteTitle);
                                noteData.attachment = "";
                                new ShareNote(noteData).ShowDialog();
                            }
                        }
                    }
                    else {
                        // Unprotected personal branch: the same three formats plus the
                        // no-attachment case, with no permission step.
                        if (ConfigurationManager.AppSettings["att"].Equals("1")) {
                            if (ConfigurationManager.AppSettings["ShareFormat"] == "0") {
                                string attachment = sharedFolder + @"\" + personalList.SelectedItem.ToString() + ".txt";
                                try {
                                    conn = new SQLiteConnection(db);
                                    conn.Open();
                                    cmd = conn.CreateCommand();
                                    cmd.CommandText = @"select Notes, Date from notes where Title = @title";
                                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(personalList.SelectedItem.ToString()));
                                    cmd.ExecuteNonQuery();
                                    reader = cmd.ExecuteReader();
                                    if (reader.HasRows) {
                                        while (reader.Read()) {
                                            // Same content layout as every text branch. The outer
                                            // catch handles any failure here, and no dialog
                                            // appears in that case.
                                            wflib120.Filer.WriteText(attachment, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                        }
                                    }
                                    conn.Close();
                                    conn.Dispose();
                                    Main.NoteData noteData = new NoteData();
                                    noteData.noteTitle = personalList.SelectedItem.ToString();
                                    noteData.noteText = GetNoteText(noteData.noteTitle);
                                    noteData.attachment = attachment;
                                    new ShareNote(noteData).ShowDialog();
                                }
                                catch { }
                            }
                            else if (ConfigurationManager.AppSettings["ShareFormat"] == "1") {
                                string attachment = sharedFolder + @"\" + personalList.SelectedItem.ToString() + ".pdf";
                                try {
                                    conn = new SQLiteConnection(db);
                                    conn.Open();
                                    cmd = conn.CreateCommand();
                                    cmd.CommandText = @"select Title, Notes, Date from notes where Title = @title";
                                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(personalList.SelectedItem.ToString()));
                                    cmd.ExecuteNonQuery();
                                    reader = cmd.ExecuteReader();
                                    if (reader.HasRows) {
                                        while (reader.Read()) {
                                            try {

                                                // FileShare.None for the duration of the write. This
                                                // differs from the default Read mode in the
                                                // protected personal branch.
                                                FileStream fs = new FileStream(attachment, FileMode.Create, FileAccess.Write, FileShare.None);
                                                iTextSharp.text.Document doc = new iTextSharp.text.Document();
                                                iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
                                                doc.Open();
                                                doc.Add(new iTextSharp.text.Paragraph(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())));
                                                if (ConfigurationManager.AppSettings["WinUserSignature"] == "true") {
                                                    doc.AddAuthor(ConfigurationManager.AppSettings["PDFS"]);
                                                }
                                                else {
                                                    doc.AddAuthor(Environment.UserName);
                                                }
                                                doc.AddCreator("Xnoter 2.0");
                                                doc.AddCreationDate();
                                                doc.AddSubject(Lang.pdfSubject);
                                                doc.AddTitle(Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                                                doc.Close();
                                            }
                                            catch { }
                                        }
                                    }
                                    conn.Close();
                                    conn.Dispose();
                                    Main.NoteData noteData = new NoteData();
                                    noteData.noteTitle = personalList.SelectedItem.ToString();
                                    noteData.noteText = GetNoteText(noteData.noteTitle);
                                    noteData.attachment = attachment;
                                    new ShareNote(noteData).ShowDialog();
                                }
                                catch { }
                            }
                            else if (ConfigurationManager.AppSettings["ShareFormat"] == "2") {
                                // Word path for a personal note: X\Diary.docx for title Diary in
                                // sharedFolder X.
                                string attachment = sharedFolder + @"\" + personalList.SelectedItem.ToString() + ".docx";
                                try {
                                    conn = new SQLiteConnection(db);
                                    conn.Open();
                                    cmd = conn.CreateCommand();
                                    cmd.CommandText = @"select Notes, Date from notes where Title = @title";
                                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(personalList.SelectedItem.ToString()));
                                    cmd.ExecuteNonQuery();
                                    reader = cmd.ExecuteReader();
                                    if (reader.HasRows) {
                                        while (reader.Read()) {
                                            string font = ConfigurationManager.AppSettings["WSFont"];
                                            try {
                                                Xceed.Words.NET.DocX doc = Xceed.Words.NET.DocX.Create(attachment, Xceed.Document.NET.DocumentTypes.Document);
                                                Xceed.Document.NET.Paragraph paragraph = doc.InsertParagraph();
                                                paragraph.Append(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                                paragraph.Font(new Xceed.Document.NET.Font(font));
                                                doc.Save();
                                            }
                                            catch { }
                                        }
                                    }
                                    conn.Close();
                                    conn.Dispose();
                                    Main.NoteData noteData = new NoteData();
                                    noteData.noteTitle = personalList.SelectedItem.ToString();
                                    noteData.noteText = GetNoteText(noteData.noteTitle);
                                    noteData.attachment = attachment;
                                    new ShareNote(noteData).ShowDialog();
                                }
                                catch { }
                            }
                        }
                        else if (ConfigurationManager.AppSettings["att"] == "0") {
                            Main.NoteData noteData = new NoteData();
                            noteData.noteTitle = personalList.SelectedItem.ToString();
                            noteData.noteText = GetNoteText(noteData.noteTitle);
                            noteData.attachment = "";
                            new ShareNote(noteData).ShowDialog();
                        }
                    }
                    // The hint reset happens after the personal share, then the handler returns.
                    SetLabelHintText();
                    return;
                }
            }
            else if (projectsList.Visible) {
                if (projectsList.SelectedItems.Count > 0) {
                    labelHint.Text = Lang.shareHint;
                    if (ConfigurationManager.AppSettings["Psw"] == "1") {
                        CheckIfCanShare();
                        if (ShareAllowed) {
                            ShareAllowed = false;
                            if (ConfigurationManager.AppSettings["att"].Equals("1")) {
                                if (ConfigurationManager.AppSettings["ShareFormat"] == "0") {
                                    // A project titled Launch in sharedFolder X gives the text
                                    // file X\Launch.txt.
                                    string attachment = sharedFolder + @"\" + projectsList.SelectedItem.ToString() + ".txt";
                                    try {
                                        conn = new SQLiteConnection(db);
                                        conn.Open();
                                        cmd = conn.CreateCommand();
                                        cmd.CommandText = @"select Notes, Date from notes where Title = @title";
                                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(projectsList.SelectedItem.ToString()));
                                        cmd.ExecuteNonQuery();
                                        reader = cmd.ExecuteReader();
                                        if (reader.HasRows) {
                                            while (reader.Read()) {
                                                // If this row's Notes or Date does not decrypt, the
                                                // exception goes to the outer catch, and the
                                                // connection and dialog steps are skipped.
                                                wflib120.Filer.WriteText(attachment, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                            }
                                        }
                                        conn.Close();
                                        conn.Dispose();
                                        Main.NoteData noteData = new NoteData();
                                        noteData.noteTitle = projectsList.SelectedItem.ToString();
                                        noteData.noteText = GetNoteText(noteData.noteTitle);
                                        noteData.attachment = attachment;
                                        new ShareNote(noteData).ShowDialog();
                                    }
                                    catch { }
                                }
                                else if (ConfigurationManager.AppSettings["ShareFormat"] == "1") {
                                    string attachment = sharedFolder + @"\" + projectsList.SelectedItem.ToString() + ".pdf";
                                    try {
                                        conn = new SQLiteConnection(db);
                                        conn.Open();
                                        cmd = conn.CreateCommand();
                                        cmd.CommandText = @"select Title, Notes, Date from notes where Title = @title";
                                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(projectsList.SelectedItem.ToString()));
                                        cmd.ExecuteNonQuery();
                                        reader = cmd.ExecuteReader();
                                        if (reader.HasRows) {
                                            while (reader.Read()) {
                                                try {

                                                    // Default FileShare.Read from the three-argument
                                                    // constructor. The matching unprotected branch uses
                                                    // None.
                                                    FileStream fs = new FileStream(attachment, FileMode.Create, FileAccess.Write);
                                                    iTextSharp.text.Document doc = new iTextSharp.text.Document();
                                                    iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
                                                    doc.Open();
                                                    doc.Add(new iTextSharp.text.Paragraph(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())));
                                                    if (ConfigurationManager.AppSettings["WinUserSignature"] == "true") {
                                                        doc.AddAuthor(ConfigurationManager.AppSettings["PDFS"]);
                                                    }
                                                    else {
                                                        doc.AddAuthor(Environment.UserName);
                                                    }
                                                    doc.AddCreator("Xnoter 2.0");
                                                    doc.AddCreationDate();
                                                    doc.AddSubject(Lang.pdfSubject);
                                                    // Title metadata comes from the decrypted stored
                                                    // title, which matches the list text whenever the
                                                    // row was found by that title.
                                                    doc.AddTitle(Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                                                    doc.Close();
                                                }
                                                catch { }
                                            }
                                        }
                                        conn.Close();
                                        conn.Dispose();
                                        Main.NoteData noteData = new NoteData();
                                        noteData.noteTitle = projectsList.SelectedItem.ToString();
                                        noteData.noteText = GetNoteText(noteData.noteTitle);
                                        noteData.attachment = attachment;
                                        new ShareNote(noteData).ShowDialog();
                                    }
                                    catch { }
                                }
                                else if (ConfigurationManager.AppSettings["ShareFormat"] == "2") {
                                    // Word path for a project: the title followed by .docx inside
                                    // sharedFolder.
                                    string attachment = sharedFolder + @"\" + projectsList.SelectedItem.ToString() + ".docx";
                                    try {
                                        conn = new SQLiteConnection(db);
                                        conn.Open();
                                        cmd = conn.CreateCommand();
                                        cmd.CommandText = @"select Notes, Date from notes where Title = @title";
                                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(projectsList.SelectedItem.ToString()));
                                        cmd.ExecuteNonQuery();
                                        reader = cmd.ExecuteReader();
                                        if (reader.HasRows) {
                                            while (reader.Read()) {
                                                string font = ConfigurationManager.AppSettings["WSFont"];
                                                try {
                                                    Xceed.Words.NET.DocX doc = Xceed.Words.NET.DocX.Create(attachment, Xceed.Document.NET.DocumentTypes.Document);
                                                    Xceed.Document.NET.Paragraph paragraph = doc.InsertParagraph();
                                                    paragraph.Append(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                                    paragraph.Font(new Xceed.Document.NET.Font(font));
                                                    // Save writes the file. An exception before this
                                                    // point leaves no document from this share, although
                                                    // the dialog still gets the path.
                                                    doc.Save();
                                                }
                                                catch { }
                                            }
                                        }
                                        conn.Close();
                                        conn.Dispose();
                                        Main.NoteData noteData = new NoteData();
                                        noteData.noteTitle = projectsList.SelectedItem.ToString();
                                        noteData.noteText = GetNoteText(noteData.noteTitle);
                                        noteData.attachment = attachment;
                                        new ShareNote(noteData).ShowDialog();
                                    }
                                    catch { }
                                }
                            }
                            else if (ConfigurationManager.AppSettings["att"] == "0") {
                                // Dialog-only share for projects when att is "0". No file is
                                // created and no database query runs.
                                Main.NoteData noteData = new NoteData();
                                noteData.noteTitle = projectsList.SelectedItem.ToString();
                                noteData.noteText = GetNoteText(noteData.noteTitle);
                                noteData.attachment = "";
                                new ShareNote(noteData).ShowDialog();
                            }
                        }
                    }
                    else {
                        // Unprotected projects branch, with the same structure and no permission
                        // check.
                        if (ConfigurationManager.AppSettings["att"].Equals("1")) {
                            if (ConfigurationManager.AppSettings["ShareFormat"] == "0") {
                                string attachment = sharedFolder + @"\" + projectsList.SelectedItem.ToString() + ".txt";
                                try {
                                    conn = new SQLiteConnection(db);
                                    conn.Open();
                                    cmd = conn.CreateCommand();
                                    cmd.CommandText = @"select Notes, Date from notes where Title = @title";
                                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(projectsList.SelectedItem.ToString()));
                                    cmd.ExecuteNonQuery();
                                    reader = cmd.ExecuteReader();
                                    if (reader.HasRows) {
                                        while (reader.Read()) {
                                            // Split across two lines, with the same content as the
                                            // other text branches: body, two newlines,
                                            // Lang.dateCreated, a space and the date.
                                            wflib120.Filer.WriteText(attachment, Encrypter.TripleDESDecrypt(reader["Notes"].ToString())
                                                + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                        }
                                    }
                                    conn.Close();
                                    conn.Dispose();
                                    Main.NoteData noteData = new NoteData();
                                    noteData.noteTitle = projectsList.SelectedItem.ToString();
                                    noteData.noteText = GetNoteText(noteData.noteTitle);
                                    noteData.attachment = attachment;
                                    new ShareNote(noteData).ShowDialog();
                                }
                                catch { }
                            }
                            else if (ConfigurationManager.AppSettings["ShareFormat"] == "1") {
                                string attachment = sharedFolder + @"\" + projectsList.SelectedItem.ToString() + ".pdf";
                                try {
                                    conn = new SQLiteConnection(db);
                                    conn.Open();
                                    cmd = conn.CreateCommand();
                                    cmd.CommandText = @"select Title, Notes, Date from notes where Title = @title";
                                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(projectsList.SelectedItem.ToString()));
                                    cmd.ExecuteNonQuery();
                                    reader = cmd.ExecuteReader();
                                    if (reader.HasRows) {
                                        while (reader.Read()) {
                                            try {

                                                // FileShare.None while writing. Other handles cannot
                                                // open the file until the stream is closed.
                                                FileStream fs = new FileStream(attachment, FileMode.Create, FileAccess.Write, FileShare.None);
                                                iTextSharp.text.Document doc = new iTextSharp.text.Document();
                                                iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
                                                doc.Open();
                                                doc.Add(new iTextSharp.text.Paragraph(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())));
                                                if (ConfigurationManager.AppSettings["WinUserSignature"] == "true") {
                                                    doc.AddAuthor(ConfigurationManager.AppSettings["PDFS"]);
                                                }
                                                else {
                                                    doc.AddAuthor(Environment.UserName);
                                                }
                                                doc.AddCreator("Xnoter 2.0");
                                                doc.AddCreationDate();
                                                doc.AddSubject(Lang.pdfSubject);
                                                doc.AddTitle(Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                                                doc.Close();
                                            }
                                            catch { }
                                        }
                                    }
                                    conn.Close();
                                    conn.Dispose();
                                    Main.NoteData noteData = new NoteData();
                                    noteData.noteTitle = projectsList.SelectedItem.ToString();
                                    noteData.noteText = GetNoteText(noteData.noteTitle);
                                    noteData.attachment = attachment;
                                    new ShareNote(noteData).ShowDialog();
                                }
                                catch { }
                            }
                            else if (ConfigurationManager.AppSettings["ShareFormat"] == "2") {
                                // Project Word document: X\Launch.docx for title Launch in
                                // sharedFolder X.
                                string attachment = sharedFolder + @"\" + projectsList.SelectedItem.ToString() + ".docx";
                                try {
                                    conn = new SQLiteConnection(db);
                                    conn.Open();
                                    cmd = conn.CreateCommand();
                                    cmd.CommandText = @"select Notes, Date from notes where Title = @title";
                                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(projectsList.SelectedItem.ToString()));
                                    cmd.ExecuteNonQuery();
                                    reader = cmd.ExecuteReader();
                                    if (reader.HasRows) {
                                        while (reader.Read()) {
                                            string font = ConfigurationManager.AppSettings["WSFont"];
                                            try {
                                                Xceed.Words.NET.DocX doc = Xceed.Words.NET.DocX.Create(attachment, Xceed.Document.NET.DocumentTypes.Document);
                                                Xceed.Document.NET.Paragraph paragraph = doc.InsertParagraph();
                                                paragraph.Append(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                                paragraph.Font(new Xceed.Document.NET.Font(font));
                                                doc.Save();
                                            }
                                            catch { }
                                        }
                                    }
                                    conn.Close();
                                    conn.Dispose();
                                    Main.NoteData noteData = new NoteData();
                                    noteData.noteTitle = projectsList.SelectedItem.ToString();
                                    noteData.noteText = GetNoteText(noteData.noteTitle);
                                    noteData.attachment = attachment;
                                    new ShareNote(noteData).ShowDialog();
                                }
                                catch { }
                            }
                        }
                        else if (ConfigurationManager.AppSettings["att"] == "0") {
                            Main.NoteData noteData = new NoteData();
                            noteData.noteTitle = projectsList.SelectedItem.ToString();
                            noteData.noteText = GetNoteText(noteData.noteTitle);
                            noteData.attachment = "";
                            new ShareNote(noteData).ShowDialog();
                        }
                    }                    
                    // The hint reset and return after the projects share. The remaining lists are
                    // not checked.
                    SetLabelHintText();
                    return;
                }
            }
            else if (workList.Visible) {
                if (workList.SelectedItems.Count > 0) {
                    labelHint.Text = Lang.shareHint;
                    if (ConfigurationManager.AppSettings["Psw"] == "1") {
                        CheckIfCanShare();
                        if (ShareAllowed) {
                            ShareAllowed = false;
                            if (ConfigurationManager.AppSettings["att"].Equals("1")) {
                                if (ConfigurationManager.AppSettings["ShareFormat"] == "0") {
                                    // A work note titled Budget in sharedFolder X is written as
                                    // X\Budget.txt.
                                    string attachment = sharedFolder + @"\" + workList.SelectedItem.ToString() + ".txt";
                                    try {
                                        conn = new SQLiteConnection(db);
                                        conn.Open();
                                        cmd = conn.CreateCommand();
                                        cmd.CommandText = @"select Notes, Date from notes where Title = @title";
                                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(workList.SelectedItem.ToString()));
                                        cmd.ExecuteNonQuery();
                                        reader = cmd.ExecuteReader();
                                        if (reader.HasRows) {
                                            while (reader.Read()) {
                                                wflib120.Filer.WriteText(attachment, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                            }
                                        }
                                        conn.Close();
                                        conn.Dispose();
                                        Main.NoteData noteData = new NoteData();
                                        noteData.noteTitle = workList.SelectedItem.ToString();
                                        noteData.noteText = GetNoteText(noteData.noteTitle);
                                        noteData.attachment = attachment;
                                        new ShareNote(noteData).ShowDialog();
                                    }
                                    catch { }
                                }
                                else if (ConfigurationManager.AppSettings["ShareFormat"] == "1") {
                                    string attachment = sharedFolder + @"\" + workList.SelectedItem.ToString() + ".pdf";
                                    try {
                                        conn = new SQLiteConnection(db);
                                        conn.Open();
                                        cmd = conn.CreateCommand();
                                        cmd.CommandText = @"select Title, Notes, Date from notes where Title = @title";
                                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(workList.SelectedItem.ToString()));
                                        cmd.ExecuteNonQuery();
                                        reader = cmd.ExecuteReader();
                                        if (reader.HasRows) {
                                            while (reader.Read()) {
                                                try {

                                                    // Default Read share mode from the three-argument
                                                    // constructor, as in the other protected branches
                                                    // that omit the FileShare argument.
                                                    FileStream fs = new FileStream(attachment, FileMode.Create, FileAccess.Write);
                                                    iTextSharp.text.Document doc = new iTextSharp.text.Document();
                                                    iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
                                                    doc.Open();
                                                    // Single paragraph with body, blank line, label and
                                                    // date, the same text as the .txt and .docx outputs.
                                                    doc.Add(new iTextSharp.text.Paragraph(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())));
                                                    if (ConfigurationManager.AppSettings["WinUserSignature"] == "true") {
                                                        doc.AddAuthor(ConfigurationManager.AppSettings["PDFS"]);
                                                    }
                                                    else {
                                                        doc.AddAuthor(Environment.UserName);
                                                    }
                                                    doc.AddCreator("Xnoter 2.0");
                                                    doc.AddCreationDate();
                                                    doc.AddSubject(Lang.pdfSubject);
                                                    doc.AddTitle(Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                                                    doc.Close();
                                                }
                                                catch { }
                                            }
                                        }
                                        conn.Close();
                                        conn.Dispose();
                                        Main.NoteData noteData = new NoteData();
                                        noteData.noteTitle = workList.SelectedItem.ToString();
                                        noteData.noteText = GetNoteText(noteData.noteTitle);
                                        noteData.attachment = attachment;
                                        new ShareNote(noteData).ShowDialog();
                                    }
                                    catch { }
                                }
                                else if (ConfigurationManager.AppSettings["ShareFormat"] == "2") {
                                    // Word path for a work note, X\Budget.docx in the same
                                    // example.
                                    string attachment = sharedFolder + @"\" + workList.SelectedItem.ToString() + ".docx";
                                    try {
                                        conn = new SQLiteConnection(db);
                                        conn.Open();
                                        cmd = conn.CreateCommand();
                                        cmd.CommandText = @"select Notes, Date from notes where Title = @title";
                                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(workList.SelectedItem.ToString()));
                                        cmd.ExecuteNonQuery();
                                        reader = cmd.ExecuteReader();
                                        if (reader.HasRows) {
                                            while (reader.Read()) {
                                                string font = ConfigurationManager.AppSettings["WSFont"];
                                                try {
                                                    Xceed.Words.NET.DocX doc = Xceed.Words.NET.DocX.Create(attachment, Xceed.Document.NET.DocumentTypes.Document);
                                                    Xceed.Document.NET.Paragraph paragraph = doc.InsertParagraph();
                                                    paragraph.Append(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                                    paragraph.Font(new Xceed.Document.NET.Font(font));
                                                    doc.Save();
                                                }
                                                catch { }
                                            }
                                        }
                                        conn.Close();
                                        conn.Dispose();
                                        Main.NoteData noteData = new NoteData();
                                        noteData.noteTitle = workList.SelectedItem.ToString();
                                        noteData.noteText = GetNoteText(noteData.noteTitle);
                                        noteData.attachment = attachment;
                                        new ShareNote(noteData).ShowDialog();
                                    }
                                    catch { }
                                }
                            }
                            else if (ConfigurationManager.AppSettings["att"] == "0") {
                                // With att "0", the work note is shared with an empty attachment
                                // string and no file.
                                Main.NoteData noteData = new NoteData();
                                noteData.noteTitle = workList.SelectedItem.ToString();
                                noteData.noteText = GetNoteText(noteData.noteTitle);
                                noteData.attachment = "";
                                new ShareNote(noteData).ShowDialog();
                            }
                        }
                    }
                    else {
                        // Unprotected work branch: sharing proceeds without CheckIfCanShare.
                        if (ConfigurationManager.AppSettings["att"].Equals("1")) {
                            if (ConfigurationManager.AppSettings["ShareFormat"] == "0") {
                                string attachment = sharedFolder + @"\" + workList.SelectedItem.ToString() + ".txt";
                                try {
                                    conn = new SQLiteConnection(db);
                                    conn.Open();
                                    cmd = conn.CreateCommand();
                                    cmd.CommandText = @"select Notes, Date from notes where Title = @title";
                                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(workList.SelectedItem.ToString()));
                                    cmd.ExecuteNonQuery();
                                    reader = cmd.ExecuteReader();
                                    if (reader.HasRows) {
                                        while (reader.Read()) {
                                            wflib120.Filer.WriteText(attachment, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                        }
                                    }
                                    conn.Close();
                                    conn.Dispose();
                                    Main.NoteData noteData = new NoteData();
                                    noteData.noteTitle = workList.SelectedItem.ToString();
                                    noteData.noteText = GetNoteText(noteData.noteTitle);
                                    noteData.attachment = attachment;
                                    new ShareNote(noteData).ShowDialog();
                                }
                                catch { }
                            }
                            else if (ConfigurationManager.AppSettings["ShareFormat"] == "1") {
                                string attachment = sharedFolder + @"\" + workList.SelectedItem.ToString() + ".pdf";
                                try {
                                    conn = new SQLiteConnection(db);
                                    conn.Open();
                                    cmd = conn.CreateCommand();
                                    cmd.CommandText = @"select Title, Notes, Date from notes where Title = @title";
                                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(workList.SelectedItem.ToString()));
                                    cmd.ExecuteNonQuery();
                                    reader = cmd.ExecuteReader();
                                    if (reader.HasRows) {
                                        while (reader.Read()) {
                                            try {

                                                // FileShare.None for the unprotected work PDF, the
                                                // same as the other unprotected PDF branches.
                                                FileStream fs = new FileStream(attachment, FileMode.Create, FileAccess.Write, FileShare.None);
                                                iTextSharp.text.Document doc = new iTextSharp.text.Document();
                                                iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
                                                doc.Open();
                                                doc.Add(new iTextSharp.text.Paragraph(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())));
                                                if (ConfigurationManager.AppSettings["WinUserSignature"] == "true") {
                                                    doc.AddAuthor(ConfigurationManager.AppSettings["PDFS"]);
                                                }
                                                else {
                                                    doc.AddAuthor(Environment.UserName);
                                                }
                                                doc.AddCreator("Xnoter 2.0");
                                                doc.AddCreationDate();
                                                doc.AddSubject(Lang.pdfSubject);
                                                doc.AddTitle(Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                                                doc.Close();
                                            }
                                            catch { }
                                        }
                                    }
                                    conn.Close();
                                    conn.Dispose();
                                    Main.NoteData noteData = new NoteData();
                                    noteData.noteTitle = workList.SelectedItem.ToString();
                                    noteData.noteText = GetNoteText(noteData.noteTitle);
                                    noteData.attachment = attachment;
                                    new ShareNote(noteData).ShowDialog();
                                }
                                catch { }
                            }
                            else if (ConfigurationManager.AppSettings["ShareFormat"] == "2") {
                                // The .docx path is built the same way as in every other list.
                                string attachment = sharedFolder + @"\" + workList.SelectedItem.ToString() + ".docx";
                                try {
                                    conn = new SQLiteConnection(db);
                                    conn.Open();
                                    cmd = conn.CreateCommand();
                                    cmd.CommandText = @"select Notes, Date from notes where Title = @title";
                                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(workList.SelectedItem.ToString()));
                                    cmd.ExecuteNonQuery();
                                    reader = cmd.ExecuteReader();
                                    if (reader.HasRows) {
                                        while (reader.Read()) {
                                            string font = ConfigurationManager.AppSettings["WSFont"];
                                            try {
                                                Xceed.Words.NET.DocX doc = Xceed.Words.NET.DocX.Create(attachment, Xceed.Document.NET.DocumentTypes.Document);
                                                Xceed.Document.NET.Paragraph paragraph = doc.InsertParagraph();
                                                paragraph.Append(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                                paragraph.Font(new Xceed.Document.NET.Font(font));
                                                doc.Save();
                                            }
                                            catch { }
                                        }
                                    }
                                    conn.Close();
                                    conn.Dispose();
                                    Main.NoteData noteData = new NoteData();
                                    noteData.noteTitle = workList.SelectedItem.ToString();
                                    noteData.noteText = GetNoteText(noteData.noteTitle);
                                    noteData.attachment = attachment;
                                    new ShareNote(noteData).ShowDialog();
                                }
                                catch { }
                            }
                        }
                        else if (ConfigurationManager.AppSettings["att"] == "0") {
                            Main.NoteData noteData = new NoteData();
                            noteData.noteTitle = workList.SelectedItem.ToString();
                            noteData.noteText = GetNoteText(noteData.noteTitle);
                            noteData.attachment = "";
                            new ShareNote(noteData).ShowDialog();
                        }
                    }
                    // The hint reset and return for the work list.
                    SetLabelHintText();
                    return;
                }
            }
            else if (hiddenList.Visible) {
                if (hiddenList.SelectedItems.Count > 0) {
                    labelHint.Text = Lang.shareHint;
                    if (ConfigurationManager.AppSettings["Psw"] == "1") {
                        CheckIfCanShare();
                        if (ShareAllowed) {
                            ShareAllowed = false;
                            if (ConfigurationManager.AppSettings["att"].Equals("1")) {
                                if (ConfigurationManager.AppSettings["ShareFormat"] == "0") {
                                    // A hidden note titled Keys in sharedFolder X is written as
                                    // X\Keys.txt. The file is a plain-text copy of the decrypted
                                    // body.
                                    string attachment = sharedFolder + @"\" + hiddenList.SelectedItem.ToString() + ".txt";
                                    try {
                                        conn = new SQLiteConnection(db);
                                        conn.Open();
                                        cmd = conn.CreateCommand();
                                        cmd.CommandText = @"select Notes, Date from notes where Title = @title";
                                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(hiddenList.SelectedItem.ToString()));
                                        cmd.ExecuteNonQuery();
                                        reader = cmd.ExecuteReader();
                                        if (reader.HasRows) {
                                            while (reader.Read()) {
                                                // The expression spans two lines and writes the same
                                                // layout as the other text branches: body, blank
                                                // line, Lang.dateCreated, space, date.
                                                wflib120.Filer.WriteText(attachment, Encrypter.TripleDESDecrypt(reader["Notes"].ToString())
                                                    + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                            }
                                        }
                                        conn.Close();
                                        conn.Dispose();
                                        Main.NoteData noteData = new NoteData();
                                        noteData.noteTitle = hiddenList.SelectedItem.ToString();
                                        noteData.noteText = GetNoteText(noteData.noteTitle);
                                        noteData.attachment = attachment;
                                        new ShareNote(noteData).ShowDialog();
                                    }
                                    catch { }
                                }
                                else if (ConfigurationManager.AppSettings["ShareFormat"] == "1") {
                                    string attachment = sharedFolder + @"\" + hiddenList.SelectedItem.ToString() + ".pdf";
                                    try {
                                        conn = new SQLiteConnection(db);
                                        conn.Open();
                                        cmd = conn.CreateCommand();
                                        cmd.CommandText = @"select Title, Notes, Date from notes where Title = @title";
                                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(hiddenList.SelectedItem.ToString()));
                                        cmd.ExecuteNonQuery();
                                        reader = cmd.ExecuteReader();
                                        if (reader.HasRows) {
                                            while (reader.Read()) {
                                                try {

                                                    // Default FileShare.Read from the three-argument
                                                    // constructor while the PDF is written.
                                                    FileStream fs = new FileStream(attachment, FileMode.Create, FileAccess.Write);
                                                    iTextSharp.text.Document doc = new iTextSharp.text.Document();
                                                    iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
                                                    doc.Open();
                                                    doc.Add(new iTextSharp.text.Paragraph(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())));
                                                    if (ConfigurationManager.AppSettings["WinUserSignature"] == "true") {
                                                        doc.AddAuthor(ConfigurationManager.AppSettings["PDFS"]);
                                                    }
                                                    else {
                                                        doc.AddAuthor(Environment.UserName);
                                                    }
                                                    doc.AddCreator("Xnoter 2.0");
                                                    doc.AddCreationDate();
                                                    doc.AddSubject(Lang.pdfSubject);
                                                    doc.AddTitle(Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                                                    doc.Close();
                                                }
                                                catch { }
                                            }
                                        }
                                        conn.Close();
                                        conn.Dispose();
                                        Main.NoteData noteData = new NoteData();
                                        noteData.noteTitle = hiddenList.SelectedItem.ToString();
                                        noteData.noteText = GetNoteText(noteData.noteTitle);
                                        noteData.attachment = attachment;
                                        new ShareNote(noteData).ShowDialog();
                                    }
                                    catch { }
                                }
                                else if (ConfigurationManager.AppSettings["ShareFormat"] == "2") {
                                    // Word document path for a hidden note: title plus .docx
                                    // inside sharedFolder.
                                    string attachment = sharedFolder + @"\" + hiddenList.SelectedItem.ToString() + ".docx";
                                    try {
                                        conn = new SQLiteConnection(db);
                                        conn.Open();
                                        cmd = conn.CreateCommand();
                                        cmd.CommandText = @"select Notes, Date from notes where Title = @title";
                                        cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(hiddenList.SelectedItem.ToString()));
                                        cmd.ExecuteNonQuery();
                                        reader = cmd.ExecuteReader();
                                        if (reader.HasRows) {
                                            while (reader.Read()) {
                                                string font = ConfigurationManager.AppSettings["WSFont"];
                                                try {
                                                    Xceed.Words.NET.DocX doc = Xceed.Words.NET.DocX.Create(attachment, Xceed.Document.NET.DocumentTypes.Document);
                                                    Xceed.Document.NET.Paragraph paragraph = doc.InsertParagraph();
                                                    paragraph.Append(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                                    paragraph.Font(new Xceed.Document.NET.Font(font));
                                                    doc.Save();
                                                }
                                                catch { }
                                            }
                                        }
                                        conn.Close();
                                        conn.Dispose();
                                        Main.NoteData noteData = new NoteData();
                                        noteData.noteTitle = hiddenList.SelectedItem.ToString();
                                        noteData.noteText = GetNoteText(noteData.noteTitle);
                                        noteData.attachment = attachment;
                                        new ShareNote(noteData).ShowDialog();
                                    }
                                    catch { }
                                }
                            }
                            else if (ConfigurationManager.AppSettings["att"] == "0") {
                                // Dialog without an attachment for a hidden note, when att is "0".
                                Main.NoteData noteData = new NoteData();
                                noteData.noteTitle = hiddenList.SelectedItem.ToString();
                                noteData.noteText = GetNoteText(noteData.noteTitle);
                                noteData.attachment = "";
                                new ShareNote(noteData).ShowDialog();
                            }
                        }
                    }
                    else {
                        // Unprotected hidden-list branch, with no permission step before files are
                        // written.
                        if (ConfigurationManager.AppSettings["att"].Equals("1")) {
                            if (ConfigurationManager.AppSettings["ShareFormat"] == "0") {
                                string attachment = sharedFolder + @"\" + hiddenList.SelectedItem.ToString() + ".txt";
                                try {
                                    conn = new SQLiteConnection(db);
                                    conn.Open();
                                    cmd = conn.CreateCommand();
                                    cmd.CommandText = @"select Notes, Date from notes where Title = @title";
                                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(hiddenList.SelectedItem.ToString()));
                                    cmd.ExecuteNonQuery();
                                    reader = cmd.ExecuteReader();
                                    if (reader.HasRows) {
                                        while (reader.Read()) {
                                            wflib120.Filer.WriteText(attachment, Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                        }
                                    }
                                    conn.Close();
                                    conn.Dispose();
                                    Main.NoteData noteData = new NoteData();
                                    noteData.noteTitle = hiddenList.SelectedItem.ToString();
                                    noteData.noteText = GetNoteText(noteData.noteTitle);
                                    noteData.attachment = attachment;
                                    new ShareNote(noteData).ShowDialog();
                                }
                                catch { }
                            }
                            else if (ConfigurationManager.AppSettings["ShareFormat"] == "1") {
                                string attachment = sharedFolder + @"\" + hiddenList.SelectedItem.ToString() + ".pdf";
                                try {
                                    conn = new SQLiteConnection(db);
                                    conn.Open();
                                    cmd = conn.CreateCommand();
                                    cmd.CommandText = @"select Title, Notes, Date from notes where Title = @title";
                                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(hiddenList.SelectedItem.ToString()));
                                    cmd.ExecuteNonQuery();
                                    reader = cmd.ExecuteReader();
                                    if (reader.HasRows) {
                                        while (reader.Read()) {
                                            try {

                                                // FileShare.None during the write, so no other
                                                // handle can open the PDF until the stream closes.
                                                FileStream fs = new FileStream(attachment, FileMode.Create, FileAccess.Write, FileShare.None);
                                                iTextSharp.text.Document doc = new iTextSharp.text.Document();
                                                iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
                                                doc.Open();
                                                doc.Add(new iTextSharp.text.Paragraph(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString())));
                                                if (ConfigurationManager.AppSettings["WinUserSignature"] == "true") {
                                                    doc.AddAuthor(ConfigurationManager.AppSettings["PDFS"]);
                                                }
                                                else {
                                                    doc.AddAuthor(Environment.UserName);
                                                }
                                                doc.AddCreator("Xnoter 2.0");
                                                doc.AddCreationDate();
                                                doc.AddSubject(Lang.pdfSubject);
                                                doc.AddTitle(Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                                                doc.Close();
                                            }
                                            catch { }
                                        }
                                    }
                                    conn.Close();
                                    conn.Dispose();
                                    Main.NoteData noteData = new NoteData();
                                    noteData.noteTitle = hiddenList.SelectedItem.ToString();
                                    noteData.noteText = GetNoteText(noteData.noteTitle);
                                    noteData.attachment = attachment;
                                    new ShareNote(noteData).ShowDialog();
                                }
                                catch { }
                            }
                            else if (ConfigurationManager.AppSettings["ShareFormat"] == "2") {
                                // The .docx path for a hidden note in the unprotected branch. It
                                // uses the same naming rule as every other list.
                                string attachment = sharedFolder + @"\" + hiddenList.SelectedItem.ToString() + ".docx";
                                try {
                                    conn = new SQLiteConnection(db);
                                    conn.Open();
                                    cmd = conn.CreateCommand();
                                    cmd.CommandText = @"select Notes, Date from notes where Title = @title";
                                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(hiddenList.SelectedItem.ToString()));
                                    cmd.ExecuteNonQuery();
                                    reader = cmd.ExecuteReader();
                                    if (reader.HasRows) {
                                        while (reader.Read()) {
                                            string font = ConfigurationManager.AppSettings["WSFont"];
                                            try {
                                                Xceed.Words.NET.DocX doc = Xceed.Words.NET.DocX.Create(attachment, Xceed.Document.NET.DocumentTypes.Document);
                                                Xceed.Document.NET.Paragraph paragraph = doc.InsertParagraph();
                                                paragraph.Append(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()) + "\n\n" + Lang.dateCreated + " " + Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                                                paragraph.Font(new Xceed.Document.NET.Font(font));
                                                doc.Save();
                                            }
                                            catch { }
                                        }
                                    }
                                    conn.Close();
                                    conn.Dispose();
                                    Main.NoteData noteData = new NoteData();
                                    noteData.noteTitle = hiddenList.SelectedItem.ToString();
                                    noteData.noteText = GetNoteText(noteData.noteTitle);
                                    noteData.attachment = attachment;
                                    new ShareNote(noteData).ShowDialog();
                                }
                                catch { }
                            }
                        }
                        else if (ConfigurationManager.AppSettings["att"] == "0") {
                            // With att "0", the dialog opens with the title, the text from
                            // GetNoteText and an empty attachment string.
                            Main.NoteData noteData = new NoteData();
                            noteData.noteTitle = hiddenList.SelectedItem.ToString();
                            noteData.noteText = GetNoteText(noteData.noteTitle);
                            noteData.attachment = "";
                            new ShareNote(noteData).ShowDialog();
                        }                        
                    }
                    // Resets the hint after the hidden-list share. No return follows because the
                    // handler ends here anyway.
                    SetLabelHintText();
                }
            }
        }
    }
}
