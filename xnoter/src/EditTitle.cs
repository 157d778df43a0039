/*
 * Renames a note. The dialog opens with the current title and shows how many characters are left
 * as the user types. On OK it rewrites that title in both the notes and bin tables of the local
 * SQLite database, then passes the new text to Main through newTitle. Cancel changes nothing.
 */
namespace xnoter
{
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Data.SQLite;
    using System.Drawing;
    using System.Windows.Forms;

    public class EditTitle : DevExpress.XtraEditors.XtraForm
    {
        private IContainer components;
        private SQLiteConnection conn;
        /// <summary>
        /// Points at xnoter.db beside the executable. Each update opens its own connection from
        /// this string and closes it again.
        /// </summary>
        private string db = ("Data Source=" + Application.StartupPath + @"\xnoter.db;Version=3;");
        private SQLiteCommand cmd;
        private Button btnCancel;
        private Button btnEdit;
        private TextBox txtEdit;
        private Label labelEdit;
        private string title;
        private Label labelLimit;
        private Main main;

        /// <summary>
        /// The old title is kept so the updates can find rows that still carry it. For a non-empty
        /// title, setting txtEdit.Text raises TextChanged, which fills the counter and enables OK.
        /// </summary>
        public EditTitle(Main.EditNoteTitle note, Main m)
        {
            this.InitializeComponent();
            this.main = m;
            this.title = note.title;
            this.txtEdit.Text = note.title;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Both table updates run before newTitle is set, and each one swallows its own errors, so
        /// Main gets the new title even if a write failed.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.EditNoteTitle();
            this.EditNoteTitleInBinTable();
            this.main.newTitle = this.txtEdit.Text;
            base.Close();
        }

        /// <summary>
        /// The WHERE clause compares encrypted values, so it matches only rows whose stored Title
        /// equals the encrypted old title. Every such row is renamed.
        /// </summary>
        private void EditNoteTitle()
        {
            try
            {
                this.conn = new SQLiteConnection(this.db);
                this.conn.Open();
                this.cmd = this.conn.CreateCommand();
                this.cmd.CommandText = "update notes set Title = @newTitle where Title = @oldTitle";
                this.cmd.Parameters.AddWithValue("@newTitle", encrlib.Encrypter.TripleDESEncrypt(this.txtEdit.Text));
                this.cmd.Parameters.AddWithValue("@oldTitle", encrlib.Encrypter.TripleDESEncrypt(this.title));
                this.cmd.ExecuteNonQuery();
                this.conn.Close();
                this.conn.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the same rename to the bin table.
        /// </summary>
        private void EditNoteTitleInBinTable()
        {
            try
            {
                this.conn = new SQLiteConnection(this.db);
                this.conn.Open();
                this.cmd = this.conn.CreateCommand();
                this.cmd.CommandText = "update bin set Title = @newTitle where Title = @oldTitle";
                this.cmd.Parameters.AddWithValue("@newTitle", encrlib.Encrypter.TripleDESEncrypt(this.txtEdit.Text));
                this.cmd.Parameters.AddWithValue("@oldTitle", encrlib.Encrypter.TripleDESEncrypt(this.title));
                this.cmd.ExecuteNonQuery();
                this.conn.Close();
                this.conn.Dispose();
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void EditTitle_Load(object sender, EventArgs e)
        {
            this.LoadTheme();
            this.SetLanguage();
            this.SetOnTop();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditTitle));
            this.labelEdit = new Label();
            this.txtEdit = new TextBox();
            this.btnEdit = new Button();
            this.btnCancel = new Button();
            this.labelLimit = new Label();
            base.SuspendLayout();
            this.labelEdit.AutoSize = true;
            this.labelEdit.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelEdit.Location = new Point(9, 13);
            this.labelEdit.Name = "labelEdit";
            this.labelEdit.Size = new Size(85, 13);
            this.labelEdit.TabIndex = 0;
            this.labelEdit.Text = "Enter new title:";
            this.txtEdit.Anchor = (AnchorStyles.Top | AnchorStyles.Right) | AnchorStyles.Left;
            this.txtEdit.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtEdit.Location = new Point(12, 29);
            this.txtEdit.MaxLength = 25;
            this.txtEdit.Name = "txtEdit";
            this.txtEdit.Size = new Size(166, 23);
            this.txtEdit.TabIndex = 1;
            this.txtEdit.TextChanged += new EventHandler(this.txtEdit_TextChanged);
            this.btnEdit.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnEdit.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnEdit.Location = new Point(184, 28);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(75, 23);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "OK";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnCancel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnCancel.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnCancel.Location = new Point(184, 55);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.labelLimit.Anchor = (AnchorStyles.Top | AnchorStyles.Right) | AnchorStyles.Left;
            this.labelLimit.AutoSize = true;
            this.labelLimit.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelLimit.Location = new Point(12, 55);
            this.labelLimit.Name = "labelLimit";
            this.labelLimit.Size = new Size(70, 15);
            this.labelLimit.TabIndex = 9;
            this.labelLimit.Text = "25/25 (max)";
            this.AcceptButton = this.btnEdit;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(271, 92);
            base.Controls.Add(this.labelLimit);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnEdit);
            base.Controls.Add(this.txtEdit);
            base.Controls.Add(this.labelEdit);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "EditTitle";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit note title";
            base.Load += new EventHandler(this.EditTitle_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void LoadTheme()
        {
            if (ConfigurationManager.AppSettings["app"] == "light")
            {
                base.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            }
        }

        /// <summary>
        /// This runs after InitializeComponent, so these strings replace the designer's English
        /// captions. labelLimit keeps its own text.
        /// </summary>
        private void SetLanguage()
        {
            this.Text = Lang.EditNoteTitle;
            this.labelEdit.Text = Lang.labelEdit;
            this.btnEdit.Text = Lang.btnOK;
            this.btnCancel.Text = Lang.btnCancel;
        }

        /// <summary>
        /// Only ever turns TopMost on.
        /// </summary>
        private void SetOnTop()
        {
            if (ConfigurationManager.AppSettings["Front"] == "1")
            {
                base.TopMost = true;
            }
        }

        /// <summary>
        /// Shows the characters left. With 10 characters, 10 - 25 = -15; Remove drops the sign,
        /// giving "15/25 (max)". At 25 characters the 0 becomes an empty string, and the check
        /// below turns that into "0/25 (max)". An empty box disables OK.
        /// </summary>
        private void txtEdit_TextChanged(object sender, EventArgs e)
        {
            int length = this.txtEdit.Text.Length;
            this.labelLimit.Text = (length - 25).ToString().Remove(0, 1) + "/25 (max)";
            if (this.labelLimit.Text == "/25 (max)")
            {
                this.labelLimit.Text = "0/25 (max)";
            }
            if (this.txtEdit.Text == "")
            {
                this.btnEdit.Enabled = false;
            }
            else
            {
                this.btnEdit.Enabled = true;
            }
        }
    }
}
