/*
 * Shows the trash table in a list and acts on it through SQL batches against the same database
 * file. Load applies theme, language and the top-most setting, then ReadTrash fills the list,
 * giving each item its rowid in Tag and its decrypted text in a fifth sub item. Selecting a row
 * shows that text and enables the buttons. Restore and permanent delete go through RunOnSelected,
 * which binds @id to the selected rowid, runs the batch, reloads the list and closes the window
 * once it is empty.
 */
using System;
using System.Configuration;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using encrlib;

namespace xnoter
{
    /// <summary>
    /// The recycle bin: lists the rows of the trash table, decrypted. A note can be restored to its
    /// section, deleted for good, or the whole trash emptied. The trash keeps a note's bin row (no
    /// trash path removes it), so a restore keeps that row, or writes an unprotected one ("0") if it
    /// is missing; a permanent delete removes it, as Main's permanent delete does, unless another
    /// note or trashed note still has that title. Main is refreshed after a restore.
    /// </summary>
    public class Trash : XtraForm
    {
        /// <summary>
        /// Each operation opens its own connection to xnoter.db in the program folder and closes it
        /// when its using block ends.
        /// </summary>
        string db = "Data Source=" + Application.StartupPath + "\\xnoter.db;Version=3;";
        /// <summary>
        /// Read for its visibility in the constructor and refreshed after a restore.
        /// </summary>
        Main main;

        private Label labelRecycledNotes;
        private ListView trashList;
        private ColumnHeader columnTitle;
        private ColumnHeader columnCreated;
        private ColumnHeader columnLastAccess;
        private ColumnHeader columnSection;
        private Label labelContent;
        private TextBox txtNote;
        private Button btnRestore;
        private Button btnDelete;
        private Button btnEmpty;
        private Button btnClose;

        public Trash(Main m)
        {
            InitializeComponent();
            main = m;
            // Opened from the tray while Main is hidden, the window must be reachable on its own.
            this.ShowInTaskbar = !main.Visible;
        }

        // Load the theme
        private void LoadTheme()
        {
            // Only the value "light" adds a shadow border; any other or missing value keeps the
            // default.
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
            this.Text = Lang.trashWindow;
            labelRecycledNotes.Text = Lang.labelRecycledNotes;
            columnTitle.Text = Lang.XTrashListColumn_Title;
            columnCreated.Text = Lang.XTrashListColumn_Created;
            columnLastAccess.Text = Lang.XTrashListColumn_LastAccess;
            columnSection.Text = Lang.XTrashListColumn_Section;
            labelContent.Text = Lang.labelContent;
            btnRestore.Text = Lang.btnRestore;
            btnDelete.Text = Lang.deletePermanent;
            btnEmpty.Text = Lang.btnEmpty;
            btnClose.Text = Lang.btnClose;
        }

        // The section is stored in English; it is shown in the user's language.
        private string SectionText(string section)
        {
            switch (section)
            {
                case "Personal":
                    return Lang.ComboPersonal;
                case "Favorites":
                    return Lang.ComboFavorites;
                case "Projects":
                    return Lang.ComboProjects;
                case "Work":
                    return Lang.ComboWork;
                case "Hidden":
                    return Lang.ComboHidden;
            }
            return section;
        }

