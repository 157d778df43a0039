namespace xnoter
{
    partial class NewNote
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewNote));
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtNote = new System.Windows.Forms.RichTextBox();
            this.menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.undoToolStripMenuItemY = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItemY = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAll1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItemY = new System.Windows.Forms.ToolStripMenuItem();
            this.cutToolStripMenuItemY = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItemY = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteAsPlainTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItemY = new System.Windows.Forms.ToolStripMenuItem();
            this.uppercaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lowercaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteEverythingToolStripMenuItemY = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelTitle = new System.Windows.Forms.Label();
            this.chkAlwaysOnTop = new System.Windows.Forms.CheckBox();
            this.chkRequirePass = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelLimit = new System.Windows.Forms.Label();
            this.chkSaveAndClose = new System.Windows.Forms.CheckBox();
            this.comboSection = new System.Windows.Forms.ComboBox();
            this.labelSection = new System.Windows.Forms.Label();
            this.comboTitle = new System.Windows.Forms.ComboBox();
            this.comboTitleMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAll2 = new System.Windows.Forms.ToolStripMenuItem();
            this.titleCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.titleCut = new System.Windows.Forms.ToolStripMenuItem();
            this.titlePaste = new System.Windows.Forms.ToolStripMenuItem();
            this.titleDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.titleUppercase = new System.Windows.Forms.ToolStripMenuItem();
            this.titleLowercase = new System.Windows.Forms.ToolStripMenuItem();
            this.recentNotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearRecentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableSuggestionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelSeparatorDown = new System.Windows.Forms.Label();
            this.labelSeparatorUP = new System.Windows.Forms.Label();
            this.menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.comboTitleMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(390, 24);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(390, 296);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtNote
            // 
            this.txtNote.AcceptsTab = true;
            this.txtNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNote.ContextMenuStrip = this.menu;
            this.txtNote.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNote.HideSelection = false;
            this.txtNote.Location = new System.Drawing.Point(0, 56);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(478, 230);
            this.txtNote.TabIndex = 1;
            this.txtNote.Text = "";
            this.txtNote.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.txtNote_LinkClicked);
            this.txtNote.TextChanged += new System.EventHandler(this.txtNote_TextChanged);
            this.txtNote.Enter += new System.EventHandler(this.txtNote_Enter);
            this.txtNote.Leave += new System.EventHandler(this.txtNote_Leave);
            // 
            // menu
            // 
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItemY,
            this.redoToolStripMenuItemY,
            this.selectAll1,
            this.copyToolStripMenuItemY,
            this.cutToolStripMenuItemY,
            this.pasteToolStripMenuItemY,
            this.pasteAsPlainTextToolStripMenuItem,
            this.deleteToolStripMenuItemY,
            this.uppercaseToolStripMenuItem,
            this.lowercaseToolStripMenuItem,
            this.deleteEverythingToolStripMenuItemY});
            this.menu.Name = "contextMenuStrip1";
            this.menu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menu.Size = new System.Drawing.Size(169, 246);
            // 
            // undoToolStripMenuItemY
            // 
            this.undoToolStripMenuItemY.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.undoToolStripMenuItemY.Image = ((System.Drawing.Image)(resources.GetObject("undoToolStripMenuItemY.Image")));
            this.undoToolStripMenuItemY.Name = "undoToolStripMenuItemY";
            this.undoToolStripMenuItemY.Size = new System.Drawing.Size(168, 22);
            this.undoToolStripMenuItemY.Text = "Undo";
            this.undoToolStripMenuItemY.Click += new System.EventHandler(this.undoToolStripMenuItemY_Click);
            // 
            // redoToolStripMenuItemY
            // 
            this.redoToolStripMenuItemY.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.redoToolStripMenuItemY.Image = ((System.Drawing.Image)(resources.GetObject("redoToolStripMenuItemY.Image")));
            this.redoToolStripMenuItemY.Name = "redoToolStripMenuItemY";
            this.redoToolStripMenuItemY.Size = new System.Drawing.Size(168, 22);
            this.redoToolStripMenuItemY.Text = "Redo";
            this.redoToolStripMenuItemY.Click += new System.EventHandler(this.redoToolStripMenuItemY_Click);
            // 
            // selectAll1
            // 
            this.selectAll1.BackColor = System.Drawing.Color.White;
            this.selectAll1.Image = ((System.Drawing.Image)(resources.GetObject("selectAll1.Image")));
            this.selectAll1.Name = "selectAll1";
            this.selectAll1.Size = new System.Drawing.Size(168, 22);
            this.selectAll1.Text = "Select all";
            this.selectAll1.Click += new System.EventHandler(this.selectAll1_Click);
            // 
            // copyToolStripMenuItemY
            // 
            this.copyToolStripMenuItemY.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.copyToolStripMenuItemY.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripMenuItemY.Image")));
            this.copyToolStripMenuItemY.Name = "copyToolStripMenuItemY";
            this.copyToolStripMenuItemY.Size = new System.Drawing.Size(168, 22);
            this.copyToolStripMenuItemY.Text = "Copy";
            this.copyToolStripMenuItemY.Click += new System.EventHandler(this.copyToolStripMenuItemY_Click);
            // 
            // cutToolStripMenuItemY
            // 
            this.cutToolStripMenuItemY.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.cutToolStripMenuItemY.Image = ((System.Drawing.Image)(resources.GetObject("cutToolStripMenuItemY.Image")));
            this.cutToolStripMenuItemY.Name = "cutToolStripMenuItemY";
            this.cutToolStripMenuItemY.Size = new System.Drawing.Size(168, 22);
            this.cutToolStripMenuItemY.Text = "Cut";
            this.cutToolStripMenuItemY.Click += new System.EventHandler(this.cutToolStripMenuItemY_Click);
            // 
            // pasteToolStripMenuItemY
            // 
            this.pasteToolStripMenuItemY.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pasteToolStripMenuItemY.Image = ((System.Drawing.Image)(resources.GetObject("pasteToolStripMenuItemY.Image")));
            this.pasteToolStripMenuItemY.Name = "pasteToolStripMenuItemY";
            this.pasteToolStripMenuItemY.Size = new System.Drawing.Size(168, 22);
            this.pasteToolStripMenuItemY.Text = "Paste";
            this.pasteToolStripMenuItemY.Click += new System.EventHandler(this.pasteToolStripMenuItemY_Click);
            // 
            // pasteAsPlainTextToolStripMenuItem
            // 
            this.pasteAsPlainTextToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.pasteAsPlainTextToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pasteAsPlainTextToolStripMenuItem.Image")));
            this.pasteAsPlainTextToolStripMenuItem.Name = "pasteAsPlainTextToolStripMenuItem";
            this.pasteAsPlainTextToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.pasteAsPlainTextToolStripMenuItem.Text = "Paste as plain text";
            this.pasteAsPlainTextToolStripMenuItem.Click += new System.EventHandler(this.pasteAsPlainTextToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItemY
            // 
            this.deleteToolStripMenuItemY.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.deleteToolStripMenuItemY.Image = ((System.Drawing.Image)(resources.GetObject("deleteToolStripMenuItemY.Image")));
            this.deleteToolStripMenuItemY.Name = "deleteToolStripMenuItemY";
            this.deleteToolStripMenuItemY.Size = new System.Drawing.Size(168, 22);
            this.deleteToolStripMenuItemY.Text = "Delete";
            this.deleteToolStripMenuItemY.Click += new System.EventHandler(this.deleteToolStripMenuItemY_Click);
            // 
            // uppercaseToolStripMenuItem
            // 
            this.uppercaseToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.uppercaseToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("uppercaseToolStripMenuItem.Image")));
            this.uppercaseToolStripMenuItem.Name = "uppercaseToolStripMenuItem";
            this.uppercaseToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.uppercaseToolStripMenuItem.Text = "Uppercase";
            this.uppercaseToolStripMenuItem.Click += new System.EventHandler(this.uppercaseToolStripMenuItem_Click);
            // 
            // lowercaseToolStripMenuItem
            // 
            this.lowercaseToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.lowercaseToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("lowercaseToolStripMenuItem.Image")));
            this.lowercaseToolStripMenuItem.Name = "lowercaseToolStripMenuItem";
            this.lowercaseToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.lowercaseToolStripMenuItem.Text = "Lowercase";
            this.lowercaseToolStripMenuItem.Click += new System.EventHandler(this.lowercaseToolStripMenuItem_Click);
            // 
            // deleteEverythingToolStripMenuItemY
            // 
            this.deleteEverythingToolStripMenuItemY.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.deleteEverythingToolStripMenuItemY.Image = ((System.Drawing.Image)(resources.GetObject("deleteEverythingToolStripMenuItemY.Image")));
            this.deleteEverythingToolStripMenuItemY.Name = "deleteEverythingToolStripMenuItemY";
            this.deleteEverythingToolStripMenuItemY.Size = new System.Drawing.Size(168, 22);
            this.deleteEverythingToolStripMenuItemY.Text = "Clear note";
            this.deleteEverythingToolStripMenuItemY.Click += new System.EventHandler(this.deleteEverythingToolStripMenuItemY_Click);
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(47, 7);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(32, 15);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "Title:";
            // 
            // chkAlwaysOnTop
            // 
            this.chkAlwaysOnTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkAlwaysOnTop.AutoSize = true;
            this.chkAlwaysOnTop.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAlwaysOnTop.Location = new System.Drawing.Point(12, 300);
            this.chkAlwaysOnTop.Name = "chkAlwaysOnTop";
            this.chkAlwaysOnTop.Size = new System.Drawing.Size(99, 17);
            this.chkAlwaysOnTop.TabIndex = 4;
            this.chkAlwaysOnTop.TabStop = false;
            this.chkAlwaysOnTop.Text = "Always on top";
            this.chkAlwaysOnTop.UseVisualStyleBackColor = true;
            this.chkAlwaysOnTop.CheckedChanged += new System.EventHandler(this.chkAlwaysOnTop_CheckedChanged);
            // 
            // chkRequirePass
            // 
            this.chkRequirePass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkRequirePass.AutoSize = true;
            this.chkRequirePass.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRequirePass.Location = new System.Drawing.Point(250, 300);
            this.chkRequirePass.Name = "chkRequirePass";
            this.chkRequirePass.Size = new System.Drawing.Size(119, 17);
            this.chkRequirePass.TabIndex = 5;
            this.chkRequirePass.TabStop = false;
            this.chkRequirePass.Text = "Require password";
            this.chkRequirePass.UseVisualStyleBackColor = true;
            this.chkRequirePass.CheckedChanged += new System.EventHandler(this.chkRequirePass_CheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // labelLimit
            // 
            this.labelLimit.AutoSize = true;
            this.labelLimit.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLimit.Location = new System.Drawing.Point(232, 27);
            this.labelLimit.Name = "labelLimit";
            this.labelLimit.Size = new System.Drawing.Size(70, 15);
            this.labelLimit.TabIndex = 8;
            this.labelLimit.Text = "25/25 (max)";
            // 
            // chkSaveAndClose
            // 
            this.chkSaveAndClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkSaveAndClose.AutoSize = true;
            this.chkSaveAndClose.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSaveAndClose.Location = new System.Drawing.Point(128, 300);
            this.chkSaveAndClose.Name = "chkSaveAndClose";
            this.chkSaveAndClose.Size = new System.Drawing.Size(101, 17);
            this.chkSaveAndClose.TabIndex = 6;
            this.chkSaveAndClose.TabStop = false;
            this.chkSaveAndClose.Text = "Save and close";
            this.chkSaveAndClose.UseVisualStyleBackColor = true;
            this.chkSaveAndClose.CheckedChanged += new System.EventHandler(this.chkSaveAndClose_CheckedChanged);
            // 
            // comboSection
            // 
            this.comboSection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSection.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboSection.FormattingEnabled = true;
            this.comboSection.Location = new System.Drawing.Point(308, 24);
            this.comboSection.Name = "comboSection";
            this.comboSection.Size = new System.Drawing.Size(76, 23);
            this.comboSection.TabIndex = 2;
            this.comboSection.SelectedIndexChanged += new System.EventHandler(this.comboSection_SelectedIndexChanged);
            // 
            // labelSection
            // 
            this.labelSection.AutoSize = true;
            this.labelSection.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSection.Location = new System.Drawing.Point(305, 7);
            this.labelSection.Name = "labelSection";
            this.labelSection.Size = new System.Drawing.Size(49, 15);
            this.labelSection.TabIndex = 11;
            this.labelSection.Text = "Section:";
            // 
            // comboTitle
            // 
            this.comboTitle.ContextMenuStrip = this.comboTitleMenu;
            this.comboTitle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboTitle.FormattingEnabled = true;
            this.comboTitle.Location = new System.Drawing.Point(50, 24);
            this.comboTitle.MaxLength = 25;
            this.comboTitle.Name = "comboTitle";
            this.comboTitle.Size = new System.Drawing.Size(179, 23);
            this.comboTitle.TabIndex = 0;
            this.comboTitle.TextChanged += new System.EventHandler(this.comboTitle_TextChanged);
            // 
            // comboTitleMenu
            // 
            this.comboTitleMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAll2,
            this.titleCopy,
            this.titleCut,
            this.titlePaste,
            this.titleDelete,
            this.titleUppercase,
            this.titleLowercase,
            this.recentNotesToolStripMenuItem});
            this.comboTitleMenu.Name = "contextMenuStrip1";
            this.comboTitleMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.comboTitleMenu.Size = new System.Drawing.Size(143, 180);
            // 
            // selectAll2
            // 
            this.selectAll2.BackColor = System.Drawing.Color.White;
            this.selectAll2.Image = ((System.Drawing.Image)(resources.GetObject("selectAll2.Image")));
            this.selectAll2.Name = "selectAll2";
            this.selectAll2.Size = new System.Drawing.Size(142, 22);
            this.selectAll2.Text = "Select all";
            this.selectAll2.Click += new System.EventHandler(this.selectAll2_Click);
            // 
            // titleCopy
            // 
            this.titleCopy.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.titleCopy.Image = ((System.Drawing.Image)(resources.GetObject("titleCopy.Image")));
            this.titleCopy.Name = "titleCopy";
            this.titleCopy.Size = new System.Drawing.Size(142, 22);
            this.titleCopy.Text = "Copy";
            this.titleCopy.Click += new System.EventHandler(this.titleCopy_Click);
            // 
            // titleCut
            // 
            this.titleCut.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.titleCut.Image = ((System.Drawing.Image)(resources.GetObject("titleCut.Image")));
            this.titleCut.Name = "titleCut";
            this.titleCut.Size = new System.Drawing.Size(142, 22);
            this.titleCut.Text = "Cut";
            this.titleCut.Click += new System.EventHandler(this.titleCut_Click);
            // 
            // titlePaste
            // 
            this.titlePaste.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.titlePaste.Image = ((System.Drawing.Image)(resources.GetObject("titlePaste.Image")));
            this.titlePaste.Name = "titlePaste";
            this.titlePaste.Size = new System.Drawing.Size(142, 22);
            this.titlePaste.Text = "Paste";
            this.titlePaste.Click += new System.EventHandler(this.titlePaste_Click);
            // 
            // titleDelete
            // 
            this.titleDelete.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.titleDelete.Image = ((System.Drawing.Image)(resources.GetObject("titleDelete.Image")));
            this.titleDelete.Name = "titleDelete";
            this.titleDelete.Size = new System.Drawing.Size(142, 22);
            this.titleDelete.Text = "Delete";
            this.titleDelete.Click += new System.EventHandler(this.titleDelete_Click);
            // 
            // titleUppercase
            // 
            this.titleUppercase.BackColor = System.Drawing.Color.White;
            this.titleUppercase.Image = ((System.Drawing.Image)(resources.GetObject("titleUppercase.Image")));
            this.titleUppercase.Name = "titleUppercase";
            this.titleUppercase.Size = new System.Drawing.Size(142, 22);
            this.titleUppercase.Text = "Uppercase";
            this.titleUppercase.Click += new System.EventHandler(this.titleUppercase_Click);
            // 
            // titleLowercase
            // 
            this.titleLowercase.BackColor = System.Drawing.Color.White;
            this.titleLowercase.Image = ((System.Drawing.Image)(resources.GetObject("titleLowercase.Image")));
            this.titleLowercase.Name = "titleLowercase";
            this.titleLowercase.Size = new System.Drawing.Size(142, 22);
            this.titleLowercase.Text = "Lowercase";
            this.titleLowercase.Click += new System.EventHandler(this.titleLowercase_Click);
            // 
            // recentNotesToolStripMenuItem
            // 
            this.recentNotesToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.recentNotesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearRecentToolStripMenuItem,
            this.enableSuggestionsToolStripMenuItem});
            this.recentNotesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("recentNotesToolStripMenuItem.Image")));
            this.recentNotesToolStripMenuItem.Name = "recentNotesToolStripMenuItem";
            this.recentNotesToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.recentNotesToolStripMenuItem.Text = "Recent notes";
            // 
            // clearRecentToolStripMenuItem
            // 
            this.clearRecentToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.clearRecentToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("clearRecentToolStripMenuItem.Image")));
            this.clearRecentToolStripMenuItem.Name = "clearRecentToolStripMenuItem";
            this.clearRecentToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.clearRecentToolStripMenuItem.Text = "Clear recent";
            this.clearRecentToolStripMenuItem.Click += new System.EventHandler(this.clearRecentToolStripMenuItem_Click);
            // 
            // enableSuggestionsToolStripMenuItem
            // 
            this.enableSuggestionsToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.enableSuggestionsToolStripMenuItem.Name = "enableSuggestionsToolStripMenuItem";
            this.enableSuggestionsToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.enableSuggestionsToolStripMenuItem.Text = "Enable suggestions";
            this.enableSuggestionsToolStripMenuItem.Click += new System.EventHandler(this.enableSuggestionsToolStripMenuItem_Click);
            // 
            // labelSeparatorDown
            // 
            this.labelSeparatorDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSeparatorDown.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeparatorDown.Location = new System.Drawing.Point(-6, 287);
            this.labelSeparatorDown.Name = "labelSeparatorDown";
            this.labelSeparatorDown.Size = new System.Drawing.Size(488, 2);
            this.labelSeparatorDown.TabIndex = 12;
            this.labelSeparatorDown.Visible = false;
            // 
            // labelSeparatorUP
            // 
            this.labelSeparatorUP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSeparatorUP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeparatorUP.Location = new System.Drawing.Point(-6, 55);
            this.labelSeparatorUP.Name = "labelSeparatorUP";
            this.labelSeparatorUP.Size = new System.Drawing.Size(488, 2);
            this.labelSeparatorUP.TabIndex = 13;
            this.labelSeparatorUP.Visible = false;
            // 
            // NewNote
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 329);
            this.Controls.Add(this.labelSeparatorUP);
            this.Controls.Add(this.labelSeparatorDown);
            this.Controls.Add(this.comboTitle);
            this.Controls.Add(this.labelSection);
            this.Controls.Add(this.comboSection);
            this.Controls.Add(this.chkSaveAndClose);
            this.Controls.Add(this.labelLimit);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.chkRequirePass);
            this.Controls.Add(this.chkAlwaysOnTop);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1086, 685);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(493, 368);
            this.Name = "NewNote";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "New note";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.NewNote_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NewNote_FormClosing);
            this.Load += new System.EventHandler(this.NewNote_Load);
            this.menu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.comboTitleMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Button btnSave;
        public System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.RichTextBox txtNote;
        private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.CheckBox chkAlwaysOnTop;
        private System.Windows.Forms.CheckBox chkRequirePass;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ContextMenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItemY;
        private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItemY;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItemY;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItemY;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItemY;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItemY;
        private System.Windows.Forms.ToolStripMenuItem deleteEverythingToolStripMenuItemY;
        private System.Windows.Forms.Label labelLimit;
        private System.Windows.Forms.ToolStripMenuItem uppercaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lowercaseToolStripMenuItem;
        private System.Windows.Forms.CheckBox chkSaveAndClose;
        private System.Windows.Forms.ComboBox comboSection;
        private System.Windows.Forms.Label labelSection;
        private System.Windows.Forms.ComboBox comboTitle;
        private System.Windows.Forms.ContextMenuStrip comboTitleMenu;
        private System.Windows.Forms.ToolStripMenuItem titleCopy;
        private System.Windows.Forms.ToolStripMenuItem titleCut;
        private System.Windows.Forms.ToolStripMenuItem titlePaste;
        private System.Windows.Forms.ToolStripMenuItem titleUppercase;
        private System.Windows.Forms.ToolStripMenuItem titleLowercase;
        private System.Windows.Forms.ToolStripMenuItem titleDelete;
        private System.Windows.Forms.ToolStripMenuItem recentNotesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enableSuggestionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearRecentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAll1;
        private System.Windows.Forms.ToolStripMenuItem selectAll2;
        private System.Windows.Forms.ToolStripMenuItem pasteAsPlainTextToolStripMenuItem;
        private System.Windows.Forms.Label labelSeparatorDown;
        private System.Windows.Forms.Label labelSeparatorUP;
    }
}
