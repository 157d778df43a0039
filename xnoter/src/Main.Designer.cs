namespace xnoter
{
    partial class Main
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the menus, the search box, the six note lists (direct children of the form, one
        /// visible at a time) and the tray icon, and wires their handlers. The texts set here are
        /// replaced by SetAppLanguage when the form loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.taskBarIconMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectedNoteMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.simpleMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.stickiesOnlyMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNoteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.newStickyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.blankToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fromClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reminderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trashToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableStickyonlyModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minimizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitApp = new System.Windows.Forms.ToolStripMenuItem();
            this.sectionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allNotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.favoritesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.personalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hiddenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alwaysVisibleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.normalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mediumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.largeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userGuideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.feedbackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutXnoterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNoteToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.newStickyToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.blankSticky2 = new System.Windows.Forms.ToolStripMenuItem();
            this.fromClipboardSticky2 = new System.Windows.Forms.ToolStripMenuItem();
            this.reminderSticky2 = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.savedNotes = new System.Windows.Forms.ToolStripMenuItem();
            this.exportFromTaskBar = new System.Windows.Forms.ToolStripMenuItem();
            this.trashFromTaskBar = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newStickyToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.blankSticky4 = new System.Windows.Forms.ToolStripMenuItem();
            this.fromClipboardSticky4 = new System.Windows.Forms.ToolStripMenuItem();
            this.reminderSticky4 = new System.Windows.Forms.ToolStripMenuItem();
            this.editTitleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeSectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.favoritesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.personalToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.projectsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.workToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.secureNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendToStickyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNoteToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.newStickyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blankSticky3 = new System.Windows.Forms.ToolStripMenuItem();
            this.fromClipboardSticky3 = new System.Windows.Forms.ToolStripMenuItem();
            this.reminderSticky3 = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.newStickyOnlyMode = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.disableStickiesonlyModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exitFromStickiesOnlyMode = new System.Windows.Forms.ToolStripMenuItem();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.allNotesList = new System.Windows.Forms.ListBox();
            this.favoritesList = new System.Windows.Forms.ListBox();
            this.personalList = new System.Windows.Forms.ListBox();
            this.projectsList = new System.Windows.Forms.ListBox();
            this.workList = new System.Windows.Forms.ListBox();
            this.hiddenList = new System.Windows.Forms.ListBox();
            this.labelHint = new System.Windows.Forms.Label();
            this.labelSeparator = new System.Windows.Forms.Label();
            this.btnFocus = new System.Windows.Forms.Button();
            this.taskBarIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.Themes = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.mainMenu.SuspendLayout();
            this.taskBarIconMenu.SuspendLayout();
            this.selectedNoteMenu.SuspendLayout();
            this.simpleMenu.SuspendLayout();
            this.stickiesOnlyMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.sectionsToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(354, 24);
            this.mainMenu.TabIndex = 0;
            // 
            // taskBarIconMenu
            // 
            this.taskBarIconMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showToolStripMenuItem,
            this.addNoteToolStripMenuItem2,
            this.newStickyToolStripMenuItem2,
            this.importToolStripMenuItem,
            this.savedNotes,
            this.exportFromTaskBar,
            this.trashFromTaskBar,
            this.aboutToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.taskBarIconMenu.Name = "taskBarIconMenu";
            this.taskBarIconMenu.Size = new System.Drawing.Size(181, 202);
            // 
            // selectedNoteMenu
            // 
            this.selectedNoteMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readToolStripMenuItem,
            this.addNoteToolStripMenuItem,
            this.newStickyToolStripMenuItem3,
            this.editTitleToolStripMenuItem,
            this.changeSectionToolStripMenuItem,
            this.secureNoteToolStripMenuItem,
            this.hideToolStripMenuItem,
            this.shareToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.sendToStickyToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.selectedNoteMenu.Name = "selectedNoteMenu";
            this.selectedNoteMenu.Size = new System.Drawing.Size(181, 246);
            // 
            // simpleMenu
            // 
            this.simpleMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNoteToolStripMenuItem3,
            this.newStickyToolStripMenuItem,
            this.importToolStripMenuItem1});
            this.simpleMenu.Name = "simpleMenu";
            this.simpleMenu.Size = new System.Drawing.Size(181, 70);
            // 
            // stickiesOnlyMenu
            // 
            this.stickiesOnlyMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newStickyOnlyMode,
            this.settingsToolStripMenuItem,
            this.aboutToolStripMenuItem1,
            this.disableStickiesonlyModeToolStripMenuItem,
            this.exportToolStripMenuItem1,
            this.exitFromStickiesOnlyMode});
            this.stickiesOnlyMenu.Name = "stickiesOnlyMenu";
            this.stickiesOnlyMenu.Size = new System.Drawing.Size(181, 136);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNoteToolStripMenuItem1,
            this.newStickyToolStripMenuItem1,
            this.importFileToolStripMenuItem,
            this.trashToolStripMenuItem,
            this.enableStickyonlyModeToolStripMenuItem,
            this.minimizeToolStripMenuItem,
            this.exitApp});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // addNoteToolStripMenuItem1
            // 
            this.addNoteToolStripMenuItem1.Name = "addNoteToolStripMenuItem1";
            this.addNoteToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.addNoteToolStripMenuItem1.Text = "Add note";
            this.addNoteToolStripMenuItem1.Click += new System.EventHandler(this.addNoteToolStripMenuItem1_Click);
            // 
            // newStickyToolStripMenuItem1
            // 
            this.newStickyToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.blankToolStripMenuItem,
            this.fromClipboardToolStripMenuItem,
            this.reminderToolStripMenuItem});
            this.newStickyToolStripMenuItem1.Name = "newStickyToolStripMenuItem1";
            this.newStickyToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.newStickyToolStripMenuItem1.Text = "Sticky notes";
            // 
            // blankToolStripMenuItem
            // 
            this.blankToolStripMenuItem.Name = "blankToolStripMenuItem";
            this.blankToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.blankToolStripMenuItem.Text = "Blank";
            this.blankToolStripMenuItem.Click += new System.EventHandler(this.blankToolStripMenuItem_Click);
            // 
            // fromClipboardToolStripMenuItem
            // 
            this.fromClipboardToolStripMenuItem.Name = "fromClipboardToolStripMenuItem";
            this.fromClipboardToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.fromClipboardToolStripMenuItem.Text = "From clipboard";
            this.fromClipboardToolStripMenuItem.Click += new System.EventHandler(this.fromClipboardToolStripMenuItem_Click);
            // 
            // reminderToolStripMenuItem
            // 
            this.reminderToolStripMenuItem.Name = "reminderToolStripMenuItem";
            this.reminderToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.reminderToolStripMenuItem.Text = "Reminder";
            this.reminderToolStripMenuItem.Click += new System.EventHandler(this.reminderToolStripMenuItem_Click);
            // 
            // importFileToolStripMenuItem
            // 
            this.importFileToolStripMenuItem.Name = "importFileToolStripMenuItem";
            this.importFileToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.importFileToolStripMenuItem.Text = "Import note";
            this.importFileToolStripMenuItem.Click += new System.EventHandler(this.importFileToolStripMenuItem_Click);
            // 
            // trashToolStripMenuItem
            // 
            this.trashToolStripMenuItem.Name = "trashToolStripMenuItem";
            this.trashToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.trashToolStripMenuItem.Text = "Trash";
            this.trashToolStripMenuItem.Click += new System.EventHandler(this.trashToolStripMenuItem_Click);
            // 
            // enableStickyonlyModeToolStripMenuItem
            // 
            this.enableStickyonlyModeToolStripMenuItem.Name = "enableStickyonlyModeToolStripMenuItem";
            this.enableStickyonlyModeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.enableStickyonlyModeToolStripMenuItem.Text = "Stickies-only mode";
            this.enableStickyonlyModeToolStripMenuItem.Click += new System.EventHandler(this.enableStickyonlyModeToolStripMenuItem_Click);
            // 
            // minimizeToolStripMenuItem
            // 
            this.minimizeToolStripMenuItem.Name = "minimizeToolStripMenuItem";
            this.minimizeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.minimizeToolStripMenuItem.Text = "Minimize";
            this.minimizeToolStripMenuItem.Click += new System.EventHandler(this.minimizeToolStripMenuItem_Click);
            // 
            // exitApp
            // 
            this.exitApp.Name = "exitApp";
            this.exitApp.Size = new System.Drawing.Size(180, 22);
            this.exitApp.Text = "Exit";
            this.exitApp.Visible = false;
            this.exitApp.Click += new System.EventHandler(this.exitApp_Click);
            // 
            // sectionsToolStripMenuItem
            // 
            this.sectionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allNotesToolStripMenuItem,
            this.favoritesToolStripMenuItem,
            this.personalToolStripMenuItem,
            this.projectsToolStripMenuItem,
            this.workToolStripMenuItem,
            this.hiddenToolStripMenuItem});
            this.sectionsToolStripMenuItem.Name = "sectionsToolStripMenuItem";
            this.sectionsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.sectionsToolStripMenuItem.Text = "Sections";
            // 
            // allNotesToolStripMenuItem
            // 
            this.allNotesToolStripMenuItem.Checked = true;
            this.allNotesToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.allNotesToolStripMenuItem.Name = "allNotesToolStripMenuItem";
            this.allNotesToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.allNotesToolStripMenuItem.Text = "All notes";
            this.allNotesToolStripMenuItem.Click += new System.EventHandler(this.allNotesToolStripMenuItem_Click);
            // 
            // favoritesToolStripMenuItem
            // 
            this.favoritesToolStripMenuItem.Name = "favoritesToolStripMenuItem";
            this.favoritesToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.favoritesToolStripMenuItem.Text = "Favorites";
            this.favoritesToolStripMenuItem.Click += new System.EventHandler(this.favoritesToolStripMenuItem_Click);
            // 
            // personalToolStripMenuItem
            // 
            this.personalToolStripMenuItem.Name = "personalToolStripMenuItem";
            this.personalToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.personalToolStripMenuItem.Text = "Personal";
            this.personalToolStripMenuItem.Click += new System.EventHandler(this.personalToolStripMenuItem_Click);
            // 
            // projectsToolStripMenuItem
            // 
            this.projectsToolStripMenuItem.Name = "projectsToolStripMenuItem";
            this.projectsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.projectsToolStripMenuItem.Text = "Projects";
            this.projectsToolStripMenuItem.Click += new System.EventHandler(this.projectsToolStripMenuItem_Click);
            // 
            // workToolStripMenuItem
            // 
            this.workToolStripMenuItem.Name = "workToolStripMenuItem";
            this.workToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.workToolStripMenuItem.Text = "Work";
            this.workToolStripMenuItem.Click += new System.EventHandler(this.workToolStripMenuItem_Click);
            // 
            // hiddenToolStripMenuItem
            // 
            this.hiddenToolStripMenuItem.Name = "hiddenToolStripMenuItem";
            this.hiddenToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.hiddenToolStripMenuItem.Text = "Hidden";
            this.hiddenToolStripMenuItem.Click += new System.EventHandler(this.hiddenToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alwaysVisibleToolStripMenuItem,
            this.windowSizeToolStripMenuItem,
            this.moreToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // alwaysVisibleToolStripMenuItem
            // 
            this.alwaysVisibleToolStripMenuItem.Name = "alwaysVisibleToolStripMenuItem";
            this.alwaysVisibleToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.alwaysVisibleToolStripMenuItem.Text = "Always on top";
            this.alwaysVisibleToolStripMenuItem.Click += new System.EventHandler(this.alwaysVisibleToolStripMenuItem_Click);
            // 
            // windowSizeToolStripMenuItem
            // 
            this.windowSizeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.normalToolStripMenuItem,
            this.smallToolStripMenuItem,
            this.mediumToolStripMenuItem,
            this.largeToolStripMenuItem});
            this.windowSizeToolStripMenuItem.Name = "windowSizeToolStripMenuItem";
            this.windowSizeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.windowSizeToolStripMenuItem.Text = "Window size";
            // 
            // normalToolStripMenuItem
            // 
            this.normalToolStripMenuItem.Checked = true;
            this.normalToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.normalToolStripMenuItem.Name = "normalToolStripMenuItem";
            this.normalToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.normalToolStripMenuItem.Text = "Normal";
            this.normalToolStripMenuItem.Click += new System.EventHandler(this.normalToolStripMenuItem_Click);
            // 
            // smallToolStripMenuItem
            // 
            this.smallToolStripMenuItem.Name = "smallToolStripMenuItem";
            this.smallToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.smallToolStripMenuItem.Text = "Small";
            this.smallToolStripMenuItem.Click += new System.EventHandler(this.smallToolStripMenuItem_Click);
            // 
            // mediumToolStripMenuItem
            // 
            this.mediumToolStripMenuItem.Name = "mediumToolStripMenuItem";
            this.mediumToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.mediumToolStripMenuItem.Text = "Medium";
            this.mediumToolStripMenuItem.Click += new System.EventHandler(this.mediumToolStripMenuItem_Click);
            // 
            // largeToolStripMenuItem
            // 
            this.largeToolStripMenuItem.Name = "largeToolStripMenuItem";
            this.largeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.largeToolStripMenuItem.Text = "Large";
            this.largeToolStripMenuItem.Click += new System.EventHandler(this.largeToolStripMenuItem_Click);
            // 
            // moreToolStripMenuItem
            // 
            this.moreToolStripMenuItem.Name = "moreToolStripMenuItem";
            this.moreToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.moreToolStripMenuItem.Text = "More...";
            this.moreToolStripMenuItem.Click += new System.EventHandler(this.moreToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userGuideToolStripMenuItem,
            this.feedbackToolStripMenuItem,
            this.aboutXnoterToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // userGuideToolStripMenuItem
            // 
            this.userGuideToolStripMenuItem.Name = "userGuideToolStripMenuItem";
            this.userGuideToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.userGuideToolStripMenuItem.Text = "User guide";
            this.userGuideToolStripMenuItem.Click += new System.EventHandler(this.userGuideToolStripMenuItem_Click);
            // 
            // feedbackToolStripMenuItem
            // 
            this.feedbackToolStripMenuItem.Name = "feedbackToolStripMenuItem";
            this.feedbackToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.feedbackToolStripMenuItem.Text = "Feedback";
            this.feedbackToolStripMenuItem.Click += new System.EventHandler(this.feedbackToolStripMenuItem_Click);
            // 
            // aboutXnoterToolStripMenuItem
            // 
            this.aboutXnoterToolStripMenuItem.Name = "aboutXnoterToolStripMenuItem";
            this.aboutXnoterToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.aboutXnoterToolStripMenuItem.Text = "About";
            this.aboutXnoterToolStripMenuItem.Click += new System.EventHandler(this.aboutXnoterToolStripMenuItem_Click);
            // 
            // showToolStripMenuItem
            // 
            this.showToolStripMenuItem.Name = "showToolStripMenuItem";
            this.showToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.showToolStripMenuItem.Text = "Show/Hide";
            this.showToolStripMenuItem.Click += new System.EventHandler(this.showToolStripMenuItem_Click);
            // 
            // addNoteToolStripMenuItem2
            // 
            this.addNoteToolStripMenuItem2.Name = "addNoteToolStripMenuItem2";
            this.addNoteToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.addNoteToolStripMenuItem2.Text = "Add note";
            this.addNoteToolStripMenuItem2.Click += new System.EventHandler(this.addNoteToolStripMenuItem2_Click);
            // 
            // newStickyToolStripMenuItem2
            // 
            this.newStickyToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.blankSticky2,
            this.fromClipboardSticky2,
            this.reminderSticky2});
            this.newStickyToolStripMenuItem2.Name = "newStickyToolStripMenuItem2";
            this.newStickyToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.newStickyToolStripMenuItem2.Text = "Sticky notes";
            // 
            // blankSticky2
            // 
            this.blankSticky2.Name = "blankSticky2";
            this.blankSticky2.Size = new System.Drawing.Size(180, 22);
            this.blankSticky2.Text = "Blank";
            this.blankSticky2.Click += new System.EventHandler(this.blankSticky2_Click);
            // 
            // fromClipboardSticky2
            // 
            this.fromClipboardSticky2.Name = "fromClipboardSticky2";
            this.fromClipboardSticky2.Size = new System.Drawing.Size(180, 22);
            this.fromClipboardSticky2.Text = "From clipboard";
            this.fromClipboardSticky2.Click += new System.EventHandler(this.fromClipboardSticky2_Click);
            // 
            // reminderSticky2
            // 
            this.reminderSticky2.Name = "reminderSticky2";
            this.reminderSticky2.Size = new System.Drawing.Size(180, 22);
            this.reminderSticky2.Text = "Reminder";
            this.reminderSticky2.Click += new System.EventHandler(this.reminderSticky2_Click);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.importToolStripMenuItem.Text = "Import note";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // savedNotes
            // 
            this.savedNotes.Enabled = false;
            this.savedNotes.Name = "savedNotes";
            this.savedNotes.Size = new System.Drawing.Size(180, 22);
            this.savedNotes.Text = "Saved notes";
            // 
            // exportFromTaskBar
            // 
            this.exportFromTaskBar.Name = "exportFromTaskBar";
            this.exportFromTaskBar.Size = new System.Drawing.Size(180, 22);
            this.exportFromTaskBar.Text = "Export...";
            this.exportFromTaskBar.Click += new System.EventHandler(this.exportFromTaskBar_Click);
            // 
            // trashFromTaskBar
            // 
            this.trashFromTaskBar.Name = "trashFromTaskBar";
            this.trashFromTaskBar.Size = new System.Drawing.Size(180, 22);
            this.trashFromTaskBar.Text = "Trash";
            this.trashFromTaskBar.Click += new System.EventHandler(this.trashFromTaskBar_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // readToolStripMenuItem
            // 
            this.readToolStripMenuItem.Name = "readToolStripMenuItem";
            this.readToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.readToolStripMenuItem.Text = "Read";
            this.readToolStripMenuItem.Click += new System.EventHandler(this.readToolStripMenuItem_Click);
            // 
            // addNoteToolStripMenuItem
            // 
            this.addNoteToolStripMenuItem.Name = "addNoteToolStripMenuItem";
            this.addNoteToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.addNoteToolStripMenuItem.Text = "Add note";
            this.addNoteToolStripMenuItem.Click += new System.EventHandler(this.addNoteToolStripMenuItem_Click);
            // 
            // newStickyToolStripMenuItem3
            // 
            this.newStickyToolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.blankSticky4,
            this.fromClipboardSticky4,
            this.reminderSticky4});
            this.newStickyToolStripMenuItem3.Name = "newStickyToolStripMenuItem3";
            this.newStickyToolStripMenuItem3.Size = new System.Drawing.Size(180, 22);
            this.newStickyToolStripMenuItem3.Text = "Sticky notes";
            // 
            // blankSticky4
            // 
            this.blankSticky4.Name = "blankSticky4";
            this.blankSticky4.Size = new System.Drawing.Size(180, 22);
            this.blankSticky4.Text = "Blank";
            this.blankSticky4.Click += new System.EventHandler(this.blankSticky4_Click);
            // 
            // fromClipboardSticky4
            // 
            this.fromClipboardSticky4.Name = "fromClipboardSticky4";
            this.fromClipboardSticky4.Size = new System.Drawing.Size(180, 22);
            this.fromClipboardSticky4.Text = "From clipboard";
            this.fromClipboardSticky4.Click += new System.EventHandler(this.fromClipboardSticky4_Click);
            // 
            // reminderSticky4
            // 
            this.reminderSticky4.Name = "reminderSticky4";
            this.reminderSticky4.Size = new System.Drawing.Size(180, 22);
            this.reminderSticky4.Text = "Reminder";
            this.reminderSticky4.Click += new System.EventHandler(this.reminderSticky4_Click);
            // 
            // editTitleToolStripMenuItem
            // 
            this.editTitleToolStripMenuItem.Name = "editTitleToolStripMenuItem";
            this.editTitleToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.editTitleToolStripMenuItem.Text = "Edit title";
            this.editTitleToolStripMenuItem.Click += new System.EventHandler(this.editTitleToolStripMenuItem_Click);
            // 
            // changeSectionToolStripMenuItem
            // 
            this.changeSectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.favoritesToolStripMenuItem1,
            this.personalToolStripMenuItem1,
            this.projectsToolStripMenuItem1,
            this.workToolStripMenuItem1});
            this.changeSectionToolStripMenuItem.Name = "changeSectionToolStripMenuItem";
            this.changeSectionToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.changeSectionToolStripMenuItem.Text = "Change section";
            // 
            // favoritesToolStripMenuItem1
            // 
            this.favoritesToolStripMenuItem1.Name = "favoritesToolStripMenuItem1";
            this.favoritesToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.favoritesToolStripMenuItem1.Text = "Favorites";
            this.favoritesToolStripMenuItem1.Click += new System.EventHandler(this.favoritesToolStripMenuItem1_Click);
            // 
            // personalToolStripMenuItem1
            // 
            this.personalToolStripMenuItem1.Name = "personalToolStripMenuItem1";
            this.personalToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.personalToolStripMenuItem1.Text = "Personal";
            this.personalToolStripMenuItem1.Click += new System.EventHandler(this.personalToolStripMenuItem1_Click);
            // 
            // projectsToolStripMenuItem1
            // 
            this.projectsToolStripMenuItem1.Name = "projectsToolStripMenuItem1";
            this.projectsToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.projectsToolStripMenuItem1.Text = "Projects";
            this.projectsToolStripMenuItem1.Click += new System.EventHandler(this.projectsToolStripMenuItem1_Click);
            // 
            // workToolStripMenuItem1
            // 
            this.workToolStripMenuItem1.Name = "workToolStripMenuItem1";
            this.workToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.workToolStripMenuItem1.Text = "Work";
            this.workToolStripMenuItem1.Click += new System.EventHandler(this.workToolStripMenuItem1_Click);
            // 
            // secureNoteToolStripMenuItem
            // 
            this.secureNoteToolStripMenuItem.Name = "secureNoteToolStripMenuItem";
            this.secureNoteToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.secureNoteToolStripMenuItem.Text = "Secure note";
            this.secureNoteToolStripMenuItem.Click += new System.EventHandler(this.secureNoteToolStripMenuItem_Click);
            // 
            // hideToolStripMenuItem
            // 
            this.hideToolStripMenuItem.Name = "hideToolStripMenuItem";
            this.hideToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.hideToolStripMenuItem.Text = "Hide";
            this.hideToolStripMenuItem.Click += new System.EventHandler(this.hideToolStripMenuItem_Click);
            // 
            // shareToolStripMenuItem
            // 
            this.shareToolStripMenuItem.Name = "shareToolStripMenuItem";
            this.shareToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.shareToolStripMenuItem.Text = "Share";
            this.shareToolStripMenuItem.Click += new System.EventHandler(this.shareToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.exportToolStripMenuItem.Text = "Export";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // sendToStickyToolStripMenuItem
            // 
            this.sendToStickyToolStripMenuItem.Name = "sendToStickyToolStripMenuItem";
            this.sendToStickyToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.sendToStickyToolStripMenuItem.Text = "Send to sticky";
            this.sendToStickyToolStripMenuItem.Click += new System.EventHandler(this.sendToStickyToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // addNoteToolStripMenuItem3
            // 
            this.addNoteToolStripMenuItem3.Name = "addNoteToolStripMenuItem3";
            this.addNoteToolStripMenuItem3.Size = new System.Drawing.Size(180, 22);
            this.addNoteToolStripMenuItem3.Text = "Add note";
            this.addNoteToolStripMenuItem3.Click += new System.EventHandler(this.addNoteToolStripMenuItem3_Click);
            // 
            // newStickyToolStripMenuItem
            // 
            this.newStickyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.blankSticky3,
            this.fromClipboardSticky3,
            this.reminderSticky3});
            this.newStickyToolStripMenuItem.Name = "newStickyToolStripMenuItem";
            this.newStickyToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.newStickyToolStripMenuItem.Text = "Sticky notes";
            // 
            // blankSticky3
            // 
            this.blankSticky3.Name = "blankSticky3";
            this.blankSticky3.Size = new System.Drawing.Size(180, 22);
            this.blankSticky3.Text = "Blank";
            this.blankSticky3.Click += new System.EventHandler(this.blankSticky3_Click);
            // 
            // fromClipboardSticky3
            // 
            this.fromClipboardSticky3.Name = "fromClipboardSticky3";
            this.fromClipboardSticky3.Size = new System.Drawing.Size(180, 22);
            this.fromClipboardSticky3.Text = "From clipboard";
            this.fromClipboardSticky3.Click += new System.EventHandler(this.fromClipboardSticky3_Click);
            // 
            // reminderSticky3
            // 
            this.reminderSticky3.Name = "reminderSticky3";
            this.reminderSticky3.Size = new System.Drawing.Size(180, 22);
            this.reminderSticky3.Text = "Reminder";
            this.reminderSticky3.Click += new System.EventHandler(this.reminderSticky3_Click);
            // 
            // importToolStripMenuItem1
            // 
            this.importToolStripMenuItem1.Name = "importToolStripMenuItem1";
            this.importToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.importToolStripMenuItem1.Text = "Import note";
            this.importToolStripMenuItem1.Click += new System.EventHandler(this.importToolStripMenuItem1_Click);
            // 
            // newStickyOnlyMode
            // 
            this.newStickyOnlyMode.Name = "newStickyOnlyMode";
            this.newStickyOnlyMode.Size = new System.Drawing.Size(180, 22);
            this.newStickyOnlyMode.Text = "New sticky";
            this.newStickyOnlyMode.Click += new System.EventHandler(this.newStickyOnlyMode_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.aboutToolStripMenuItem1.Text = "About";
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // disableStickiesonlyModeToolStripMenuItem
            // 
            this.disableStickiesonlyModeToolStripMenuItem.Name = "disableStickiesonlyModeToolStripMenuItem";
            this.disableStickiesonlyModeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.disableStickiesonlyModeToolStripMenuItem.Text = "Disable stickies-only mode";
            this.disableStickiesonlyModeToolStripMenuItem.Click += new System.EventHandler(this.disableStickiesonlyModeToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem1
            // 
            this.exportToolStripMenuItem1.Name = "exportToolStripMenuItem1";
            this.exportToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.exportToolStripMenuItem1.Text = "Export";
            this.exportToolStripMenuItem1.Visible = false;
            // 
            // exitFromStickiesOnlyMode
            // 
            this.exitFromStickiesOnlyMode.Name = "exitFromStickiesOnlyMode";
            this.exitFromStickiesOnlyMode.Size = new System.Drawing.Size(180, 22);
            this.exitFromStickiesOnlyMode.Text = "Exit";
            this.exitFromStickiesOnlyMode.Click += new System.EventHandler(this.exitFromStickiesOnlyMode_Click);
            // 
            // txtFind
            // 
            this.txtFind.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFind.ForeColor = System.Drawing.Color.Gray;
            this.txtFind.Location = new System.Drawing.Point(12, 27);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(330, 23);
            this.txtFind.TabIndex = 1;
            this.txtFind.TextChanged += new System.EventHandler(this.txtFind_TextChanged);
            this.txtFind.Enter += new System.EventHandler(this.txtFind_Enter);
            this.txtFind.Leave += new System.EventHandler(this.txtFind_Leave);
            // 
            // allNotesList
            // 
            this.allNotesList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.allNotesList.ContextMenuStrip = this.simpleMenu;
            this.allNotesList.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.allNotesList.FormattingEnabled = true;
            this.allNotesList.IntegralHeight = false;
            this.allNotesList.Location = new System.Drawing.Point(12, 56);
            this.allNotesList.Name = "allNotesList";
            this.allNotesList.Size = new System.Drawing.Size(330, 400);
            this.allNotesList.TabIndex = 2;
            this.allNotesList.DoubleClick += new System.EventHandler(this.allNotesList_DoubleClick);
            this.allNotesList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.allNotesList_KeyDown);
            this.allNotesList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.allNotesList_MouseMove);
            this.allNotesList.SelectedIndexChanged += new System.EventHandler(this.allNotesList_SelectedIndexChanged);
            // 
            // favoritesList
            // 
            this.favoritesList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.favoritesList.ContextMenuStrip = this.simpleMenu;
            this.favoritesList.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.favoritesList.FormattingEnabled = true;
            this.favoritesList.IntegralHeight = false;
            this.favoritesList.Location = new System.Drawing.Point(12, 56);
            this.favoritesList.Name = "favoritesList";
            this.favoritesList.Size = new System.Drawing.Size(330, 400);
            this.favoritesList.TabIndex = 3;
            this.favoritesList.Visible = false;
            this.favoritesList.DoubleClick += new System.EventHandler(this.favoritesList_DoubleClick);
            this.favoritesList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.favoritesList_KeyDown);
            this.favoritesList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.favoritesList_MouseMove);
            this.favoritesList.SelectedIndexChanged += new System.EventHandler(this.favoritesList_SelectedIndexChanged);
            // 
            // personalList
            // 
            this.personalList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.personalList.ContextMenuStrip = this.simpleMenu;
            this.personalList.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.personalList.FormattingEnabled = true;
            this.personalList.IntegralHeight = false;
            this.personalList.Location = new System.Drawing.Point(12, 56);
            this.personalList.Name = "personalList";
            this.personalList.Size = new System.Drawing.Size(330, 400);
            this.personalList.TabIndex = 4;
            this.personalList.Visible = false;
            this.personalList.DoubleClick += new System.EventHandler(this.personalList_DoubleClick);
            this.personalList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.personalList_KeyDown);
            this.personalList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.personalList_MouseMove);
            this.personalList.SelectedIndexChanged += new System.EventHandler(this.personalList_SelectedIndexChanged);
            // 
            // projectsList
            // 
            this.projectsList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.projectsList.ContextMenuStrip = this.simpleMenu;
            this.projectsList.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.projectsList.FormattingEnabled = true;
            this.projectsList.IntegralHeight = false;
            this.projectsList.Location = new System.Drawing.Point(12, 56);
            this.projectsList.Name = "projectsList";
            this.projectsList.Size = new System.Drawing.Size(330, 400);
            this.projectsList.TabIndex = 5;
            this.projectsList.Visible = false;
            this.projectsList.DoubleClick += new System.EventHandler(this.projectsList_DoubleClick);
            this.projectsList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.projectsList_KeyDown);
            this.projectsList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.projectsList_MouseMove);
            this.projectsList.SelectedIndexChanged += new System.EventHandler(this.projectsList_SelectedIndexChanged);
            // 
            // workList
            // 
            this.workList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.workList.ContextMenuStrip = this.simpleMenu;
            this.workList.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.workList.FormattingEnabled = true;
            this.workList.IntegralHeight = false;
            this.workList.Location = new System.Drawing.Point(12, 56);
            this.workList.Name = "workList";
            this.workList.Size = new System.Drawing.Size(330, 400);
            this.workList.TabIndex = 6;
            this.workList.Visible = false;
            this.workList.DoubleClick += new System.EventHandler(this.workList_DoubleClick);
            this.workList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.workList_KeyDown);
            this.workList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.workList_MouseMove);
            this.workList.SelectedIndexChanged += new System.EventHandler(this.workList_SelectedIndexChanged);
            // 
            // hiddenList
            // 
            this.hiddenList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.hiddenList.ContextMenuStrip = this.simpleMenu;
            this.hiddenList.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hiddenList.FormattingEnabled = true;
            this.hiddenList.IntegralHeight = false;
            this.hiddenList.Location = new System.Drawing.Point(12, 56);
            this.hiddenList.Name = "hiddenList";
            this.hiddenList.Size = new System.Drawing.Size(330, 400);
            this.hiddenList.TabIndex = 7;
            this.hiddenList.Visible = false;
            this.hiddenList.DoubleClick += new System.EventHandler(this.hiddenList_DoubleClick);
            this.hiddenList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.hiddenList_KeyDown);
            this.hiddenList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.hiddenList_MouseMove);
            this.hiddenList.SelectedIndexChanged += new System.EventHandler(this.hiddenList_SelectedIndexChanged);
            // 
            // labelSeparator
            // 
            this.labelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeparator.Location = new System.Drawing.Point(12, 461);
            this.labelSeparator.Name = "labelSeparator";
            this.labelSeparator.Size = new System.Drawing.Size(330, 2);
            this.labelSeparator.TabIndex = 8;
            // 
            // labelHint
            // 
            this.labelHint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelHint.AutoSize = true;
            this.labelHint.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHint.ForeColor = System.Drawing.Color.DimGray;
            this.labelHint.Location = new System.Drawing.Point(12, 468);
            this.labelHint.Name = "labelHint";
            this.labelHint.Size = new System.Drawing.Size(50, 13);
            this.labelHint.TabIndex = 9;
            this.labelHint.Text = "No notes";
            // 
            // btnFocus
            // 
            this.btnFocus.Location = new System.Drawing.Point(-100, -100);
            this.btnFocus.Name = "btnFocus";
            this.btnFocus.Size = new System.Drawing.Size(10, 10);
            this.btnFocus.TabIndex = 10;
            this.btnFocus.UseVisualStyleBackColor = true;
            // 
            // taskBarIcon
            // 
            this.taskBarIcon.ContextMenuStrip = this.taskBarIconMenu;
            this.taskBarIcon.Icon = System.Drawing.SystemIcons.Application;
            this.taskBarIcon.Text = "Xnoter";
            this.taskBarIcon.DoubleClick += new System.EventHandler(this.taskBarIcon_DoubleClick);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 491);
            this.Controls.Add(this.btnFocus);
            this.Controls.Add(this.labelHint);
            this.Controls.Add(this.labelSeparator);
            this.Controls.Add(this.hiddenList);
            this.Controls.Add(this.workList);
            this.Controls.Add(this.projectsList);
            this.Controls.Add(this.personalList);
            this.Controls.Add(this.favoritesList);
            this.Controls.Add(this.allNotesList);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.mainMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.mainMenu;
            this.MaximizeBox = false;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Xnoter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.Main_Load);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.taskBarIconMenu.ResumeLayout(false);
            this.selectedNoteMenu.ResumeLayout(false);
            this.simpleMenu.ResumeLayout(false);
            this.stickiesOnlyMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
