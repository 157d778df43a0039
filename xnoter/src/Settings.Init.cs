/*
 * Sets up the settings window and loads its saved choices from three stores: the app's
 * configuration settings, the HKCU Control Panel\Desktop registry key, and the xnoter.db SQLite
 * file beside the executable. The constructor makes sure the registry key exists, fills the DOCX
 * font list, sets captions and restores the splash choice. The other loaders build the page tree,
 * decide whether the recovery-question warnings show, count saved security questions, and restore
 * the sticky color, confirm-close choice and shortcut letters. The public flags are how the
 * dialogs this form opens report back to it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using DevExpress.XtraEditors;

namespace xnoter
{
    public partial class Settings : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Owning main window, kept from the constructor argument.
        /// </summary>
        Main main;
        SaveParams sp = new SaveParams();
        /// <summary>
        /// Full path of the key that the constructor creates and that SetRecoveryQuestionsState
        /// reads through Registry.CurrentUser.
        /// </summary>
        string registry_path = @"HKEY_CURRENT_USER\Control Panel\Desktop";
        /// <summary>
        /// SQLite connection string for xnoter.db in the executable's folder; GetQuestionsCount
        /// opens a new connection with it for each call.
        /// </summary>
        string db = "Data Source=" + Application.StartupPath + "\\xnoter.db;Version=3;";
        // The current theme: "light" or "classic".
        string theme;
        // The same folder Main creates at start; export and import start there.
        internal string backupFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Xnoter\\" + Lang.backupFolder;
        /// <summary>
        /// Filled only by LoadFonts; another call would append every name a second time.
        /// </summary>
        List<string> fontList = new List<string>();

        // Set by the dialogs this form opens; each is read and cleared right after the dialog closes.
        public bool isPassOK;
        public bool isDeleted;
        public bool resetAll;
        public bool resetAllowed;
        public bool isAuthOff;
        public bool avoidUnauth;
        public bool canChangeRecQuestions;
        public bool createDatabase;
        public bool databaseCreated;
        public bool deactivateConfirmDelete;

        public Settings(Main m)
        {
            // Must run before any control below is touched, since it creates them.
            InitializeComponent();
            main = m;
            // The pages read HKCU\Control Panel\Desktop, which Windows always has; a fresh Mono
            // registry does not.
            Registry.CurrentUser.CreateSubKey(@"Control Panel\Desktop").Close();
            // Called only here, so the font combo receives its items once per form instance.
            LoadFonts();
            // Texts that SetLanguage does not set.
            labelColor.Text = Lang.labelColor;
            btnExport.Text = Lang.labelBackup;
            btnImport.Text = Lang.btnRestore;
            labelSplashscreen.Text = Lang.labelSplashscreen;
            rbEnable.Text = Lang.rbEnable;
            rbDisable.Text = Lang.rbDisable;
            // The splash choice is saved by its radio buttons; nothing else loads it.
            if (ConfigurationManager.AppSettings["spl"] == "0")
                rbDisable.Checked = true;
            else
                rbEnable.Checked = true;
        }

        void LoadTheme()
        {
            // Only the exact value "light" adds the shadow; "classic", a missing key or anything
            // else keeps the designer's border effect.
            if (ConfigurationManager.AppSettings["app"] == "light")
                this.FormBorderEffect = FormBorderEffect.Shadow;
        }

        /// <summary>
        /// "All settings" with the eight pages under it. Selecting the Notes page raises AfterSelect,
        /// which shows its panel.
        /// </summary>
        void FillTreeViewSettings()
        {
            // Clearing first lets the tree be rebuilt without duplicating the nine nodes.
            tvSettings.Nodes.Clear();
            TreeNode all = tvSettings.Nodes.Add(Lang.AllSettings);
            all.Nodes.Add(Lang.groupNotes);
            all.Nodes.Add(Lang.groupText);
            all.Nodes.Add(Lang.groupAppearance);
            all.Nodes.Add(Lang.StickyNotesText);
            all.Nodes.Add(Lang.sharing);
            all.Nodes.Add(Lang.groupSecurity);
            all.Nodes.Add(Lang.groupBackup);
            all.Nodes.Add(Lang.groupShortcutKeys);
            // The root is expanded before the selection below so the selected child is visible.
            all.Expand();
            tvSettings.SelectedNode = all.Nodes[0];
        }

        /// <summary>
        /// The warning links show only while a password exists and its recovery questions are not
        /// saved ("Recovery" is "2" once they are).
        /// </summary>
        void SetRecoveryQuestionsState()
        {
            // Stays false when the key or value is missing or the read throws, so with no readable
            // password the warnings hide and the button offers to save.
            bool hasPassword = false;
            try
            {
                // OpenSubKey returns null for a missing key; the call on the next line then
                // throws, and the empty catch turns that into "no password".
                RegistryKey reg = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop");
                // Only the presence of the value name counts; its data is not read.
                hasPassword = reg.GetValueNames().Contains("ActiveScreen");
                reg.Close();
            }
            catch
            {
            }
            bool saved = ConfigurationManager.AppSettings["Recovery"] == "2";
            // Example: password present and Recovery "1" gives the Save caption with all eight
            // warnings shown; password absent and Recovery "2" gives the Save caption with the
            // warnings hidden; only both together give the Change caption.
            if (hasPassword && saved)
                btnChangeRecoveryQuestions.Text = Lang.btnChangeRecoveryQuestions;
            else
                btnChangeRecoveryQuestions.Text = Lang.btnSaveRecoveryQuestions;
            // One warning link per settings page, all kept in step with the same text and
            // visibility.
            foreach (LinkLabel link in new LinkLabel[] { linkWarningRecQuestions, linkWarningRecQuestions_2, linkWarningRecQuestions_3, linkWarningRecQuestions_4,
                                                         linkWarningRecQuestions_5, linkWarningRecQuestions_6, linkWarningRecQuestions_7, linkWarningRecQuestions_8 })
            {
                link.Text = Lang.LinkLabelsNoRecoveryQuestionsSaved;
                link.Visible = hasPassword && !saved;
            }
        }

        /// <summary>
        /// Counts rows by reading the whole result set, so a row whose Question is null still
        /// counts.
        /// </summary>
        int GetQuestionsCount()
        {
            int count = 0;
            try
            {
                // The using blocks close the reader, command and connection even when reading
                // throws.
                using (SQLiteConnection con = new SQLiteConnection(db))
                {
                    con.Open();
                    using (SQLiteCommand cmd = new SQLiteCommand("select Question from sec_questions", con))
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                            count++;
                    }
                }
            }
            catch
            {
                // A missing file, missing table or any other failure returns 0, the same result as
                // an empty table, so a caller cannot tell them apart.
                return 0;
            }
            return count;
        }

        /// <summary>
        /// Marks the saved swatch through its own click handler (a missing or unknown value marks
        /// swatch 0), and loads the confirm-close choice.
        /// </summary>
        void LoadStickiesSavedColor()
        {
            // Each case passes the matching panel as sender, so the handler acts as if that swatch
            // had been clicked. Example: "4" runs panelColor4_Click, while "0", "10" or null fall
            // through to panelColor0.
            switch (ConfigurationManager.AppSettings["StickiesDefaultColor"])
            {
                case "1": panelColor1_Click(panelColor1, EventArgs.Empty); break;
                case "2": panelColor2_Click(panelColor2, EventArgs.Empty); break;
                case "3": panelColor3_Click(panelColor3, EventArgs.Empty); break;
                case "4": panelColor4_Click(panelColor4, EventArgs.Empty); break;
                case "5": panelColor5_Click(panelColor5, EventArgs.Empty); break;
                case "6": panelColor6_Click(panelColor6, EventArgs.Empty); break;
                case "7": panelColor7_Click(panelColor7, EventArgs.Empty); break;
                case "8": panelColor8_Click(panelColor8, EventArgs.Empty); break;
                case "9": panelColor9_Click(panelColor9, EventArgs.Empty); break;
                default: panelColor0_Click(panelColor0, EventArgs.Empty); break;
            }
            // The string comparison is ordinal and case-sensitive: only "true" checks the box, and
            // "True", a missing key or anything else leaves it unchecked.
            chkConfirmStickiesClose.Checked = ConfigurationManager.AppSettings["ConfirmStickiesX"] == "true";
        }

        /// <summary>
        /// Setting Text selects the saved letter, and each combo's handler runs its duplicate check.
        /// </summary>
        void LoadShortcutKeys()
        {
            // Each line changes the combo's text, which fires that combo's handler at once, so the
            // combos load and are checked one after another in this order.
            comboNewNote.Text = ConfigurationManager.AppSettings["NKey"];
            comboImport.Text = ConfigurationManager.AppSettings["IKey"];
            comboFocusMode.Text = ConfigurationManager.AppSettings["FKey"];
            comboBlankSticky.Text = ConfigurationManager.AppSettings["BSKey"];
            comboMoreSettings.Text = ConfigurationManager.AppSettings["MKey"];
            comboFromClipboard.Text = ConfigurationManager.AppSettings["CKey"];
            comboReminder.Text = ConfigurationManager.AppSettings["RKey"];
        }

        /// <summary>
        /// The font names offered for DOCX files (share here, export in WordExportFont).
        /// </summary>
        void LoadFonts()
        {
            // The combo lists the names in the order they are added here.
            fontList.Add(AppFonts.FontNames.Arial);
            fontList.Add(AppFonts.FontNames.Bahnschrift);
            fontList.Add(AppFonts.FontNames.Calibri);
            fontList.Add(AppFonts.FontNames.Cambria);
            fontList.Add(AppFonts.FontNames.Candara);
            fontList.Add(AppFonts.FontNames.ComicSansMS);
            fontList.Add(AppFonts.FontNames.Consolas);
            fontList.Add(AppFonts.FontNames.Constantia);
            fontList.Add(AppFonts.FontNames.Corbel);
            fontList.Add(AppFonts.FontNames.CourierNew);
            fontList.Add(AppFonts.FontNames.Ebrima);
            fontList.Add(AppFonts.FontNames.Gabriola);
            fontList.Add(AppFonts.FontNames.Gadugi);
            fontList.Add(AppFonts.FontNames.Georgia);
            fontList.Add(AppFonts.FontNames.HoloLensMDL2Assets);
            fontList.Add(AppFonts.FontNames.Impact);
            fontList.Add(AppFonts.FontNames.InkFree);
            fontList.Add(AppFonts.FontNames.JavaneseText);
            fontList.Add(AppFonts.FontNames.LeelawadeeUI);
            fontList.Add(AppFonts.FontNames.LucidaConsole);
            fontList.Add(AppFonts.FontNames.LucidaSansUnicode);
            fontList.Add(AppFonts.FontNames.MalgunGothic);
            fontList.Add(AppFonts.FontNames.Marlett);
            fontList.Add(AppFonts.FontNames.MicrosoftHimalaya);
            fontList.Add(AppFonts.FontNames.MicrosoftJhengHei);
            fontList.Add(AppFonts.FontNames.MicrosoftPhagsPa);
            fontList.Add(AppFonts.FontNames.MicrosoftSansSerif);
            fontList.Add(AppFonts.FontNames.MicrosoftYaHei);
            fontList.Add(AppFonts.FontNames.MicrosoftYiBaiti);
            fontList.Add(AppFonts.FontNames.MingLiUExtB);
            fontList.Add(AppFonts.FontNames.MongolianBaiti);
            fontList.Add(AppFonts.FontNames.MSGothic);
            fontList.Add(AppFonts.FontNames.MSPGothic);
            fontList.Add(AppFonts.FontNames.MSUIGothic);
            fontList.Add(AppFonts.FontNames.MVBoli);
            fontList.Add(AppFonts.FontNames.MyanmarText);
            fontList.Add(AppFonts.FontNames.NirmalaUI);
            fontList.Add(AppFonts.FontNames.NSimSun);
            fontList.Add(AppFonts.FontNames.OpenSans);
            fontList.Add(AppFonts.FontNames.PalatinoLinotype);
            fontList.Add(AppFonts.FontNames.PMingLiUExtB);
            fontList.Add(AppFonts.FontNames.SegoeMDL2Assets);
            fontList.Add(AppFonts.FontNames.SegoePrint);
            fontList.Add(AppFonts.FontNames.SegoeScript);
            fontList.Add(AppFonts.FontNames.SegoeUI);
            fontList.Add(AppFonts.FontNames.SimSun);
            fontList.Add(AppFonts.FontNames.SimSunExtB);
            fontList.Add(AppFonts.FontNames.Sitka);
            fontList.Add(AppFonts.FontNames.SitkaBanner);
            fontList.Add(AppFonts.FontNames.SitkaDisplay);
            fontList.Add(AppFonts.FontNames.SitkaHeading);
            fontList.Add(AppFonts.FontNames.SitkaSmall);
            fontList.Add(AppFonts.FontNames.SitkaSubheading);
            fontList.Add(AppFonts.FontNames.SitkaText);
            fontList.Add(AppFonts.FontNames.Sylfaen);
            fontList.Add(AppFonts.FontNames.Symbol);
            fontList.Add(AppFonts.FontNames.Tahoma);
            fontList.Add(AppFonts.FontNames.TimesNewRoman);
            fontList.Add(AppFonts.FontNames.TrebuchetMS);
            fontList.Add(AppFonts.FontNames.Verdana);
            fontList.Add(AppFonts.FontNames.YuGothic);
            // Appends the whole list in one call; the combo gains no items apart from these.
            comboFonts.Items.AddRange(fontList.ToArray());
        }
    }
}
