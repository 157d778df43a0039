/*
 * Lets the user pick one of four sections for a note leaving the Hidden section and reports the
 * pick through main.sectionName. The constructor clears that field first, Load fills the combo,
 * and only OK writes a section name. Cancel, Esc and the title bar all leave the field empty, so
 * it holds the result once the window has closed.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace xnoter
{
    /// <summary>
    /// Chooses the section an unhidden note goes back to. Sets main.sectionName to the English
    /// name stored in the database (as NewNote maps its section combo), or "" on cancel.
    /// </summary>
    public class UnhideNoteToSection : XtraForm
    {
        Main main;

        private Label labelSelectSection;
        private ComboBox comboSection;
        private Button btnOK;
        private Button btnCancel;

        public UnhideNoteToSection(Main m)
        {
            InitializeComponent();
            main = m;
            // A close without OK must leave no section.
            main.sectionName = "";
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

        // Set language of the form. The item order must match the switch in btnOK_Click.
        private void SetLanguage()
        {
            this.Text = Lang.unhideThisNote;
            labelSelectSection.Text = Lang.comboSelectSection;
            comboSection.Items.Add(Lang.ComboPersonal);
            comboSection.Items.Add(Lang.ComboFavorites);
            comboSection.Items.Add(Lang.ComboProjects);
            comboSection.Items.Add(Lang.ComboWork);
            // The combo is a drop-down list with index 0 preselected, so OK always sees an index
            // from 0 to 3.
            comboSection.SelectedIndex = 0;
            btnOK.Text = Lang.btnOK;
            btnCancel.Text = Lang.btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // This maps by position; for example, index 2 (the localized Projects item) becomes
            // "Projects". Hidden is not offered.
            switch (comboSection.SelectedIndex)
            {
                case 0:
                    main.sectionName = "Personal";
                    break;

                case 1:
                    main.sectionName = "Favorites";
                    break;

                case 2:
                    main.sectionName = "Projects";
                    break;

                case 3:
                    main.sectionName = "Work";
                    break;
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Esc also reaches this handler, because btnCancel is the CancelButton.
            main.sectionName = "";
            this.Close();
        }

        private void UnhideNoteToSection_Load(object sender, EventArgs e)
        {
            LoadTheme();
            // The items are added here, so the combo starts empty after InitializeComponent.
            SetLanguage();
            SetOnTop();
        }

        private void InitializeComponent()
        {
            this.labelSelectSection = new Label();
            this.comboSection = new ComboBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // labelSelectSection
            // 
            this.labelSelectSection.AutoSize = true;
            this.labelSelectSection.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectSection.Location = new Point(9, 11);
            this.labelSelectSection.Name = "labelSelectSection";
            this.labelSelectSection.Size = new Size(88, 13);
            this.labelSelectSection.TabIndex = 3;
            this.labelSelectSection.Text = "Select a section:";
            // 
            // comboSection
            // 
            this.comboSection.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboSection.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboSection.Location = new Point(12, 27);
            this.comboSection.Name = "comboSection";
            this.comboSection.Size = new Size(249, 23);
            this.comboSection.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new Point(12, 58);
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
            this.btnCancel.Location = new Point(186, 58);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // UnhideNoteToSection
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(273, 93);
            this.Controls.Add(this.labelSelectSection);
            this.Controls.Add(this.comboSection);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UnhideNoteToSection";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Unhide this note";
            this.Load += new EventHandler(this.UnhideNoteToSection_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
