/*
 * Gates actions on the note selected in whichever category list is visible, and deletes notes. The
 * visible list decides which selection is used, and only the first visible list in the order all,
 * favorites, personal, projects, work, hidden is consulted. DeleteNote removes rows from the notes
 * table. The three CheckIfCan methods read the Bin value for the selected title and either grant
 * the action directly or show a modal password dialog first. They communicate through fields of
 * the form: conn, cmd and reader are reassigned on each call, and each check reads an isPasswordOK
 * flag after its dialog closes and sets an Allowed flag that the caller inspects afterwards.
 */
namespace xnoter {

    public partial class Main : DevExpress.XtraEditors.XtraForm {

        /// <summary>
        /// Deletes every notes row whose Title matches the selected title of the first visible
        /// list, and reports nothing back. Only the notes table is touched here, so a matching bin
        /// row is left in place. If no list is visible, nothing happens.
        /// </summary>
        void DeleteNote() {

            // The branches are tested in a fixed order and only the first visible list is used, so
            // if two lists were visible at once, allNotesList would win over the others.
            if (allNotesList.Visible == true) {
                try {
                    // A new connection is opened from the db connection string on every call and
                    // stored in the shared conn field, replacing whatever that field held before.
                    conn = new System.Data.SQLite.SQLiteConnection(db);
                    conn.Open();

                    cmd = conn.CreateCommand();
                    // The title goes in as a bound parameter rather than being spliced into the
                    // SQL text. The delete has no row limit, so every row sharing this title is
                    // removed.
                    cmd.CommandText = "delete from notes where Title = @title";
                    // The comparison is made against the value returned by TripleDESEncrypt for
                    // the list text, not against the plain title. If nothing is selected,
                    // SelectedItem is null and ToString throws; the empty catch below swallows
                    // that, so no row is deleted and no error is shown.
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(allNotesList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    // Close and Dispose run only when every step above succeeds; any exception
                    // jumps straight to the empty catch.
                    conn.Close();
                    conn.Dispose();
                }
                catch {
                }
            }

            else if (favoritesList.Visible == true) {
                // The favorites branch runs the same delete, keyed on the title selected in
                // favoritesList.
                try {
                    conn = new System.Data.SQLite.SQLiteConnection(db);
                    conn.Open();

                    cmd = conn.CreateCommand();
                    cmd.CommandText = "delete from notes where Title = @title";
                    // A null selection in favoritesList is swallowed by the catch in the same way,
                    // and the delete is skipped.
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(favoritesList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    conn.Close();
                    conn.Dispose();
                }
                catch {
                }
            }

            else if (personalList.Visible == true) {
                // The personal branch is reached only when neither allNotesList nor favoritesList
                // is visible.
                try {
                    conn = new System.Data.SQLite.SQLiteConnection(db);
                    conn.Open();

                    cmd = conn.CreateCommand();
                    cmd.CommandText = "delete from notes where Title = @title";
                    // The title is taken from personalList, and every notes row with that title is
                    // removed.
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(personalList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    conn.Close();
                    conn.Dispose();
                }
                catch {
                }
            }

            else if (projectsList.Visible == true) {
                // The projects branch follows the same open, delete, close sequence, using
                // projectsList.
                try {
                    conn = new System.Data.SQLite.SQLiteConnection(db);
                    conn.Open();

                    cmd = conn.CreateCommand();
                    cmd.CommandText = "delete from notes where Title = @title";
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(projectsList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    conn.Close();
                    conn.Dispose();
                }
                catch {
                }
            }

            else if (workList.Visible == true) {
                // The work branch deletes by the title selected in workList.
                try {
                    conn = new System.Data.SQLite.SQLiteConnection(db);
                    conn.Open();

                    cmd = conn.CreateCommand();
                    cmd.CommandText = "delete from notes where Title = @title";
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(workList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    conn.Close();
                    conn.Dispose();
                }
                catch {
                }
            }

            else if (hiddenList.Visible == true) {
                // hiddenList is the last list checked. When no list is visible, DeleteNote does
                // nothing and raises no error.
                try {
                    conn = new System.Data.SQLite.SQLiteConnection(db);
                    conn.Open();

                    cmd = conn.CreateCommand();
                    cmd.CommandText = "delete from notes where Title = @title";
                    // The title is encrypted the same way as in the other branches, so hidden
                    // notes are matched on the same Title column of notes.
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(hiddenList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    conn.Close();
                    conn.Dispose();
                }
                catch {
                }
            }
        }

        /// <summary>
        /// Decides whether the selected note may be exported by looking up its Bin value in the bin
        /// table. For example, with favoritesList visible and a bin row of "1", the password dialog
        /// is shown, and ExportAllowed becomes true only if isPasswordOKForExport is true once the
        /// dialog closes. With a row of "0", ExportAllowed becomes true with no prompt. This method
        /// only ever sets ExportAllowed to true, so a false result depends on the value the field
        /// had before the call.
        /// </summary>
        void CheckIfCanExport() {

            // The order of the visible-list checks matches DeleteNote, so both act on the same
            // list's selection.
            if (allNotesList.Visible == true) {
                try {
                    conn = new System.Data.SQLite.SQLiteConnection(db);
                    conn.Open();

                    cmd = conn.CreateCommand();
                    // The query reads the bin table, not notes, and matches on the encrypted
                    // title, just as the delete does.
                    cmd.CommandText = "select Bin from bin where Title = @title";
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(allNotesList.SelectedItem.ToString()));
                    // The command is run here through ExecuteNonQuery and then run again through
                    // ExecuteReader below. Only the reader's rows decide the outcome.
                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();
                    // If the title has no bin row, the loop is skipped and ExportAllowed keeps its
                    // earlier value, so the export is neither granted nor prompted for.
                    if (reader.HasRows) {
                        // Each matching row is handled in turn. If several bin rows share the
                        // title, the dialog can appear once for each row marked "1".
                        while (reader.Read()) {
                            // A NULL Bin value turns into an empty string through ToString, which
                            // fails the "1" test and falls to the else branch that grants export.
                            string bin = reader["Bin"].ToString();

                            // The test is an exact string comparison, so only the text "1"
                            // triggers the password prompt. Any other value, such as "0" or
                            // "true", grants export directly.
                            if (bin == "1") {
                                // The dialog is given this form, and ShowDialog blocks until it
                                // closes, so the flag read next reflects what happened in the
                                // dialog.
                                TypePassBeforeExport typePassBeforeExport = new TypePassBeforeExport(this);
                                typePassBeforeExport.ShowDialog();

                                // The flag is set back to false as soon as it is used, so one
                                // successful password entry cannot grant a later export without a
                                // new prompt.
                                if (isPasswordOKForExport == true) {
                                    isPasswordOKForExport = false;
                                    ExportAllowed = true;
                                }
                            }

                            else {
                                // A row not marked "1" grants export with no password.
                                ExportAllowed = true;
                            }
                        }
                    }

                    // The reader is left open when the connection is closed, and conn is then
                    // disposed and replaced on the next call.
                    conn.Close();
                    conn.Dispose();
                }
                catch {
                }
            }

            else if (favoritesList.Visible == true) {
                // The favorites branch runs the same bin lookup and export gating for
                // favoritesList.
                try {
                    conn = new System.Data.SQLite.SQLiteConnection(db);
                    conn.Open();

                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Bin from bin where Title = @title";
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(favoritesList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();
                    if (reader.HasRows) {
                        while (reader.Read()) {
                            string bin = reader["Bin"].ToString();

                            // The row is compared against "1" in the same way as in the first
                            // branch, so the same prompt rules apply.
                            if (bin == "1") {
                                TypePassBeforeExport typePassBeforeExport = new TypePassBeforeExport(this);
                                typePassBeforeExport.ShowDialog();

                                if (isPasswordOKForExport == true) {
                                    isPasswordOKForExport = false;
                                    ExportAllowed = true;
                                }
                            }

                            else {
                                ExportAllowed = true;
                            }
                        }
                    }

                    conn.Close();
                    conn.Dispose();
                }
                catch {
                }
            }

            else if (personalList.Visible == true) {
                // The personal branch is used only when neither allNotesList nor favoritesList is
                // visible.
                try {
                    conn = new System.Data.SQLite.SQLiteConnection(db);
                    conn.Open();

                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Bin from bin where Title = @title";
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(personalList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();
                    if (reader.HasRows) {
                        while (reader.Read()) {
                            string bin = reader["Bin"].ToString();

                            if (bin == "1") {
                                TypePassBeforeExport typePassBeforeExport = new TypePassBeforeExport(this);
                                typePassBeforeExport.ShowDialog();

                                // After a successful prompt, the flag is cleared before
                                // ExportAllowed is set, so a failed or cancelled dialog leaves
                                // both unchanged.
                                if (isPasswordOKForExport == true) {
                                    isPasswordOKForExport = false;
                                    ExportAllowed = true;
                                }
                            }

                            else {
                                ExportAllowed = true;
                            }
                        }
                    }

                    conn.Close();
                    conn.Dispose();
                }
                catch {
                }
            }

            else if (projectsList.Visible == true) {
                // The projects branch is the same lookup, keyed on the title selected in
                // projectsList.
                try {
                    conn = new System.Data.SQLite.SQLiteConnection(db);
                    conn.Open();

                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Bin from bin where Title = @title";
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(projectsList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();
                    if (reader.HasRows) {
                        while (reader.Read()) {
                            string bin = reader["Bin"].ToString();

                            if (bin == "1") {
                                TypePassBeforeExport typePassBeforeExport = new TypePassBeforeExport(this);
                                typePassBeforeExport.ShowDialog();

                                if (isPasswordOKForExport == true) {
                                    isPasswordOKForExport = false;
                                    ExportAllowed = true;
                                }
                            }

                            else {
                                ExportAllowed = true;
                            }
                        }
                    }

                    conn.Close();
                    conn.Dispose();
                }
                catch {
                }
            }

            else if (workList.Visible == true) {
                // The work branch gates export for the title selected in workList.
                try {
                    conn = new System.Data.SQLite.SQLiteConnection(db);
                    conn.Open();

                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Bin from bin where Title = @title";
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(workList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();
                    if (reader.HasRows) {
                        while (reader.Read()) {
                            string bin = reader["Bin"].ToString();

                            if (bin == "1") {
                                TypePassBeforeExport typePassBeforeExport = new TypePassBeforeExport(this);
                                typePassBeforeExport.ShowDialog();

                                if (isPasswordOKForExport == true) {
                                    isPasswordOKForExport = false;
                                    ExportAllowed = true;
                                }
                            }

                            else {
                                ExportAllowed = true;
                            }
                        }
                    }

                    conn.Close();
                    conn.Dispose();
                }
                catch {
                }
            }

            else if (hiddenList.Visible == true) {
                // The hidden branch follows the same rules. Any exception, such as a null
                // selection, is swallowed and leaves ExportAllowed unchanged.
                try {
                    conn = new System.Data.SQLite.SQLiteConnection(db);
                    conn.Open();

                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Bin from bin where Title = @title";
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(hiddenList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();
                    if (reader.HasRows) {
                        while (reader.Read()) {
                            string bin = reader["Bin"].ToString();

                            if (bin == "1") {
                                TypePassBeforeExport typePassBeforeExport = new TypePassBeforeExport(this);
                                typePassBeforeExport.ShowDialog();

                                // The flag is reset here as in the other branches, so the next
                                // export check begins with it false.
                                if (isPasswordOKForExport == true) {
                                    isPasswordOKForExport = false;
                                    ExportAllowed = true;
                                }
                            }

                            else {
                                ExportAllowed = true;
                            }
                        }
                    }

                    conn.Close();
                    conn.Dispose();
                }
                catch {
                }
            }
        }

        /// <summary>
        /// Runs the same bin lookup as CheckIfCanExport, but gates sharing through
        /// TypePassBeforeShare, isPasswordOKForShare and ShareAllowed. It checks five lists, with
        /// no hiddenList branch, so when only hiddenList is visible, no query runs and ShareAllowed
        /// keeps its earlier value. It only ever sets ShareAllowed to true.
        /// </summary>
        void CheckIfCanShare() {

            // The lists are checked in the same order as in the other methods, stopping at the
            // first visible one.
            if (allNotesList.Visible == true) {
                try {
                    conn = new System.Data.SQLite.SQLiteConnection(db);
                    conn.Open();

                    cmd = conn.CreateCommand();
                    // The share check reads the same bin table and Bin column as the export check,
                    // so one Bin value controls both actions.
                    cmd.CommandText = "select Bin from bin where Title = @title";
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(allNotesList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();
                    if (reader.HasRows) {
                        while (reader.Read()) {
                            // A NULL Bin value becomes an empty string here and is treated as not
                            // "1", so sharing is granted without a prompt.
                            string bin = reader["Bin"].ToString();

                            // Only the exact text "1" requires the password. For example, a row
                            // holding "1" opens TypePassBeforeShare, while a row holding "0" sets
                            // ShareAllowed at once.
                            if (bin == "1") {
                                TypePassBeforeShare typePassBeforeShare = new TypePassBeforeShare(this);
                                typePassBeforeShare.ShowDialog();

                                // The share flag is cleared as soon as it is read, so an earlier
                                // success is not reused by a later share check.
                                if (isPasswordOKForShare == true) {
                                    isPasswordOKForShare = false;
                                    ShareAllowed = true;
                                }
                            }

                            else {
                                // A row not marked "1" grants sharing directly.
                                ShareAllowed = true;
                            }
                        }
                    }

                    // Close and Dispose are skipped if anything above throws; the empty catch then
                    // leaves ShareAllowed as it was.
                    conn.Close();
                    conn.Dispose();
                }
                catch {
                }
            }

            else if (favoritesList.Visible == true) {
                // The favorites branch applies the share gating to favoritesList.
                try {
                    conn = new System.Data.SQLite.SQLiteConnection(db);
                    conn.Open();

                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Bin from bin where Title = @title";
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(favoritesList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();
                    if (reader.HasRows) {
                        while (reader.Read()) {
                            string bin = reader["Bin"].ToString();

                            if (bin == "1") {
                                TypePassBeforeShare typePassBeforeShare = new TypePassBeforeShare(this);
                                typePassBeforeShare.ShowDialog();

                                if (isPasswordOKForShare == true) {
                                    isPasswordOKForShare = false;
                                    ShareAllowed = true;
                                }
                            }

                            else {
                                ShareAllowed = true;
                            }
                        }
                    }

                    conn.Close();
                    conn.Dispose();
                }
                catch {
                }
            }

            else if (personalList.Visible == true) {
                // The personal branch runs the same share check for personalList.
                try {
                    conn = new System.Data.SQLite.SQLiteConnection(db);
                    conn.Open();

                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Bin from bin where Title = @title";
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(personalList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();
                    if (reader.HasRows) {
                        while (reader.Read()) {
                            string bin = reader["Bin"].ToString();

                            if (bin == "1") {
                                TypePassBeforeShare typePassBeforeShare = new TypePassBeforeShare(this);
                                typePassBeforeShare.ShowDialog();

                                if (isPasswordOKForShare == true) {
                                    isPasswordOKForShare = false;
                                    ShareAllowed = true;
                                }
                            }

                            else {
                                ShareAllowed = true;
                            }
                        }
                    }

                    conn.Close();
                    conn.Dispose();
                }
                catch {
                }
            }

            else if (projectsList.Visible == true) {
                // The projects branch runs the same share check for projectsList.
                try {
                    conn = new System.Data.SQLite.SQLiteConnection(db);
                    conn.Open();

                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Bin from bin where Title = @title";
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(projectsList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();
                    if (reader.HasRows) {
                        while (reader.Read()) {
                            string bin = reader["Bin"].ToString();

                            if (bin == "1") {
                                TypePassBeforeShare typePassBeforeShare = new TypePassBeforeShare(this);
                                typePassBeforeShare.ShowDialog();

                                if (isPasswordOKForShare == true) {
                                    isPasswordOKForShare = false;
                                    ShareAllowed = true;
                                }
                            }

                            else {
                                ShareAllowed = true;
                            }
                        }
                    }

                    conn.Close();
                    conn.Dispose();
                }
                catch {
                }
            }

            else if (workList.Visible == true) {
                // workList is the last list this method checks. If no list is visible, or only
                // hiddenList is, the method returns with ShareAllowed unchanged.
                try {
                    conn = new System.Data.SQLite.SQLiteConnection(db);
                    conn.Open();

                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Bin from bin where Title = @title";
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(workList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();
                    if (reader.HasRows) {
                        while (reader.Read()) {
                            string bin = reader["Bin"].ToString();

                            if (bin == "1") {
                                TypePassBeforeShare typePassBeforeShare = new TypePassBeforeShare(this);
                                typePassBeforeShare.ShowDialog();

                                // As in the other branches, the flag is read only after the modal
                                // dialog has closed and is then cleared before sharing is granted.
                                if (isPasswordOKForShare == true) {
                                    isPasswordOKForShare = false;
                                    ShareAllowed = true;
                                }
                            }

                            else {
                                ShareAllowed = true;
                            }
                        }
                    }

                    conn.Close();
                    conn.Dispose();
                }
                catch {
                }
            }
        }

        /// <summary>
        /// Gates title editing with the same bin lookup, using TypePassBeforeEditTitle,
        /// isPasswordOKForEditTitle and EditTitleAllowed. Unlike CheckIfCanShare, it covers all six
        /// lists, including hiddenList. It only ever sets EditTitleAllowed to true, so the caller
        /// sees false only if the field was already false.
        /// </summary>
        void CheckIfCanEditTitle() {

            if (allNotesList.Visible == true) {
                try {
                    conn = new System.Data.SQLite.SQLiteConnection(db);
                    conn.Open();

                    cmd = conn.CreateCommand();
                    // The query matches on the encrypted form of the title currently selected, so
                    // it reflects the title before any edit.
                    cmd.CommandText = "select Bin from bin where Title = @title";
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(allNotesList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();
                    if (reader.HasRows) {
                        while (reader.Read()) {
                            string bin = reader["Bin"].ToString();

                            // For example, a personal note whose bin row holds "1" opens the
                            // edit-title password dialog. EditTitleAllowed becomes true only if
                            // isPasswordOKForEditTitle is true when that dialog closes.
                            if (bin == "1") {
                                TypePassBeforeEditTitle typePassBeforeEditTitle = new TypePassBeforeEditTitle(this);
                                typePassBeforeEditTitle.ShowDialog();

                                // The flag is cleared right after the check so that a later
                                // edit-title request must pass the password dialog again.
                                if (isPasswordOKForEditTitle == true) {
                                    isPasswordOKForEditTitle = false;
                                    EditTitleAllowed = true;
                                }
                            }

                            else {
                                // A Bin value other than "1", including an empty string from NULL,
                                // allows the edit with no prompt.
                                EditTitleAllowed = true;
                            }
                        }
                    }

                    // An exception anywhere above, including from a null SelectedItem, skips these
                    // two calls and is swallowed by the catch.
                    conn.Close();
                    conn.Dispose();
                }
                catch {
                }
            }

            else if (favoritesList.Visible == true) {
                // The favorites branch runs the edit-title gating for favoritesList.
                try {
                    conn = new System.Data.SQLite.SQLiteConnection(db);
                    conn.Open();

                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Bin from bin where Title = @title";
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(favoritesList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();
                    if (reader.HasRows) {
                        while (reader.Read()) {
                            string bin = reader["Bin"].ToString();

                            if (bin == "1") {
                                TypePassBeforeEditTitle typePassBeforeEditTitle = new TypePassBeforeEditTitle(this);
                                typePassBeforeEditTitle.ShowDialog();

                                if (isPasswordOKForEditTitle == true) {
                                    isPasswordOKForEditTitle = false;
                                    EditTitleAllowed = true;
                                }
                            }

                            else {
                                EditTitleAllowed = true;
                            }
                        }
                    }

                    conn.Close();
                    conn.Dispose();
                }
                catch {
                }
            }

            else if (personalList.Visible == true) {
                // The personal branch runs the same checks for personalList.
                try {
                    conn = new System.Data.SQLite.SQLiteConnection(db);
                    conn.Open();

                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Bin from bin where Title = @title";
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(personalList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();
                    if (reader.HasRows) {
                        while (reader.Read()) {
                            string bin = reader["Bin"].ToString();

                            if (bin == "1") {
                                TypePassBeforeEditTitle typePassBeforeEditTitle = new TypePassBeforeEditTitle(this);
                                typePassBeforeEditTitle.ShowDialog();

                                if (isPasswordOKForEditTitle == true) {
                                    isPasswordOKForEditTitle = false;
                                    EditTitleAllowed = true;
                                }
                            }

                            else {
                                EditTitleAllowed = true;
                            }
                        }
                    }

                    conn.Close();
                    conn.Dispose();
                }
                catch {
                }
            }

            else if (projectsList.Visible == true) {
                // The projects branch runs the same checks for projectsList.
                try {
                    conn = new System.Data.SQLite.SQLiteConnection(db);
                    conn.Open();

                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Bin from bin where Title = @title";
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(projectsList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();
                    if (reader.HasRows) {
                        while (reader.Read()) {
                            string bin = reader["Bin"].ToString();

                            if (bin == "1") {
                                TypePassBeforeEditTitle typePassBeforeEditTitle = new TypePassBeforeEditTitle(this);
                                typePassBeforeEditTitle.ShowDialog();

                                if (isPasswordOKForEditTitle == true) {
                                    isPasswordOKForEditTitle = false;
                                    EditTitleAllowed = true;
                                }
                            }

                            else {
                                EditTitleAllowed = true;
                            }
                        }
                    }

                    conn.Close();
                    conn.Dispose();
                }
                catch {
                }
            }

            else if (workList.Visible == true) {
                // The work branch runs the same checks for workList.
                try {
                    conn = new System.Data.SQLite.SQLiteConnection(db);
                    conn.Open();

                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Bin from bin where Title = @title";
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(workList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();
                    if (reader.HasRows) {
                        while (reader.Read()) {
                            string bin = reader["Bin"].ToString();

                            if (bin == "1") {
                                TypePassBeforeEditTitle typePassBeforeEditTitle = new TypePassBeforeEditTitle(this);
                                typePassBeforeEditTitle.ShowDialog();

                                if (isPasswordOKForEditTitle == true) {
                                    isPasswordOKForEditTitle = false;
                                    EditTitleAllowed = true;
                                }
                            }

                            else {
                                EditTitleAllowed = true;
                            }
                        }
                    }

                    conn.Close();
                    conn.Dispose();
                }
                catch {
                }
            }

            else if (hiddenList.Visible == true) {
                // hiddenList is checked last. If no list is visible, the method does nothing and
                // EditTitleAllowed keeps its earlier value.
                try {
                    conn = new System.Data.SQLite.SQLiteConnection(db);
                    conn.Open();

                    cmd = conn.CreateCommand();
                    cmd.CommandText = "select Bin from bin where Title = @title";
                    cmd.Parameters.AddWithValue("@title", encrlib.Encrypter.TripleDESEncrypt(hiddenList.SelectedItem.ToString()));
                    cmd.ExecuteNonQuery();

                    reader = cmd.ExecuteReader();
                    if (reader.HasRows) {
                        while (reader.Read()) {
                            string bin = reader["Bin"].ToString();

                            if (bin == "1") {
                                TypePassBeforeEditTitle typePassBeforeEditTitle = new TypePassBeforeEditTitle(this);
                                typePassBeforeEditTitle.ShowDialog();

                                // After a successful hidden-note prompt, the flag is reset here
                                // and the edit is granted. A failed or cancelled dialog leaves
                                // EditTitleAllowed as it was.
                                if (isPasswordOKForEditTitle == true) {
                                    isPasswordOKForEditTitle = false;
                                    EditTitleAllowed = true;
                                }
                            }

                            else {
                                EditTitleAllowed = true;
                            }
                        }
                    }

                    conn.Close();
                    conn.Dispose();
                }
                catch {
                }
            }
        }
    }
}
