namespace xnoter
{
    partial class FirstRunForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirstRunForm));
            this.labelWelcome = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtWelcomeMessage = new System.Windows.Forms.TextBox();
            this.btnNext = new System.Windows.Forms.Button();
            this.labelAPlace = new System.Windows.Forms.Label();
            this.panelWelcome = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.btnBack = new System.Windows.Forms.Button();
            this.panelOptions = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbContinueSetup = new System.Windows.Forms.RadioButton();
            this.rbSkipSetup = new System.Windows.Forms.RadioButton();
            this.labelMessage = new System.Windows.Forms.Label();
            this.panelCompleteSetup = new System.Windows.Forms.Panel();
            this.panelOtherOptions = new System.Windows.Forms.Panel();
            this.pictArrow = new System.Windows.Forms.PictureBox();
            this.labelInfoRecQuestions = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnRecQuestions = new System.Windows.Forms.Button();
            this.labelHint = new System.Windows.Forms.Label();
            this.txtHint = new System.Windows.Forms.TextBox();
            this.chkShowPasswordForNotesChars = new System.Windows.Forms.CheckBox();
            this.labelProtectNotes = new System.Windows.Forms.Label();
            this.labelPasswordForNotes = new System.Windows.Forms.Label();
            this.txtPasswordForNotes = new System.Windows.Forms.TextBox();
            this.labelDetailsToProvide = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelWelcome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panelOptions.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelCompleteSetup.SuspendLayout();
            this.panelOtherOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictArrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // labelWelcome
            // 
            this.labelWelcome.AutoSize = true;
            this.labelWelcome.BackColor = System.Drawing.Color.Transparent;
            this.labelWelcome.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWelcome.ForeColor = System.Drawing.Color.Black;
            this.labelWelcome.Location = new System.Drawing.Point(78, 26);
            this.labelWelcome.Name = "labelWelcome";
            this.labelWelcome.Size = new System.Drawing.Size(215, 25);
            this.labelWelcome.TabIndex = 1;
            this.labelWelcome.Text = "Welcome to Xnoter 2.0";
            this.labelWelcome.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelWelcome_MouseDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(20, 22);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            // 
            // txtWelcomeMessage
            // 
            this.txtWelcomeMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWelcomeMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWelcomeMessage.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtWelcomeMessage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWelcomeMessage.Location = new System.Drawing.Point(12, 115);
            this.txtWelcomeMessage.Multiline = true;
            this.txtWelcomeMessage.Name = "txtWelcomeMessage";
            this.txtWelcomeMessage.ReadOnly = true;
            this.txtWelcomeMessage.Size = new System.Drawing.Size(565, 369);
            this.txtWelcomeMessage.TabIndex = 13;
            this.txtWelcomeMessage.TabStop = false;
            this.txtWelcomeMessage.Text = resources.GetString("txtWelcomeMessage.Text");
            this.txtWelcomeMessage.Enter += new System.EventHandler(this.txtWelcomeMessage_Enter);
            this.txtWelcomeMessage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtWelcomeMessage_MouseDown);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Location = new System.Drawing.Point(478, 490);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(99, 23);
            this.btnNext.TabIndex = 18;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // labelAPlace
            // 
            this.labelAPlace.AutoSize = true;
            this.labelAPlace.BackColor = System.Drawing.Color.Transparent;
            this.labelAPlace.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAPlace.ForeColor = System.Drawing.Color.Black;
            this.labelAPlace.Location = new System.Drawing.Point(81, 51);
            this.labelAPlace.Name = "labelAPlace";
            this.labelAPlace.Size = new System.Drawing.Size(182, 17);
            this.labelAPlace.TabIndex = 2;
            this.labelAPlace.Text = "A place to keep all your notes";
            this.labelAPlace.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelAPlace_MouseDown);
            // 
            // panelWelcome
            // 
            this.panelWelcome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelWelcome.BackColor = System.Drawing.Color.White;
            this.panelWelcome.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelWelcome.BackgroundImage")));
            this.panelWelcome.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelWelcome.Controls.Add(this.pictureBox3);
            this.panelWelcome.Controls.Add(this.pictureBox1);
            this.panelWelcome.Controls.Add(this.labelAPlace);
            this.panelWelcome.Controls.Add(this.labelWelcome);
            this.panelWelcome.Location = new System.Drawing.Point(-4, -2);
            this.panelWelcome.Name = "panelWelcome";
            this.panelWelcome.Size = new System.Drawing.Size(595, 94);
            this.panelWelcome.TabIndex = 0;
            this.panelWelcome.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelWelcome_MouseDown);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(521, 22);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(48, 48);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 3;
            this.pictureBox3.TabStop = false;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.Enabled = false;
            this.btnBack.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Location = new System.Drawing.Point(373, 490);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(99, 23);
            this.btnBack.TabIndex = 19;
            this.btnBack.Text = "< Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // panelOptions
            // 
            this.panelOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelOptions.Controls.Add(this.panel1);
            this.panelOptions.Controls.Add(this.labelMessage);
            this.panelOptions.Location = new System.Drawing.Point(12, 115);
            this.panelOptions.Name = "panelOptions";
            this.panelOptions.Size = new System.Drawing.Size(565, 369);
            this.panelOptions.TabIndex = 8;
            this.panelOptions.Visible = false;
            this.panelOptions.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelOptions_MouseDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbContinueSetup);
            this.panel1.Controls.Add(this.rbSkipSetup);
            this.panel1.Location = new System.Drawing.Point(19, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(519, 51);
            this.panel1.TabIndex = 3;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // rbContinueSetup
            // 
            this.rbContinueSetup.AutoSize = true;
            this.rbContinueSetup.Checked = true;
            this.rbContinueSetup.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbContinueSetup.Location = new System.Drawing.Point(3, 3);
            this.rbContinueSetup.Name = "rbContinueSetup";
            this.rbContinueSetup.Size = new System.Drawing.Size(132, 19);
            this.rbContinueSetup.TabIndex = 11;
            this.rbContinueSetup.TabStop = true;
            this.rbContinueSetup.Text = "Continue with setup";
            this.rbContinueSetup.UseVisualStyleBackColor = true;
            this.rbContinueSetup.CheckedChanged += new System.EventHandler(this.rbContinueSetup_CheckedChanged);
            // 
            // rbSkipSetup
            // 
            this.rbSkipSetup.AutoSize = true;
            this.rbSkipSetup.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbSkipSetup.Location = new System.Drawing.Point(3, 28);
            this.rbSkipSetup.Name = "rbSkipSetup";
            this.rbSkipSetup.Size = new System.Drawing.Size(164, 19);
            this.rbSkipSetup.TabIndex = 12;
            this.rbSkipSetup.Text = "Skip and start taking notes";
            this.rbSkipSetup.UseVisualStyleBackColor = true;
            this.rbSkipSetup.CheckedChanged += new System.EventHandler(this.rbSkipSetup_CheckedChanged);
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMessage.Location = new System.Drawing.Point(0, 0);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(446, 17);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "Basic application setup. You may just skip this or complete a couple details.";
            this.labelMessage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelMessage_MouseDown);
            // 
            // panelCompleteSetup
            // 
            this.panelCompleteSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCompleteSetup.Controls.Add(this.panelOtherOptions);
            this.panelCompleteSetup.Controls.Add(this.labelDetailsToProvide);
            this.panelCompleteSetup.Location = new System.Drawing.Point(12, 115);
            this.panelCompleteSetup.Name = "panelCompleteSetup";
            this.panelCompleteSetup.Size = new System.Drawing.Size(565, 369);
            this.panelCompleteSetup.TabIndex = 3;
            this.panelCompleteSetup.Visible = false;
            this.panelCompleteSetup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelCompleteSetup_MouseDown);
            // 
            // panelOtherOptions
            // 
            this.panelOtherOptions.Controls.Add(this.pictArrow);
            this.panelOtherOptions.Controls.Add(this.labelInfoRecQuestions);
            this.panelOtherOptions.Controls.Add(this.pictureBox2);
            this.panelOtherOptions.Controls.Add(this.btnRecQuestions);
            this.panelOtherOptions.Controls.Add(this.labelHint);
            this.panelOtherOptions.Controls.Add(this.txtHint);
            this.panelOtherOptions.Controls.Add(this.chkShowPasswordForNotesChars);
            this.panelOtherOptions.Controls.Add(this.labelProtectNotes);
            this.panelOtherOptions.Controls.Add(this.labelPasswordForNotes);
            this.panelOtherOptions.Controls.Add(this.txtPasswordForNotes);
            this.panelOtherOptions.Location = new System.Drawing.Point(19, 29);
            this.panelOtherOptions.Name = "panelOtherOptions";
            this.panelOtherOptions.Size = new System.Drawing.Size(536, 266);
            this.panelOtherOptions.TabIndex = 9;
            this.panelOtherOptions.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelOtherOptions_MouseDown);
            // 
            // pictArrow
            // 
            this.pictArrow.Image = ((System.Drawing.Image)(resources.GetObject("pictArrow.Image")));
            this.pictArrow.Location = new System.Drawing.Point(314, 113);
            this.pictArrow.Name = "pictArrow";
            this.pictArrow.Size = new System.Drawing.Size(32, 32);
            this.pictArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictArrow.TabIndex = 30;
            this.pictArrow.TabStop = false;
            this.pictArrow.Visible = false;
            // 
            // labelInfoRecQuestions
            // 
            this.labelInfoRecQuestions.AutoSize = true;
            this.labelInfoRecQuestions.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInfoRecQuestions.Location = new System.Drawing.Point(44, 163);
            this.labelInfoRecQuestions.Name = "labelInfoRecQuestions";
            this.labelInfoRecQuestions.Size = new System.Drawing.Size(343, 15);
            this.labelInfoRecQuestions.TabIndex = 29;
            this.labelInfoRecQuestions.Text = "Recovery questions are used to reset passwords you may forget.";
            this.labelInfoRecQuestions.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelInfoRecQuestions_MouseDown);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(7, 155);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 32);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 28;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseDown);
            // 
            // btnRecQuestions
            // 
            this.btnRecQuestions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRecQuestions.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRecQuestions.Location = new System.Drawing.Point(352, 117);
            this.btnRecQuestions.Name = "btnRecQuestions";
            this.btnRecQuestions.Size = new System.Drawing.Size(159, 23);
            this.btnRecQuestions.TabIndex = 17;
            this.btnRecQuestions.Text = "Recovery questions";
            this.btnRecQuestions.UseVisualStyleBackColor = true;
            this.btnRecQuestions.Click += new System.EventHandler(this.btnRecQuestions_Click);
            // 
            // labelHint
            // 
            this.labelHint.AutoSize = true;
            this.labelHint.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHint.Location = new System.Drawing.Point(7, 30);
            this.labelHint.Name = "labelHint";
            this.labelHint.Size = new System.Drawing.Size(33, 15);
            this.labelHint.TabIndex = 11;
            this.labelHint.Text = "Hint:";
            this.labelHint.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelHint_MouseDown);
            // 
            // txtHint
            // 
            this.txtHint.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHint.Location = new System.Drawing.Point(169, 27);
            this.txtHint.Name = "txtHint";
            this.txtHint.Size = new System.Drawing.Size(342, 23);
            this.txtHint.TabIndex = 13;
            this.txtHint.TextChanged += new System.EventHandler(this.txtHint_TextChanged);
            // 
            // chkShowPasswordForNotesChars
            // 
            this.chkShowPasswordForNotesChars.AutoSize = true;
            this.chkShowPasswordForNotesChars.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShowPasswordForNotesChars.Location = new System.Drawing.Point(169, 85);
            this.chkShowPasswordForNotesChars.Name = "chkShowPasswordForNotesChars";
            this.chkShowPasswordForNotesChars.Size = new System.Drawing.Size(112, 19);
            this.chkShowPasswordForNotesChars.TabIndex = 15;
            this.chkShowPasswordForNotesChars.TabStop = false;
            this.chkShowPasswordForNotesChars.Text = "Show characters";
            this.chkShowPasswordForNotesChars.UseVisualStyleBackColor = true;
            this.chkShowPasswordForNotesChars.CheckedChanged += new System.EventHandler(this.chkShowPasswordForNotesChars_CheckedChanged);
            // 
            // labelProtectNotes
            // 
            this.labelProtectNotes.AutoSize = true;
            this.labelProtectNotes.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProtectNotes.Location = new System.Drawing.Point(3, 3);
            this.labelProtectNotes.Name = "labelProtectNotes";
            this.labelProtectNotes.Size = new System.Drawing.Size(249, 15);
            this.labelProtectNotes.TabIndex = 10;
            this.labelProtectNotes.Text = "Protect your notes with your private password";
            this.labelProtectNotes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelProtectNotes_MouseDown);
            // 
            // labelPasswordForNotes
            // 
            this.labelPasswordForNotes.AutoSize = true;
            this.labelPasswordForNotes.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPasswordForNotes.Location = new System.Drawing.Point(7, 59);
            this.labelPasswordForNotes.Name = "labelPasswordForNotes";
            this.labelPasswordForNotes.Size = new System.Drawing.Size(60, 15);
            this.labelPasswordForNotes.TabIndex = 12;
            this.labelPasswordForNotes.Text = "Password:";
            this.labelPasswordForNotes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelPasswordForNotes_MouseDown);
            // 
            // txtPasswordForNotes
            // 
            this.txtPasswordForNotes.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPasswordForNotes.Location = new System.Drawing.Point(169, 56);
            this.txtPasswordForNotes.Name = "txtPasswordForNotes";
            this.txtPasswordForNotes.Size = new System.Drawing.Size(342, 23);
            this.txtPasswordForNotes.TabIndex = 14;
            this.txtPasswordForNotes.UseSystemPasswordChar = true;
            this.txtPasswordForNotes.TextChanged += new System.EventHandler(this.txtPasswordForNotes_TextChanged);
            // 
            // labelDetailsToProvide
            // 
            this.labelDetailsToProvide.AutoSize = true;
            this.labelDetailsToProvide.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDetailsToProvide.Location = new System.Drawing.Point(0, 0);
            this.labelDetailsToProvide.Name = "labelDetailsToProvide";
            this.labelDetailsToProvide.Size = new System.Drawing.Size(229, 17);
            this.labelDetailsToProvide.TabIndex = 4;
            this.labelDetailsToProvide.Text = "Please, complete the following fields...";
            this.labelDetailsToProvide.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelDetailsToProvide_MouseDown);
            // 
            // FirstRunForm
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(589, 525);
            this.ControlBox = false;
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.panelWelcome);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.txtWelcomeMessage);
            this.Controls.Add(this.panelCompleteSetup);
            this.Controls.Add(this.panelOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirstRunForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hello!";
            this.Load += new System.EventHandler(this.FirstRunForm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FirstRunForm_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelWelcome.ResumeLayout(false);
            this.panelWelcome.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panelOptions.ResumeLayout(false);
            this.panelOptions.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelCompleteSetup.ResumeLayout(false);
            this.panelCompleteSetup.PerformLayout();
            this.panelOtherOptions.ResumeLayout(false);
            this.panelOtherOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictArrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelWelcome;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox txtWelcomeMessage;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label labelAPlace;
        private System.Windows.Forms.Panel panelWelcome;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Panel panelOptions;
        private System.Windows.Forms.RadioButton rbSkipSetup;
        private System.Windows.Forms.RadioButton rbContinueSetup;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Panel panelCompleteSetup;
        private System.Windows.Forms.Label labelDetailsToProvide;
        private System.Windows.Forms.Label labelPasswordForNotes;
        private System.Windows.Forms.TextBox txtPasswordForNotes;
        private System.Windows.Forms.Label labelProtectNotes;
        private System.Windows.Forms.CheckBox chkShowPasswordForNotesChars;
        private System.Windows.Forms.Label labelHint;
        private System.Windows.Forms.TextBox txtHint;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelOtherOptions;
        private System.Windows.Forms.Button btnRecQuestions;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label labelInfoRecQuestions;
        private System.Windows.Forms.PictureBox pictArrow;
        private System.Windows.Forms.PictureBox pictureBox3;
    }
}
