/*
 * Shows the sticky-note options as a small dialog and saves each one as soon as it changes. On
 * load it applies the theme, fills the texts and the colour list, then sets each control from the
 * stored keys. Every change handler writes its key through the one SaveParams, so nothing is left
 * to commit on close. The colour list must be filled before the settings are read, because the
 * stored index picks an entry in it.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace xnoter
{
    /// <summary>
    /// The sticky-note options of the Settings page, for stickies-only mode where Main and its
    /// Settings window are hidden, so it opens on the screen and on top. Each change is saved at
    /// once to the same keys; stickies read them when they open.
    /// </summary>
    public class StickiesSettings : XtraForm
    {
        /// <summary>
        /// Shared by every change handler, and each handler writes a single key.
        /// </summary>
        SaveParams sp = new SaveParams();

        public StickiesSettings()
        {
            InitializeComponent();
        }

        private void LoadTheme()
        {
            if (ConfigurationManager.AppSettings["app"] == "light")
                this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
        }

        private void SetLanguage()
        {
            this.Text = Lang.stickiesOptions;
            labelStickiesColor.Text = Lang.stickiesDefaultColorString;
            chkShuffleColors.Text = Lang.chkShuffleColors;
            labelWhenChangeFromNote.Text = Lang.labelWhenChangeFromNote;
            rbColorAsDefault.Text = Lang.rbColorAsDefault;
            rbSetColorIndividually.Text = Lang.rbSetColorIndividually;
            labelStickiesFontStyle.Text = Lang.labelStickiesFontStyle;
            rbStickiesSavedNotesFont.Text = Lang.rbStickiesSavedNotesFont;
            rbStickiesOwnFont.Text = Lang.rbStickiesOwnFont;
            chkConfirmStickiesClose.Text = Lang.chkStickiesConfirmClose;
            btnOK.Text = Lang.btnOK;
            // The names are added in Palette order, so a combo index is also a Palette index.
            comboColor.Items.AddRange(StickyNoteForm.PaletteNames());
        }

        private void LoadSettings()
        {
            try
            {
                // A missing key makes int.Parse throw, and a value outside 0–9 makes SelectedIndex
                // throw; either way the catch leaves nothing selected and the swatch unpainted. A
                // valid index fires comboColor_SelectedIndexChanged, which paints the swatch and
                // writes the same value back.
                comboColor.SelectedIndex = int.Parse(ConfigurationManager.AppSettings["StickiesDefaultColor"]);
            }
            catch { }
            // Setting true fires chkShuffleColors_CheckedChanged, which also disables the colour
            // list. With false the checkbox does not change, so no event fires and the list stays
            // enabled.
            chkShuffleColors.Checked = ConfigurationManager.AppSettings["StickiesShuffle"] == "1";
            // Only "current" picks the per-sticky choice. A missing or other value falls to the
            // default choice, and its handler then stores "default".
            if (ConfigurationManager.AppSettings["StickiesColorSet"] == "current")
                rbSetColorIndividually.Checked = true;
            else
                rbColorAsDefault.Checked = true;
            // Only "true" picks the own font, and rbStickiesOwnFont's handler then writes "true"
            // back; the other branch fires no handler.
            if (ConfigurationManager.AppSettings["UseStickiesOwnFont"] == "true")
                rbStickiesOwnFont.Checked = true;
            else
                rbStickiesSavedNotesFont.Checked = true;
            chkConfirmStickiesClose.Checked = ConfigurationManager.AppSettings["ConfirmStickiesX"] == "true";
        }

        private void comboColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            panelColor.BackColor = StickyNoteForm.Palette[comboColor.SelectedIndex];
            sp.SaveSettings("StickiesDefaultColor", comboColor.SelectedIndex.ToString());
        }

        /// <summary>
        /// Shuffled colours make a default colour meaningless, so its choice is disabled, as on
        /// the Settings page.
        /// </summary>
        private void chkShuffleColors_CheckedChanged(object sender, EventArgs e)
        {
            sp.SaveSettings("StickiesShuffle", chkShuffleColors.Checked ? "1" : "0");
            comboColor.Enabled = !chkShuffleColors.Checked;
        }

        private void rbColorAsDefault_CheckedChanged(object sender, EventArgs e)
        {
            // Only this button of the pair is wired. CheckedChanged fires on both check and
            // uncheck, so choosing the other button also lands here and writes "current".
            sp.SaveSettings("StickiesColorSet", rbColorAsDefault.Checked ? "default" : "current");
        }

        private void rbStickiesOwnFont_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing the saved-notes font unchecks this button, so that choice is stored here as
            // "false".
            sp.SaveSettings("UseStickiesOwnFont", rbStickiesOwnFont.Checked ? "true" : "false");
        }

        private void chkConfirmStickiesClose_CheckedChanged(object sender, EventArgs e)
        {
            sp.SaveSettings("ConfirmStickiesX", chkConfirmStickiesClose.Checked ? "true" : "false");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Every change has already been saved, so closing only dismisses the dialog.
            this.Close();
        }

        private void StickiesSettings_Load(object sender, EventArgs e)
        {
            LoadTheme();
            SetLanguage();
            LoadSettings();
        }

        private System.ComponentModel.IContainer components = null;
        private Label labelStickiesColor;
        private ComboBox comboColor;
        private Panel panelColor;
        private CheckBox chkShuffleColors;
        private Label labelWhenChangeFromNote;
        private Panel panelColorSet;
        private RadioButton rbColorAsDefault;
        private RadioButton rbSetColorIndividually;
        private Label labelStickiesFontStyle;
        private Panel panelFont;
        private RadioButton rbStickiesSavedNotesFont;
        private RadioButton rbStickiesOwnFont;
        private CheckBox chkConfirmStickiesClose;
        private Button btnOK;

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
            this.labelStickiesColor = new Label();
            this.comboColor = new ComboBox();
            this.panelColor = new Panel();
            this.chkShuffleColors = new CheckBox();
            this.labelWhenChangeFromNote = new Label();
            this.panelColorSet = new Panel();
            this.rbColorAsDefault = new RadioButton();
            this.rbSetColorIndividually = new RadioButton();
            this.labelStickiesFontStyle = new Label();
            this.panelFont = new Panel();
            this.rbStickiesSavedNotesFont = new RadioButton();
            this.rbStickiesOwnFont = new RadioButton();
            this.chkConfirmStickiesClose = new CheckBox();
            this.btnOK = new Button();
            this.panelColorSet.SuspendLayout();
            this.panelFont.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelStickiesColor
            // 
            this.labelStickiesColor.AutoSize = true;
            this.labelStickiesColor.Location = new Point(9, 9);
            this.labelStickiesColor.Name = "labelStickiesColor";
            this.labelStickiesColor.Text = "Default color:";
            // 
            // comboColor
            // 
            this.comboColor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboColor.Location = new Point(12, 27);
            this.comboColor.Name = "comboColor";
            this.comboColor.Size = new Size(150, 21);
            this.comboColor.TabIndex = 0;
            this.comboColor.SelectedIndexChanged += new EventHandler(this.comboColor_SelectedIndexChanged);
            // 
            // panelColor
            // 
            this.panelColor.BorderStyle = BorderStyle.FixedSingle;
            this.panelColor.Location = new Point(170, 27);
            this.panelColor.Name = "panelColor";
            this.panelColor.Size = new Size(24, 21);
            // 
            // chkShuffleColors
            // 
            this.chkShuffleColors.AutoSize = true;
            this.chkShuffleColors.Location = new Point(12, 56);
            this.chkShuffleColors.Name = "chkShuffleColors";
            this.chkShuffleColors.TabIndex = 1;
            this.chkShuffleColors.Text = "Shuffle colors";
            this.chkShuffleColors.UseVisualStyleBackColor = true;
            this.chkShuffleColors.CheckedChanged += new EventHandler(this.chkShuffleColors_CheckedChanged);
            // 
            // labelWhenChangeFromNote
            // 
            this.labelWhenChangeFromNote.AutoSize = true;
            this.labelWhenChangeFromNote.Location = new Point(9, 84);
            this.labelWhenChangeFromNote.Name = "labelWhenChangeFromNote";
            this.labelWhenChangeFromNote.Text = "When I change the color of a sticky:";
            // 
            // panelColorSet
            // 
            this.panelColorSet.Controls.Add(this.rbColorAsDefault);
            this.panelColorSet.Controls.Add(this.rbSetColorIndividually);
            this.panelColorSet.Location = new Point(12, 102);
            this.panelColorSet.Name = "panelColorSet";
            this.panelColorSet.Size = new Size(290, 44);
            this.panelColorSet.TabIndex = 2;
            // 
            // rbColorAsDefault
            // 
            this.rbColorAsDefault.AutoSize = true;
            this.rbColorAsDefault.Location = new Point(0, 0);
            this.rbColorAsDefault.Name = "rbColorAsDefault";
            this.rbColorAsDefault.TabIndex = 0;
            this.rbColorAsDefault.Text = "Set it as the default color";
            this.rbColorAsDefault.UseVisualStyleBackColor = true;
            this.rbColorAsDefault.CheckedChanged += new EventHandler(this.rbColorAsDefault_CheckedChanged);
            // 
            // rbSetColorIndividually
            // 
            this.rbSetColorIndividually.AutoSize = true;
            this.rbSetColorIndividually.Location = new Point(0, 22);
            this.rbSetColorIndividually.Name = "rbSetColorIndividually";
            this.rbSetColorIndividually.TabIndex = 1;
            this.rbSetColorIndividually.Text = "Change that sticky only";
            this.rbSetColorIndividually.UseVisualStyleBackColor = true;
            // 
            // labelStickiesFontStyle
            // 
            this.labelStickiesFontStyle.AutoSize = true;
            this.labelStickiesFontStyle.Location = new Point(9, 154);
            this.labelStickiesFontStyle.Name = "labelStickiesFontStyle";
            this.labelStickiesFontStyle.Text = "Font:";
            // 
            // panelFont
            // 
            this.panelFont.Controls.Add(this.rbStickiesSavedNotesFont);
            this.panelFont.Controls.Add(this.rbStickiesOwnFont);
            this.panelFont.Location = new Point(12, 172);
            this.panelFont.Name = "panelFont";
            this.panelFont.Size = new Size(290, 44);
            this.panelFont.TabIndex = 3;
            // 
            // rbStickiesSavedNotesFont
            // 
            this.rbStickiesSavedNotesFont.AutoSize = true;
            this.rbStickiesSavedNotesFont.Location = new Point(0, 0);
            this.rbStickiesSavedNotesFont.Name = "rbStickiesSavedNotesFont";
            this.rbStickiesSavedNotesFont.TabIndex = 0;
            this.rbStickiesSavedNotesFont.Text = "The font of the saved notes";
            this.rbStickiesSavedNotesFont.UseVisualStyleBackColor = true;
            // 
            // rbStickiesOwnFont
            // 
            this.rbStickiesOwnFont.AutoSize = true;
            this.rbStickiesOwnFont.Location = new Point(0, 22);
            this.rbStickiesOwnFont.Name = "rbStickiesOwnFont";
            this.rbStickiesOwnFont.TabIndex = 1;
            this.rbStickiesOwnFont.Text = "The stickies' own font";
            this.rbStickiesOwnFont.UseVisualStyleBackColor = true;
            this.rbStickiesOwnFont.CheckedChanged += new EventHandler(this.rbStickiesOwnFont_CheckedChanged);
            // 
            // chkConfirmStickiesClose
            // 
            this.chkConfirmStickiesClose.AutoSize = true;
            this.chkConfirmStickiesClose.Location = new Point(12, 224);
            this.chkConfirmStickiesClose.Name = "chkConfirmStickiesClose";
            this.chkConfirmStickiesClose.TabIndex = 4;
            this.chkConfirmStickiesClose.Text = "Confirm before closing a sticky";
            this.chkConfirmStickiesClose.UseVisualStyleBackColor = true;
            this.chkConfirmStickiesClose.CheckedChanged += new EventHandler(this.chkConfirmStickiesClose_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(227, 254);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // StickiesSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(314, 289);
            this.Controls.Add(this.labelStickiesColor);
            this.Controls.Add(this.comboColor);
            this.Controls.Add(this.panelColor);
            this.Controls.Add(this.chkShuffleColors);
            this.Controls.Add(this.labelWhenChangeFromNote);
            this.Controls.Add(this.panelColorSet);
            this.Controls.Add(this.labelStickiesFontStyle);
            this.Controls.Add(this.panelFont);
            this.Controls.Add(this.chkConfirmStickiesClose);
            this.Controls.Add(this.btnOK);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StickiesSettings";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sticky notes options";
            this.TopMost = true;
            this.Load += new EventHandler(this.StickiesSettings_Load);
            this.panelColorSet.ResumeLayout(false);
            this.panelColorSet.PerformLayout();
            this.panelFont.ResumeLayout(false);
            this.panelFont.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
