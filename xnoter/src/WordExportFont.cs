/*
 * Lets the user pick the font for DOCX exports from the font names already listed on a Settings
 * form, and stores the choice under the "WEFont" app setting. Loading applies the theme, language
 * and always-on-top options, then selects the stored name. Each selection change updates the
 * preview and saves at once, so OK only closes the form.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace xnoter
{
    /// <summary>
    /// The font of the notes exported as DOCX ("WEFont"). Like the share font on the Settings
    /// page, every choice is saved at once and previewed at 9 points.
    /// </summary>
    public class WordExportFont : XtraForm
    {
        private readonly SaveParams sp = new SaveParams();
        private System.ComponentModel.IContainer components = null;
        private Label labelSelectFont;
        private ComboBox comboFonts;
        private Button btnDefault;
        private TextBox txtPreview;
        private Button btnOK;

        public WordExportFont(Settings s)
        {
            // The copied items must be in the list before Load runs, so the stored name can be
            // found there.
            InitializeComponent();
            // The same names as the share font list of Settings.
            foreach (object font in s.comboFonts.Items)
                comboFonts.Items.Add(font);
        }

        private void LoadTheme()
        {
            if (ConfigurationManager.AppSettings["app"] == "light")
                this.FormBorderEffect = FormBorderEffect.Shadow;
        }

        private void SetOnTop()
        {
            if (ConfigurationManager.AppSettings["Front"] == "1")
                this.TopMost = true;
        }

        private void SetLanguage()
        {
            this.Text = Lang.DOCXFilesFont;
            labelSelectFont.Text = Lang.labelSelectFont;
            btnDefault.Text = Lang.btnDefault;
            btnOK.Text = Lang.btnOK;
        }

        private void WordExportFont_Load(object sender, EventArgs e)
        {
            LoadTheme();
            SetLanguage();
            SetOnTop();
            // If the stored name is not in the list, IndexOf returns -1 and nothing is selected.
            comboFonts.SelectedIndex = comboFonts.Items.IndexOf(ConfigurationManager.AppSettings["WEFont"]);
        }

        private void comboFonts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the chosen font at a fixed 9 points in the sample text box.
            txtPreview.Font = new Font(comboFonts.Text, 9, FontStyle.Regular);
            sp.SaveSettings("WEFont", comboFonts.Text);
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Selecting "Segoe UI" fires SelectedIndexChanged, which previews and saves it; the
            // save below still writes it when the index did not change or the name is absent.
            comboFonts.SelectedIndex = comboFonts.Items.IndexOf("Segoe UI");
            sp.SaveSettings("WEFont", "Segoe UI");
        }

        private void txtPreview_Enter(object sender, EventArgs e)
        {
            // Clearing the active control keeps focus and the caret out of the read-only preview.
            this.ActiveControl = null;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelSelectFont = new Label();
            this.comboFonts = new ComboBox();
            this.btnDefault = new Button();
            this.txtPreview = new TextBox();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // labelSelectFont
            // 
            this.labelSelectFont.AutoSize = true;
            this.labelSelectFont.Location = new Point(9, 11);
            this.labelSelectFont.Name = "labelSelectFont";
            this.labelSelectFont.Size = new Size(64, 13);
            this.labelSelectFont.TabIndex = 4;
            this.labelSelectFont.Text = "Select font:";
            // 
            // comboFonts
            // 
            this.comboFonts.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboFonts.FormattingEnabled = true;
            this.comboFonts.Location = new Point(12, 30);
            this.comboFonts.Name = "comboFonts";
            this.comboFonts.Size = new Size(187, 21);
            this.comboFonts.TabIndex = 0;
            this.comboFonts.SelectedIndexChanged += new EventHandler(this.comboFonts_SelectedIndexChanged);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new Point(205, 29);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new Size(90, 23);
            this.btnDefault.TabIndex = 1;
            this.btnDefault.Text = "Default";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new EventHandler(this.btnDefault_Click);
            // 
            // txtPreview
            // 
            this.txtPreview.Location = new Point(12, 58);
            this.txtPreview.Name = "txtPreview";
            this.txtPreview.ReadOnly = true;
            this.txtPreview.Size = new Size(283, 21);
            this.txtPreview.TabIndex = 3;
            this.txtPreview.Text = "AaBbCcXxYyZz";
            this.txtPreview.Enter += new EventHandler(this.txtPreview_Enter);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(220, 92);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // WordExportFont
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(307, 127);
            this.Controls.Add(this.labelSelectFont);
            this.Controls.Add(this.comboFonts);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.txtPreview);
            this.Controls.Add(this.btnOK);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WordExportFont";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Font of DOCX files";
            this.Load += new EventHandler(this.WordExportFont_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
