/*
 * Fills the Settings form's controls from configuration app settings and from values under the
 * current user's Control Panel\Desktop registry key, then writes each later change back through
 * sp.SaveSettings as the user edits. Settings_Load sets the order: theme, localized texts,
 * recovery-question state, then LoadSettings, font details and the delete-confirm box. The
 * password controls take one of three states, chosen from the "Psw" setting together with whether
 * an "ActiveScreen" value exists under that registry key. The password dialogs report back through
 * the shared isDeleted and isPassOK flags, which the handlers read and reset once the dialog
 * closes. Closing the form saves its position, and LoadSettings reads it back on the next open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Drawing;
using System.Data.SQLite;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using TreeView = System.Windows.Forms.TreeView;
using TreeNode = System.Windows.Forms.TreeNode;
using SkinManager = DevExpress.Skins.SkinManager;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.Skins.XtraForm;
using DevExpress.LookAndFeel;
namespace xnoter
{
    public partial class Settings : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Reads each setting key and sets the matching control's checked, enabled, visible or text
        /// state. Most branches only check a box when the stored value matches, so an unexpected or
        /// missing value leaves the control as the designer set it. Settings_Load calls it after
        /// SetLanguage, which fills comboThemes before this method picks an item by index.
        /// </summary>
        void LoadSettings()
        {
            // A missing or non-numeric StLocX or StLocY makes int.Parse throw; the empty catch
            // then keeps the form's default location.
            try
            {
                int x = int.Parse(System.Configuration.ConfigurationManager.AppSettings["StLocX"]), y = int.Parse(System.Configuration.ConfigurationManager.AppSettings["StLocY"]);
                this.Location = new Point(x, y);
            }
            catch
            {
            }
            FillTreeViewSettings();
            // This only ever turns TopMost on; any other value leaves the form's current setting.
            if (System.Configuration.ConfigurationManager.AppSettings["Front"] == "1")
                this.TopMost = true;
            if (System.Configuration.ConfigurationManager.AppSettings.AllKeys.Contains("LstImp"))
                txtImport.Text = System.Configuration.ConfigurationManager.AppSettings["LstImp"].Replace(@"\" + "user" + @".db", "");
            else
                txtImport.Text = Lang.txtImport;
            if (System.Configuration.ConfigurationManager.AppSettings.AllKeys.Contains("LstExp"))
                txtExport.Text = System.Configuration.ConfigurationManager.AppSettings["LstExp"].Replace(@"\" + "user" + @".db", "");
            else
                txtExport.Text = Lang.txtExport;
            // Opened read-only, because LoadSettings only checks which value names exist here.
            RegistryKey reg = Registry.CurrentUser;
            reg = reg.OpenSubKey(@"Control Panel\Desktop");
            // State one: "Psw" is "1" but no ActiveScreen value exists. The box stays checked, yet
            // only New Password is enabled and the status shows security off.
            if (System.Configuration.ConfigurationManager.AppSettings["Psw"] == "1" && !reg.GetValueNames().Contains("ActiveScreen"))
            {
                chkUsePass.Checked = true;
                btnNewPassword.Enabled = true;
                btnChangePassword.Enabled = false;
                btnRemovePassword.Enabled = false;
                btnChangePasswordHint.Enabled = false;
                btnPasswordRecovery.Enabled = false;
                btnChangeRecoveryQuestions.Enabled = false;
                picLocked.Visible = false;
                picUnlocked.Visible = true;
                labelSecurity.Text = Lang.securityOFF;
                labelSecurity.ForeColor = Color.Red;
                reg.Close();
            }
            else if (System.Configuration.ConfigurationManager.AppSettings["Psw"] == "1" && reg.GetValueNames().Contains("ActiveScreen"))
            {
                chkUsePass.Checked = true;
                btnChangePassword.Enabled = true;
                btnChangePasswordHint.Enabled = true;
                btnRemovePassword.Enabled = true;
                btnPasswordRecovery.Enabled = true;
                btnChangeRecoveryQuestions.Enabled = true;
                picLocked.Visible = true;
                picUnlocked.Visible = false;
                labelSecurity.Text = Lang.securityON;
                labelSecurity.ForeColor = Color.Green;
                reg.Close();
            }
            else
            {
                // State three covers any other "Psw" value, including a missing key.
                // btnNewPassword is not touched here and keeps its designer state.
                chkUsePass.Checked = false;
                btnRemovePassword.Enabled = false;
                btnChangePassword.Enabled = false;
                btnChangePasswordHint.Enabled = false;
                btnPasswordRecovery.Enabled = false;
                btnChangeRecoveryQuestions.Enabled = false;
                picLocked.Visible = false;
                picUnlocked.Visible = true;
                labelSecurity.Text = Lang.securityOFF;
                labelSecurity.ForeColor = Color.Red;
            }
            // The two password-dependent checkboxes are enabled only when "Psw" is "1".
            // chkAvoidUnauth gets its checked state here, but its Enabled flag is not set in this
            // branch.
            if (System.Configuration.ConfigurationManager.AppSettings["Psw"] == "1")
            {
                chkRequirePassword.Enabled = true;
                RegistryKey reg2 = Registry.CurrentUser;
                reg2 = reg2.OpenSubKey(@"Control Panel\Desktop");
                // The value's presence is checked under Control Panel\Desktop, while the value
                // itself is read through registry_path. Only the exact text "TRUE" checks the box;
                // with no AuthSource value the box keeps its current state.
                if (reg2.GetValueNames().Contains("AuthSource"))
                {
                    if (Registry.GetValue(registry_path, "AuthSource", null).ToString() == "TRUE")
                        chkRequirePassword.Checked = true;
                    else
                        chkRequirePassword.Checked = false;
                }
                reg2.Close();
                chkAvoidUnauth.Checked = System.Configuration.ConfigurationManager.AppSettings["UAcc"] == "1"; // 1 = true, 0 = false
            }
            else
            {
                chkRequirePassword.Enabled = false;
                chkAvoidUnauth.Enabled = false;
            }
            if (System.Configuration.ConfigurationManager.AppSettings["LstAcc"].Equals("1"))
                chkShowLastAccess.Checked = true;
            // Index 0 is Lang.ThemeFlat and index 1 is Lang.ThemeDefault, in the order SetLanguage
            // adds them. Any value other than "light" selects the classic theme.
            if (System.Configuration.ConfigurationManager.AppSettings["app"].Equals("light"))
            {
                comboThemes.SelectedIndex = 0;
                theme = "light";
            }
            else
            {
                comboThemes.SelectedIndex = 1;
                theme = "classic";
            }
            if (System.Configuration.ConfigurationManager.AppSettings["Exp"] == "1")
            {
                chkAllowExport.Checked = true;
                btnMoreExport.Enabled = true;
            }
            else
            {
                chkAllowExport.Checked = false;
                btnMoreExport.Enabled = false;
            }
            // A value other than "default" or "user" checks neither location radio button.
            if (System.Configuration.ConfigurationManager.AppSettings["LstLoc"] == "default")
                rbDefaultLoc.Checked = true;
            else if (System.Configuration.ConfigurationManager.AppSettings["LstLoc"] == "user")
                rbLastUserLoc.Checked = true;
            if (System.Configuration.ConfigurationManager.AppSettings["xt"] == "1")
                chkConfirmExit.Checked = true;
            // "1" selects minimize-on-close and enables the task-icon panel, and "0" selects exit
            // and disables it. Any other value, or a missing key, selects exit but leaves the
            // panel's Enabled state unchanged.
            if (System.Configuration.ConfigurationManager.AppSettings["Minimize"] == "1")
            {
                rbMinimize.Checked = true;
                panelWhileRunningTaskIcon.Enabled = true;
            }
            else if (System.Configuration.ConfigurationManager.AppSettings["Minimize"] == "0")
            {
                rbExit.Checked = true;
                panelWhileRunningTaskIcon.Enabled = false;
            }
            else // or == null
                rbExit.Checked = true;
            // The attachment checkbox also enables or disables its dependent preview,
            // delete-when-sent and attachment-panel controls, so they always match it after
            // loading.
            if (System.Configuration.ConfigurationManager.AppSettings["att"] == "1")
            {
                chkShareWithAttachments.Checked = true;
                chkPreviewBeforeSend.Enabled = true;
                chkDeleteWhenSent.Enabled = true;
                panelShareWithAtt.Enabled = true;
            }
            else
            {
                chkShareWithAttachments.Checked = false;
                chkPreviewBeforeSend.Enabled = false;
                chkDeleteWhenSent.Enabled = false;
                panelShareWithAtt.Enabled = false;
            }
            if (System.Configuration.ConfigurationManager.AppSettings["sgn"] == "1")
                chkSignature.Checked = true;
            // "0", "1" and "2" map to TXT, PDF and DOCX in that order; any other value selects
            // none of them.
            if (System.Configuration.ConfigurationManager.AppSettings["ShareFormat"] == "0")
                rbTXT.Checked = true;
            else if (System.Configuration.ConfigurationManager.AppSettings["ShareFormat"] == "1")
                rbPDF.Checked = true;
            else if (System.Configuration.ConfigurationManager.AppSettings["ShareFormat"] == "2")
                rbDOCX.Checked = true;
            string userSgn = System.Configuration.ConfigurationManager.AppSettings["userSgn"];
            // An empty "userSgn" means the default e-mail signature. A missing key (null) takes
            // the own-signature branch, like any other text.
            if (userSgn == "")
            {
                rbDefaultEmailSignature.Checked = true;
                txtEmailSignature.Text = "";
            }
            else if (userSgn != "")
            {
                rbMyOwnEmailSignature.Checked = true;
                txtEmailSignature.Text = userSgn;
            }
            // An empty "user" value leaves the username box with its designer text.
            if (System.Configuration.ConfigurationManager.AppSettings["user"] != "")
            {
                txtAppUsername.Text = System.Configuration.ConfigurationManager.AppSettings["user"];
            }
            // Uses the same rule as the e-mail signature: an empty value chooses the Windows-user
            // option with blank text, and any other value, a missing key included, chooses the
            // own-signature option.
            string pdfs = System.Configuration.ConfigurationManager.AppSettings["PDFS"];
            if (pdfs == "")
            {
                rbWinUser.Checked = true;
                txtPDFSignature.Text = "";
            }
            else if (pdfs != "")
            {
                rbMyOwnPDFSignature.Checked = true;
                txtPDFSignature.Text = pdfs;
            }
            string wsFont = System.Configuration.ConfigurationManager.AppSettings["WSFont"];
            // IndexOf returns -1 when the saved font name is not among the combo items, and an
            // index of -1 leaves no item selected.
            int wsInd = comboFonts.Items.IndexOf(wsFont);
            comboFonts.SelectedIndex = wsInd;
            // Runs after the userSgn branch, so an "appSign" of "true" or "false" overrides that
            // radio choice. The signature text already placed in txtEmailSignature stays as it is.
            if (System.Configuration.ConfigurationManager.AppSettings["appSign"] == "true")
                rbDefaultEmailSignature.Checked = true;
            else if (System.Configuration.ConfigurationManager.AppSettings["appSign"] == "false")
                rbMyOwnEmailSignature.Checked = true;
            if (System.Configuration.ConfigurationManager.AppSettings["sgn"].Equals("1"))
                panelSignature.Enabled = true;
            else if (System.Configuration.ConfigurationManager.AppSettings["sgn"].Equals("0"))
                panelSignature.Enabled = false;
            // Any value other than "user", a missing key included, falls back to the default
            // output folder.
            if (System.Configuration.ConfigurationManager.AppSettings["outFldr"] == "default")
                rbDefaultFolder.Checked = true;
            else if (System.Configuration.ConfigurationManager.AppSettings["outFldr"] == "user")
                rbMySelection.Checked = true;
            else
                rbDefaultFolder.Checked = true;
            // These three keys store "true"/"false" rather than the "1"/"0" used by most other
            // keys here, and each check clears its box for any other value.
            if (System.Configuration.ConfigurationManager.AppSettings["SKeys"] == "true")
                chkUseShortcutKeys.Checked = true;
            else
                chkUseShortcutKeys.Checked = false;
            if (System.Configuration.ConfigurationManager.AppSettings["Preview"] == "true")
                chkPreviewBeforeSend.Checked = true;
            else
                chkPreviewBeforeSend.Checked = false;
            if (System.Configuration.ConfigurationManager.AppSettings["deleteSent"] == "true")
                chkDeleteWhenSent.Checked = true;
            else
                chkDeleteWhenSent.Checked = false;
            // The desktop shortcut counts as present if either a .lnk or a .url file named Xnoter
            // exists. The startup check below looks only for a .lnk. Both checks only check a box
            // and never clear it.
            string dktp = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            if (System.IO.File.Exists(dktp + "\\Xnoter.lnk") || System.IO.File.Exists(dktp + "\\Xnoter.url"))
                chkShortcutCreate.Checked = true;
            string st = Environment.GetFolderPath(Environment.SpecialFolder.Startup);
            if (System.IO.File.Exists(st + "\\Xnoter.lnk"))
                chkRunWithWin.Checked = true;
            // "default" and any unknown value both select the default-colour option; only
            // "current" selects per-note colours.
            string scCol = System.Configuration.ConfigurationManager.AppSettings["StickiesColorSet"];
            if (scCol.Equals("default"))
                rbColorAsDefault.Checked = true;
            else if (scCol.Equals("current"))
                rbSetColorIndividually.Checked = true;
            else
                rbColorAsDefault.Checked = true;
            string scShuffle = System.Configuration.ConfigurationManager.AppSettings["StickiesShuffle"];
            // Turning shuffle on also disables panelColors. A value other than "1" leaves both
            // controls unchanged.
            if (scShuffle == "1")
            {
                chkShuffleColors.Checked = true;
                panelColors.Enabled = false;
            }
            if (System.Configuration.ConfigurationManager.AppSettings["UseStickiesOwnFont"].Equals("true"))
                rbStickiesOwnFont.Checked = true;
            else
                rbStickiesSavedNotesFont.Checked = true;
            // The saved sticky colour and the shortcut keys load last, after every checkbox and
            // radio button has been set.
            LoadStickiesSavedColor();
            LoadShortcutKeys();
        }
        /// <summary>
        /// Assigns localized text from Lang to every labelled control. labelKeyBlankSticky is
        /// assigned twice, and the later Lang.KeyBlankSticky value is the one that stays.
        /// </summary>
        void SetLanguage()
        {
            this.Text = Lang.SettingsWindowTitle;
            labelFont.Text = Lang.labelFont;
            labelStyle.Text = Lang.labelStyle;
            labelSize.Text = Lang.labelSize;
            btnChangeFont.Text = Lang.btnChangeFont;
            chkUseForMainList.Text = Lang.chkUseForMainList;
            labelImport.Text = Lang.labelImport;
            chkBoldOnTitle.Text = Lang.chkBoldOnTitle;
            rbMinimize.Text = Lang.minimizeString;
            rbExit.Text = Lang.rbExit;
            labelOnClose.Text = Lang.labelOnClose;
            labelExport.Text = Lang.labelExport;
            labelBackup.Text = Lang.labelBackup;
            labelRestore.Text = Lang.labelRestore;
            chkUsePass.Text = Lang.chkUsePass;
            btnNewPassword.Text = Lang.btnAddPass;
            btnChangePassword.Text = Lang.btnChangePass;
            btnRemovePassword.Text = Lang.btnRemovePass;
            chkShowConfirm.Text = Lang.chkShowConfirm;
            chkAvoidUnauth.Text = Lang.avoidUnauthorized;
            labelSelectFont.Text = Lang.labelSelectFont;
            chkShuffleColors.Text = Lang.chkShuffleColors;
            btnOK.Text = Lang.btnOK;
            labelPreviewFont.Text = Lang.labelTypePreview;
            chkUseShortcutKeys.Text = Lang.chkUseShortcutKeys;
            labelChooseTheme.Text = Lang.labelTheme;
            chkSignature.Text = Lang.chkSignature;
            btnChangePasswordHint.Text = Lang.btnChangePassHint;
            btnPasswordRecovery.Text = Lang.btnPasswordRecovery;
            chkRequirePassword.Text = Lang.chkRequirePassword;
            labelMyName.Text = Lang.labelMyName;
            btnMoreExport.Text = Lang.btnMore;
            labelNewDatabase.Text = Lang.labelNewDatabaseRecovery;
            txtInfo.Text = Lang.txtInfoNewDatabase;
            labelFileFormat.Text = Lang.FileFormat + ":";
            rbTXT.Text = Lang.rbTXT;
            rbPDF.Text = Lang.rbPDF;
            rbDOCX.Text = Lang.rbDOCX;
            labelSignature.Text = Lang.labelPDFSignature;
            rbMyOwnPDFSignature.Text = Lang.rbMyOwn;
            rbWinUser.Text = Lang.rbWinUser;
            btnDefault.Text = Lang.btnDefault;
            labelShareFontWord.Text = Lang.labelFont;
            btnCreateDatabase.Text = Lang.btnCreateDatabase;
            btnMoreDelete.Text = Lang.btnMore;
            chkPreviewBeforeSend.Text = Lang.chkPreviewBeforeSend;
            labelStickiesAppearance.Text = Lang.labelStickiesAppearance;
            labelStickiesOther.Text = Lang.labelStickiesOther;
            chkConfirmStickiesClose.Text = Lang.chkStickiesConfirmClose;
            chkDeleteWhenSent.Text = Lang.chkDeleteWhenSent;
            chkRunWithWin.Text = Lang.chkRunWithWin;
            btnRestoreKeyValues.Text = Lang.btnRestoreKeyValues;
            labelShortcutKeys.Text = Lang.labelShortcutKeys;
            labelKeyNewNote.Text = Lang.stringNKey;
            labelKeyImport.Text = Lang.stringIKey;
            labelStickiesColor.Text = Lang.stickiesDefaultColorString;
            labelKeyFocusMode.Text = Lang.stringFKey;
            labelKeyBlankSticky.Text = Lang.stringQKey;
            labelKeyMoreSettings.Text = Lang.stringMKey;
            chkShowLastAccess.Text = Lang.ShowLastAccess;
            chkAllowExport.Text = Lang.AllowExport;
            labelNotes.Text = Lang.labelNotes;
            labelApp.Text = Lang.labelApp;
            labelShowRunning.Text = Lang.labelShowRunning;
            rbDefaultLoc.Text = Lang.rbDefaultLoc;
            rbLastUserLoc.Text = Lang.rbLastUserSetLoc;
            chkConfirmExit.Text = Lang.chkConfirmExit;
            labelStickiesFontStyle.Text = Lang.labelStickiesFontStyle;
            rbStickiesSavedNotesFont.Text = Lang.rbStickiesSavedNotesFont;
            rbStickiesOwnFont.Text = Lang.rbStickiesOwnFont;
            labelSecureNotes.Text = Lang.labelSecureNotes;
            btnOpenFolder.Text = Lang.ZExportAnswersLinkOpenFolder;
            rbDefaultEmailSignature.Text = Lang.rbDefault;
            rbMyOwnEmailSignature.Text = Lang.rbMyOwn;
            btnRestoreFont.Text = Lang.btnRestoreFont;
            btnResetSettings.Text = Lang.btnResetSettings;
            labelHowToUseKeys.Text = Lang.howToUseKeys;
            labelKeyBlankSticky.Text = Lang.KeyBlankSticky;
            txtMessageThemeRestart.Text = Lang.ThemeRestart;
            labelKeyFromClipboard.Text = Lang.KeyFromClipboard;
            labelKeyReminder.Text = Lang.KeyReminder;
            labelSelectOutputFolder.Text = Lang.labelSelectOutputFolder;
            rbDefaultFolder.Text = Lang.rbDefaultFolder;
            rbMySelection.Text = Lang.rbMySelection;
            labelWhenChangeFromNote.Text = Lang.labelWhenChangeFromNote;
            rbColorAsDefault.Text = Lang.rbColorAsDefault;
            rbSetColorIndividually.Text = Lang.rbSetColorIndividually;
            labelSendingOptions.Text = Lang.labelSendingOptions;
            chkShareWithAttachments.Text = Lang.chkShareWithAttachs;
            chkShortcutCreate.Text = Lang.chkShortcutCreate;
            // AddRange appends to whatever items already exist, so the two theme names land at
            // indexes 0 and 1 only on the first call. LoadSettings relies on those two indexes.
            comboThemes.Items.AddRange(new string[] { Lang.ThemeFlat, Lang.ThemeDefault });
        }

        /// <summary>
        /// "1" checks the delete-confirmation box and every other value clears it.
        /// </summary>
        void LoadDeleteConfirmCheckBox()
        {
            if (System.Configuration.ConfigurationManager.AppSettings["Deletion"] == "1")
                chkShowConfirm.Checked = true;
            else
                chkShowConfirm.Checked = false;
        }

        /// <summary>
        /// Shows the saved font name, style, size and colour, and sets the preview font from them.
        /// Any exception jumps to the empty catch and skips the remaining steps, including the
        /// ListFont and TBold checkboxes.
        /// </summary>
        void LoadFontDetails()
        {
            try
            {
                txtFont.Text = System.Configuration.ConfigurationManager.AppSettings["Font"];
                txtStyle.Text = System.Configuration.ConfigurationManager.AppSettings["Style"];
                txtSize.Text = System.Configuration.ConfigurationManager.AppSettings["Size"];
                txtColor.Text = System.Configuration.ConfigurationManager.AppSettings["Color"];
                // The preview always uses size 11, whatever the saved size is. Only the single
                // styles Regular, Italic and Bold are matched, so a combined style string such as
                // "Bold, Italic" leaves the preview font unchanged.
                if (txtStyle.Text == "Regular")
                    txtPreview.Font = new Font(txtFont.Text, 11, FontStyle.Regular);
                else if (txtStyle.Text == "Italic")
                    txtPreview.Font = new Font(txtFont.Text, 11, FontStyle.Italic);
                else if (txtStyle.Text == "Bold")
                    txtPreview.Font = new Font(txtFont.Text, 11, FontStyle.Bold);
                if (System.Configuration.ConfigurationManager.AppSettings["ListFont"] == "1")
                    chkUseForMainList.Checked = true;
                if (System.Configuration.ConfigurationManager.AppSettings["TBold"] == "1")
                    chkBoldOnTitle.Checked = true;
            }
            catch { }
        }

        /// <summary>
        /// Close raises FormClosing, and Settings_FormClosing saves the window position there.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The order matters: SetLanguage must fill comboThemes before LoadSettings selects an
        /// index, and fontList is cleared before anything else loads.
        /// </summary>
        private void Settings_Load(object sender, EventArgs e)
        {
            LoadTheme();
            fontList.Clear();
            SetLanguage();
            SetRecoveryQuestionsState();
            LoadSettings();
            LoadFontDetails();
            LoadDeleteConfirmCheckBox();
        }

        /// <summary>
        /// When checked, every ListBox directly inside main.Controls takes the chosen font name,
        /// size and preview style, and the bold-title option becomes available. When cleared, those
        /// list boxes go back to Segoe UI at the configured size in regular style, and the
        /// bold-title box is cleared and disabled. Nested controls are not visited.
        /// </summary>
        private void chkUseForMainList_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUseForMainList.Checked)
            {
                sp.SaveSettings("listFont", "1");
                chkBoldOnTitle.Enabled = true;
                foreach (Control c in main.Controls)
                {
                    if (c is ListBox)
                        c.Font = new Font(txtFont.Text, int.Parse(txtSize.Text), txtPreview.Font.Style);
                }
            }
            else
            {
                sp.SaveSettings("listFont", "0");
                chkBoldOnTitle.Checked = false;
                chkBoldOnTitle.Enabled = false;
                foreach (Control c in main.Controls)
                {
                    if (c is ListBox)
                        c.Font = new Font("Segoe UI", float.Parse(System.Configuration.ConfigurationManager.AppSettings["Size"]), FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Turning the confirmation on resets deactivateConfirmDelete and locks btnMoreDelete.
        /// Turning it off enables btnMoreDelete and moves focus to it for the extra delete options.
        /// </summary>
        private void chkShowConfirm_CheckedChanged(object sender, EventArgs e)
        {
            if (chkShowConfirm.Checked)
            {
                sp.SaveSettings("Deletion", "1");
                deactivateConfirmDelete = false;
                btnMoreDelete.Enabled = false;
            }
            else
            {
                sp.SaveSettings("Deletion", "0");
                btnMoreDelete.Enabled = true;
                this.ActiveControl = btnMoreDelete;
            }
        }

        /// <summary>
        /// Seeds the dialog with the current font name and size but always in regular style. On OK
        /// it saves name, style, size and colour, then applies the font to the preview and to the
        /// main window's list boxes.
        /// </summary>
        private void btnChangeFont_Click_1(object sender, EventArgs e)
        {
            // Create a Font and initialize it to a copy of the text box's. 
            Font txtFont2 = new Font(txtFont.Text, float.Parse(txtSize.Text), FontStyle.Regular);
            FontDialog dialog = new FontDialog();

            // Set the initial properties of the Font dialog to match the text box.
            dialog.Font = txtFont2;

            // Shows the Color dropdown option in the FontDialog.
            dialog.ShowColor = true;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtFont.Text = dialog.Font.Name;
                txtStyle.Text = dialog.Font.Style.ToString();
                // Rounds the size to a whole number so later int.Parse calls succeed. Math.Round
                // rounds midpoints to the even number, so 10.5 becomes "10" and 11.5 becomes "12".
                txtSize.Text = Math.Round(dialog.Font.Size).ToString();
                txtColor.Text = dialog.Color.Name;
                sp.SaveSettings("Font", txtFont.Text);
                sp.SaveSettings("Style", txtStyle.Text);
                sp.SaveSettings("Size", txtSize.Text);
                sp.SaveSettings("Color", txtColor.Text);
                // The preview keeps its fixed size of 11 and takes only the newly chosen style.
                txtPreview.Font = new Font(txtFont.Text, 11, dialog.Font.Style);
                // The bold-title option stays checked only when the chosen style is exactly
                // "Bold".
                if (txtStyle.Text != "Bold")
                    chkBoldOnTitle.Checked = false;
                // This updates the list boxes whether or not chkUseForMainList is checked.
                foreach (Control c in main.Controls)
                {
                    if (c is ListBox)
                        c.Font = new Font(txtFont.Text, int.Parse(txtSize.Text), dialog.Font.Style);
                }
            }
        }

        /// <summary>
        /// Opens the create-password dialog, then decides the outcome from whether the ActiveScreen
        /// value now exists rather than from the dialog's result. Any registry error is swallowed
        /// and the controls keep their current state.
        /// </summary>
        private void btnAddPass_Click(object sender, EventArgs e)
        {
            new CreatePassword(this).ShowDialog();

            try
            {
                RegistryKey reg = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop");
                // Password present: enable every management control and refresh the
                // recovery-question state.
                if (reg.GetValueNames().Contains("ActiveScreen"))
                {
                    btnNewPassword.Enabled = false;
                    btnChangePassword.Enabled = true;
                    btnRemovePassword.Enabled = true;
                    btnChangePasswordHint.Enabled = true;
                    btnPasswordRecovery.Enabled = true;
                    btnChangeRecoveryQuestions.Enabled = true;
                    picLocked.Visible = true;
                    picUnlocked.Visible = false;
                    chkRequirePassword.Enabled = true;
                    chkAvoidUnauth.Enabled = true;
                    labelSecurity.Text = Lang.securityON;
                    labelSecurity.ForeColor = Color.Green;
                    btnOK.Focus();
                    SetRecoveryQuestionsState();
                }
                else
                {
                    // No password was created: return the controls to the unlocked state and reset
                    // the recovery-question button text and all eight warning links. This branch
                    // does not change btnPasswordRecovery or btnChangeRecoveryQuestions.
                    btnNewPassword.Enabled = true;
                    btnChangePassword.Enabled = false;
                    btnChangePasswordHint.Enabled = false;
                    btnRemovePassword.Enabled = false;
                    picLocked.Visible = false;
                    picUnlocked.Visible = true;
                    chkRequirePassword.Enabled = false;
                    chkAvoidUnauth.Enabled = false;
                    labelSecurity.Text = Lang.securityOFF;
                    labelSecurity.ForeColor = Color.Red;
                    btnOK.Focus();
                    btnChangeRecoveryQuestions.Text = Lang.btnSaveRecoveryQuestions;
                    linkWarningRecQuestions.Text = "";
                    linkWarningRecQuestions_2.Text = "";
                    linkWarningRecQuestions_3.Text = "";
                    linkWarningRecQuestions_4.Text = "";
                    linkWarningRecQuestions_5.Text = "";
                    linkWarningRecQuestions_6.Text = "";
                    linkWarningRecQuestions_7.Text = "";
                    linkWarningRecQuestions_8.Text = "";
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Opens the password-deletion dialog, which reports success through isDeleted. The flag is
        /// cleared straight away so the next click starts from false.
        /// </summary>
        private void btnRemovePass_Click(object sender, EventArgs e)
        {
            new PassDeletion(this).ShowDialog();

            if (isDeleted)
            {
                isDeleted = false;
                try
                {
                    // Opened writable because DeleteValue needs write access. If ActiveScreen is
                    // missing, DeleteValue throws, and the catch skips every remaining setting and
                    // registry write in this block.
                    RegistryKey reg = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop", true);
                    reg.DeleteValue("ActiveScreen");
                    reg.Close();
                    sp.SaveSettings("Psw", "0");
                    sp.SaveSettings("UAcc", "0");
                    // Clearing chkUsePass raises its CheckedChanged event while the ActiveScreen
                    // value is already gone.
                    chkUsePass.Checked = false;
                    Registry.SetValue(registry_path, "AuthSource", "FALSE");
                    Registry.SetValue(registry_path, "TileManager", "FALSE");
                    Registry.SetValue(registry_path, "ImageCode", "0x00001 (1)");
                }
                catch
                {

                }
                // The recovery-question UI reset runs even when the registry block above failed.
                btnChangeRecoveryQuestions.Text = Lang.btnSaveRecoveryQuestions;
                linkWarningRecQuestions.Text = "";
                linkWarningRecQuestions_2.Text = "";
                linkWarningRecQuestions_3.Text = "";
                linkWarningRecQuestions_4.Text = "";
                linkWarningRecQuestions_5.Text = "";
                linkWarningRecQuestions_6.Text = "";
                linkWarningRecQuestions_7.Text = "";
                linkWarningRecQuestions_8.Text = "";
            }
        }

        /// <summary>
        /// Shows the change-password dialog; its result is not examined here.
        /// </summary>
        private void btnChangePass_Click(object sender, EventArgs e)
        {
            new ChangePassword().ShowDialog();
        }

        /// <summary>
        /// When checked, saves "Psw" as "1" and enables either the full management set or only New
        /// Password, depending on whether ActiveScreen exists. When cleared and a password exists,
        /// the NotUsePass dialog has to confirm it through isPassOK before protection is turned
        /// off.
        /// </summary>
        private void chkUsePass_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                RegistryKey reg = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop");
                if (chkUsePass.Checked)
                {
                    sp.SaveSettings("Psw", "1");
                    if (reg.GetValueNames().Contains("ActiveScreen"))
                    {
                        btnNewPassword.Enabled = false;
                        btnChangePassword.Enabled = true;
                        btnRemovePassword.Enabled = true;
                        btnChangePasswordHint.Enabled = true;
                        btnPasswordRecovery.Enabled = true;
                        btnChangeRecoveryQuestions.Enabled = true;
                        chkRequirePassword.Enabled = true;
                        chkAvoidUnauth.Enabled = true;
                        picLocked.Visible = true;
                        picUnlocked.Visible = false;
                        labelSecurity.Text = Lang.securityON;
                        labelSecurity.ForeColor = Color.Green;
                        if (btnChangePassword.CanFocus)
                            btnChangePassword.Focus();
                    }
                    else
                    {
                        btnNewPassword.Enabled = true;
                        btnChangePassword.Enabled = false;
                        btnChangePasswordHint.Enabled = false;
                        btnRemovePassword.Enabled = false;
                        btnPasswordRecovery.Enabled = false;
                        btnChangeRecoveryQuestions.Enabled = false;
                        chkRequirePassword.Enabled = false;
                        chkAvoidUnauth.Enabled = false;
                        // With no stored password, the AuthSource and UAcc options are reset to
                        // off even though the box is checked.
                        Registry.SetValue(registry_path, "AuthSource", "FALSE");
                        sp.SaveSettings("UAcc", "0");
                        picLocked.Visible = false;
                        picUnlocked.Visible = true;
                        labelSecurity.Text = Lang.securityOFF;
                        labelSecurity.ForeColor = Color.Red;
                        if (btnNewPassword.CanFocus)
                            btnNewPassword.Focus();
                    }
                }
                // Remove password protection
                else
                {
                    if (reg.GetValueNames().Contains("ActiveScreen"))
                    {
                        // isPassOK is read and then reset once the dialog closes, so a later
                        // attempt does not see an earlier success.
                        new NotUsePass(this).ShowDialog();
                        if (isPassOK)
                        {
                            isPassOK = false;
                            sp.SaveSettings("Psw", "0");
                            btnNewPassword.Enabled = false;
                            btnChangePassword.Enabled = false;
                            btnChangePasswordHint.Enabled = false;
                            btnChangeRecoveryQuestions.Enabled = false;
                            btnRemovePassword.Enabled = false;
                            btnPasswordRecovery.Enabled = false;
                            chkAvoidUnauth.Enabled = false;
                            chkRequirePassword.Enabled = false;
                            Registry.SetValue(registry_path, "AuthSource", "FALSE");
                            sp.SaveSettings("UAcc", "0");
                            picLocked.Visible = false;
                            picUnlocked.Visible = true;
                            labelSecurity.Text = Lang.securityOFF;
                            labelSecurity.ForeColor = Color.Red;
                        }
                        else
                        {
                            // Return to its previous state
                            chkUsePass.Checked = true;
                        }
                    }
                    else
                    {
                        // No password exists, so protection is turned off without asking for
                        // confirmation.
                        isPassOK = false;
                        sp.SaveSettings("Psw", "0");
                        btnNewPassword.Enabled = false;
                        btnChangePassword.Enabled = false;
                        btnRemovePassword.Enabled = false;
                        btnChangePasswordHint.Enabled = false;
                        btnPasswordRecovery.Enabled = false;
                        btnChangeRecoveryQuestions.Enabled = false;
                        chkAvoidUnauth.Enabled = false;
                        chkRequirePassword.Enabled = false;
                        Registry.SetValue(registry_path, "AuthSource", "FALSE");
                        sp.SaveSettings("UAcc", "0");
                        picLocked.Visible = false;
                        picUnlocked.Visible = true;
                        labelSecurity.Text = Lang.securityOFF;
                        labelSecurity.ForeColor = Color.Red;
                    }
                }
                reg.Close();
            }
            catch
            {

            }
        }

        /// <summary>
        /// If no ActiveScreen value exists, "Psw" is saved as "0", so a checked box without a
        /// created password is not kept. The location save sits outside the try and still runs when
        /// the registry check fails.
        /// </summary>
        private void Settings_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                RegistryKey reg = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop");
                if (!reg.GetValueNames().Contains("ActiveScreen"))
                    sp.SaveSettings("Psw", "0");
            }
            catch
            {
            }
            // LoadSettings reads these two values back to place the window on the next open.
            sp.SaveSettings("StLocX", this.Location.X.ToString());
            sp.SaveSettings("StLocY", this.Location.Y.ToString());
        }

        /// <summary>
        /// Saves "0" or "1" under LstAcc, the value LoadSettings reads to restore
        /// chkShowLastAccess.
        /// </summary>
        private void chkShowLastAccess_CheckedChanged(object sender, EventArgs e)
        {
            if (chkShowLastAccess.Checked == false)
            {
                sp.SaveSettings("LstAcc", "0");
            }

            else if (chkShowLastAccess.Checked == true)
            {
                sp.SaveSettings("LstAcc", "1");
            }
        }

        /// <summary>
        /// Saves the export flag under Exp and enables btnMoreExport to match. Turning export on
        /// also moves focus to btnMoreExport.
        /// </summary>
        private void chkAllowExport_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAllowExport.Checked == false)
            {
                sp.SaveSettings("Exp", "0");
                btnMoreExport.Enabled = false;
            }
            else if (chkAllowExport.Checked == true)
            {
                sp.SaveSettings("Exp", "1");
                btnMoreExport.Enabled = true;
                btnMoreExport.Focus();
            }
        }

        /// <summary>
        /// Writes "default" under LstLoc each time this button's checked state changes.
        /// LoadSettings maps that value back to rbDefaultLoc.
        /// </summary>
        private void rbDefaultLoc_CheckedChanged(object sender, EventArgs e)
        {
            sp.SaveSettings("LstLoc", "default");
        }

        /// <summary>
        /// Writes "user" under LstLoc each time this button's checked state changes. LoadSettings
        /// maps that value back to rbLastUserLoc.
        /// </summary>
        private void rbLastUserLoc_CheckedChanged(object sender, EventArgs e)
        {
            sp.SaveSettings("LstLoc", "user");
        }

        /// <summary>
        /// Clearing ActiveControl moves focus away from the box. Its text comes from the saved
        /// settings and from the font dialog.
        /// </summary>
        private void txtFont_Enter(object sender, EventArgs e)
        {
            this.ActiveControl = null;
        }

        private void txtStyle_Enter(object sender, EventArgs e)
        {
            this.ActiveControl = null;
        }

        private void txtSize_Enter(object sender, EventArgs e)
        {
            this.ActiveControl = null;
        }

        private void txtColor_Enter(object sender, EventArgs e)
        {
            this.ActiveControl = null;
        }

        /// <summary>
        /// Writes "1" under the "spl" key each time this button's checked state changes.
        /// </summary>
        private void rbEnable_CheckedChanged(object sender, EventArgs e)
        {
            sp.SaveSettings("spl", "1");
        }

        /// <summary>
        /// Writes "0" under the "spl" key each time this button's checked state changes.
        /// </summary>
        private void rbDisable_CheckedChanged(object sender, EventArgs e)
        {
            sp.SaveSettings("spl", "0");
        }
    }
}