        /// <summary>
        /// Fills the list from the trash table, newest first. Each item keeps the row's rowid in Tag
        /// and the decrypted note text in its last hidden sub item.
        /// </summary>
        private void ReadTrash()
        {
            trashList.Items.Clear();
            txtNote.Clear();

            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(db))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    // The rowid is aliased as RowKey and then stored in each item's Tag.
                    cmd.CommandText = "select rowid as RowKey, Title, Notes, Date, Last_Access, Section from trash order by rowid desc";
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Title, Date, Last_Access and Notes are each decrypted; Section is
                            // read as it is.
                            ListViewItem item = new ListViewItem(Encrypter.TripleDESDecrypt(reader["Title"].ToString()));
                            item.SubItems.Add(Encrypter.TripleDESDecrypt(reader["Date"].ToString()));
                            item.SubItems.Add(Encrypter.TripleDESDecrypt(reader["Last_Access"].ToString()));
                            item.SubItems.Add(SectionText(reader["Section"].ToString()));
                            // This is sub item index 4, and the list has only four column headers,
                            // so this text is not displayed; it is read back when the row is
                            // selected.
                            item.SubItems.Add(Encrypter.TripleDESDecrypt(reader["Notes"].ToString()));
                            // This is stored as a long because RunOnSelected unboxes Tag with
                            // (long), which throws for any other boxed type.
                            item.Tag = Convert.ToInt64(reader["RowKey"]);
                            trashList.Items.Add(item);
                        }
                    }
                }
            }
            catch
            {
            }

            // Clear dropped the selection, so Restore and Delete stay off until a row is chosen
            // again.
            SetButtons();
        }

        private void SetButtons()
        {
            // Restore and Delete need a selected row; Empty needs at least one row.
            btnRestore.Enabled = trashList.SelectedItems.Count > 0;
            btnDelete.Enabled = trashList.SelectedItems.Count > 0;
            btnEmpty.Enabled = trashList.Items.Count > 0;
        }

        // Runs the statements with @id = the selected row, then reloads the list. When the trash is
        // empty afterwards there is nothing left to show, so the window closes.
        private void RunOnSelected(string sql)
        {
            // Without a selection, SelectedItems[0] would throw, so nothing runs.
            if (trashList.SelectedItems.Count == 0)
                return;

            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(db))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sql;
                    // Every statement in the batch shares this one parameter; for example, rowid 7
                    // makes each @id in the text mean 7.
                    cmd.Parameters.AddWithValue("@id", (long)trashList.SelectedItems[0].Tag);
                    cmd.ExecuteNonQuery();
                }
            }
            catch
            {
            }

            ReadTrash();
            if (trashList.Items.Count == 0)
                this.Close();
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            // The stored values are already encrypted, so they are copied as they are.
            RunOnSelected("insert into notes (Title, Notes, Date, Last_Access, Section) " +
                          "select Title, Notes, Date, Last_Access, Section from trash where rowid = @id; " +
                          "insert into bin (Title, Bin) select Title, '0' from trash where rowid = @id " +
                          "and not exists (select 1 from bin where bin.Title = trash.Title); " +
                          "delete from trash where rowid = @id;");

            // Main reloads its notes, hint label and saved-notes list; these calls still run when
            // RunOnSelected has just closed this window.
            main.ReadData();
            main.SetLabelHintText();
            main.UpdateSavedList();
        }

        /// <summary>
        /// The bin delete comes first because its subquery reads the title from the trash row about
        /// to go. For example, with two trashed notes titled "A", deleting one keeps the bin row,
        /// since the other matches with a different rowid. Deleting the last one removes that row
        /// unless a live note is titled "A".
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            RunOnSelected("delete from bin where Title = (select Title from trash where rowid = @id) " +
                          "and not exists (select 1 from notes where notes.Title = bin.Title) " +
                          "and not exists (select 1 from trash where trash.Title = bin.Title and trash.rowid <> @id); " +
                          "delete from trash where rowid = @id;");
        }

        private void btnEmpty_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes leaves the trash untouched.
            if (MessageBox.Show(Lang.emptyTrash, Lang.trashWindow, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(db))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    // Bin rows are cleared first, while the trash titles they are matched against
                    // still exist; a title also used by a live note keeps its row.
                    cmd.CommandText = "delete from bin where exists (select 1 from trash where trash.Title = bin.Title) " +
                                      "and not exists (select 1 from notes where notes.Title = bin.Title); " +
                                      "delete from trash;";
                    cmd.ExecuteNonQuery();
                }
            }
            catch
            {
            }

            // The window closes after the attempt, since an emptied trash leaves nothing to list.
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void trashList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also fires when the selection is lost; the count is then 0 and the box is
            // cleared.
            txtNote.Text = trashList.SelectedItems.Count > 0 ? trashList.SelectedItems[0].SubItems[4].Text : "";
            SetButtons();
        }

        private void Trash_Load(object sender, EventArgs e)
        {
            LoadTheme();
            SetLanguage();
            SetOnTop();
            ReadTrash();
        }

        private void InitializeComponent()
        {
            this.labelRecycledNotes = new Label();
            this.trashList = new ListView();
            this.columnTitle = new ColumnHeader();
            this.columnCreated = new ColumnHeader();
            this.columnLastAccess = new ColumnHeader();
            this.columnSection = new ColumnHeader();
            this.labelContent = new Label();
            this.txtNote = new TextBox();
            this.btnRestore = new Button();
            this.btnDelete = new Button();
            this.btnEmpty = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // labelRecycledNotes
            // 
            this.labelRecycledNotes.AutoSize = true;
            this.labelRecycledNotes.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelRecycledNotes.Location = new Point(9, 11);
            this.labelRecycledNotes.Name = "labelRecycledNotes";
            this.labelRecycledNotes.Size = new Size(88, 13);
            this.labelRecycledNotes.TabIndex = 6;
            this.labelRecycledNotes.Text = "Recycled notes:";
            // 
            // columns
            // 
            this.columnTitle.Text = "Title";
            this.columnTitle.Width = 160;
            this.columnCreated.Text = "Created";
            this.columnCreated.Width = 150;
            this.columnLastAccess.Text = "Last access";
            this.columnLastAccess.Width = 130;
            this.columnSection.Text = "Section";
            this.columnSection.Width = 90;
            // 
            // trashList
            // 
            this.trashList.Columns.AddRange(new ColumnHeader[] { this.columnTitle, this.columnCreated, this.columnLastAccess, this.columnSection });
            this.trashList.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.trashList.FullRowSelect = true;
            this.trashList.HideSelection = false;
            this.trashList.Location = new Point(12, 27);
            this.trashList.MultiSelect = false;
            this.trashList.Name = "trashList";
            this.trashList.Size = new Size(540, 180);
            this.trashList.TabIndex = 0;
            this.trashList.UseCompatibleStateImageBehavior = false;
            this.trashList.View = View.Details;
            this.trashList.SelectedIndexChanged += new EventHandler(this.trashList_SelectedIndexChanged);
            // 
            // labelContent
            // 
            this.labelContent.AutoSize = true;
            this.labelContent.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelContent.Location = new Point(9, 215);
            this.labelContent.Name = "labelContent";
            this.labelContent.Size = new Size(50, 13);
            this.labelContent.TabIndex = 7;
            this.labelContent.Text = "Content:";
            // 
            // txtNote
            // 
            this.txtNote.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtNote.Location = new Point(12, 231);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ReadOnly = true;
            this.txtNote.ScrollBars = ScrollBars.Vertical;
            this.txtNote.Size = new Size(540, 90);
            this.txtNote.TabIndex = 5;
            // 
            // btnRestore
            // 
            this.btnRestore.Enabled = false;
            this.btnRestore.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnRestore.Location = new Point(12, 331);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new Size(110, 23);
            this.btnRestore.TabIndex = 1;
            this.btnRestore.Text = "Restore";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new EventHandler(this.btnRestore_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new Point(128, 331);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(125, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete permanently";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnEmpty
            // 
            this.btnEmpty.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnEmpty.Location = new Point(259, 331);
            this.btnEmpty.Name = "btnEmpty";
            this.btnEmpty.Size = new Size(110, 23);
            this.btnEmpty.TabIndex = 3;
            this.btnEmpty.Text = "Empty trash";
            this.btnEmpty.UseVisualStyleBackColor = true;
            this.btnEmpty.Click += new EventHandler(this.btnEmpty_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new Point(477, 331);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // Trash
            // 
            this.CancelButton = this.btnClose;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(564, 366);
            this.Controls.Add(this.labelRecycledNotes);
            this.Controls.Add(this.trashList);
            this.Controls.Add(this.labelContent);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEmpty);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Trash";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Trash";
            this.Load += new EventHandler(this.Trash_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
