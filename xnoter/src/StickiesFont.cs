/*
 * Shows a small dialog where the user picks the font family, size and style of a sticky note's
 * text. Each choice is applied to the note's text box at once and saved through SaveParams under
 * the StickiesFont, StickiesFontSize and StickiesFontStyle keys. The constructor places the dialog
 * just below and to the right of the note. Load then sets up the theme, the translated labels, the
 * font list and the saved selection, in that order. The restore step works by setting combo
 * indexes, which fires the same SelectedIndexChanged handlers that save and apply user edits, so
 * OK only has to close the form.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using xnoter.Classes;
using Font = System.Drawing.Font;
namespace xnoter
{
    public class StickiesFont : XtraForm
    {
        /// <summary>
        /// Note whose txtNote text box receives every font change made here.
        /// </summary>
        private StickyNoteForm stickies;
        /// <summary>
        /// Screen position worked out in the constructor and applied as Location in the Load
        /// handler.
        /// </summary>
        private int x;
        private int y;
        private IContainer components;
        private ComboBox comboFonts;
        private ComboBox comboFontSize;
        private ComboBox comboFontStyle;
        private Label labelFont;
        private Label labelSize;
        private Label labelStyle;
        private Button btnOK;
        /// <summary>
        /// Writes setting keys; each handled change calls it three times, once per key.
        /// </summary>
        private readonly SaveParams sp = new SaveParams();

        public StickiesFont(StickyNoteForm.FormLocation loc, StickyNoteForm st)
        {
            InitializeComponent();
            stickies = st;
            // Offsets the dialog from the note's own position: a note at (300, 200) gets the
            // dialog at (310, 250). StartPosition is Manual in InitializeComponent, so the
            // Location set in Load is used as given.
            x = loc.x + 10;
            y = loc.y + 50;
            
            // When the note is always on top, the dialog is made topmost as well so it can sit
            // above the note.
            if (loc.isOnTop)
            {
                TopMost = true;
            }
        }

        private void SetLanguage()
        {
            // Reuses the button caption as the title with any "..." removed, so a caption such as
            // "Font..." gives "Font" here and "Font:" on the label.
            Text = Lang.btnFont.Replace("...", "");
            labelFont.Text = Lang.btnFont.Replace("...", "") + ":";
            labelSize.Text = Lang.labelSize;
            labelStyle.Text = Lang.labelStyle;
            btnOK.Text = Lang.btnOK;
            // Order matters: GetSavedFont and the three handlers read index 0, 1 and 2 as Regular,
            // Bold and Italic, whatever the translated text is. Items are appended on each call,
            // so this runs only once, from Load.
            comboFontStyle.Items.Add(Lang.Regular);
            comboFontStyle.Items.Add(Lang.Bold);
            comboFontStyle.Items.Add(Lang.Italic);
        }

        /// <summary>
        ///     Loads the theme.
        /// </summary>
        private void LoadTheme()
        {
            // Light
            if (ConfigurationManager.AppSettings["app"] == "light")
            {
                // Only the "light" app setting changes anything; any other value keeps the
                // designer appearance.
                FormBorderEffect = FormBorderEffect.Shadow;
                // The Simple-style list is always drawn open, so it takes the form's background
                // colour to match the light theme.
                comboFonts.BackColor = BackColor;
            }
        }

        private void LoadFonts()
        {
            // Without AppFonts.dll beside the executable the list stays empty, so no font is ever
            // selected and every change handler returns before saving or applying anything.
            if (!File.Exists(Application.StartupPath + @"\AppFonts.dll")) return;
            
            // Clears the list so it holds only the fixed names below, in this order. GetSavedFont
            // matches the saved name against these items, so a saved name not listed here restores
            // no font.
            comboFonts.Items.Clear();
            comboFonts.Items.Add(AppFonts.FontNames.Arial);
            comboFonts.Items.Add(AppFonts.FontNames.Bahnschrift);
            comboFonts.Items.Add(AppFonts.FontNames.Calibri);
            comboFonts.Items.Add(AppFonts.FontNames.Cambria);
            comboFonts.Items.Add(AppFonts.FontNames.Candara);
            comboFonts.Items.Add(AppFonts.FontNames.ComicSansMS);
            comboFonts.Items.Add(AppFonts.FontNames.Consolas);
            comboFonts.Items.Add(AppFonts.FontNames.Constantia);
            comboFonts.Items.Add(AppFonts.FontNames.Corbel);
            comboFonts.Items.Add(AppFonts.FontNames.CourierNew);
            comboFonts.Items.Add(AppFonts.FontNames.Ebrima);
            comboFonts.Items.Add(AppFonts.FontNames.Gabriola);
            comboFonts.Items.Add(AppFonts.FontNames.Gadugi);
            comboFonts.Items.Add(AppFonts.FontNames.Georgia);
            comboFonts.Items.Add(AppFonts.FontNames.HoloLensMDL2Assets);
            comboFonts.Items.Add(AppFonts.FontNames.Impact);
            comboFonts.Items.Add(AppFonts.FontNames.InkFree);
            comboFonts.Items.Add(AppFonts.FontNames.JavaneseText);
            comboFonts.Items.Add(AppFonts.FontNames.LeelawadeeUI);
            comboFonts.Items.Add(AppFonts.FontNames.LucidaConsole);
            comboFonts.Items.Add(AppFonts.FontNames.LucidaSansUnicode);
            comboFonts.Items.Add(AppFonts.FontNames.MalgunGothic);
            comboFonts.Items.Add(AppFonts.FontNames.Marlett);
            comboFonts.Items.Add(AppFonts.FontNames.MicrosoftHimalaya);
            comboFonts.Items.Add(AppFonts.FontNames.MicrosoftJhengHei);
            comboFonts.Items.Add(AppFonts.FontNames.MicrosoftPhagsPa);
            comboFonts.Items.Add(AppFonts.FontNames.MicrosoftSansSerif);
            comboFonts.Items.Add(AppFonts.FontNames.MicrosoftYaHei);
            comboFonts.Items.Add(AppFonts.FontNames.MicrosoftYiBaiti);
            comboFonts.Items.Add(AppFonts.FontNames.MingLiUExtB);
            comboFonts.Items.Add(AppFonts.FontNames.MongolianBaiti);
            comboFonts.Items.Add(AppFonts.FontNames.MSGothic);
            comboFonts.Items.Add(AppFonts.FontNames.MSPGothic);
            comboFonts.Items.Add(AppFonts.FontNames.MSUIGothic);
            comboFonts.Items.Add(AppFonts.FontNames.MVBoli);
            comboFonts.Items.Add(AppFonts.FontNames.MyanmarText);
            comboFonts.Items.Add(AppFonts.FontNames.NirmalaUI);
            comboFonts.Items.Add(AppFonts.FontNames.NSimSun);
            comboFonts.Items.Add(AppFonts.FontNames.OpenSans);
            comboFonts.Items.Add(AppFonts.FontNames.PalatinoLinotype);
            comboFonts.Items.Add(AppFonts.FontNames.PMingLiUExtB);
            comboFonts.Items.Add(AppFonts.FontNames.SegoeMDL2Assets);
            comboFonts.Items.Add(AppFonts.FontNames.SegoePrint);
            comboFonts.Items.Add(AppFonts.FontNames.SegoeScript);
            comboFonts.Items.Add(AppFonts.FontNames.SegoeUI);
            comboFonts.Items.Add(AppFonts.FontNames.SimSun);
            comboFonts.Items.Add(AppFonts.FontNames.SimSunExtB);
            comboFonts.Items.Add(AppFonts.FontNames.Sitka);
            comboFonts.Items.Add(AppFonts.FontNames.SitkaBanner);
            comboFonts.Items.Add(AppFonts.FontNames.SitkaDisplay);
            comboFonts.Items.Add(AppFonts.FontNames.SitkaHeading);
            comboFonts.Items.Add(AppFonts.FontNames.SitkaSmall);
            comboFonts.Items.Add(AppFonts.FontNames.SitkaSubheading);
            comboFonts.Items.Add(AppFonts.FontNames.SitkaText);
            comboFonts.Items.Add(AppFonts.FontNames.Sylfaen);
            comboFonts.Items.Add(AppFonts.FontNames.Symbol);
            comboFonts.Items.Add(AppFonts.FontNames.Tahoma);
            comboFonts.Items.Add(AppFonts.FontNames.TimesNewRoman);
            comboFonts.Items.Add(AppFonts.FontNames.TrebuchetMS);
            comboFonts.Items.Add(AppFonts.FontNames.Verdana);
            comboFonts.Items.Add(AppFonts.FontNames.YuGothic);
        }

        private void GetSavedFont()
        {
            // Any exception, whether from reading settings or from the handlers fired by these
            // assignments, is discarded and keeps whatever selections were already made.
            try
            {
                // IndexOf returns -1 when the saved value is missing or not in the list, and an
                // index of -1 leaves nothing selected. Each assignment fires that combo's
                // SelectedIndexChanged handler. The font handler returns because no size is
                // selected yet. The size handler then finds style still at -1 and matches no
                // branch. So only the style step saves and applies, e.g. Consolas, 14, Bold
                // becomes new Font("Consolas", 14, Bold) on the note.
                comboFonts.SelectedIndex = comboFonts.Items.IndexOf(ConfigurationManager.AppSettings["StickiesFont"]);
                comboFontSize.SelectedIndex = comboFontSize.Items.IndexOf(ConfigurationManager.AppSettings["StickiesFontSize"]);
                // The stored style is the English word written by the handlers, not the translated
                // item text, so it matches in any language. Unknown or missing values fall back to
                // Regular.
                var stickiesFontStyle = ConfigurationManager.AppSettings["StickiesFontStyle"];
                switch (stickiesFontStyle)
                {
                    case "Regular":
                        comboFontStyle.SelectedIndex = 0;
                        break;
                    case "Bold":
                        comboFontStyle.SelectedIndex = 1;
                        break;
                    case "Italic":
                        comboFontStyle.SelectedIndex = 2;
                        break;
                    default:
                        comboFontStyle.SelectedIndex = 0;
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        ///     Handles the Load event of the StickiesFont control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void StickiesFont_Load(object sender, EventArgs e)
        {
            // Applies the position computed in the constructor.
            Location = new System.Drawing.Point(x, y);
            LoadTheme();
            // SetLanguage and LoadFonts must run before GetSavedFont, which can only select items
            // that already exist in the style and font lists.
            SetLanguage();
            LoadFonts();
            GetSavedFont();
        }

        /// <summary>
        ///     Handles the SelectedIndexChanged event of the comboFonts control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void comboFonts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every change saves all three keys, not just the one edited. The stored font, size
            // and style therefore always form one set that matches what the note shows.
            // A font or size that is not selected yet, as when no saved value matched, leaves
            // nothing to save or apply.
            if (comboFonts.SelectedItem == null || comboFontSize.SelectedItem == null) return;
            // The style index picks both the FontStyle and the English word saved. Index -1,
            // before any style is chosen, matches no branch and changes nothing.
            if (comboFontStyle.SelectedIndex == 0)
            {
                // Regular
                sp.SaveSettings("StickiesFont", comboFonts.SelectedItem.ToString());
                sp.SaveSettings("StickiesFontSize", comboFontSize.SelectedItem.ToString());
                sp.SaveSettings("StickiesFontStyle", "Regular");
                // This Font constructor measures size in points, so the size text "14" gives a
                // 14-point font. int.Parse only sees the fixed sizes from InitializeComponent, 11
                // to 18.
                stickies.txtNote.Font = new Font(comboFonts.Text, int.Parse(comboFontSize.Text),
                    System.Drawing.FontStyle.Regular);
            }
            else if (comboFontStyle.SelectedIndex == 1)
            {
                // Bold
                sp.SaveSettings("StickiesFont", comboFonts.SelectedItem.ToString());
                sp.SaveSettings("StickiesFontSize", comboFontSize.SelectedItem.ToString());
                sp.SaveSettings("StickiesFontStyle", "Bold");
                stickies.txtNote.Font = new Font(comboFonts.Text, int.Parse(comboFontSize.Text),
                    System.Drawing.FontStyle.Bold);
            }
            else if (comboFontStyle.SelectedIndex == 2)
            {
                // Italic
                sp.SaveSettings("StickiesFont", comboFonts.SelectedItem.ToString());
                sp.SaveSettings("StickiesFontSize", comboFontSize.SelectedItem.ToString());
                sp.SaveSettings("StickiesFontStyle", "Italic");
                stickies.txtNote.Font = new Font(comboFonts.Text, int.Parse(comboFontSize.Text),
                    System.Drawing.FontStyle.Italic);
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the comboFontSize control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void comboFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same steps as the font-list handler. A change to the save or apply logic has to be
            // made in all three handlers to keep them in step.
            if (comboFonts.SelectedItem == null || comboFontSize.SelectedItem == null) return;
            if (comboFontStyle.SelectedIndex == 0)
            {
                // Regular
                sp.SaveSettings("StickiesFont", comboFonts.SelectedItem.ToString());
                sp.SaveSettings("StickiesFontSize", comboFontSize.SelectedItem.ToString());
                sp.SaveSettings("StickiesFontStyle", "Regular");
                stickies.txtNote.Font = new Font(comboFonts.Text, int.Parse(comboFontSize.Text),
                    System.Drawing.FontStyle.Regular);
            }
            else if (comboFontStyle.SelectedIndex == 1)
            {
                // Bold
                sp.SaveSettings("StickiesFont", comboFonts.SelectedItem.ToString());
                sp.SaveSettings("StickiesFontSize", comboFontSize.SelectedItem.ToString());
                sp.SaveSettings("StickiesFontStyle", "Bold");
                stickies.txtNote.Font = new Font(comboFonts.Text, int.Parse(comboFontSize.Text),
                    System.Drawing.FontStyle.Bold);
            }
            else if (comboFontStyle.SelectedIndex == 2)
            {
                // Italic
                sp.SaveSettings("StickiesFont", comboFonts.SelectedItem.ToString());
                sp.SaveSettings("StickiesFontSize", comboFontSize.SelectedItem.ToString());
                sp.SaveSettings("StickiesFontStyle", "Italic");
                stickies.txtNote.Font = new Font(comboFonts.Text, int.Parse(comboFontSize.Text),
                    System.Drawing.FontStyle.Italic);
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the comboFontStyle control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void comboFontStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler also fires when GetSavedFont selects the saved style, which is when the
            // restored settings are saved again and applied to the note as the dialog opens.
            if (comboFonts.SelectedItem == null || comboFontSize.SelectedItem == null) return;
            if (comboFontStyle.SelectedIndex == 0)
            {
                // Regular
                sp.SaveSettings("StickiesFont", comboFonts.SelectedItem.ToString());
                sp.SaveSettings("StickiesFontSize", comboFontSize.SelectedItem.ToString());
                sp.SaveSettings("StickiesFontStyle", "Regular");
                stickies.txtNote.Font = new Font(comboFonts.Text, int.Parse(comboFontSize.Text),
                    System.Drawing.FontStyle.Regular);
            }
            else if (comboFontStyle.SelectedIndex == 1)
            {
                // Bold
                sp.SaveSettings("StickiesFont", comboFonts.SelectedItem.ToString());
                sp.SaveSettings("StickiesFontSize", comboFontSize.SelectedItem.ToString());
                sp.SaveSettings("StickiesFontStyle", "Bold");
                stickies.txtNote.Font = new Font(comboFonts.Text, int.Parse(comboFontSize.Text),
                    System.Drawing.FontStyle.Bold);
            }
            else if (comboFontStyle.SelectedIndex == 2)
            {
                // Italic
                sp.SaveSettings("StickiesFont", comboFonts.SelectedItem.ToString());
                sp.SaveSettings("StickiesFontSize", comboFontSize.SelectedItem.ToString());
                sp.SaveSettings("StickiesFontStyle", "Italic");
                stickies.txtNote.Font = new Font(comboFonts.Text, int.Parse(comboFontSize.Text),
                    System.Drawing.FontStyle.Italic);
            }
        }

        /// <summary>
        ///     Handles the Click event of the btnOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Nothing is saved here, since each selection change has already been saved and
            // applied.
            Close();
        }

        /// <summary>
        /// Disposes the designer component container when present, then lets the base form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The font list uses Simple style, so it is always shown open as a
        /// 125-pixel-tall list. The size list is fixed to 11, 12, 14, 16 and 18, which keeps
        /// int.Parse in the handlers on whole numbers. The style list starts empty until
        /// SetLanguage fills it. OK is the AcceptButton, so Enter closes the dialog too.
        /// </summary>
        private void InitializeComponent()
        {
            comboFonts = new ComboBox();
            comboFontSize = new ComboBox();
            comboFontStyle = new ComboBox();
            labelFont = new Label();
            labelSize = new Label();
            labelStyle = new Label();
            btnOK = new Button();
            SuspendLayout();
            // comboFonts
            comboFonts.DropDownStyle = ComboBoxStyle.Simple;
            comboFonts.Font = new Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            comboFonts.FormattingEnabled = true;
            comboFonts.Location = new System.Drawing.Point(12, 24);
            comboFonts.Name = "comboFonts";
            comboFonts.Size = new System.Drawing.Size(186, 125);
            comboFonts.TabIndex = 0;
            comboFonts.SelectedIndexChanged += comboFonts_SelectedIndexChanged;
            // comboFontSize
            comboFontSize.DropDownStyle = ComboBoxStyle.DropDownList;
            comboFontSize.FormattingEnabled = true;
            comboFontSize.Items.AddRange(new object[] { "11", "12", "14", "16", "18" });
            comboFontSize.Location = new System.Drawing.Point(207, 24);
            comboFontSize.Name = "comboFontSize";
            comboFontSize.Size = new System.Drawing.Size(79, 21);
            comboFontSize.TabIndex = 1;
            comboFontSize.SelectedIndexChanged += comboFontSize_SelectedIndexChanged;
            // comboFontStyle
            comboFontStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            comboFontStyle.FormattingEnabled = true;
            comboFontStyle.Location = new System.Drawing.Point(207, 67);
            comboFontStyle.Name = "comboFontStyle";
            comboFontStyle.Size = new System.Drawing.Size(80, 21);
            comboFontStyle.TabIndex = 2;
            comboFontStyle.SelectedIndexChanged += comboFontStyle_SelectedIndexChanged;
            // labelFont
            labelFont.AutoSize = true;
            labelFont.Location = new System.Drawing.Point(9, 8);
            labelFont.Name = "labelFont";
            labelFont.Size = new System.Drawing.Size(34, 13);
            labelFont.TabIndex = 3;
            labelFont.Text = "Font:";
            // labelSize
            labelSize.AutoSize = true;
            labelSize.Location = new System.Drawing.Point(205, 8);
            labelSize.Name = "labelSize";
            labelSize.Size = new System.Drawing.Size(30, 13);
            labelSize.TabIndex = 4;
            labelSize.Text = "Size:";
            // labelStyle
            labelStyle.AutoSize = true;
            labelStyle.Location = new System.Drawing.Point(205, 51);
            labelStyle.Name = "labelStyle";
            labelStyle.Size = new System.Drawing.Size(34, 13);
            labelStyle.TabIndex = 5;
            labelStyle.Text = "Style:";
            // btnOK
            btnOK.Location = new System.Drawing.Point(207, 118);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(80, 23);
            btnOK.TabIndex = 6;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // StickiesFont
            AcceptButton = btnOK;
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(299, 156);
            Controls.Add(btnOK);
            Controls.Add(labelStyle);
            Controls.Add(labelSize);
            Controls.Add(labelFont);
            Controls.Add(comboFontStyle);
            Controls.Add(comboFontSize);
            Controls.Add(comboFonts);
            Font = new Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "StickiesFont";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Font";
            TopMost = true;
            Load += StickiesFont_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
