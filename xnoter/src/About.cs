/*
 * Builds a fixed-size About dialog on a DevExpress XtraForm with a header, links that open the
 * Feedback dialog, the install folder and three tabs of read-only text. InitializeComponent
 * creates the controls and wires their events, and the constructor fills in the path and adds
 * focus handlers. On Load, the dialog applies the theme from the "app" setting, the top-most flag
 * from "Front", and then the texts from Lang. The help button reads btnOK.Text, which SetLanguage
 * sets.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace xnoter
{
    public class About : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private PictureBox pictureBox1;
        private Label labelTitle;
        private Label labelVersion;
        private Label labelCopyright;
        private LinkLabel linkLabelBugs;
        private Label labelAnyBugs;
        private Button btnOK;
        private Label labelLike;
        private LinkLabel linkFeedback;
        private Label labelMe;
        private Panel panelHeader;
        private Label labelDeveloper;
        private TextBox txtLicense;
        private Label labelLocation;
        private TextBox txtAppPath;
        private Label label1;
        private TabControl tabControl1;
        private TabPage tabLicense;
        private TabPage tabChanges;
        private TextBox txtChanges;
        private Label label2;
        private Label labelSlogan;
        private TabPage tabNote;
        private TextBox txtDeveloperNote;

        
       
        /// <summary>
        /// The three read-only boxes each send focus on to btnOK when entered, so none of them
        /// keeps a caret. txtLicense also has txtLicense_Enter, which InitializeComponent
        /// subscribes earlier, so it runs first.
        /// </summary>
        public About()
        {
            InitializeComponent();
            txtAppPath.Text = Application.StartupPath;
            txtLicense.Enter += new EventHandler(Disable_License_Copy);
            txtChanges.Enter += new EventHandler( txtChanges_Enter);
            txtDeveloperNote.Enter += new EventHandler(txtDeveloperNote_Enter);
        }
        void Disable_License_Copy(object sender, EventArgs e)
        {
            btnOK.Focus();
        }
        void txtDeveloperNote_Enter(object sender, EventArgs e)
        {
            btnOK.Focus();
        }
        void txtChanges_Enter(object sender, EventArgs e)
        {
            btnOK.Focus();
        }
        void LoadTheme()
        {
            // Only the exact, case-sensitive value "light" changes the look. A missing key returns
            // null and keeps the designer look. The tabs and boxes copy the form's BackColor so
            // they blend into it.
            if (ConfigurationManager.AppSettings["app"] == "light")
            {
                
                FormBorderEffect = FormBorderEffect.Shadow;        
                panelHeader.BorderStyle = BorderStyle.None;
                tabLicense.BackColor = this.BackColor;
                tabChanges.BackColor = this.BackColor;
                tabNote.BackColor = this.BackColor;
                txtLicense.BackColor = this.BackColor;
                txtChanges.BackColor = this.BackColor;
                txtDeveloperNote.BackColor = this.BackColor;
            }
        }
        void SetLanguage()
        {
            this.Text = Lang.AboutWindowTitle;
            labelSlogan.Text = Lang.labelSlogan;
            // Lang supplies only the leading word, and this line appends the fixed version text.
            labelVersion.Text = Lang.labelVersion + " 2.0.2607.0 (32-Bit)";
            txtLicense.Text = Lang.RichTextBoxLicense;
            tabLicense.Text = Lang.btnLicense;
            tabChanges.Text = Lang.TABChanges;
            txtChanges.Text = Lang.Changes;
            tabNote.Text = Lang.NoteFromDeveloper_String;
            txtDeveloperNote.Text = Lang.DeveloperNote;
            btnOK.Text = Lang.btnOK;
            labelAnyBugs.Text = Lang.LabelFoundBugs;
            labelLocation.Text = Lang.labelLocationAboutForm;
            linkLabelBugs.Text = Lang.linkReport;
            labelDeveloper.Text = Lang.Autor + ':';
            labelLike.Text = Lang.labelLike; 
            linkFeedback.Text = Lang.linkFeedback;
        }
        void LoadSettings()
        {
            // Only the string "1" keeps the dialog above other windows.
            if (ConfigurationManager.AppSettings["Front"]== "1") { this.TopMost = true; }
        }
        private void About_Load(object sender, EventArgs e)
        {
            // SetLanguage runs last, and the help handler later depends on the btnOK.Text it sets.
            LoadTheme();
            LoadSettings();  
            SetLanguage();

        }

        private void linkLabelBugs_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // ShowDialog blocks until Feedback closes, and only then does About close.
            Feedback f = new Feedback();
            f.ShowDialog();
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void linkFeedback_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Feedback f = new Feedback();
            f.ShowDialog();
            Close();

        }

        private void txtLicense_Enter(object sender, EventArgs e)
        {
            ActiveControl = null;
        }

        private void About_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // The help language is taken from the button text. "OK" opens the English help file
            // and "Aceptar" the Spanish one, each at a developer topic. Any other text, or a file
            // missing from the help folder, shows nothing.
            switch (btnOK.Text)
            {
                case "OK":                
                    string final_path = Application.StartupPath + "\\help\\en-US.chm";
                    if (File.Exists(final_path))
                    {
                        Help.ShowHelp(this, final_path, HelpNavigator.Topic, "About_the_developer.htm");
                    }
                    break;
                case "Aceptar":
                    string final_path_es= Application.StartupPath + "\\help\\es-ES.chm";
                    if (File.Exists(final_path_es))
                    {
                        Help.ShowHelp(this, final_path_es, HelpNavigator.Topic, "Acerca_del_desarrollador.htm");
                    }
                    break;
            }
        }

        /// <summary>
        /// The designer container is disposed only on an explicit Dispose.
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
        /// Creates the controls and loads the images and long texts from resources. Layout stays
        /// suspended while children are added. The designer texts remain until SetLanguage replaces
        /// them on Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(About));
            pictureBox1 = new PictureBox();
            labelTitle = new Label();
            labelVersion = new Label();
            labelCopyright = new Label();
            labelAnyBugs = new Label();
            linkLabelBugs = new LinkLabel();
            btnOK = new Button();
            labelLike = new Label();
            linkFeedback = new LinkLabel();
            labelMe = new Label();
            panelHeader = new Panel();
            labelSlogan = new Label();
            labelDeveloper = new Label();
            txtLicense = new TextBox();
            labelLocation = new Label();
            txtAppPath = new TextBox();
            label1 = new Label();
            tabControl1 = new TabControl();
            tabLicense = new TabPage();
            tabChanges = new TabPage();
            txtChanges = new TextBox();
            tabNote = new TabPage();
            txtDeveloperNote = new TextBox();
            label2 = new Label();
            ((ISupportInitialize)pictureBox1).BeginInit();
            panelHeader.SuspendLayout();
            tabControl1.SuspendLayout();
            tabLicense.SuspendLayout();
            tabChanges.SuspendLayout();
            tabNote.SuspendLayout();
            SuspendLayout();
            // pictureBox1
            pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pictureBox1.BackColor = Color.Transparent;
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(453, 30);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(48, 48);
            pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // labelTitle
            labelTitle.AutoSize = true;
            labelTitle.BackColor = Color.Transparent;
            labelTitle.Font = new Font("Segoe UI", 18f, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelTitle.Location = new Point(9, 4);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new Size(93, 32);
            labelTitle.TabIndex = 2;
            labelTitle.Text = "Xnoter";
            // labelVersion
            labelVersion.AutoSize = true;
            labelVersion.BackColor = Color.Transparent;
            labelVersion.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelVersion.Location = new Point(12, 58);
            labelVersion.Name = "labelVersion";
            labelVersion.Size = new Size(141, 15);
            labelVersion.TabIndex = 3;
            labelVersion.Text = "Version 2.0.2607.0 (32-Bit)";
            // labelCopyright
            labelCopyright.AutoSize = true;
            labelCopyright.BackColor = Color.Transparent;
            labelCopyright.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelCopyright.Location = new Point(13, 78);
            labelCopyright.Name = "labelCopyright";
            labelCopyright.Size = new Size(200, 15);
            labelCopyright.TabIndex = 4;
            labelCopyright.Text = "Copyright © 2021-2022 Sample Studio";
            // labelAnyBugs
            labelAnyBugs.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            labelAnyBugs.AutoSize = true;
            labelAnyBugs.Font = new Font("Segoe UI Semibold", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelAnyBugs.Location = new Point(96, 168);
            labelAnyBugs.Name = "labelAnyBugs";
            labelAnyBugs.Size = new Size(97, 15);
            labelAnyBugs.TabIndex = 9;
            labelAnyBugs.Text = "Found any bugs?";
            // linkLabelBugs
            linkLabelBugs.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            linkLabelBugs.AutoSize = true;
            linkLabelBugs.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            linkLabelBugs.Location = new Point(294, 168);
            linkLabelBugs.Name = "linkLabelBugs";
            linkLabelBugs.Size = new Size(42, 15);
            linkLabelBugs.TabIndex = 10;
            linkLabelBugs.TabStop = true;
            linkLabelBugs.Text = "Report";
            linkLabelBugs.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabelBugs_LinkClicked);
            // btnOK
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnOK.Location = new Point(224, 487);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 0;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // labelLike
            labelLike.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            labelLike.AutoSize = true;
            labelLike.Font = new Font("Segoe UI Semibold", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelLike.Location = new Point(96, 144);
            labelLike.Name = "labelLike";
            labelLike.Size = new Size(110, 15);
            labelLike.TabIndex = 7;
            labelLike.Text = "Do you like Xnoter?";
            // linkFeedback
            linkFeedback.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            linkFeedback.AutoSize = true;
            linkFeedback.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            linkFeedback.Location = new Point(295, 144);
            linkFeedback.Name = "linkFeedback";
            linkFeedback.Size = new Size(111, 15);
            linkFeedback.TabIndex = 8;
            linkFeedback.TabStop = true;
            linkFeedback.Text = "Send your feedback";
            linkFeedback.LinkClicked += new LinkLabelLinkClickedEventHandler(linkFeedback_LinkClicked);
            // labelMe
            labelMe.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            labelMe.AutoSize = true;
            labelMe.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelMe.Location = new Point(294, 120);
            labelMe.Name = "labelMe";
            labelMe.Size = new Size(106, 15);
            labelMe.TabIndex = 6;
            labelMe.Text = "© Jane Doe";
            // panelHeader
            panelHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelHeader.BackColor = Color.White;
            panelHeader.BackgroundImage = (Image)resources.GetObject("panelHeader.BackgroundImage");
            panelHeader.BorderStyle = BorderStyle.Fixed3D;
            panelHeader.Controls.Add(labelSlogan);
            panelHeader.Controls.Add(pictureBox1);
            panelHeader.Controls.Add(labelTitle);
            panelHeader.Controls.Add(labelVersion);
            panelHeader.Controls.Add(labelCopyright);
            panelHeader.Location = new Point(-3, -4);
            panelHeader.Name = "panelHeader";
            panelHeader.Size = new Size(532, 109);
            panelHeader.TabIndex = 11;
            // labelSlogan
            labelSlogan.AutoSize = true;
            labelSlogan.BackColor = Color.Transparent;
            labelSlogan.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelSlogan.Location = new Point(12, 36);
            labelSlogan.Name = "labelSlogan";
            labelSlogan.Size = new Size(156, 17);
            labelSlogan.TabIndex = 5;
            labelSlogan.Text = "The classic note manager";
            // labelDeveloper
            labelDeveloper.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            labelDeveloper.AutoSize = true;
            labelDeveloper.Font = new Font("Segoe UI Semibold", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelDeveloper.Location = new Point(96, 120);
            labelDeveloper.Name = "labelDeveloper";
            labelDeveloper.Size = new Size(64, 15);
            labelDeveloper.TabIndex = 12;
            labelDeveloper.Text = "Developer:";
            // txtLicense
            txtLicense.BackColor = Color.White;
            txtLicense.BorderStyle = BorderStyle.None;
            txtLicense.Cursor = Cursors.Default;
            txtLicense.Font = new Font("Consolas", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtLicense.Location = new Point(6, 6);
            txtLicense.Multiline = true;
            txtLicense.Name = "txtLicense";
            txtLicense.ReadOnly = true;
            txtLicense.ScrollBars = ScrollBars.Vertical;
            txtLicense.Size = new Size(478, 157);
            txtLicense.TabIndex = 0;
            txtLicense.Text = resources.GetString("txtLicense.Text");
            txtLicense.Enter += new EventHandler(txtLicense_Enter);
            // labelLocation
            labelLocation.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            labelLocation.AutoSize = true;
            labelLocation.Font = new Font("Segoe UI Semibold", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelLocation.Location = new Point(15, 426);
            labelLocation.Name = "labelLocation";
            labelLocation.Size = new Size(56, 15);
            labelLocation.TabIndex = 15;
            labelLocation.Text = "Location:";
            // txtAppPath
            txtAppPath.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtAppPath.BackColor = SystemColors.Control;
            txtAppPath.BorderStyle = BorderStyle.None;
            txtAppPath.Cursor = Cursors.Default;
            txtAppPath.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtAppPath.Location = new Point(96, 427);
            txtAppPath.Name = "txtAppPath";
            txtAppPath.ReadOnly = true;
            txtAppPath.Size = new Size(409, 15);
            txtAppPath.TabIndex = 16;
            // label1
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label1.BorderStyle = BorderStyle.Fixed3D;
            label1.Location = new Point(12, 458);
            label1.Name = "label1";
            label1.Size = new Size(499, 2);
            label1.TabIndex = 17;
            // tabControl1
            tabControl1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl1.Controls.Add(tabLicense);
            tabControl1.Controls.Add(tabChanges);
            tabControl1.Controls.Add(tabNote);
            tabControl1.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            tabControl1.Location = new Point(13, 217);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(498, 195);
            tabControl1.TabIndex = 0;
            tabControl1.TabStop = false;
            // tabLicense
            tabLicense.Controls.Add(txtLicense);
            tabLicense.Location = new Point(4, 22);
            tabLicense.Name = "tabLicense";
            tabLicense.Padding = new Padding(3);
            tabLicense.Size = new Size(490, 169);
            tabLicense.TabIndex = 0;
            tabLicense.Text = "License";
            tabLicense.UseVisualStyleBackColor = true;
            // tabChanges
            tabChanges.Controls.Add(txtChanges);
            tabChanges.Location = new Point(4, 22);
            tabChanges.Name = "tabChanges";
            tabChanges.Padding = new Padding(3);
            tabChanges.Size = new Size(490, 169);
            tabChanges.TabIndex = 1;
            tabChanges.Text = "Version changes";
            tabChanges.UseVisualStyleBackColor = true;
            // txtChanges
            txtChanges.BackColor = Color.White;
            txtChanges.BorderStyle = BorderStyle.None;
            txtChanges.Cursor = Cursors.Default;
            txtChanges.Font = new Font("Consolas", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtChanges.Location = new Point(6, 6);
            txtChanges.Multiline = true;
            txtChanges.Name = "txtChanges";
            txtChanges.ReadOnly = true;
            txtChanges.ScrollBars = ScrollBars.Vertical;
            txtChanges.Size = new Size(478, 157);
            txtChanges.TabIndex = 1;
            txtChanges.Text = resources.GetString("txtChanges.Text");
            // tabNote
            tabNote.Controls.Add(txtDeveloperNote);
            tabNote.Location = new Point(4, 22);
            tabNote.Name = "tabNote";
            tabNote.Padding = new Padding(3);
            tabNote.Size = new Size(490, 169);
            tabNote.TabIndex = 2;
            tabNote.Text = "Note";
            tabNote.UseVisualStyleBackColor = true;
            // txtDeveloperNote
            txtDeveloperNote.BackColor = Color.White;
            txtDeveloperNote.BorderStyle = BorderStyle.None;
            txtDeveloperNote.Cursor = Cursors.Default;
            txtDeveloperNote.Font = new Font("Consolas", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtDeveloperNote.Location = new Point(6, 6);
            txtDeveloperNote.Multiline = true;
            txtDeveloperNote.Name = "txtDeveloperNote";
            txtDeveloperNote.ReadOnly = true;
            txtDeveloperNote.ScrollBars = ScrollBars.Vertical;
            txtDeveloperNote.Size = new Size(478, 157);
            txtDeveloperNote.TabIndex = 1;
            txtDeveloperNote.Text = resources.GetString("txtDeveloperNote.Text");
            // label2
            label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label2.BorderStyle = BorderStyle.Fixed3D;
            label2.Location = new Point(12, 200);
            label2.Name = "label2";
            label2.Size = new Size(499, 2);
            label2.TabIndex = 18;
            // About
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(523, 522);
            Controls.Add(label2);
            Controls.Add(tabControl1);
            Controls.Add(label1);
            Controls.Add(txtAppPath);
            Controls.Add(labelLocation);
            Controls.Add(labelDeveloper);
            Controls.Add(labelMe);
            Controls.Add(panelHeader);
            Controls.Add(labelLike);
            Controls.Add(linkFeedback);
            Controls.Add(btnOK);
            Controls.Add(labelAnyBugs);
            Controls.Add(linkLabelBugs);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            HelpButton = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "About";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "About";
            HelpButtonClicked += new CancelEventHandler(About_HelpButtonClicked);
            Load += new EventHandler(About_Load);
            ((ISupportInitialize)pictureBox1).EndInit();
            panelHeader.ResumeLayout(false);
            panelHeader.PerformLayout();
            tabControl1.ResumeLayout(false);
            tabLicense.ResumeLayout(false);
            tabLicense.PerformLayout();
            tabChanges.ResumeLayout(false);
            tabChanges.PerformLayout();
            tabNote.ResumeLayout(false);
            tabNote.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
