/*
 * Shows the imported file's title read-only, fills the section list at load time and, on OK,
 * inserts one row into the notes table of the local SQLite database. The combo index becomes the
 * stored section name in comboSection_SelectedIndexChanged, so the order of items added in
 * SetLanguage must match its cases. The hidden section and the password box depend on the "Psw"
 * setting. Results reach Main only through the two public fields set before the form closes.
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
    /// Lets the user choose the section of an imported TXT, PDF or DOCX file and saves it as a note,
    /// encrypted as NewNote saves one. On success it sets main.setImportedFileToBin, and
    /// main.importWithPass from the "require password" box, so that Main.RequirePasswordOrNot writes
    /// the note's bin row. Any other close leaves setImportedFileToBin false.
    /// </summary>
    public class ImportToSection : XtraForm
    {
        /// <summary>
        /// Connection string for xnoter.db in the application folder, SQLite format 3; each import
        /// opens its own connection.
        /// </summary>
        string db = "Data Source=" + Application.StartupPath + "\\xnoter.db;Version=3;";
        Main main;
        /// <summary>
        /// Title, text and date of the file; all three are encrypted into the new row, and the
        /// title also fills the read-only box.
        /// </summary>
        Main.ImportData data;
        // Section stored in the database, mapped from the combo index as in NewNote
        string section;

        private Label labelTitle;
        private TextBox txtTitle;
        private Label labelSection;
        private ComboBox comboSection;
        private CheckBox chkRequirePass;
        private Button btnOK;
        private Button btnCancel;

        public ImportToSection(Main.ImportData d, Main m)
        {
            // Must come first, since it creates txtTitle, which the constructor fills next.
            InitializeComponent();
            data = d;
            main = m;
            // The title is the file name and is not editable: Main writes the bin row under it.
            txtTitle.Text = data.importTitle;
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
            this.Text = Lang.importToSection;
            labelTitle.Text = Lang.labelTitle;
            labelSection.Text = Lang.comboSelectSection;
            chkRequirePass.Text = Lang.chkRequirePass;
            btnOK.Text = Lang.btnOK;
            btnCancel.Text = Lang.btnCancel;

            // Index 0 is Personal through index 3 Work; Hidden, when added, becomes index 4.
            comboSection.Items.Add(Lang.ComboPersonal);
            comboSection.Items.Add(Lang.ComboFavorites);
            comboSection.Items.Add(Lang.ComboProjects);
            comboSection.Items.Add(Lang.ComboWork);
            // The hidden section and the note password exist only while password protection is on.
            if (ConfigurationManager.AppSettings["Psw"] == "1")
            {
                comboSection.Items.Add(Lang.ComboHidden);
            }
            else
            {
                // With password protection off the box stays unchecked and disabled, so
                // importWithPass is set to false.
                chkRequirePass.Enabled = false;
            }
            // Moving from no selection to index 0 raises SelectedIndexChanged, which sets section
            // to "Personal", so section has a value before OK can be pressed.
            comboSection.SelectedIndex = 0;
        }

        private void comboSection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any index outside 0 to 4 leaves section unchanged; index 4 exists only when the
            // hidden section was added.
            switch (comboSection.SelectedIndex)
            {
                case 0:
                    section = "Personal";
                    break;

                case 1:
                    section = "Favorites";
                    break;

                case 2:
                    section = "Projects";
                    break;

                case 3:
                    section = "Work";
                    break;

                case 4:
                    section = "Hidden";
                    break;
            }
        }

        /// <summary>
        /// Inserts the note and returns true once ExecuteNonQuery completes; any exception, from
        /// opening the database to the insert, yields false and its details are discarded.
        /// </summary>
        private bool IsNoteImported()
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(db))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    // Last_Access is stored as '-', and the section name goes in as plain text
                    // while title, text and date pass through TripleDESEncrypt.
                    cmd.CommandText = "insert into notes (Title, Notes, Date, Last_Access, Section) values (@title, @notes, @date, '-', @section)";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(data.importTitle));
                    cmd.Parameters.AddWithValue("@notes", Encrypter.TripleDESEncrypt(data.importNote));
                    cmd.Parameters.AddWithValue("@date", Encrypter.TripleDESEncrypt(data.importDate));
                    cmd.Parameters.AddWithValue("@section", section);
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch
            {
            }
            return false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Both fields are set only after the row exists, so Main writes a bin row only for a
            // note that was saved.
            if (IsNoteImported())
            {
                main.importWithPass = chkRequirePass.Checked;
                main.setImportedFileToBin = true;
            }
            else
            {
                // On failure neither field is assigned here, and the form still closes below.
                MessageBox.Show(Lang.importError, "Xnoter", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Reached from the Cancel button and from Escape, since it is the form's CancelButton.
            main.setImportedFileToBin = false;
            this.Close();
        }

        private void ImportToSection_Load(object sender, EventArgs e)
        {
            // SetLanguage fills the combo here, so section gets its first value only when the form
            // loads.
            LoadTheme();
            SetLanguage();
            SetOnTop();
        }

        /// <summary>
        /// Also wires Load, SelectedIndexChanged and both button clicks; OK is the AcceptButton, so
        /// Enter triggers the import.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new Label();
            this.txtTitle = new TextBox();
            this.labelSection = new Label();
            this.comboSection = new ComboBox();
            this.chkRequirePass = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new Point(9, 11);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(30, 13);
            this.labelTitle.TabIndex = 5;
            this.labelTitle.Text = "Title:";
            // 
            // txtTitle
            // 
            this.txtTitle.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTitle.Location = new Point(12, 27);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.ReadOnly = true;
            this.txtTitle.Size = new Size(249, 23);
            this.txtTitle.TabIndex = 6;
            this.txtTitle.TabStop = false;
            // 
            // labelSection
            // 
            this.labelSection.AutoSize = true;
            this.labelSection.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelSection.Location = new Point(9, 58);
            this.labelSection.Name = "labelSection";
            this.labelSection.Size = new Size(90, 13);
            this.labelSection.TabIndex = 7;
            this.labelSection.Text = "Select a section:";
            // 
            // comboSection
            // 
            this.comboSection.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboSection.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboSection.Location = new Point(12, 74);
            this.comboSection.Name = "comboSection";
            this.comboSection.Size = new Size(249, 23);
            this.comboSection.TabIndex = 0;
            this.comboSection.SelectedIndexChanged += new EventHandler(this.comboSection_SelectedIndexChanged);
            // 
            // chkRequirePass
            // 
            this.chkRequirePass.AutoSize = true;
            this.chkRequirePass.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkRequirePass.Location = new Point(12, 105);
            this.chkRequirePass.Name = "chkRequirePass";
            this.chkRequirePass.Size = new Size(115, 17);
            this.chkRequirePass.TabIndex = 1;
            this.chkRequirePass.Text = "Require password";
            this.chkRequirePass.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new Point(12, 134);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new Point(186, 134);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // ImportToSection
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(273, 169);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.labelSection);
            this.Controls.Add(this.comboSection);
            this.Controls.Add(this.chkRequirePass);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportToSection";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Import to section";
            this.Load += new EventHandler(this.ImportToSection_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
