namespace xnoter
{
    partial class ReadNote_2
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReadNote_2));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.chkEditNote = new System.Windows.Forms.CheckBox();
            this.chkAlwaysVisible = new System.Windows.Forms.CheckBox();
            this.txtNote = new System.Windows.Forms.RichTextBox();
            this.labelDate = new System.Windows.Forms.Label();
            this.labelLastEdited = new System.Windows.Forms.Label();
            this.labelFocused = new System.Windows.Forms.Label();
            this.menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteAsPlainTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uppercaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lowercaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteEverythingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnActions = new System.Windows.Forms.Button();
            this.menuActions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.changeToSectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.personalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.favoritesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editTitleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.labelSectionName = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.labelSeparator_Large = new System.Windows.Forms.Label();
            this.pictPersonal = new System.Windows.Forms.PictureBox();
            this.pictWork = new System.Windows.Forms.PictureBox();
            this.pictFavorites = new System.Windows.Forms.PictureBox();
            this.pictProjects = new System.Windows.Forms.PictureBox();
            this.pictHidden = new System.Windows.Forms.PictureBox();
            this.labelSeparator_Small = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.menu.SuspendLayout();
            this.menuActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictPersonal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictWork)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictFavorites)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictProjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictHidden)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(10, 243);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // chkEditNote
            // 
            this.chkEditNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkEditNote.AutoSize = true;
            this.chkEditNote.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEditNote.Location = new System.Drawing.Point(12, 280);
            this.chkEditNote.Name = "chkEditNote";
            this.chkEditNote.Size = new System.Drawing.Size(73, 17);
            this.chkEditNote.TabIndex = 10;
            this.chkEditNote.TabStop = false;
            this.chkEditNote.Text = "Edit note";
            this.chkEditNote.UseVisualStyleBackColor = true;
            this.chkEditNote.CheckedChanged += new System.EventHandler(this.chkEditNote_CheckedChanged);
            // 
            // chkAlwaysVisible
            // 
            this.chkAlwaysVisible.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkAlwaysVisible.AutoSize = true;
            this.chkAlwaysVisible.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAlwaysVisible.Location = new System.Drawing.Point(12, 303);
            this.chkAlwaysVisible.Name = "chkAlwaysVisible";
            this.chkAlwaysVisible.Size = new System.Drawing.Size(88, 17);
            this.chkAlwaysVisible.TabIndex = 11;
            this.chkAlwaysVisible.TabStop = false;
            this.chkAlwaysVisible.Text = "Focus mode";
            this.chkAlwaysVisible.UseVisualStyleBackColor = true;
            this.chkAlwaysVisible.CheckedChanged += new System.EventHandler(this.chkAlwaysVisible_CheckedChanged);
            // 
            // txtNote
            // 
            this.txtNote.AcceptsTab = true;
            this.txtNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNote.BackColor = System.Drawing.SystemColors.Window;
            this.txtNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNote.Font = new System.Drawing.Font("Segoe Print", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNote.ForeColor = System.Drawing.SystemColors.Window;
            this.txtNote.HideSelection = false;
            this.txtNote.Location = new System.Drawing.Point(0, -1);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(478, 228);
            this.txtNote.TabIndex = 9;
            this.txtNote.Text = "";
            this.txtNote.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.txtNote_LinkClicked);
            this.txtNote.TextChanged += new System.EventHandler(this.txtNote_TextChanged);
            this.txtNote.Enter += new System.EventHandler(this.txtNote_Enter);
            this.txtNote.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNote_KeyPress);
            // 
            // labelDate
            // 
            this.labelDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelDate.AutoSize = true;
            this.labelDate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDate.Location = new System.Drawing.Point(46, 242);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(59, 17);
            this.labelDate.TabIndex = 12;
            this.labelDate.Text = "Created:";
            // 
            // labelLastEdited
            // 
            this.labelLastEdited.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelLastEdited.AutoSize = true;
            this.labelLastEdited.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLastEdited.ForeColor = System.Drawing.Color.DimGray;
            this.labelLastEdited.Location = new System.Drawing.Point(48, 257);
            this.labelLastEdited.Name = "labelLastEdited";
            this.labelLastEdited.Size = new System.Drawing.Size(76, 17);
            this.labelLastEdited.TabIndex = 13;
            this.labelLastEdited.Text = "Last access:";
            this.labelLastEdited.Visible = false;
            // 
            // labelFocused
            // 
            this.labelFocused.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelFocused.AutoSize = true;
            this.labelFocused.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFocused.ForeColor = System.Drawing.Color.DarkGray;
            this.labelFocused.Location = new System.Drawing.Point(5, 238);
            this.labelFocused.Name = "labelFocused";
            this.labelFocused.Size = new System.Drawing.Size(108, 32);
            this.labelFocused.TabIndex = 15;
            this.labelFocused.Text = "Focused";
            this.labelFocused.Visible = false;
            // 
            // menu
            // 
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.selectAllToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.cutToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.pasteAsPlainTextToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.uppercaseToolStripMenuItem,
            this.lowercaseToolStripMenuItem,
            this.deleteEverythingToolStripMenuItem});
            this.menu.Name = "contextMenuStrip1";
            this.menu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menu.Size = new System.Drawing.Size(169, 246);
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.undoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("undoToolStripMenuItem.Image")));
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.undoToolStripMenuItem.Text = "Undo";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.redoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("redoToolStripMenuItem.Image")));
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.redoToolStripMenuItem.Text = "Redo";
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.selectAllToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("selectAllToolStripMenuItem.Image")));
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.selectAllToolStripMenuItem.Text = "Select all";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.copyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripMenuItem.Image")));
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.cutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cutToolStripMenuItem.Image")));
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pasteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pasteToolStripMenuItem.Image")));
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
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
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.deleteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deleteToolStripMenuItem.Image")));
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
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
            // deleteEverythingToolStripMenuItem
            // 
            this.deleteEverythingToolStripMenuItem.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.deleteEverythingToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deleteEverythingToolStripMenuItem.Image")));
            this.deleteEverythingToolStripMenuItem.Name = "deleteEverythingToolStripMenuItem";
            this.deleteEverythingToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.deleteEverythingToolStripMenuItem.Text = "Clear note";
            this.deleteEverythingToolStripMenuItem.Click += new System.EventHandler(this.deleteEverythingToolStripMenuItem_Click);
            // 
            // btnActions
            // 
            this.btnActions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnActions.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActions.Location = new System.Drawing.Point(312, 294);
            this.btnActions.Name = "btnActions";
            this.btnActions.Size = new System.Drawing.Size(75, 23);
            this.btnActions.TabIndex = 16;
            this.btnActions.Text = "Actions ▼";
            this.btnActions.UseVisualStyleBackColor = true;
            this.btnActions.Click += new System.EventHandler(this.btnActions_Click);
            // 
            // menuActions
            // 
            this.menuActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeToSectionToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.editTitleToolStripMenuItem,
            this.deleteToolStripMenuItem1});
            this.menuActions.Name = "menuActions";
            this.menuActions.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuActions.Size = new System.Drawing.Size(171, 92);
            // 
            // changeToSectionToolStripMenuItem
            // 
            this.changeToSectionToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.changeToSectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.personalToolStripMenuItem,
            this.favoritesToolStripMenuItem,
            this.projectsToolStripMenuItem,
            this.workToolStripMenuItem});
            this.changeToSectionToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("changeToSectionToolStripMenuItem.Image")));
            this.changeToSectionToolStripMenuItem.Name = "changeToSectionToolStripMenuItem";
            this.changeToSectionToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.changeToSectionToolStripMenuItem.Text = "Change to section";
            this.changeToSectionToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.changeToSectionToolStripMenuItem_MouseMove);
            // 
            // personalToolStripMenuItem
            // 
            this.personalToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.personalToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("personalToolStripMenuItem.Image")));
            this.personalToolStripMenuItem.Name = "personalToolStripMenuItem";
            this.personalToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.personalToolStripMenuItem.Text = "Personal";
            this.personalToolStripMenuItem.Click += new System.EventHandler(this.personalToolStripMenuItem_Click);
            // 
            // favoritesToolStripMenuItem
            // 
            this.favoritesToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.favoritesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("favoritesToolStripMenuItem.Image")));
            this.favoritesToolStripMenuItem.Name = "favoritesToolStripMenuItem";
            this.favoritesToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.favoritesToolStripMenuItem.Text = "Favorites";
            this.favoritesToolStripMenuItem.Click += new System.EventHandler(this.favoritesToolStripMenuItem_Click);
            // 
            // projectsToolStripMenuItem
            // 
            this.projectsToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.projectsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("projectsToolStripMenuItem.Image")));
            this.projectsToolStripMenuItem.Name = "projectsToolStripMenuItem";
            this.projectsToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.projectsToolStripMenuItem.Text = "Projects";
            this.projectsToolStripMenuItem.Click += new System.EventHandler(this.projectsToolStripMenuItem_Click);
            // 
            // workToolStripMenuItem
            // 
            this.workToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.workToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("workToolStripMenuItem.Image")));
            this.workToolStripMenuItem.Name = "workToolStripMenuItem";
            this.workToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.workToolStripMenuItem.Text = "Work";
            this.workToolStripMenuItem.Click += new System.EventHandler(this.workToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.exportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportToolStripMenuItem.Image")));
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.exportToolStripMenuItem.Text = "Export";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // editTitleToolStripMenuItem
            // 
            this.editTitleToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.editTitleToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("editTitleToolStripMenuItem.Image")));
            this.editTitleToolStripMenuItem.Name = "editTitleToolStripMenuItem";
            this.editTitleToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.editTitleToolStripMenuItem.Text = "Edit title";
            this.editTitleToolStripMenuItem.Click += new System.EventHandler(this.editTitleToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem1
            // 
            this.deleteToolStripMenuItem1.BackColor = System.Drawing.Color.White;
            this.deleteToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("deleteToolStripMenuItem1.Image")));
            this.deleteToolStripMenuItem1.Name = "deleteToolStripMenuItem1";
            this.deleteToolStripMenuItem1.Size = new System.Drawing.Size(170, 22);
            this.deleteToolStripMenuItem1.Text = "Delete";
            this.deleteToolStripMenuItem1.Click += new System.EventHandler(this.deleteToolStripMenuItem1_Click);
            // 
            // labelSectionName
            // 
            this.labelSectionName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSectionName.AutoSize = true;
            this.labelSectionName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSectionName.Location = new System.Drawing.Point(350, 249);
            this.labelSectionName.Name = "labelSectionName";
            this.labelSectionName.Size = new System.Drawing.Size(14, 17);
            this.labelSectionName.TabIndex = 18;
            this.labelSectionName.Text = "?";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new System.Drawing.Point(393, 294);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 26;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click_1);
            // 
            // labelSeparator_Large
            // 
            this.labelSeparator_Large.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSeparator_Large.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeparator_Large.Location = new System.Drawing.Point(0, 230);
            this.labelSeparator_Large.Name = "labelSeparator_Large";
            this.labelSeparator_Large.Size = new System.Drawing.Size(478, 2);
            this.labelSeparator_Large.TabIndex = 27;
            this.labelSeparator_Large.Visible = false;
            // 
            // pictPersonal
            // 
            this.pictPersonal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictPersonal.Image = ((System.Drawing.Image)(resources.GetObject("pictPersonal.Image")));
            this.pictPersonal.Location = new System.Drawing.Point(312, 242);
            this.pictPersonal.Name = "pictPersonal";
            this.pictPersonal.Size = new System.Drawing.Size(32, 32);
            this.pictPersonal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictPersonal.TabIndex = 31;
            this.pictPersonal.TabStop = false;
            // 
            // pictWork
            // 
            this.pictWork.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictWork.Image = ((System.Drawing.Image)(resources.GetObject("pictWork.Image")));
            this.pictWork.Location = new System.Drawing.Point(312, 242);
            this.pictWork.Name = "pictWork";
            this.pictWork.Size = new System.Drawing.Size(32, 32);
            this.pictWork.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictWork.TabIndex = 30;
            this.pictWork.TabStop = false;
            // 
            // pictFavorites
            // 
            this.pictFavorites.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictFavorites.Image = ((System.Drawing.Image)(resources.GetObject("pictFavorites.Image")));
            this.pictFavorites.Location = new System.Drawing.Point(312, 242);
            this.pictFavorites.Name = "pictFavorites";
            this.pictFavorites.Size = new System.Drawing.Size(32, 32);
            this.pictFavorites.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictFavorites.TabIndex = 29;
            this.pictFavorites.TabStop = false;
            // 
            // pictProjects
            // 
            this.pictProjects.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictProjects.Image = ((System.Drawing.Image)(resources.GetObject("pictProjects.Image")));
            this.pictProjects.Location = new System.Drawing.Point(312, 242);
            this.pictProjects.Name = "pictProjects";
            this.pictProjects.Size = new System.Drawing.Size(32, 32);
            this.pictProjects.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictProjects.TabIndex = 28;
            this.pictProjects.TabStop = false;
            // 
            // pictHidden
            // 
            this.pictHidden.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictHidden.BackColor = System.Drawing.Color.Transparent;
            this.pictHidden.Image = ((System.Drawing.Image)(resources.GetObject("pictHidden.Image")));
            this.pictHidden.Location = new System.Drawing.Point(312, 242);
            this.pictHidden.Name = "pictHidden";
            this.pictHidden.Size = new System.Drawing.Size(32, 32);
            this.pictHidden.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictHidden.TabIndex = 32;
            this.pictHidden.TabStop = false;
            // 
            // labelSeparator_Small
            // 
            this.labelSeparator_Small.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSeparator_Small.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeparator_Small.Location = new System.Drawing.Point(286, 236);
            this.labelSeparator_Small.Name = "labelSeparator_Small";
            this.labelSeparator_Small.Size = new System.Drawing.Size(2, 43);
            this.labelSeparator_Small.TabIndex = 33;
            // 
            // ReadNote_2
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 329);
            this.Controls.Add(this.labelSeparator_Small);
            this.Controls.Add(this.pictPersonal);
            this.Controls.Add(this.pictWork);
            this.Controls.Add(this.pictFavorites);
            this.Controls.Add(this.pictProjects);
            this.Controls.Add(this.pictHidden);
            this.Controls.Add(this.labelSeparator_Large);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.labelSectionName);
            this.Controls.Add(this.btnActions);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.chkEditNote);
            this.Controls.Add(this.chkAlwaysVisible);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.labelLastEdited);
            this.Controls.Add(this.labelFocused);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1086, 685);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(493, 368);
            this.Name = "ReadNote_2";
            this.Text = "Note:";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ReadNote_2_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReadNote_2_FormClosing);
            this.Load += new System.EventHandler(this.ReadNote_2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.menu.ResumeLayout(false);
            this.menuActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictPersonal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictWork)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictFavorites)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictProjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictHidden)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.CheckBox chkEditNote;
        public System.Windows.Forms.CheckBox chkAlwaysVisible;
        public System.Windows.Forms.RichTextBox txtNote;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.Label labelLastEdited;
        private System.Windows.Forms.Label labelFocused;
        private System.Windows.Forms.ContextMenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteEverythingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uppercaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lowercaseToolStripMenuItem;
        public System.Windows.Forms.Button btnActions;
        private System.Windows.Forms.ContextMenuStrip menuActions;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem1;
        private System.Windows.Forms.Label labelSectionName;
        private System.Windows.Forms.ToolStripMenuItem changeToSectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem favoritesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem personalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projectsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem workToolStripMenuItem;
        public System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editTitleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteAsPlainTextToolStripMenuItem;
        private System.Windows.Forms.Label labelSeparator_Large;
        private System.Windows.Forms.PictureBox pictPersonal;
        private System.Windows.Forms.PictureBox pictWork;
        private System.Windows.Forms.PictureBox pictFavorites;
        private System.Windows.Forms.PictureBox pictProjects;
        private System.Windows.Forms.PictureBox pictHidden;
        private System.Windows.Forms.Label labelSeparator_Small;
    }
}
