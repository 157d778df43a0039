using System.Drawing;
using System.Windows.Forms;

namespace xnoter
{
    partial class Settings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tvSettings = new TreeView();
            this.panelNotes = new Panel();
            this.panelText = new Panel();
            this.panelAppearance = new Panel();
            this.panelStickyNotes = new Panel();
            this.panelSharing = new Panel();
            this.panelSecurity = new Panel();
            this.panelBackup = new Panel();
            this.panelShortcutKeys = new Panel();
            this.btnOK = new Button();
            this.labelNotes = new Label();
            this.chkShowConfirm = new CheckBox();
            this.btnMoreDelete = new Button();
            this.chkShowLastAccess = new CheckBox();
            this.chkAllowExport = new CheckBox();
            this.btnMoreExport = new Button();
            this.labelApp = new Label();
            this.labelMyName = new Label();
            this.txtAppUsername = new TextBox();
            this.labelOnClose = new Label();
            this.panelOnClose = new Panel();
            this.rbMinimize = new RadioButton();
            this.rbExit = new RadioButton();
            this.panelWhileRunningTaskIcon = new Panel();
            this.labelShowRunning = new Label();
            this.chkConfirmExit = new CheckBox();
            this.panelLocation = new Panel();
            this.rbDefaultLoc = new RadioButton();
            this.rbLastUserLoc = new RadioButton();
            this.chkRunWithWin = new CheckBox();
            this.chkShortcutCreate = new CheckBox();
            this.labelSplashscreen = new Label();
            this.panelSplash = new Panel();
            this.rbEnable = new RadioButton();
            this.rbDisable = new RadioButton();
            this.btnResetSettings = new Button();
            this.buttonResetHelp = new Button();
            this.linkWarningRecQuestions = new LinkLabel();
            this.labelSelectFont = new Label();
            this.labelFont = new Label();
            this.txtFont = new TextBox();
            this.labelStyle = new Label();
            this.txtStyle = new TextBox();
            this.labelSize = new Label();
            this.txtSize = new TextBox();
            this.labelColor = new Label();
            this.txtColor = new TextBox();
            this.btnChangeFont = new Button();
            this.btnRestoreFont = new Button();
            this.labelPreviewFont = new Label();
            this.txtPreview = new TextBox();
            this.chkUseForMainList = new CheckBox();
            this.chkBoldOnTitle = new CheckBox();
            this.linkWarningRecQuestions_2 = new LinkLabel();
            this.labelChooseTheme = new Label();
            this.comboThemes = new ComboBox();
            this.txtMessageThemeRestart = new TextBox();
            this.linkWarningRecQuestions_3 = new LinkLabel();
            this.labelStickiesAppearance = new Label();
            this.labelStickiesColor = new Label();
            this.panelColors = new Panel();
            this.panelColor0 = new Panel();
            this.pictCheck0 = new PictureBox();
            this.panelColor1 = new Panel();
            this.pictCheck1 = new PictureBox();
            this.panelColor2 = new Panel();
            this.pictCheck2 = new PictureBox();
            this.panelColor3 = new Panel();
            this.pictCheck3 = new PictureBox();
            this.panelColor4 = new Panel();
            this.pictCheck4 = new PictureBox();
            this.panelColor5 = new Panel();
            this.pictCheck5 = new PictureBox();
            this.panelColor6 = new Panel();
            this.pictCheck6 = new PictureBox();
            this.panelColor7 = new Panel();
            this.pictCheck7 = new PictureBox();
            this.panelColor8 = new Panel();
            this.pictCheck8 = new PictureBox();
            this.panelColor9 = new Panel();
            this.pictCheck9 = new PictureBox();
            this.chkShuffleColors = new CheckBox();
            this.labelWhenChangeFromNote = new Label();
            this.panelColorSet = new Panel();
            this.rbColorAsDefault = new RadioButton();
            this.rbSetColorIndividually = new RadioButton();
            this.labelStickiesFontStyle = new Label();
            this.panelStickiesFont = new Panel();
            this.rbStickiesSavedNotesFont = new RadioButton();
            this.rbStickiesOwnFont = new RadioButton();
            this.labelStickiesOther = new Label();
            this.chkConfirmStickiesClose = new CheckBox();
            this.linkWarningRecQuestions_8 = new LinkLabel();
            this.labelSendingOptions = new Label();
            this.chkShareWithAttachments = new CheckBox();
            this.chkPreviewBeforeSend = new CheckBox();
            this.chkDeleteWhenSent = new CheckBox();
            this.panelShareWithAtt = new Panel();
            this.labelFileFormat = new Label();
            this.rbTXT = new RadioButton();
            this.rbPDF = new RadioButton();
            this.rbDOCX = new RadioButton();
            this.panelPDFSignature = new Panel();
            this.labelSignature = new Label();
            this.rbWinUser = new RadioButton();
            this.rbMyOwnPDFSignature = new RadioButton();
            this.txtPDFSignature = new TextBox();
            this.panelFont = new Panel();
            this.labelShareFontWord = new Label();
            this.comboFonts = new ComboBox();
            this.btnDefault = new Button();
            this.txtShareFontPreview = new TextBox();
            this.chkSignature = new CheckBox();
            this.panelSignature = new Panel();
            this.rbDefaultEmailSignature = new RadioButton();
            this.rbMyOwnEmailSignature = new RadioButton();
            this.txtEmailSignature = new TextBox();
            this.linkWarningRecQuestions_6 = new LinkLabel();
            this.labelSecureNotes = new Label();
            this.chkUsePass = new CheckBox();
            this.picLocked = new PictureBox();
            this.picUnlocked = new PictureBox();
            this.labelSecurity = new Label();
            this.btnNewPassword = new Button();
            this.btnChangePassword = new Button();
            this.btnRemovePassword = new Button();
            this.btnChangePasswordHint = new Button();
            this.btnPasswordRecovery = new Button();
            this.btnChangeRecoveryQuestions = new Button();
            this.chkRequirePassword = new CheckBox();
            this.chkAvoidUnauth = new CheckBox();
            this.linkWarningRecQuestions_4 = new LinkLabel();
            this.labelBackup = new Label();
            this.labelExport = new Label();
            this.txtExport = new TextBox();
            this.btnExport = new Button();
            this.labelSelectOutputFolder = new Label();
            this.panelOutputFolder = new Panel();
            this.rbDefaultFolder = new RadioButton();
            this.rbMySelection = new RadioButton();
            this.btnOpenFolder = new Button();
            this.labelRestore = new Label();
            this.labelImport = new Label();
            this.txtImport = new TextBox();
            this.btnImport = new Button();
            this.labelNewDatabase = new Label();
            this.txtInfo = new TextBox();
            this.btnCreateDatabase = new Button();
            this.linkWarningRecQuestions_5 = new LinkLabel();
            this.labelShortcutKeys = new Label();
            this.labelHowToUseKeys = new Label();
            this.chkUseShortcutKeys = new CheckBox();
            this.panelShortcuts = new Panel();
            this.labelKeyNewNote = new Label();
            this.comboNewNote = new ComboBox();
            this.labelKeyImport = new Label();
            this.comboImport = new ComboBox();
            this.labelKeyFocusMode = new Label();
            this.comboFocusMode = new ComboBox();
            this.labelKeyBlankSticky = new Label();
            this.comboBlankSticky = new ComboBox();
            this.labelKeyMoreSettings = new Label();
            this.comboMoreSettings = new ComboBox();
            this.labelKeyFromClipboard = new Label();
            this.comboFromClipboard = new ComboBox();
            this.labelKeyReminder = new Label();
            this.comboReminder = new ComboBox();
            this.btnRestoreKeyValues = new Button();
            this.linkWarningRecQuestions_7 = new LinkLabel();
            this.errorKey = new ErrorProvider(this.components);
            this.error = new ErrorProvider(this.components);
            this.panelNotes.SuspendLayout();
            this.panelText.SuspendLayout();
            this.panelAppearance.SuspendLayout();
            this.panelStickyNotes.SuspendLayout();
            this.panelSharing.SuspendLayout();
            this.panelSecurity.SuspendLayout();
            this.panelBackup.SuspendLayout();
            this.panelShortcutKeys.SuspendLayout();
            this.panelOnClose.SuspendLayout();
            this.panelWhileRunningTaskIcon.SuspendLayout();
            this.panelLocation.SuspendLayout();
            this.panelSplash.SuspendLayout();
            this.panelColors.SuspendLayout();
            this.panelColor0.SuspendLayout();
            this.panelColor1.SuspendLayout();
            this.panelColor2.SuspendLayout();
            this.panelColor3.SuspendLayout();
            this.panelColor4.SuspendLayout();
            this.panelColor5.SuspendLayout();
            this.panelColor6.SuspendLayout();
            this.panelColor7.SuspendLayout();
            this.panelColor8.SuspendLayout();
            this.panelColor9.SuspendLayout();
            this.panelColorSet.SuspendLayout();
            this.panelStickiesFont.SuspendLayout();
            this.panelShareWithAtt.SuspendLayout();
            this.panelPDFSignature.SuspendLayout();
            this.panelFont.SuspendLayout();
            this.panelSignature.SuspendLayout();
            this.panelOutputFolder.SuspendLayout();
            this.panelShortcuts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictCheck0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictCheck1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictCheck2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictCheck3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictCheck4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictCheck5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictCheck6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictCheck7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictCheck8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictCheck9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLocked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUnlocked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.SuspendLayout();
            // 
            // tvSettings
            // 
            this.tvSettings.HideSelection = false;
            this.tvSettings.Location = new Point(12, 12);
            this.tvSettings.Name = "tvSettings";
            this.tvSettings.Size = new Size(170, 420);
            this.tvSettings.TabIndex = 0;
            this.tvSettings.AfterSelect += new TreeViewEventHandler(this.tvSettings_AfterSelect);
            // 
            // panelNotes
            // 
            this.panelNotes.Controls.Add(this.labelNotes);
            this.panelNotes.Controls.Add(this.chkShowConfirm);
            this.panelNotes.Controls.Add(this.btnMoreDelete);
            this.panelNotes.Controls.Add(this.chkShowLastAccess);
            this.panelNotes.Controls.Add(this.chkAllowExport);
            this.panelNotes.Controls.Add(this.btnMoreExport);
            this.panelNotes.Controls.Add(this.labelApp);
            this.panelNotes.Controls.Add(this.labelMyName);
            this.panelNotes.Controls.Add(this.txtAppUsername);
            this.panelNotes.Controls.Add(this.labelOnClose);
            this.panelNotes.Controls.Add(this.panelOnClose);
            this.panelNotes.Controls.Add(this.panelWhileRunningTaskIcon);
            this.panelNotes.Controls.Add(this.chkConfirmExit);
            this.panelNotes.Controls.Add(this.panelLocation);
            this.panelNotes.Controls.Add(this.chkRunWithWin);
            this.panelNotes.Controls.Add(this.chkShortcutCreate);
            this.panelNotes.Controls.Add(this.labelSplashscreen);
            this.panelNotes.Controls.Add(this.panelSplash);
            this.panelNotes.Controls.Add(this.btnResetSettings);
            this.panelNotes.Controls.Add(this.buttonResetHelp);
            this.panelNotes.Controls.Add(this.linkWarningRecQuestions);
            this.panelNotes.Location = new Point(190, 12);
            this.panelNotes.Name = "panelNotes";
            this.panelNotes.Size = new Size(458, 420);
            this.panelNotes.TabIndex = 1;
            // 
            // panelText
            // 
            this.panelText.Controls.Add(this.labelSelectFont);
            this.panelText.Controls.Add(this.labelFont);
            this.panelText.Controls.Add(this.txtFont);
            this.panelText.Controls.Add(this.labelStyle);
            this.panelText.Controls.Add(this.txtStyle);
            this.panelText.Controls.Add(this.labelSize);
            this.panelText.Controls.Add(this.txtSize);
            this.panelText.Controls.Add(this.labelColor);
            this.panelText.Controls.Add(this.txtColor);
            this.panelText.Controls.Add(this.btnChangeFont);
            this.panelText.Controls.Add(this.btnRestoreFont);
            this.panelText.Controls.Add(this.labelPreviewFont);
            this.panelText.Controls.Add(this.txtPreview);
            this.panelText.Controls.Add(this.chkUseForMainList);
            this.panelText.Controls.Add(this.chkBoldOnTitle);
            this.panelText.Controls.Add(this.linkWarningRecQuestions_2);
            this.panelText.Location = new Point(190, 12);
            this.panelText.Name = "panelText";
            this.panelText.Size = new Size(458, 420);
            this.panelText.TabIndex = 2;
            this.panelText.Visible = false;
            // 
            // panelAppearance
            // 
            this.panelAppearance.Controls.Add(this.labelChooseTheme);
            this.panelAppearance.Controls.Add(this.comboThemes);
            this.panelAppearance.Controls.Add(this.txtMessageThemeRestart);
            this.panelAppearance.Controls.Add(this.linkWarningRecQuestions_3);
            this.panelAppearance.Location = new Point(190, 12);
            this.panelAppearance.Name = "panelAppearance";
            this.panelAppearance.Size = new Size(458, 420);
            this.panelAppearance.TabIndex = 3;
            this.panelAppearance.Visible = false;
            // 
            // panelStickyNotes
            // 
            this.panelStickyNotes.Controls.Add(this.labelStickiesAppearance);
            this.panelStickyNotes.Controls.Add(this.labelStickiesColor);
            this.panelStickyNotes.Controls.Add(this.panelColors);
            this.panelStickyNotes.Controls.Add(this.chkShuffleColors);
            this.panelStickyNotes.Controls.Add(this.labelWhenChangeFromNote);
            this.panelStickyNotes.Controls.Add(this.panelColorSet);
            this.panelStickyNotes.Controls.Add(this.labelStickiesFontStyle);
            this.panelStickyNotes.Controls.Add(this.panelStickiesFont);
            this.panelStickyNotes.Controls.Add(this.labelStickiesOther);
            this.panelStickyNotes.Controls.Add(this.chkConfirmStickiesClose);
            this.panelStickyNotes.Controls.Add(this.linkWarningRecQuestions_8);
            this.panelStickyNotes.Location = new Point(190, 12);
            this.panelStickyNotes.Name = "panelStickyNotes";
            this.panelStickyNotes.Size = new Size(458, 420);
            this.panelStickyNotes.TabIndex = 4;
            this.panelStickyNotes.Visible = false;
            // 
            // panelSharing
            // 
            this.panelSharing.Controls.Add(this.labelSendingOptions);
            this.panelSharing.Controls.Add(this.chkShareWithAttachments);
            this.panelSharing.Controls.Add(this.chkPreviewBeforeSend);
            this.panelSharing.Controls.Add(this.chkDeleteWhenSent);
            this.panelSharing.Controls.Add(this.panelShareWithAtt);
            this.panelSharing.Controls.Add(this.chkSignature);
            this.panelSharing.Controls.Add(this.panelSignature);
            this.panelSharing.Controls.Add(this.linkWarningRecQuestions_6);
            this.panelSharing.Location = new Point(190, 12);
            this.panelSharing.Name = "panelSharing";
            this.panelSharing.Size = new Size(458, 420);
            this.panelSharing.TabIndex = 5;
            this.panelSharing.Visible = false;
            // 
            // panelSecurity
            // 
            this.panelSecurity.Controls.Add(this.labelSecureNotes);
            this.panelSecurity.Controls.Add(this.chkUsePass);
            this.panelSecurity.Controls.Add(this.picLocked);
            this.panelSecurity.Controls.Add(this.picUnlocked);
            this.panelSecurity.Controls.Add(this.labelSecurity);
            this.panelSecurity.Controls.Add(this.btnNewPassword);
            this.panelSecurity.Controls.Add(this.btnChangePassword);
            this.panelSecurity.Controls.Add(this.btnRemovePassword);
            this.panelSecurity.Controls.Add(this.btnChangePasswordHint);
            this.panelSecurity.Controls.Add(this.btnPasswordRecovery);
            this.panelSecurity.Controls.Add(this.btnChangeRecoveryQuestions);
            this.panelSecurity.Controls.Add(this.chkRequirePassword);
            this.panelSecurity.Controls.Add(this.chkAvoidUnauth);
            this.panelSecurity.Controls.Add(this.linkWarningRecQuestions_4);
            this.panelSecurity.Location = new Point(190, 12);
            this.panelSecurity.Name = "panelSecurity";
            this.panelSecurity.Size = new Size(458, 420);
            this.panelSecurity.TabIndex = 6;
            this.panelSecurity.Visible = false;
            // 
            // panelBackup
            // 
            this.panelBackup.Controls.Add(this.labelBackup);
            this.panelBackup.Controls.Add(this.labelExport);
            this.panelBackup.Controls.Add(this.txtExport);
            this.panelBackup.Controls.Add(this.btnExport);
            this.panelBackup.Controls.Add(this.labelSelectOutputFolder);
            this.panelBackup.Controls.Add(this.panelOutputFolder);
            this.panelBackup.Controls.Add(this.btnOpenFolder);
            this.panelBackup.Controls.Add(this.labelRestore);
            this.panelBackup.Controls.Add(this.labelImport);
            this.panelBackup.Controls.Add(this.txtImport);
            this.panelBackup.Controls.Add(this.btnImport);
            this.panelBackup.Controls.Add(this.labelNewDatabase);
            this.panelBackup.Controls.Add(this.txtInfo);
            this.panelBackup.Controls.Add(this.btnCreateDatabase);
            this.panelBackup.Controls.Add(this.linkWarningRecQuestions_5);
            this.panelBackup.Location = new Point(190, 12);
            this.panelBackup.Name = "panelBackup";
            this.panelBackup.Size = new Size(458, 420);
            this.panelBackup.TabIndex = 7;
            this.panelBackup.Visible = false;
            // 
            // panelShortcutKeys
            // 
            this.panelShortcutKeys.Controls.Add(this.labelShortcutKeys);
            this.panelShortcutKeys.Controls.Add(this.labelHowToUseKeys);
            this.panelShortcutKeys.Controls.Add(this.chkUseShortcutKeys);
            this.panelShortcutKeys.Controls.Add(this.panelShortcuts);
            this.panelShortcutKeys.Controls.Add(this.linkWarningRecQuestions_7);
            this.panelShortcutKeys.Location = new Point(190, 12);
            this.panelShortcutKeys.Name = "panelShortcutKeys";
            this.panelShortcutKeys.Size = new Size(458, 420);
            this.panelShortcutKeys.TabIndex = 8;
            this.panelShortcutKeys.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(573, 445);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // labelNotes
            // 
            this.labelNotes.AutoSize = true;
            this.labelNotes.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelNotes.Location = new Point(3, 3);
            this.labelNotes.Name = "labelNotes";
            this.labelNotes.TabIndex = 0;
            this.labelNotes.Text = "Notes";
            // 
            // chkShowConfirm
            // 
            this.chkShowConfirm.AutoSize = true;
            this.chkShowConfirm.Location = new Point(6, 24);
            this.chkShowConfirm.Name = "chkShowConfirm";
            this.chkShowConfirm.TabIndex = 1;
            this.chkShowConfirm.Text = "Confirm before deleting a note";
            this.chkShowConfirm.UseVisualStyleBackColor = true;
            this.chkShowConfirm.CheckedChanged += new System.EventHandler(this.chkShowConfirm_CheckedChanged);
            // 
            // btnMoreDelete
            // 
            this.btnMoreDelete.Location = new Point(360, 20);
            this.btnMoreDelete.Name = "btnMoreDelete";
            this.btnMoreDelete.Size = new Size(90, 23);
            this.btnMoreDelete.TabIndex = 2;
            this.btnMoreDelete.Text = "More...";
            this.btnMoreDelete.UseVisualStyleBackColor = true;
            this.btnMoreDelete.Click += new System.EventHandler(this.btnMoreDelete_Click);
            // 
            // chkShowLastAccess
            // 
            this.chkShowLastAccess.AutoSize = true;
            this.chkShowLastAccess.Location = new Point(6, 50);
            this.chkShowLastAccess.Name = "chkShowLastAccess";
            this.chkShowLastAccess.TabIndex = 3;
            this.chkShowLastAccess.Text = "Show when a note was last opened";
            this.chkShowLastAccess.UseVisualStyleBackColor = true;
            this.chkShowLastAccess.CheckedChanged += new System.EventHandler(this.chkShowLastAccess_CheckedChanged);
            // 
            // chkAllowExport
            // 
            this.chkAllowExport.AutoSize = true;
            this.chkAllowExport.Location = new Point(6, 76);
            this.chkAllowExport.Name = "chkAllowExport";
            this.chkAllowExport.TabIndex = 4;
            this.chkAllowExport.Text = "Allow exporting notes";
            this.chkAllowExport.UseVisualStyleBackColor = true;
            this.chkAllowExport.CheckedChanged += new System.EventHandler(this.chkAllowExport_CheckedChanged);
            // 
            // btnMoreExport
            // 
            this.btnMoreExport.Location = new Point(360, 72);
            this.btnMoreExport.Name = "btnMoreExport";
            this.btnMoreExport.Size = new Size(90, 23);
            this.btnMoreExport.TabIndex = 5;
            this.btnMoreExport.Text = "More...";
            this.btnMoreExport.UseVisualStyleBackColor = true;
            this.btnMoreExport.Click += new System.EventHandler(this.btnMoreExport_Click);
            // 
            // labelApp
            // 
            this.labelApp.AutoSize = true;
            this.labelApp.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelApp.Location = new Point(3, 106);
            this.labelApp.Name = "labelApp";
            this.labelApp.TabIndex = 6;
            this.labelApp.Text = "Application";
            // 
            // labelMyName
            // 
            this.labelMyName.AutoSize = true;
            this.labelMyName.Location = new Point(6, 130);
            this.labelMyName.Name = "labelMyName";
            this.labelMyName.TabIndex = 7;
            this.labelMyName.Text = "My name:";
            // 
            // txtAppUsername
            // 
            this.txtAppUsername.Location = new Point(180, 127);
            this.txtAppUsername.Name = "txtAppUsername";
            this.txtAppUsername.Size = new Size(270, 21);
            this.txtAppUsername.TabIndex = 8;
            this.txtAppUsername.TextChanged += new System.EventHandler(this.txtAppUsername_TextChanged);
            // 
            // labelOnClose
            // 
            this.labelOnClose.AutoSize = true;
            this.labelOnClose.Location = new Point(6, 156);
            this.labelOnClose.Name = "labelOnClose";
            this.labelOnClose.TabIndex = 9;
            this.labelOnClose.Text = "When I close the main window:";
            // 
            // panelOnClose
            // 
            this.panelOnClose.Controls.Add(this.rbMinimize);
            this.panelOnClose.Controls.Add(this.rbExit);
            this.panelOnClose.Location = new Point(20, 174);
            this.panelOnClose.Name = "panelOnClose";
            this.panelOnClose.Size = new Size(430, 22);
            this.panelOnClose.TabIndex = 10;
            // 
            // rbMinimize
            // 
            this.rbMinimize.AutoSize = true;
            this.rbMinimize.Location = new Point(0, 0);
            this.rbMinimize.Name = "rbMinimize";
            this.rbMinimize.TabIndex = 0;
            this.rbMinimize.Text = "Minimize to the notification area";
            this.rbMinimize.UseVisualStyleBackColor = true;
            this.rbMinimize.CheckedChanged += new System.EventHandler(this.rbMinimize_CheckedChanged);
            // 
            // rbExit
            // 
            this.rbExit.AutoSize = true;
            this.rbExit.Location = new Point(240, 0);
            this.rbExit.Name = "rbExit";
            this.rbExit.TabIndex = 1;
            this.rbExit.Text = "Exit";
            this.rbExit.UseVisualStyleBackColor = true;
            this.rbExit.CheckedChanged += new System.EventHandler(this.rbExit_CheckedChanged);
            // 
            // panelWhileRunningTaskIcon
            // 
            this.panelWhileRunningTaskIcon.Controls.Add(this.labelShowRunning);
            this.panelWhileRunningTaskIcon.Location = new Point(20, 198);
            this.panelWhileRunningTaskIcon.Name = "panelWhileRunningTaskIcon";
            this.panelWhileRunningTaskIcon.Size = new Size(430, 20);
            this.panelWhileRunningTaskIcon.TabIndex = 11;
            // 
            // labelShowRunning
            // 
            this.labelShowRunning.AutoSize = true;
            this.labelShowRunning.Location = new Point(17, 2);
            this.labelShowRunning.Name = "labelShowRunning";
            this.labelShowRunning.TabIndex = 0;
            this.labelShowRunning.Text = "Xnoter keeps running in the notification area";
            this.labelShowRunning.Click += new System.EventHandler(this.labelShowRunning_Click);
            // 
            // chkConfirmExit
            // 
            this.chkConfirmExit.AutoSize = true;
            this.chkConfirmExit.Location = new Point(6, 222);
            this.chkConfirmExit.Name = "chkConfirmExit";
            this.chkConfirmExit.TabIndex = 12;
            this.chkConfirmExit.Text = "Confirm before exiting";
            this.chkConfirmExit.UseVisualStyleBackColor = true;
            this.chkConfirmExit.CheckedChanged += new System.EventHandler(this.chkConfirmExit_CheckedChanged);
            // 
            // panelLocation
            // 
            this.panelLocation.Controls.Add(this.rbDefaultLoc);
            this.panelLocation.Controls.Add(this.rbLastUserLoc);
            this.panelLocation.Location = new Point(6, 248);
            this.panelLocation.Name = "panelLocation";
            this.panelLocation.Size = new Size(444, 22);
            this.panelLocation.TabIndex = 13;
            // 
            // rbDefaultLoc
            // 
            this.rbDefaultLoc.AutoSize = true;
            this.rbDefaultLoc.Location = new Point(0, 0);
            this.rbDefaultLoc.Name = "rbDefaultLoc";
            this.rbDefaultLoc.TabIndex = 0;
            this.rbDefaultLoc.Text = "Open at the default location";
            this.rbDefaultLoc.UseVisualStyleBackColor = true;
            this.rbDefaultLoc.CheckedChanged += new System.EventHandler(this.rbDefaultLoc_CheckedChanged);
            // 
            // rbLastUserLoc
            // 
            this.rbLastUserLoc.AutoSize = true;
            this.rbLastUserLoc.Location = new Point(220, 0);
            this.rbLastUserLoc.Name = "rbLastUserLoc";
            this.rbLastUserLoc.TabIndex = 1;
            this.rbLastUserLoc.Text = "Open where I last left it";
            this.rbLastUserLoc.UseVisualStyleBackColor = true;
            this.rbLastUserLoc.CheckedChanged += new System.EventHandler(this.rbLastUserLoc_CheckedChanged);
            // 
            // chkRunWithWin
            // 
            this.chkRunWithWin.AutoSize = true;
            this.chkRunWithWin.Location = new Point(6, 274);
            this.chkRunWithWin.Name = "chkRunWithWin";
            this.chkRunWithWin.TabIndex = 14;
            this.chkRunWithWin.Text = "Run at start-up";
            this.chkRunWithWin.UseVisualStyleBackColor = true;
            this.chkRunWithWin.CheckedChanged += new System.EventHandler(this.chkRunWithWin_CheckedChanged);
            // 
            // chkShortcutCreate
            // 
            this.chkShortcutCreate.AutoSize = true;
            this.chkShortcutCreate.Location = new Point(6, 300);
            this.chkShortcutCreate.Name = "chkShortcutCreate";
            this.chkShortcutCreate.TabIndex = 15;
            this.chkShortcutCreate.Text = "Shortcut on the desktop";
            this.chkShortcutCreate.UseVisualStyleBackColor = true;
            this.chkShortcutCreate.CheckedChanged += new System.EventHandler(this.chkShortcutCreate_CheckedChanged);
            // 
            // labelSplashscreen
            // 
            this.labelSplashscreen.AutoSize = true;
            this.labelSplashscreen.Location = new Point(6, 330);
            this.labelSplashscreen.Name = "labelSplashscreen";
            this.labelSplashscreen.TabIndex = 16;
            this.labelSplashscreen.Text = "Splash screen:";
            // 
            // panelSplash
            // 
            this.panelSplash.Controls.Add(this.rbEnable);
            this.panelSplash.Controls.Add(this.rbDisable);
            this.panelSplash.Location = new Point(180, 328);
            this.panelSplash.Name = "panelSplash";
            this.panelSplash.Size = new Size(270, 22);
            this.panelSplash.TabIndex = 17;
            // 
            // rbEnable
            // 
            this.rbEnable.AutoSize = true;
            this.rbEnable.Location = new Point(0, 0);
            this.rbEnable.Name = "rbEnable";
            this.rbEnable.TabIndex = 0;
            this.rbEnable.Text = "Enable";
            this.rbEnable.UseVisualStyleBackColor = true;
            this.rbEnable.CheckedChanged += new System.EventHandler(this.rbEnable_CheckedChanged);
            // 
            // rbDisable
            // 
            this.rbDisable.AutoSize = true;
            this.rbDisable.Location = new Point(130, 0);
            this.rbDisable.Name = "rbDisable";
            this.rbDisable.TabIndex = 1;
            this.rbDisable.Text = "Disable";
            this.rbDisable.UseVisualStyleBackColor = true;
            this.rbDisable.CheckedChanged += new System.EventHandler(this.rbDisable_CheckedChanged);
            // 
            // btnResetSettings
            // 
            this.btnResetSettings.Location = new Point(6, 358);
            this.btnResetSettings.Name = "btnResetSettings";
            this.btnResetSettings.Size = new Size(160, 23);
            this.btnResetSettings.TabIndex = 18;
            this.btnResetSettings.Text = "Reset settings";
            this.btnResetSettings.UseVisualStyleBackColor = true;
            this.btnResetSettings.Click += new System.EventHandler(this.btnResetSettings_Click);
            // 
            // buttonResetHelp
            // 
            this.buttonResetHelp.Location = new Point(172, 358);
            this.buttonResetHelp.Name = "buttonResetHelp";
            this.buttonResetHelp.Size = new Size(23, 23);
            this.buttonResetHelp.TabIndex = 19;
            this.buttonResetHelp.Text = "?";
            this.buttonResetHelp.UseVisualStyleBackColor = true;
            this.buttonResetHelp.Click += new System.EventHandler(this.buttonResetHelp_Click);
            // 
            // linkWarningRecQuestions
            // 
            this.linkWarningRecQuestions.AutoSize = true;
            this.linkWarningRecQuestions.Location = new Point(6, 398);
            this.linkWarningRecQuestions.Name = "linkWarningRecQuestions";
            this.linkWarningRecQuestions.TabIndex = 20;
            this.linkWarningRecQuestions.Text = "Recovery questions are not saved";
            this.linkWarningRecQuestions.Visible = false;
            this.linkWarningRecQuestions.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkWarningRecQuestions_LinkClicked);
            // 
            // labelSelectFont
            // 
            this.labelSelectFont.AutoSize = true;
            this.labelSelectFont.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectFont.Location = new Point(3, 3);
            this.labelSelectFont.Name = "labelSelectFont";
            this.labelSelectFont.TabIndex = 0;
            this.labelSelectFont.Text = "Font of the notes";
            // 
            // labelFont
            // 
            this.labelFont.AutoSize = true;
            this.labelFont.Location = new Point(6, 28);
            this.labelFont.Name = "labelFont";
            this.labelFont.TabIndex = 1;
            this.labelFont.Text = "Font:";
            // 
            // txtFont
            // 
            this.txtFont.Location = new Point(90, 25);
            this.txtFont.Name = "txtFont";
            this.txtFont.ReadOnly = true;
            this.txtFont.Size = new Size(200, 21);
            this.txtFont.TabIndex = 2;
            this.txtFont.Enter += new System.EventHandler(this.txtFont_Enter);
            // 
            // labelStyle
            // 
            this.labelStyle.AutoSize = true;
            this.labelStyle.Location = new Point(6, 54);
            this.labelStyle.Name = "labelStyle";
            this.labelStyle.TabIndex = 3;
            this.labelStyle.Text = "Style:";
            // 
            // txtStyle
            // 
            this.txtStyle.Location = new Point(90, 51);
            this.txtStyle.Name = "txtStyle";
            this.txtStyle.ReadOnly = true;
            this.txtStyle.Size = new Size(200, 21);
            this.txtStyle.TabIndex = 4;
            this.txtStyle.Enter += new System.EventHandler(this.txtStyle_Enter);
            // 
            // labelSize
            // 
            this.labelSize.AutoSize = true;
            this.labelSize.Location = new Point(6, 80);
            this.labelSize.Name = "labelSize";
            this.labelSize.TabIndex = 5;
            this.labelSize.Text = "Size:";
            // 
            // txtSize
            // 
            this.txtSize.Location = new Point(90, 77);
            this.txtSize.Name = "txtSize";
            this.txtSize.ReadOnly = true;
            this.txtSize.Size = new Size(200, 21);
            this.txtSize.TabIndex = 6;
            this.txtSize.Enter += new System.EventHandler(this.txtSize_Enter);
            // 
            // labelColor
            // 
            this.labelColor.AutoSize = true;
            this.labelColor.Location = new Point(6, 106);
            this.labelColor.Name = "labelColor";
            this.labelColor.TabIndex = 7;
            this.labelColor.Text = "Colour:";
            // 
            // txtColor
            // 
            this.txtColor.Location = new Point(90, 103);
            this.txtColor.Name = "txtColor";
            this.txtColor.ReadOnly = true;
            this.txtColor.Size = new Size(200, 21);
            this.txtColor.TabIndex = 8;
            this.txtColor.Enter += new System.EventHandler(this.txtColor_Enter);
            // 
            // btnChangeFont
            // 
            this.btnChangeFont.Location = new Point(300, 24);
            this.btnChangeFont.Name = "btnChangeFont";
            this.btnChangeFont.Size = new Size(150, 23);
            this.btnChangeFont.TabIndex = 9;
            this.btnChangeFont.Text = "Change font...";
            this.btnChangeFont.UseVisualStyleBackColor = true;
            this.btnChangeFont.Click += new System.EventHandler(this.btnChangeFont_Click_1);
            // 
            // btnRestoreFont
            // 
            this.btnRestoreFont.Location = new Point(300, 52);
            this.btnRestoreFont.Name = "btnRestoreFont";
            this.btnRestoreFont.Size = new Size(150, 23);
            this.btnRestoreFont.TabIndex = 10;
            this.btnRestoreFont.Text = "Restore";
            this.btnRestoreFont.UseVisualStyleBackColor = true;
            this.btnRestoreFont.Click += new System.EventHandler(this.btnRestoreFont_Click);
            // 
            // labelPreviewFont
            // 
            this.labelPreviewFont.AutoSize = true;
            this.labelPreviewFont.Location = new Point(6, 134);
            this.labelPreviewFont.Name = "labelPreviewFont";
            this.labelPreviewFont.TabIndex = 11;
            this.labelPreviewFont.Text = "Preview:";
            // 
            // txtPreview
            // 
            this.txtPreview.Location = new Point(6, 152);
            this.txtPreview.Multiline = true;
            this.txtPreview.Name = "txtPreview";
            this.txtPreview.ReadOnly = true;
            this.txtPreview.Size = new Size(444, 60);
            this.txtPreview.TabIndex = 12;
            this.txtPreview.Text = "AaBbCcXxYyZz 0123456789";
            // 
            // chkUseForMainList
            // 
            this.chkUseForMainList.AutoSize = true;
            this.chkUseForMainList.Location = new Point(6, 224);
            this.chkUseForMainList.Name = "chkUseForMainList";
            this.chkUseForMainList.TabIndex = 13;
            this.chkUseForMainList.Text = "Use this font for the note lists";
            this.chkUseForMainList.UseVisualStyleBackColor = true;
            this.chkUseForMainList.CheckedChanged += new System.EventHandler(this.chkUseForMainList_CheckedChanged);
            // 
            // chkBoldOnTitle
            // 
            this.chkBoldOnTitle.AutoSize = true;
            this.chkBoldOnTitle.Enabled = false;
            this.chkBoldOnTitle.Location = new Point(6, 250);
            this.chkBoldOnTitle.Name = "chkBoldOnTitle";
            this.chkBoldOnTitle.TabIndex = 14;
            this.chkBoldOnTitle.Text = "Bold titles";
            this.chkBoldOnTitle.UseVisualStyleBackColor = true;
            this.chkBoldOnTitle.CheckedChanged += new System.EventHandler(this.chkBoldOnTitle_CheckedChanged);
            // 
            // linkWarningRecQuestions_2
            // 
            this.linkWarningRecQuestions_2.AutoSize = true;
            this.linkWarningRecQuestions_2.Location = new Point(6, 398);
            this.linkWarningRecQuestions_2.Name = "linkWarningRecQuestions_2";
            this.linkWarningRecQuestions_2.TabIndex = 15;
            this.linkWarningRecQuestions_2.Text = "Recovery questions are not saved";
            this.linkWarningRecQuestions_2.Visible = false;
            this.linkWarningRecQuestions_2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkWarningRecQuestions_2_LinkClicked);
            // 
            // labelChooseTheme
            // 
            this.labelChooseTheme.AutoSize = true;
            this.labelChooseTheme.Location = new Point(6, 6);
            this.labelChooseTheme.Name = "labelChooseTheme";
            this.labelChooseTheme.TabIndex = 0;
            this.labelChooseTheme.Text = "Theme:";
            // 
            // comboThemes
            // 
            this.comboThemes.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboThemes.FormattingEnabled = true;
            this.comboThemes.Location = new Point(6, 26);
            this.comboThemes.Name = "comboThemes";
            this.comboThemes.Size = new Size(200, 21);
            this.comboThemes.TabIndex = 1;
            this.comboThemes.DropDownClosed += new System.EventHandler(this.comboThemes_DropDownClosed);
            this.comboThemes.SelectedIndexChanged += new System.EventHandler(this.comboThemes_SelectedIndexChanged);
            // 
            // txtMessageThemeRestart
            // 
            this.txtMessageThemeRestart.BorderStyle = BorderStyle.None;
            this.txtMessageThemeRestart.Location = new Point(6, 58);
            this.txtMessageThemeRestart.Multiline = true;
            this.txtMessageThemeRestart.Name = "txtMessageThemeRestart";
            this.txtMessageThemeRestart.ReadOnly = true;
            this.txtMessageThemeRestart.Size = new Size(444, 40);
            this.txtMessageThemeRestart.TabIndex = 2;
            this.txtMessageThemeRestart.Text = "Xnoter restarts to apply the theme.";
            this.txtMessageThemeRestart.Enter += new System.EventHandler(this.txtMessageThemeRestart_Enter);
            // 
            // linkWarningRecQuestions_3
            // 
            this.linkWarningRecQuestions_3.AutoSize = true;
            this.linkWarningRecQuestions_3.Location = new Point(6, 398);
            this.linkWarningRecQuestions_3.Name = "linkWarningRecQuestions_3";
            this.linkWarningRecQuestions_3.TabIndex = 3;
            this.linkWarningRecQuestions_3.Text = "Recovery questions are not saved";
            this.linkWarningRecQuestions_3.Visible = false;
            this.linkWarningRecQuestions_3.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkWarningRecQuestions_3_LinkClicked);
            // 
            // labelStickiesAppearance
            // 
            this.labelStickiesAppearance.AutoSize = true;
            this.labelStickiesAppearance.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelStickiesAppearance.Location = new Point(3, 3);
            this.labelStickiesAppearance.Name = "labelStickiesAppearance";
            this.labelStickiesAppearance.TabIndex = 0;
            this.labelStickiesAppearance.Text = "Appearance";
            // 
            // labelStickiesColor
            // 
            this.labelStickiesColor.AutoSize = true;
            this.labelStickiesColor.Location = new Point(6, 26);
            this.labelStickiesColor.Name = "labelStickiesColor";
            this.labelStickiesColor.TabIndex = 1;
            this.labelStickiesColor.Text = "Default colour:";
            // 
            // panelColors
            // 
            this.panelColors.Controls.Add(this.panelColor0);
            this.panelColors.Controls.Add(this.panelColor1);
            this.panelColors.Controls.Add(this.panelColor2);
            this.panelColors.Controls.Add(this.panelColor3);
            this.panelColors.Controls.Add(this.panelColor4);
            this.panelColors.Controls.Add(this.panelColor5);
            this.panelColors.Controls.Add(this.panelColor6);
            this.panelColors.Controls.Add(this.panelColor7);
            this.panelColors.Controls.Add(this.panelColor8);
            this.panelColors.Controls.Add(this.panelColor9);
            this.panelColors.Location = new Point(6, 44);
            this.panelColors.Name = "panelColors";
            this.panelColors.Size = new Size(444, 40);
            this.panelColors.TabIndex = 2;
            // 
            // panelColor0
            // 
            this.panelColor0.Controls.Add(this.pictCheck0);
            this.panelColor0.BackColor = StickyNoteForm.Palette[0];
            this.panelColor0.BorderStyle = BorderStyle.FixedSingle;
            this.panelColor0.Location = new Point(2, 4);
            this.panelColor0.Name = "panelColor0";
            this.panelColor0.Size = new Size(36, 30);
            this.panelColor0.TabIndex = 0;
            this.panelColor0.Click += new System.EventHandler(this.panelColor0_Click);
            // 
            // pictCheck0
            // 
            this.pictCheck0.Location = new Point(9, 6);
            this.pictCheck0.Name = "pictCheck0";
            this.pictCheck0.Size = new Size(16, 16);
            this.pictCheck0.TabIndex = 0;
            this.pictCheck0.TabStop = false;
            this.pictCheck0.Visible = false;
            this.pictCheck0.Click += new System.EventHandler(this.panelColor0_Click);
            // 
            // panelColor1
            // 
            this.panelColor1.Controls.Add(this.pictCheck1);
            this.panelColor1.BackColor = StickyNoteForm.Palette[1];
            this.panelColor1.BorderStyle = BorderStyle.FixedSingle;
            this.panelColor1.Location = new Point(45, 4);
            this.panelColor1.Name = "panelColor1";
            this.panelColor1.Size = new Size(36, 30);
            this.panelColor1.TabIndex = 1;
            this.panelColor1.Click += new System.EventHandler(this.panelColor1_Click);
            // 
            // pictCheck1
            // 
            this.pictCheck1.Location = new Point(9, 6);
            this.pictCheck1.Name = "pictCheck1";
            this.pictCheck1.Size = new Size(16, 16);
            this.pictCheck1.TabIndex = 0;
            this.pictCheck1.TabStop = false;
            this.pictCheck1.Visible = false;
            this.pictCheck1.Click += new System.EventHandler(this.panelColor1_Click);
            // 
            // panelColor2
            // 
            this.panelColor2.Controls.Add(this.pictCheck2);
            this.panelColor2.BackColor = StickyNoteForm.Palette[2];
            this.panelColor2.BorderStyle = BorderStyle.FixedSingle;
            this.panelColor2.Location = new Point(88, 4);
            this.panelColor2.Name = "panelColor2";
            this.panelColor2.Size = new Size(36, 30);
            this.panelColor2.TabIndex = 2;
            this.panelColor2.Click += new System.EventHandler(this.panelColor2_Click);
            // 
            // pictCheck2
            // 
            this.pictCheck2.Location = new Point(9, 6);
            this.pictCheck2.Name = "pictCheck2";
            this.pictCheck2.Size = new Size(16, 16);
            this.pictCheck2.TabIndex = 0;
            this.pictCheck2.TabStop = false;
            this.pictCheck2.Visible = false;
            this.pictCheck2.Click += new System.EventHandler(this.panelColor2_Click);
            // 
            // panelColor3
            // 
            this.panelColor3.Controls.Add(this.pictCheck3);
            this.panelColor3.BackColor = StickyNoteForm.Palette[3];
            this.panelColor3.BorderStyle = BorderStyle.FixedSingle;
            this.panelColor3.Location = new Point(131, 4);
            this.panelColor3.Name = "panelColor3";
            this.panelColor3.Size = new Size(36, 30);
            this.panelColor3.TabIndex = 3;
            this.panelColor3.Click += new System.EventHandler(this.panelColor3_Click);
            // 
            // pictCheck3
            // 
            this.pictCheck3.Location = new Point(9, 6);
            this.pictCheck3.Name = "pictCheck3";
            this.pictCheck3.Size = new Size(16, 16);
            this.pictCheck3.TabIndex = 0;
            this.pictCheck3.TabStop = false;
            this.pictCheck3.Visible = false;
            this.pictCheck3.Click += new System.EventHandler(this.panelColor3_Click);
            // 
            // panelColor4
            // 
            this.panelColor4.Controls.Add(this.pictCheck4);
            this.panelColor4.BackColor = StickyNoteForm.Palette[4];
            this.panelColor4.BorderStyle = BorderStyle.FixedSingle;
            this.panelColor4.Location = new Point(174, 4);
            this.panelColor4.Name = "panelColor4";
            this.panelColor4.Size = new Size(36, 30);
            this.panelColor4.TabIndex = 4;
            this.panelColor4.Click += new System.EventHandler(this.panelColor4_Click);
            // 
            // pictCheck4
            // 
            this.pictCheck4.Location = new Point(9, 6);
            this.pictCheck4.Name = "pictCheck4";
            this.pictCheck4.Size = new Size(16, 16);
            this.pictCheck4.TabIndex = 0;
            this.pictCheck4.TabStop = false;
            this.pictCheck4.Visible = false;
            this.pictCheck4.Click += new System.EventHandler(this.panelColor4_Click);
            // 
            // panelColor5
            // 
            this.panelColor5.Controls.Add(this.pictCheck5);
            this.panelColor5.BackColor = StickyNoteForm.Palette[5];
            this.panelColor5.BorderStyle = BorderStyle.FixedSingle;
            this.panelColor5.Location = new Point(217, 4);
            this.panelColor5.Name = "panelColor5";
            this.panelColor5.Size = new Size(36, 30);
            this.panelColor5.TabIndex = 5;
            this.panelColor5.Click += new System.EventHandler(this.panelColor5_Click);
            // 
            // pictCheck5
            // 
            this.pictCheck5.Location = new Point(9, 6);
            this.pictCheck5.Name = "pictCheck5";
            this.pictCheck5.Size = new Size(16, 16);
            this.pictCheck5.TabIndex = 0;
            this.pictCheck5.TabStop = false;
            this.pictCheck5.Visible = false;
            this.pictCheck5.Click += new System.EventHandler(this.panelColor5_Click);
            // 
            // panelColor6
            // 
            this.panelColor6.Controls.Add(this.pictCheck6);
            this.panelColor6.BackColor = StickyNoteForm.Palette[6];
            this.panelColor6.BorderStyle = BorderStyle.FixedSingle;
            this.panelColor6.Location = new Point(260, 4);
            this.panelColor6.Name = "panelColor6";
            this.panelColor6.Size = new Size(36, 30);
            this.panelColor6.TabIndex = 6;
            this.panelColor6.Click += new System.EventHandler(this.panelColor6_Click);
            // 
            // pictCheck6
            // 
            this.pictCheck6.Location = new Point(9, 6);
            this.pictCheck6.Name = "pictCheck6";
            this.pictCheck6.Size = new Size(16, 16);
            this.pictCheck6.TabIndex = 0;
            this.pictCheck6.TabStop = false;
            this.pictCheck6.Visible = false;
            this.pictCheck6.Click += new System.EventHandler(this.panelColor6_Click);
            // 
            // panelColor7
            // 
            this.panelColor7.Controls.Add(this.pictCheck7);
            this.panelColor7.BackColor = StickyNoteForm.Palette[7];
            this.panelColor7.BorderStyle = BorderStyle.FixedSingle;
            this.panelColor7.Location = new Point(303, 4);
            this.panelColor7.Name = "panelColor7";
            this.panelColor7.Size = new Size(36, 30);
            this.panelColor7.TabIndex = 7;
            this.panelColor7.Click += new System.EventHandler(this.panelColor7_Click);
            // 
            // pictCheck7
            // 
            this.pictCheck7.Location = new Point(9, 6);
            this.pictCheck7.Name = "pictCheck7";
            this.pictCheck7.Size = new Size(16, 16);
            this.pictCheck7.TabIndex = 0;
            this.pictCheck7.TabStop = false;
            this.pictCheck7.Visible = false;
            this.pictCheck7.Click += new System.EventHandler(this.panelColor7_Click);
            // 
            // panelColor8
            // 
            this.panelColor8.Controls.Add(this.pictCheck8);
            this.panelColor8.BackColor = StickyNoteForm.Palette[8];
            this.panelColor8.BorderStyle = BorderStyle.FixedSingle;
            this.panelColor8.Location = new Point(346, 4);
            this.panelColor8.Name = "panelColor8";
            this.panelColor8.Size = new Size(36, 30);
            this.panelColor8.TabIndex = 8;
            this.panelColor8.Click += new System.EventHandler(this.panelColor8_Click);
            // 
            // pictCheck8
            // 
            this.pictCheck8.Location = new Point(9, 6);
            this.pictCheck8.Name = "pictCheck8";
            this.pictCheck8.Size = new Size(16, 16);
            this.pictCheck8.TabIndex = 0;
            this.pictCheck8.TabStop = false;
            this.pictCheck8.Visible = false;
            this.pictCheck8.Click += new System.EventHandler(this.panelColor8_Click);
            // 
            // panelColor9
            // 
            this.panelColor9.Controls.Add(this.pictCheck9);
            this.panelColor9.BackColor = StickyNoteForm.Palette[9];
            this.panelColor9.BorderStyle = BorderStyle.FixedSingle;
            this.panelColor9.Location = new Point(389, 4);
            this.panelColor9.Name = "panelColor9";
            this.panelColor9.Size = new Size(36, 30);
            this.panelColor9.TabIndex = 9;
            this.panelColor9.Click += new System.EventHandler(this.panelColor9_Click);
            // 
            // pictCheck9
            // 
            this.pictCheck9.Location = new Point(9, 6);
            this.pictCheck9.Name = "pictCheck9";
            this.pictCheck9.Size = new Size(16, 16);
            this.pictCheck9.TabIndex = 0;
            this.pictCheck9.TabStop = false;
            this.pictCheck9.Visible = false;
            this.pictCheck9.Click += new System.EventHandler(this.panelColor9_Click);
            // 
            // chkShuffleColors
            // 
            this.chkShuffleColors.AutoSize = true;
            this.chkShuffleColors.Location = new Point(6, 90);
            this.chkShuffleColors.Name = "chkShuffleColors";
            this.chkShuffleColors.TabIndex = 3;
            this.chkShuffleColors.Text = "Shuffle the colours of new notes";
            this.chkShuffleColors.UseVisualStyleBackColor = true;
            this.chkShuffleColors.CheckedChanged += new System.EventHandler(this.chkShuffleColors_CheckedChanged);
            // 
            // labelWhenChangeFromNote
            // 
            this.labelWhenChangeFromNote.AutoSize = true;
            this.labelWhenChangeFromNote.Location = new Point(6, 118);
            this.labelWhenChangeFromNote.Name = "labelWhenChangeFromNote";
            this.labelWhenChangeFromNote.TabIndex = 4;
            this.labelWhenChangeFromNote.Text = "When I change the colour of a note:";
            // 
            // panelColorSet
            // 
            this.panelColorSet.Controls.Add(this.rbColorAsDefault);
            this.panelColorSet.Controls.Add(this.rbSetColorIndividually);
            this.panelColorSet.Location = new Point(20, 136);
            this.panelColorSet.Name = "panelColorSet";
            this.panelColorSet.Size = new Size(430, 44);
            this.panelColorSet.TabIndex = 5;
            // 
            // rbColorAsDefault
            // 
            this.rbColorAsDefault.AutoSize = true;
            this.rbColorAsDefault.Location = new Point(0, 0);
            this.rbColorAsDefault.Name = "rbColorAsDefault";
            this.rbColorAsDefault.TabIndex = 0;
            this.rbColorAsDefault.Text = "Also make it the default colour";
            this.rbColorAsDefault.UseVisualStyleBackColor = true;
            this.rbColorAsDefault.CheckedChanged += new System.EventHandler(this.rbColorAsDefault_CheckedChanged);
            // 
            // rbSetColorIndividually
            // 
            this.rbSetColorIndividually.AutoSize = true;
            this.rbSetColorIndividually.Location = new Point(0, 22);
            this.rbSetColorIndividually.Name = "rbSetColorIndividually";
            this.rbSetColorIndividually.TabIndex = 1;
            this.rbSetColorIndividually.Text = "Change only that note";
            this.rbSetColorIndividually.UseVisualStyleBackColor = true;
            this.rbSetColorIndividually.CheckedChanged += new System.EventHandler(this.rbSetColorIndividually_CheckedChanged);
            // 
            // labelStickiesFontStyle
            // 
            this.labelStickiesFontStyle.AutoSize = true;
            this.labelStickiesFontStyle.Location = new Point(6, 188);
            this.labelStickiesFontStyle.Name = "labelStickiesFontStyle";
            this.labelStickiesFontStyle.TabIndex = 6;
            this.labelStickiesFontStyle.Text = "Font of sticky notes:";
            // 
            // panelStickiesFont
            // 
            this.panelStickiesFont.Controls.Add(this.rbStickiesSavedNotesFont);
            this.panelStickiesFont.Controls.Add(this.rbStickiesOwnFont);
            this.panelStickiesFont.Location = new Point(20, 206);
            this.panelStickiesFont.Name = "panelStickiesFont";
            this.panelStickiesFont.Size = new Size(430, 44);
            this.panelStickiesFont.TabIndex = 7;
            // 
            // rbStickiesSavedNotesFont
            // 
            this.rbStickiesSavedNotesFont.AutoSize = true;
            this.rbStickiesSavedNotesFont.Location = new Point(0, 0);
            this.rbStickiesSavedNotesFont.Name = "rbStickiesSavedNotesFont";
            this.rbStickiesSavedNotesFont.TabIndex = 0;
            this.rbStickiesSavedNotesFont.Text = "The font of the notes";
            this.rbStickiesSavedNotesFont.UseVisualStyleBackColor = true;
            this.rbStickiesSavedNotesFont.CheckedChanged += new System.EventHandler(this.rbStickiesSavedNotesFont_CheckedChanged);
            // 
            // rbStickiesOwnFont
            // 
            this.rbStickiesOwnFont.AutoSize = true;
            this.rbStickiesOwnFont.Location = new Point(0, 22);
            this.rbStickiesOwnFont.Name = "rbStickiesOwnFont";
            this.rbStickiesOwnFont.TabIndex = 1;
            this.rbStickiesOwnFont.Text = "Their own font";
            this.rbStickiesOwnFont.UseVisualStyleBackColor = true;
            this.rbStickiesOwnFont.CheckedChanged += new System.EventHandler(this.rbStickiesOwnFont_CheckedChanged);
            // 
            // labelStickiesOther
            // 
            this.labelStickiesOther.AutoSize = true;
            this.labelStickiesOther.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelStickiesOther.Location = new Point(3, 258);
            this.labelStickiesOther.Name = "labelStickiesOther";
            this.labelStickiesOther.TabIndex = 8;
            this.labelStickiesOther.Text = "Other";
            // 
            // chkConfirmStickiesClose
            // 
            this.chkConfirmStickiesClose.AutoSize = true;
            this.chkConfirmStickiesClose.Location = new Point(6, 280);
            this.chkConfirmStickiesClose.Name = "chkConfirmStickiesClose";
            this.chkConfirmStickiesClose.TabIndex = 9;
            this.chkConfirmStickiesClose.Text = "Confirm before closing a sticky note";
            this.chkConfirmStickiesClose.UseVisualStyleBackColor = true;
            this.chkConfirmStickiesClose.CheckedChanged += new System.EventHandler(this.chkConfirmStickiesClose_CheckedChanged);
            // 
            // linkWarningRecQuestions_8
            // 
            this.linkWarningRecQuestions_8.AutoSize = true;
            this.linkWarningRecQuestions_8.Location = new Point(6, 398);
            this.linkWarningRecQuestions_8.Name = "linkWarningRecQuestions_8";
            this.linkWarningRecQuestions_8.TabIndex = 10;
            this.linkWarningRecQuestions_8.Text = "Recovery questions are not saved";
            this.linkWarningRecQuestions_8.Visible = false;
            this.linkWarningRecQuestions_8.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkWarningRecQuestions_8_LinkClicked);
            // 
            // labelSendingOptions
            // 
            this.labelSendingOptions.AutoSize = true;
            this.labelSendingOptions.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelSendingOptions.Location = new Point(3, 3);
            this.labelSendingOptions.Name = "labelSendingOptions";
            this.labelSendingOptions.TabIndex = 0;
            this.labelSendingOptions.Text = "Sending options";
            // 
            // chkShareWithAttachments
            // 
            this.chkShareWithAttachments.AutoSize = true;
            this.chkShareWithAttachments.Location = new Point(6, 26);
            this.chkShareWithAttachments.Name = "chkShareWithAttachments";
            this.chkShareWithAttachments.TabIndex = 1;
            this.chkShareWithAttachments.Text = "Send the note as an attachment";
            this.chkShareWithAttachments.UseVisualStyleBackColor = true;
            this.chkShareWithAttachments.CheckedChanged += new System.EventHandler(this.chkShareWithAttachments_CheckedChanged);
            // 
            // chkPreviewBeforeSend
            // 
            this.chkPreviewBeforeSend.AutoSize = true;
            this.chkPreviewBeforeSend.Location = new Point(24, 50);
            this.chkPreviewBeforeSend.Name = "chkPreviewBeforeSend";
            this.chkPreviewBeforeSend.TabIndex = 2;
            this.chkPreviewBeforeSend.Text = "Preview the attachment before sending";
            this.chkPreviewBeforeSend.UseVisualStyleBackColor = true;
            this.chkPreviewBeforeSend.CheckedChanged += new System.EventHandler(this.chkPreviewBeforeSend_CheckedChanged);
            // 
            // chkDeleteWhenSent
            // 
            this.chkDeleteWhenSent.AutoSize = true;
            this.chkDeleteWhenSent.Location = new Point(24, 74);
            this.chkDeleteWhenSent.Name = "chkDeleteWhenSent";
            this.chkDeleteWhenSent.TabIndex = 3;
            this.chkDeleteWhenSent.Text = "Delete the attachment when sent";
            this.chkDeleteWhenSent.UseVisualStyleBackColor = true;
            this.chkDeleteWhenSent.CheckedChanged += new System.EventHandler(this.chkDeleteWhenSent_CheckedChanged);
            // 
            // panelShareWithAtt
            // 
            this.panelShareWithAtt.Controls.Add(this.labelFileFormat);
            this.panelShareWithAtt.Controls.Add(this.rbTXT);
            this.panelShareWithAtt.Controls.Add(this.rbPDF);
            this.panelShareWithAtt.Controls.Add(this.rbDOCX);
            this.panelShareWithAtt.Controls.Add(this.panelPDFSignature);
            this.panelShareWithAtt.Controls.Add(this.panelFont);
            this.panelShareWithAtt.Location = new Point(6, 100);
            this.panelShareWithAtt.Name = "panelShareWithAtt";
            this.panelShareWithAtt.Size = new Size(444, 104);
            this.panelShareWithAtt.TabIndex = 4;
            // 
            // labelFileFormat
            // 
            this.labelFileFormat.AutoSize = true;
            this.labelFileFormat.Location = new Point(0, 4);
            this.labelFileFormat.Name = "labelFileFormat";
            this.labelFileFormat.TabIndex = 0;
            this.labelFileFormat.Text = "File format:";
            // 
            // rbTXT
            // 
            this.rbTXT.AutoSize = true;
            this.rbTXT.Location = new Point(100, 2);
            this.rbTXT.Name = "rbTXT";
            this.rbTXT.TabIndex = 1;
            this.rbTXT.Text = "TXT";
            this.rbTXT.UseVisualStyleBackColor = true;
            this.rbTXT.CheckedChanged += new System.EventHandler(this.rbTXT_CheckedChanged);
            // 
            // rbPDF
            // 
            this.rbPDF.AutoSize = true;
            this.rbPDF.Location = new Point(210, 2);
            this.rbPDF.Name = "rbPDF";
            this.rbPDF.TabIndex = 2;
            this.rbPDF.Text = "PDF";
            this.rbPDF.UseVisualStyleBackColor = true;
            this.rbPDF.CheckedChanged += new System.EventHandler(this.rbPDF_CheckedChanged);
            // 
            // rbDOCX
            // 
            this.rbDOCX.AutoSize = true;
            this.rbDOCX.Location = new Point(320, 2);
            this.rbDOCX.Name = "rbDOCX";
            this.rbDOCX.TabIndex = 3;
            this.rbDOCX.Text = "DOCX";
            this.rbDOCX.UseVisualStyleBackColor = true;
            this.rbDOCX.CheckedChanged += new System.EventHandler(this.rbDOCX_CheckedChanged);
            // 
            // panelPDFSignature
            // 
            this.panelPDFSignature.Controls.Add(this.labelSignature);
            this.panelPDFSignature.Controls.Add(this.rbWinUser);
            this.panelPDFSignature.Controls.Add(this.rbMyOwnPDFSignature);
            this.panelPDFSignature.Controls.Add(this.txtPDFSignature);
            this.panelPDFSignature.Location = new Point(0, 28);
            this.panelPDFSignature.Name = "panelPDFSignature";
            this.panelPDFSignature.Size = new Size(444, 70);
            this.panelPDFSignature.TabIndex = 4;
            // 
            // labelSignature
            // 
            this.labelSignature.AutoSize = true;
            this.labelSignature.Location = new Point(0, 3);
            this.labelSignature.Name = "labelSignature";
            this.labelSignature.TabIndex = 0;
            this.labelSignature.Text = "PDF author:";
            // 
            // rbWinUser
            // 
            this.rbWinUser.AutoSize = true;
            this.rbWinUser.Location = new Point(16, 22);
            this.rbWinUser.Name = "rbWinUser";
            this.rbWinUser.TabIndex = 1;
            this.rbWinUser.Text = "Windows user";
            this.rbWinUser.UseVisualStyleBackColor = true;
            this.rbWinUser.CheckedChanged += new System.EventHandler(this.rbWinUser_CheckedChanged);
            // 
            // rbMyOwnPDFSignature
            // 
            this.rbMyOwnPDFSignature.AutoSize = true;
            this.rbMyOwnPDFSignature.Location = new Point(16, 44);
            this.rbMyOwnPDFSignature.Name = "rbMyOwnPDFSignature";
            this.rbMyOwnPDFSignature.TabIndex = 2;
            this.rbMyOwnPDFSignature.Text = "My own";
            this.rbMyOwnPDFSignature.UseVisualStyleBackColor = true;
            this.rbMyOwnPDFSignature.CheckedChanged += new System.EventHandler(this.rbMyOwnPDFSignature_CheckedChanged);
            // 
            // txtPDFSignature
            // 
            this.txtPDFSignature.Location = new Point(180, 43);
            this.txtPDFSignature.Name = "txtPDFSignature";
            this.txtPDFSignature.Size = new Size(260, 21);
            this.txtPDFSignature.TabIndex = 3;
            this.txtPDFSignature.TextChanged += new System.EventHandler(this.txtPDFSignature_TextChanged);
            // 
            // panelFont
            // 
            this.panelFont.Controls.Add(this.labelShareFontWord);
            this.panelFont.Controls.Add(this.comboFonts);
            this.panelFont.Controls.Add(this.btnDefault);
            this.panelFont.Controls.Add(this.txtShareFontPreview);
            this.panelFont.Location = new Point(0, 28);
            this.panelFont.Name = "panelFont";
            this.panelFont.Size = new Size(444, 70);
            this.panelFont.TabIndex = 5;
            this.panelFont.Visible = false;
            // 
            // labelShareFontWord
            // 
            this.labelShareFontWord.AutoSize = true;
            this.labelShareFontWord.Location = new Point(0, 3);
            this.labelShareFontWord.Name = "labelShareFontWord";
            this.labelShareFontWord.TabIndex = 0;
            this.labelShareFontWord.Text = "Font:";
            // 
            // comboFonts
            // 
            this.comboFonts.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboFonts.FormattingEnabled = true;
            this.comboFonts.Location = new Point(16, 22);
            this.comboFonts.Name = "comboFonts";
            this.comboFonts.Size = new Size(200, 21);
            this.comboFonts.TabIndex = 1;
            this.comboFonts.SelectedIndexChanged += new System.EventHandler(this.comboFonts_SelectedIndexChanged);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new Point(222, 21);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new Size(90, 23);
            this.btnDefault.TabIndex = 2;
            this.btnDefault.Text = "Default";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // txtShareFontPreview
            // 
            this.txtShareFontPreview.Location = new Point(16, 48);
            this.txtShareFontPreview.Name = "txtShareFontPreview";
            this.txtShareFontPreview.ReadOnly = true;
            this.txtShareFontPreview.Size = new Size(296, 21);
            this.txtShareFontPreview.TabIndex = 3;
            this.txtShareFontPreview.Text = "AaBbCcXxYyZz";
            // 
            // chkSignature
            // 
            this.chkSignature.AutoSize = true;
            this.chkSignature.Location = new Point(6, 212);
            this.chkSignature.Name = "chkSignature";
            this.chkSignature.TabIndex = 5;
            this.chkSignature.Text = "Add a signature to the e-mail";
            this.chkSignature.UseVisualStyleBackColor = true;
            this.chkSignature.CheckedChanged += new System.EventHandler(this.chkSignature_CheckedChanged);
            // 
            // panelSignature
            // 
            this.panelSignature.Controls.Add(this.rbDefaultEmailSignature);
            this.panelSignature.Controls.Add(this.rbMyOwnEmailSignature);
            this.panelSignature.Controls.Add(this.txtEmailSignature);
            this.panelSignature.Location = new Point(20, 236);
            this.panelSignature.Name = "panelSignature";
            this.panelSignature.Size = new Size(430, 112);
            this.panelSignature.TabIndex = 6;
            // 
            // rbDefaultEmailSignature
            // 
            this.rbDefaultEmailSignature.AutoSize = true;
            this.rbDefaultEmailSignature.Location = new Point(0, 0);
            this.rbDefaultEmailSignature.Name = "rbDefaultEmailSignature";
            this.rbDefaultEmailSignature.TabIndex = 0;
            this.rbDefaultEmailSignature.Text = "Default";
            this.rbDefaultEmailSignature.UseVisualStyleBackColor = true;
            this.rbDefaultEmailSignature.CheckedChanged += new System.EventHandler(this.rbDefaultEmailSignature_CheckedChanged);
            // 
            // rbMyOwnEmailSignature
            // 
            this.rbMyOwnEmailSignature.AutoSize = true;
            this.rbMyOwnEmailSignature.Location = new Point(0, 22);
            this.rbMyOwnEmailSignature.Name = "rbMyOwnEmailSignature";
            this.rbMyOwnEmailSignature.TabIndex = 1;
            this.rbMyOwnEmailSignature.Text = "My own";
            this.rbMyOwnEmailSignature.UseVisualStyleBackColor = true;
            this.rbMyOwnEmailSignature.CheckedChanged += new System.EventHandler(this.rbMyOwnEmailSignature_CheckedChanged);
            // 
            // txtEmailSignature
            // 
            this.txtEmailSignature.Location = new Point(16, 46);
            this.txtEmailSignature.Multiline = true;
            this.txtEmailSignature.Name = "txtEmailSignature";
            this.txtEmailSignature.Size = new Size(410, 60);
            this.txtEmailSignature.TabIndex = 2;
            this.txtEmailSignature.TextChanged += new System.EventHandler(this.txtEmailSignature_TextChanged);
            // 
            // linkWarningRecQuestions_6
            // 
            this.linkWarningRecQuestions_6.AutoSize = true;
            this.linkWarningRecQuestions_6.Location = new Point(6, 398);
            this.linkWarningRecQuestions_6.Name = "linkWarningRecQuestions_6";
            this.linkWarningRecQuestions_6.TabIndex = 7;
            this.linkWarningRecQuestions_6.Text = "Recovery questions are not saved";
            this.linkWarningRecQuestions_6.Visible = false;
            this.linkWarningRecQuestions_6.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkWarningRecQuestions_6_LinkClicked);
            // 
            // labelSecureNotes
            // 
            this.labelSecureNotes.AutoSize = true;
            this.labelSecureNotes.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelSecureNotes.Location = new Point(3, 3);
            this.labelSecureNotes.Name = "labelSecureNotes";
            this.labelSecureNotes.TabIndex = 0;
            this.labelSecureNotes.Text = "Password";
            // 
            // chkUsePass
            // 
            this.chkUsePass.AutoSize = true;
            this.chkUsePass.Location = new Point(6, 26);
            this.chkUsePass.Name = "chkUsePass";
            this.chkUsePass.TabIndex = 1;
            this.chkUsePass.Text = "Protect notes with a password";
            this.chkUsePass.UseVisualStyleBackColor = true;
            this.chkUsePass.CheckedChanged += new System.EventHandler(this.chkUsePass_CheckedChanged);
            // 
            // picLocked
            // 
            this.picLocked.Location = new Point(410, 22);
            this.picLocked.Name = "picLocked";
            this.picLocked.Size = new Size(32, 32);
            this.picLocked.TabIndex = 2;
            this.picLocked.TabStop = false;
            this.picLocked.Visible = false;
            // 
            // picUnlocked
            // 
            this.picUnlocked.Location = new Point(410, 22);
            this.picUnlocked.Name = "picUnlocked";
            this.picUnlocked.Size = new Size(32, 32);
            this.picUnlocked.TabIndex = 3;
            this.picUnlocked.TabStop = false;
            // 
            // labelSecurity
            // 
            this.labelSecurity.AutoSize = true;
            this.labelSecurity.Location = new Point(24, 52);
            this.labelSecurity.Name = "labelSecurity";
            this.labelSecurity.TabIndex = 4;
            this.labelSecurity.Text = "Security OFF";
            // 
            // btnNewPassword
            // 
            this.btnNewPassword.Enabled = false;
            this.btnNewPassword.Location = new Point(24, 76);
            this.btnNewPassword.Name = "btnNewPassword";
            this.btnNewPassword.Size = new Size(200, 23);
            this.btnNewPassword.TabIndex = 5;
            this.btnNewPassword.Text = "New password...";
            this.btnNewPassword.UseVisualStyleBackColor = true;
            this.btnNewPassword.Click += new System.EventHandler(this.btnAddPass_Click);
            // 
            // btnChangePassword
            // 
            this.btnChangePassword.Enabled = false;
            this.btnChangePassword.Location = new Point(230, 76);
            this.btnChangePassword.Name = "btnChangePassword";
            this.btnChangePassword.Size = new Size(200, 23);
            this.btnChangePassword.TabIndex = 6;
            this.btnChangePassword.Text = "Change password...";
            this.btnChangePassword.UseVisualStyleBackColor = true;
            this.btnChangePassword.Click += new System.EventHandler(this.btnChangePass_Click);
            // 
            // btnRemovePassword
            // 
            this.btnRemovePassword.Enabled = false;
            this.btnRemovePassword.Location = new Point(24, 104);
            this.btnRemovePassword.Name = "btnRemovePassword";
            this.btnRemovePassword.Size = new Size(200, 23);
            this.btnRemovePassword.TabIndex = 7;
            this.btnRemovePassword.Text = "Remove password...";
            this.btnRemovePassword.UseVisualStyleBackColor = true;
            this.btnRemovePassword.Click += new System.EventHandler(this.btnRemovePass_Click);
            // 
            // btnChangePasswordHint
            // 
            this.btnChangePasswordHint.Enabled = false;
            this.btnChangePasswordHint.Location = new Point(230, 104);
            this.btnChangePasswordHint.Name = "btnChangePasswordHint";
            this.btnChangePasswordHint.Size = new Size(200, 23);
            this.btnChangePasswordHint.TabIndex = 8;
            this.btnChangePasswordHint.Text = "Change hint...";
            this.btnChangePasswordHint.UseVisualStyleBackColor = true;
            this.btnChangePasswordHint.Click += new System.EventHandler(this.btnChangePassHint_Click);
            // 
            // btnPasswordRecovery
            // 
            this.btnPasswordRecovery.Enabled = false;
            this.btnPasswordRecovery.Location = new Point(24, 132);
            this.btnPasswordRecovery.Name = "btnPasswordRecovery";
            this.btnPasswordRecovery.Size = new Size(200, 23);
            this.btnPasswordRecovery.TabIndex = 9;
            this.btnPasswordRecovery.Text = "Recover password...";
            this.btnPasswordRecovery.UseVisualStyleBackColor = true;
            this.btnPasswordRecovery.Click += new System.EventHandler(this.btnPasswordRecovery_Click);
            // 
            // btnChangeRecoveryQuestions
            // 
            this.btnChangeRecoveryQuestions.Enabled = false;
            this.btnChangeRecoveryQuestions.Location = new Point(230, 132);
            this.btnChangeRecoveryQuestions.Name = "btnChangeRecoveryQuestions";
            this.btnChangeRecoveryQuestions.Size = new Size(200, 23);
            this.btnChangeRecoveryQuestions.TabIndex = 10;
            this.btnChangeRecoveryQuestions.Text = "Save recovery questions";
            this.btnChangeRecoveryQuestions.UseVisualStyleBackColor = true;
            this.btnChangeRecoveryQuestions.Click += new System.EventHandler(this.btnChangeRecoveryQuestions_Click);
            // 
            // chkRequirePassword
            // 
            this.chkRequirePassword.AutoSize = true;
            this.chkRequirePassword.Location = new Point(6, 166);
            this.chkRequirePassword.Name = "chkRequirePassword";
            this.chkRequirePassword.TabIndex = 11;
            this.chkRequirePassword.Text = "Ask for the password at start-up";
            this.chkRequirePassword.UseVisualStyleBackColor = true;
            this.chkRequirePassword.CheckedChanged += new System.EventHandler(this.chkRequirePassword_CheckedChanged);
            // 
            // chkAvoidUnauth
            // 
            this.chkAvoidUnauth.AutoSize = true;
            this.chkAvoidUnauth.Location = new Point(6, 192);
            this.chkAvoidUnauth.Name = "chkAvoidUnauth";
            this.chkAvoidUnauth.TabIndex = 12;
            this.chkAvoidUnauth.Text = "Ask for the password to open Settings";
            this.chkAvoidUnauth.UseVisualStyleBackColor = true;
            this.chkAvoidUnauth.CheckedChanged += new System.EventHandler(this.chkAvoidUnauth_CheckedChanged);
            // 
            // linkWarningRecQuestions_4
            // 
            this.linkWarningRecQuestions_4.AutoSize = true;
            this.linkWarningRecQuestions_4.Location = new Point(6, 398);
            this.linkWarningRecQuestions_4.Name = "linkWarningRecQuestions_4";
            this.linkWarningRecQuestions_4.TabIndex = 13;
            this.linkWarningRecQuestions_4.Text = "Recovery questions are not saved";
            this.linkWarningRecQuestions_4.Visible = false;
            this.linkWarningRecQuestions_4.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkWarningRecQuestions_4_LinkClicked);
            // 
            // labelBackup
            // 
            this.labelBackup.AutoSize = true;
            this.labelBackup.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelBackup.Location = new Point(3, 3);
            this.labelBackup.Name = "labelBackup";
            this.labelBackup.TabIndex = 0;
            this.labelBackup.Text = "Back up";
            // 
            // labelExport
            // 
            this.labelExport.AutoSize = true;
            this.labelExport.Location = new Point(6, 26);
            this.labelExport.Name = "labelExport";
            this.labelExport.TabIndex = 1;
            this.labelExport.Text = "Back up the database to:";
            // 
            // txtExport
            // 
            this.txtExport.Location = new Point(6, 44);
            this.txtExport.Name = "txtExport";
            this.txtExport.ReadOnly = true;
            this.txtExport.Size = new Size(340, 21);
            this.txtExport.TabIndex = 2;
            this.txtExport.TextChanged += new System.EventHandler(this.txtExport_TextChanged);
            // 
            // btnExport
            // 
            this.btnExport.Location = new Point(352, 43);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(98, 23);
            this.btnExport.TabIndex = 3;
            this.btnExport.Text = "Back up";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // labelSelectOutputFolder
            // 
            this.labelSelectOutputFolder.AutoSize = true;
            this.labelSelectOutputFolder.Location = new Point(6, 72);
            this.labelSelectOutputFolder.Name = "labelSelectOutputFolder";
            this.labelSelectOutputFolder.TabIndex = 4;
            this.labelSelectOutputFolder.Text = "Output folder:";
            // 
            // panelOutputFolder
            // 
            this.panelOutputFolder.Controls.Add(this.rbDefaultFolder);
            this.panelOutputFolder.Controls.Add(this.rbMySelection);
            this.panelOutputFolder.Location = new Point(20, 90);
            this.panelOutputFolder.Name = "panelOutputFolder";
            this.panelOutputFolder.Size = new Size(430, 22);
            this.panelOutputFolder.TabIndex = 5;
            // 
            // rbDefaultFolder
            // 
            this.rbDefaultFolder.AutoSize = true;
            this.rbDefaultFolder.Location = new Point(0, 0);
            this.rbDefaultFolder.Name = "rbDefaultFolder";
            this.rbDefaultFolder.TabIndex = 0;
            this.rbDefaultFolder.Text = "Default folder";
            this.rbDefaultFolder.UseVisualStyleBackColor = true;
            this.rbDefaultFolder.CheckedChanged += new System.EventHandler(this.rbDefaultFolder_CheckedChanged);
            // 
            // rbMySelection
            // 
            this.rbMySelection.AutoSize = true;
            this.rbMySelection.Location = new Point(200, 0);
            this.rbMySelection.Name = "rbMySelection";
            this.rbMySelection.TabIndex = 1;
            this.rbMySelection.Text = "Let me choose";
            this.rbMySelection.UseVisualStyleBackColor = true;
            this.rbMySelection.CheckedChanged += new System.EventHandler(this.rbMySelection_CheckedChanged);
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.Enabled = false;
            this.btnOpenFolder.Location = new Point(6, 116);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Size = new Size(150, 23);
            this.btnOpenFolder.TabIndex = 6;
            this.btnOpenFolder.Text = "Open folder";
            this.btnOpenFolder.UseVisualStyleBackColor = true;
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // labelRestore
            // 
            this.labelRestore.AutoSize = true;
            this.labelRestore.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelRestore.Location = new Point(3, 150);
            this.labelRestore.Name = "labelRestore";
            this.labelRestore.TabIndex = 7;
            this.labelRestore.Text = "Restore";
            // 
            // labelImport
            // 
            this.labelImport.AutoSize = true;
            this.labelImport.Location = new Point(6, 172);
            this.labelImport.Name = "labelImport";
            this.labelImport.TabIndex = 8;
            this.labelImport.Text = "Restore the database from:";
            // 
            // txtImport
            // 
            this.txtImport.Location = new Point(6, 190);
            this.txtImport.Name = "txtImport";
            this.txtImport.ReadOnly = true;
            this.txtImport.Size = new Size(340, 21);
            this.txtImport.TabIndex = 9;
            // 
            // btnImport
            // 
            this.btnImport.Location = new Point(352, 189);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(98, 23);
            this.btnImport.TabIndex = 10;
            this.btnImport.Text = "Restore...";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // labelNewDatabase
            // 
            this.labelNewDatabase.AutoSize = true;
            this.labelNewDatabase.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelNewDatabase.Location = new Point(3, 226);
            this.labelNewDatabase.Name = "labelNewDatabase";
            this.labelNewDatabase.TabIndex = 11;
            this.labelNewDatabase.Text = "New database";
            // 
            // txtInfo
            // 
            this.txtInfo.BorderStyle = BorderStyle.None;
            this.txtInfo.Location = new Point(6, 248);
            this.txtInfo.Multiline = true;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            this.txtInfo.Size = new Size(444, 60);
            this.txtInfo.TabIndex = 12;
            this.txtInfo.Enter += new System.EventHandler(this.txtInfo_Enter);
            // 
            // btnCreateDatabase
            // 
            this.btnCreateDatabase.Location = new Point(6, 314);
            this.btnCreateDatabase.Name = "btnCreateDatabase";
            this.btnCreateDatabase.Size = new Size(200, 23);
            this.btnCreateDatabase.TabIndex = 13;
            this.btnCreateDatabase.Text = "Create a new database";
            this.btnCreateDatabase.UseVisualStyleBackColor = true;
            this.btnCreateDatabase.Click += new System.EventHandler(this.btnCreateDatabase_Click);
            // 
            // linkWarningRecQuestions_5
            // 
            this.linkWarningRecQuestions_5.AutoSize = true;
            this.linkWarningRecQuestions_5.Location = new Point(6, 398);
            this.linkWarningRecQuestions_5.Name = "linkWarningRecQuestions_5";
            this.linkWarningRecQuestions_5.TabIndex = 14;
            this.linkWarningRecQuestions_5.Text = "Recovery questions are not saved";
            this.linkWarningRecQuestions_5.Visible = false;
            this.linkWarningRecQuestions_5.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkWarningRecQuestions_5_LinkClicked);
            // 
            // labelShortcutKeys
            // 
            this.labelShortcutKeys.AutoSize = true;
            this.labelShortcutKeys.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelShortcutKeys.Location = new Point(3, 3);
            this.labelShortcutKeys.Name = "labelShortcutKeys";
            this.labelShortcutKeys.TabIndex = 0;
            this.labelShortcutKeys.Text = "Shortcut keys";
            // 
            // labelHowToUseKeys
            // 
            this.labelHowToUseKeys.Location = new Point(6, 24);
            this.labelHowToUseKeys.Name = "labelHowToUseKeys";
            this.labelHowToUseKeys.Size = new Size(444, 30);
            this.labelHowToUseKeys.TabIndex = 1;
            this.labelHowToUseKeys.Text = "Press Ctrl and the letter.";
            // 
            // chkUseShortcutKeys
            // 
            this.chkUseShortcutKeys.AutoSize = true;
            this.chkUseShortcutKeys.Location = new Point(6, 60);
            this.chkUseShortcutKeys.Name = "chkUseShortcutKeys";
            this.chkUseShortcutKeys.TabIndex = 2;
            this.chkUseShortcutKeys.Text = "Use shortcut keys";
            this.chkUseShortcutKeys.UseVisualStyleBackColor = true;
            this.chkUseShortcutKeys.CheckedChanged += new System.EventHandler(this.chkUseShortcutKeys_CheckedChanged);
            // 
            // panelShortcuts
            // 
            this.panelShortcuts.Controls.Add(this.labelKeyNewNote);
            this.panelShortcuts.Controls.Add(this.comboNewNote);
            this.panelShortcuts.Controls.Add(this.labelKeyImport);
            this.panelShortcuts.Controls.Add(this.comboImport);
            this.panelShortcuts.Controls.Add(this.labelKeyFocusMode);
            this.panelShortcuts.Controls.Add(this.comboFocusMode);
            this.panelShortcuts.Controls.Add(this.labelKeyBlankSticky);
            this.panelShortcuts.Controls.Add(this.comboBlankSticky);
            this.panelShortcuts.Controls.Add(this.labelKeyMoreSettings);
            this.panelShortcuts.Controls.Add(this.comboMoreSettings);
            this.panelShortcuts.Controls.Add(this.labelKeyFromClipboard);
            this.panelShortcuts.Controls.Add(this.comboFromClipboard);
            this.panelShortcuts.Controls.Add(this.labelKeyReminder);
            this.panelShortcuts.Controls.Add(this.comboReminder);
            this.panelShortcuts.Controls.Add(this.btnRestoreKeyValues);
            this.panelShortcuts.Enabled = false;
            this.panelShortcuts.Location = new Point(6, 86);
            this.panelShortcuts.Name = "panelShortcuts";
            this.panelShortcuts.Size = new Size(444, 240);
            this.panelShortcuts.TabIndex = 3;
            // 
            // labelKeyNewNote
            // 
            this.labelKeyNewNote.AutoSize = true;
            this.labelKeyNewNote.Location = new Point(16, 7);
            this.labelKeyNewNote.Name = "labelKeyNewNote";
            this.labelKeyNewNote.TabIndex = 0;
            this.labelKeyNewNote.Text = "New note";
            // 
            // comboNewNote
            // 
            this.comboNewNote.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboNewNote.FormattingEnabled = true;
            this.comboNewNote.Items.AddRange(new object[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" });
            this.comboNewNote.Location = new Point(300, 4);
            this.comboNewNote.Name = "comboNewNote";
            this.comboNewNote.Size = new Size(60, 21);
            this.comboNewNote.TabIndex = 1;
            this.comboNewNote.SelectedIndexChanged += new System.EventHandler(this.comboNewNote_SelectedIndexChanged);
            // 
            // labelKeyImport
            // 
            this.labelKeyImport.AutoSize = true;
            this.labelKeyImport.Location = new Point(16, 35);
            this.labelKeyImport.Name = "labelKeyImport";
            this.labelKeyImport.TabIndex = 2;
            this.labelKeyImport.Text = "Import a file";
            // 
            // comboImport
            // 
            this.comboImport.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboImport.FormattingEnabled = true;
            this.comboImport.Items.AddRange(new object[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" });
            this.comboImport.Location = new Point(300, 32);
            this.comboImport.Name = "comboImport";
            this.comboImport.Size = new Size(60, 21);
            this.comboImport.TabIndex = 3;
            this.comboImport.SelectedIndexChanged += new System.EventHandler(this.comboImport_SelectedIndexChanged);
            // 
            // labelKeyFocusMode
            // 
            this.labelKeyFocusMode.AutoSize = true;
            this.labelKeyFocusMode.Location = new Point(16, 63);
            this.labelKeyFocusMode.Name = "labelKeyFocusMode";
            this.labelKeyFocusMode.TabIndex = 4;
            this.labelKeyFocusMode.Text = "Always on top";
            // 
            // comboFocusMode
            // 
            this.comboFocusMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboFocusMode.FormattingEnabled = true;
            this.comboFocusMode.Items.AddRange(new object[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" });
            this.comboFocusMode.Location = new Point(300, 60);
            this.comboFocusMode.Name = "comboFocusMode";
            this.comboFocusMode.Size = new Size(60, 21);
            this.comboFocusMode.TabIndex = 5;
            this.comboFocusMode.SelectedIndexChanged += new System.EventHandler(this.comboFocusMode_SelectedIndexChanged);
            // 
            // labelKeyBlankSticky
            // 
            this.labelKeyBlankSticky.AutoSize = true;
            this.labelKeyBlankSticky.Location = new Point(16, 91);
            this.labelKeyBlankSticky.Name = "labelKeyBlankSticky";
            this.labelKeyBlankSticky.TabIndex = 6;
            this.labelKeyBlankSticky.Text = "Blank sticky note";
            // 
            // comboBlankSticky
            // 
            this.comboBlankSticky.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBlankSticky.FormattingEnabled = true;
            this.comboBlankSticky.Items.AddRange(new object[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" });
            this.comboBlankSticky.Location = new Point(300, 88);
            this.comboBlankSticky.Name = "comboBlankSticky";
            this.comboBlankSticky.Size = new Size(60, 21);
            this.comboBlankSticky.TabIndex = 7;
            this.comboBlankSticky.SelectedIndexChanged += new System.EventHandler(this.comboBlankSticky_SelectedIndexChanged);
            // 
            // labelKeyMoreSettings
            // 
            this.labelKeyMoreSettings.AutoSize = true;
            this.labelKeyMoreSettings.Location = new Point(16, 119);
            this.labelKeyMoreSettings.Name = "labelKeyMoreSettings";
            this.labelKeyMoreSettings.TabIndex = 8;
            this.labelKeyMoreSettings.Text = "Settings";
            // 
            // comboMoreSettings
            // 
            this.comboMoreSettings.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboMoreSettings.FormattingEnabled = true;
            this.comboMoreSettings.Items.AddRange(new object[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" });
            this.comboMoreSettings.Location = new Point(300, 116);
            this.comboMoreSettings.Name = "comboMoreSettings";
            this.comboMoreSettings.Size = new Size(60, 21);
            this.comboMoreSettings.TabIndex = 9;
            this.comboMoreSettings.SelectedIndexChanged += new System.EventHandler(this.comboMoreSettings_SelectedIndexChanged);
            // 
            // labelKeyFromClipboard
            // 
            this.labelKeyFromClipboard.AutoSize = true;
            this.labelKeyFromClipboard.Location = new Point(16, 147);
            this.labelKeyFromClipboard.Name = "labelKeyFromClipboard";
            this.labelKeyFromClipboard.TabIndex = 10;
            this.labelKeyFromClipboard.Text = "Sticky note from the clipboard";
            // 
            // comboFromClipboard
            // 
            this.comboFromClipboard.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboFromClipboard.FormattingEnabled = true;
            this.comboFromClipboard.Items.AddRange(new object[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" });
            this.comboFromClipboard.Location = new Point(300, 144);
            this.comboFromClipboard.Name = "comboFromClipboard";
            this.comboFromClipboard.Size = new Size(60, 21);
            this.comboFromClipboard.TabIndex = 11;
            this.comboFromClipboard.SelectedIndexChanged += new System.EventHandler(this.comboFromClipboard_SelectedIndexChanged);
            // 
            // labelKeyReminder
            // 
            this.labelKeyReminder.AutoSize = true;
            this.labelKeyReminder.Location = new Point(16, 175);
            this.labelKeyReminder.Name = "labelKeyReminder";
            this.labelKeyReminder.TabIndex = 12;
            this.labelKeyReminder.Text = "Reminder";
            // 
            // comboReminder
            // 
            this.comboReminder.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboReminder.FormattingEnabled = true;
            this.comboReminder.Items.AddRange(new object[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" });
            this.comboReminder.Location = new Point(300, 172);
            this.comboReminder.Name = "comboReminder";
            this.comboReminder.Size = new Size(60, 21);
            this.comboReminder.TabIndex = 13;
            this.comboReminder.SelectedIndexChanged += new System.EventHandler(this.comboReminder_SelectedIndexChanged);
            // 
            // btnRestoreKeyValues
            // 
            this.btnRestoreKeyValues.Location = new Point(16, 200);
            this.btnRestoreKeyValues.Name = "btnRestoreKeyValues";
            this.btnRestoreKeyValues.Size = new Size(200, 23);
            this.btnRestoreKeyValues.TabIndex = 14;
            this.btnRestoreKeyValues.Text = "Restore the default keys";
            this.btnRestoreKeyValues.UseVisualStyleBackColor = true;
            this.btnRestoreKeyValues.Click += new System.EventHandler(this.btnRestoreKeyValues_Click);
            // 
            // linkWarningRecQuestions_7
            // 
            this.linkWarningRecQuestions_7.AutoSize = true;
            this.linkWarningRecQuestions_7.Location = new Point(6, 398);
            this.linkWarningRecQuestions_7.Name = "linkWarningRecQuestions_7";
            this.linkWarningRecQuestions_7.TabIndex = 4;
            this.linkWarningRecQuestions_7.Text = "Recovery questions are not saved";
            this.linkWarningRecQuestions_7.Visible = false;
            this.linkWarningRecQuestions_7.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkWarningRecQuestions_7_LinkClicked);
            // 
            // errorKey
            // 
            this.errorKey.ContainerControl = this;
            // 
            // error
            // 
            this.error.ContainerControl = this;
            // 
            // Settings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(660, 480);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panelShortcutKeys);
            this.Controls.Add(this.panelBackup);
            this.Controls.Add(this.panelSecurity);
            this.Controls.Add(this.panelSharing);
            this.Controls.Add(this.panelStickyNotes);
            this.Controls.Add(this.panelAppearance);
            this.Controls.Add(this.panelText);
            this.Controls.Add(this.panelNotes);
            this.Controls.Add(this.tvSettings);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Settings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Settings_HelpButtonClicked);
            this.FormClosing += new FormClosingEventHandler(this.Settings_FormClosing);
            this.Load += new System.EventHandler(this.Settings_Load);
            this.panelShortcuts.ResumeLayout(false);
            this.panelShortcuts.PerformLayout();
            this.panelOutputFolder.ResumeLayout(false);
            this.panelOutputFolder.PerformLayout();
            this.panelSignature.ResumeLayout(false);
            this.panelSignature.PerformLayout();
            this.panelFont.ResumeLayout(false);
            this.panelFont.PerformLayout();
            this.panelPDFSignature.ResumeLayout(false);
            this.panelPDFSignature.PerformLayout();
            this.panelShareWithAtt.ResumeLayout(false);
            this.panelShareWithAtt.PerformLayout();
            this.panelStickiesFont.ResumeLayout(false);
            this.panelStickiesFont.PerformLayout();
            this.panelColorSet.ResumeLayout(false);
            this.panelColorSet.PerformLayout();
            this.panelColor9.ResumeLayout(false);
            this.panelColor9.PerformLayout();
            this.panelColor8.ResumeLayout(false);
            this.panelColor8.PerformLayout();
            this.panelColor7.ResumeLayout(false);
            this.panelColor7.PerformLayout();
            this.panelColor6.ResumeLayout(false);
            this.panelColor6.PerformLayout();
            this.panelColor5.ResumeLayout(false);
            this.panelColor5.PerformLayout();
            this.panelColor4.ResumeLayout(false);
            this.panelColor4.PerformLayout();
            this.panelColor3.ResumeLayout(false);
            this.panelColor3.PerformLayout();
            this.panelColor2.ResumeLayout(false);
            this.panelColor2.PerformLayout();
            this.panelColor1.ResumeLayout(false);
            this.panelColor1.PerformLayout();
            this.panelColor0.ResumeLayout(false);
            this.panelColor0.PerformLayout();
            this.panelColors.ResumeLayout(false);
            this.panelColors.PerformLayout();
            this.panelSplash.ResumeLayout(false);
            this.panelSplash.PerformLayout();
            this.panelLocation.ResumeLayout(false);
            this.panelLocation.PerformLayout();
            this.panelWhileRunningTaskIcon.ResumeLayout(false);
            this.panelWhileRunningTaskIcon.PerformLayout();
            this.panelOnClose.ResumeLayout(false);
            this.panelOnClose.PerformLayout();
            this.panelShortcutKeys.ResumeLayout(false);
            this.panelShortcutKeys.PerformLayout();
            this.panelBackup.ResumeLayout(false);
            this.panelBackup.PerformLayout();
            this.panelSecurity.ResumeLayout(false);
            this.panelSecurity.PerformLayout();
            this.panelSharing.ResumeLayout(false);
            this.panelSharing.PerformLayout();
            this.panelStickyNotes.ResumeLayout(false);
            this.panelStickyNotes.PerformLayout();
            this.panelAppearance.ResumeLayout(false);
            this.panelAppearance.PerformLayout();
            this.panelText.ResumeLayout(false);
            this.panelText.PerformLayout();
            this.panelNotes.ResumeLayout(false);
            this.panelNotes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictCheck0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictCheck1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictCheck2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictCheck3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictCheck4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictCheck5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictCheck6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictCheck7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictCheck8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictCheck9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLocked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUnlocked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private TreeView tvSettings;
        private Panel panelNotes;
        private Panel panelText;
        private Panel panelAppearance;
        private Panel panelStickyNotes;
        private Panel panelSharing;
        private Panel panelSecurity;
        private Panel panelBackup;
        private Panel panelShortcutKeys;
        private Button btnOK;
        private Label labelNotes;
        private CheckBox chkShowConfirm;
        private Button btnMoreDelete;
        private CheckBox chkShowLastAccess;
        private CheckBox chkAllowExport;
        private Button btnMoreExport;
        private Label labelApp;
        private Label labelMyName;
        private TextBox txtAppUsername;
        private Label labelOnClose;
        private Panel panelOnClose;
        private RadioButton rbMinimize;
        private RadioButton rbExit;
        private Panel panelWhileRunningTaskIcon;
        private Label labelShowRunning;
        private CheckBox chkConfirmExit;
        private Panel panelLocation;
        private RadioButton rbDefaultLoc;
        private RadioButton rbLastUserLoc;
        private CheckBox chkRunWithWin;
        private CheckBox chkShortcutCreate;
        private Label labelSplashscreen;
        private Panel panelSplash;
        private RadioButton rbEnable;
        private RadioButton rbDisable;
        private Button btnResetSettings;
        private Button buttonResetHelp;
        private LinkLabel linkWarningRecQuestions;
        private Label labelSelectFont;
        private Label labelFont;
        private TextBox txtFont;
        private Label labelStyle;
        private TextBox txtStyle;
        private Label labelSize;
        private TextBox txtSize;
        private Label labelColor;
        private TextBox txtColor;
        private Button btnChangeFont;
        private Button btnRestoreFont;
        private Label labelPreviewFont;
        private TextBox txtPreview;
        private CheckBox chkUseForMainList;
        private CheckBox chkBoldOnTitle;
        private LinkLabel linkWarningRecQuestions_2;
        private Label labelChooseTheme;
        private ComboBox comboThemes;
        private TextBox txtMessageThemeRestart;
        private LinkLabel linkWarningRecQuestions_3;
        private Label labelStickiesAppearance;
        private Label labelStickiesColor;
        private Panel panelColors;
        private Panel panelColor0;
        private PictureBox pictCheck0;
        private Panel panelColor1;
        private PictureBox pictCheck1;
        private Panel panelColor2;
        private PictureBox pictCheck2;
        private Panel panelColor3;
        private PictureBox pictCheck3;
        private Panel panelColor4;
        private PictureBox pictCheck4;
        private Panel panelColor5;
        private PictureBox pictCheck5;
        private Panel panelColor6;
        private PictureBox pictCheck6;
        private Panel panelColor7;
        private PictureBox pictCheck7;
        private Panel panelColor8;
        private PictureBox pictCheck8;
        private Panel panelColor9;
        private PictureBox pictCheck9;
        private CheckBox chkShuffleColors;
        private Label labelWhenChangeFromNote;
        private Panel panelColorSet;
        private RadioButton rbColorAsDefault;
        private RadioButton rbSetColorIndividually;
        private Label labelStickiesFontStyle;
        private Panel panelStickiesFont;
        private RadioButton rbStickiesSavedNotesFont;
        private RadioButton rbStickiesOwnFont;
        private Label labelStickiesOther;
        private CheckBox chkConfirmStickiesClose;
        private LinkLabel linkWarningRecQuestions_8;
        private Label labelSendingOptions;
        private CheckBox chkShareWithAttachments;
        private CheckBox chkPreviewBeforeSend;
        private CheckBox chkDeleteWhenSent;
        private Panel panelShareWithAtt;
        private Label labelFileFormat;
        private RadioButton rbTXT;
        private RadioButton rbPDF;
        private RadioButton rbDOCX;
        private Panel panelPDFSignature;
        private Label labelSignature;
        private RadioButton rbWinUser;
        private RadioButton rbMyOwnPDFSignature;
        private TextBox txtPDFSignature;
        private Panel panelFont;
        private Label labelShareFontWord;
        internal ComboBox comboFonts;
        private Button btnDefault;
        private TextBox txtShareFontPreview;
        private CheckBox chkSignature;
        private Panel panelSignature;
        private RadioButton rbDefaultEmailSignature;
        private RadioButton rbMyOwnEmailSignature;
        private TextBox txtEmailSignature;
        private LinkLabel linkWarningRecQuestions_6;
        private Label labelSecureNotes;
        private CheckBox chkUsePass;
        private PictureBox picLocked;
        private PictureBox picUnlocked;
        private Label labelSecurity;
        private Button btnNewPassword;
        private Button btnChangePassword;
        private Button btnRemovePassword;
        private Button btnChangePasswordHint;
        private Button btnPasswordRecovery;
        private Button btnChangeRecoveryQuestions;
        private CheckBox chkRequirePassword;
        private CheckBox chkAvoidUnauth;
        private LinkLabel linkWarningRecQuestions_4;
        private Label labelBackup;
        private Label labelExport;
        private TextBox txtExport;
        private Button btnExport;
        private Label labelSelectOutputFolder;
        private Panel panelOutputFolder;
        private RadioButton rbDefaultFolder;
        private RadioButton rbMySelection;
        private Button btnOpenFolder;
        private Label labelRestore;
        private Label labelImport;
        private TextBox txtImport;
        private Button btnImport;
        private Label labelNewDatabase;
        private TextBox txtInfo;
        private Button btnCreateDatabase;
        private LinkLabel linkWarningRecQuestions_5;
        private Label labelShortcutKeys;
        private Label labelHowToUseKeys;
        private CheckBox chkUseShortcutKeys;
        private Panel panelShortcuts;
        private Label labelKeyNewNote;
        private ComboBox comboNewNote;
        private Label labelKeyImport;
        private ComboBox comboImport;
        private Label labelKeyFocusMode;
        private ComboBox comboFocusMode;
        private Label labelKeyBlankSticky;
        private ComboBox comboBlankSticky;
        private Label labelKeyMoreSettings;
        private ComboBox comboMoreSettings;
        private Label labelKeyFromClipboard;
        private ComboBox comboFromClipboard;
        private Label labelKeyReminder;
        private ComboBox comboReminder;
        private Button btnRestoreKeyValues;
        private LinkLabel linkWarningRecQuestions_7;
        private ErrorProvider errorKey;
        private ErrorProvider error;
    }
}
