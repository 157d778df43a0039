namespace xnoter
{
    partial class VerifyQuestionsAnswers
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VerifyQuestionsAnswers));
            this.panelVerifyAnswers = new System.Windows.Forms.Panel();
            this.panelVerify = new System.Windows.Forms.Panel();
            this.txtAnswer = new System.Windows.Forms.TextBox();
            this.labelAnswer = new System.Windows.Forms.Label();
            this.btnVerify = new System.Windows.Forms.Button();
            this.pictVerified_3 = new System.Windows.Forms.PictureBox();
            this.pictVerified_2 = new System.Windows.Forms.PictureBox();
            this.txtVerifiedMessage = new System.Windows.Forms.TextBox();
            this.pictVerified_1 = new System.Windows.Forms.PictureBox();
            this.labelNumber3 = new System.Windows.Forms.Label();
            this.labelNumber2 = new System.Windows.Forms.Label();
            this.labelNumber1 = new System.Windows.Forms.Label();
            this.ListBoxQuestions = new System.Windows.Forms.ListBox();
            this.labelQuestions = new System.Windows.Forms.Label();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.panelChangePassword = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.chkShowChars = new System.Windows.Forms.CheckBox();
            this.txtNewPassword = new System.Windows.Forms.TextBox();
            this.labelNewPassword = new System.Windows.Forms.Label();
            this.txtNewPasswordHint = new System.Windows.Forms.TextBox();
            this.labelNewPasswordHint = new System.Windows.Forms.Label();
            this.labelSeparator = new System.Windows.Forms.Label();
            this.panelVerifyAnswers.SuspendLayout();
            this.panelVerify.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictVerified_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictVerified_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictVerified_1)).BeginInit();
            this.panelHeader.SuspendLayout();
            this.panelChangePassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelVerifyAnswers
            // 
            this.panelVerifyAnswers.Controls.Add(this.panelVerify);
            this.panelVerifyAnswers.Controls.Add(this.pictVerified_3);
            this.panelVerifyAnswers.Controls.Add(this.pictVerified_2);
            this.panelVerifyAnswers.Controls.Add(this.txtVerifiedMessage);
            this.panelVerifyAnswers.Controls.Add(this.pictVerified_1);
            this.panelVerifyAnswers.Controls.Add(this.labelNumber3);
            this.panelVerifyAnswers.Controls.Add(this.labelNumber2);
            this.panelVerifyAnswers.Controls.Add(this.labelNumber1);
            this.panelVerifyAnswers.Controls.Add(this.ListBoxQuestions);
            this.panelVerifyAnswers.Controls.Add(this.labelQuestions);
            this.panelVerifyAnswers.Location = new System.Drawing.Point(12, 66);
            this.panelVerifyAnswers.Name = "panelVerifyAnswers";
            this.panelVerifyAnswers.Size = new System.Drawing.Size(381, 136);
            this.panelVerifyAnswers.TabIndex = 1;
            // 
            // panelVerify
            // 
            this.panelVerify.Controls.Add(this.txtAnswer);
            this.panelVerify.Controls.Add(this.labelAnswer);
            this.panelVerify.Controls.Add(this.btnVerify);
            this.panelVerify.Location = new System.Drawing.Point(6, 92);
            this.panelVerify.Name = "panelVerify";
            this.panelVerify.Size = new System.Drawing.Size(357, 42);
            this.panelVerify.TabIndex = 7;
            // 
            // txtAnswer
            // 
            this.txtAnswer.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAnswer.Location = new System.Drawing.Point(19, 16);
            this.txtAnswer.Name = "txtAnswer";
            this.txtAnswer.Size = new System.Drawing.Size(251, 23);
            this.txtAnswer.TabIndex = 9;
            this.txtAnswer.TextChanged += new System.EventHandler(this.txtAnswer_TextChanged);
            // 
            // labelAnswer
            // 
            this.labelAnswer.AutoSize = true;
            this.labelAnswer.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAnswer.Location = new System.Drawing.Point(16, 0);
            this.labelAnswer.Name = "labelAnswer";
            this.labelAnswer.Size = new System.Drawing.Size(48, 13);
            this.labelAnswer.TabIndex = 8;
            this.labelAnswer.Text = "Answer:";
            // 
            // btnVerify
            // 
            this.btnVerify.Enabled = false;
            this.btnVerify.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVerify.Location = new System.Drawing.Point(276, 16);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(75, 23);
            this.btnVerify.TabIndex = 10;
            this.btnVerify.Text = "Verify";
            this.btnVerify.UseVisualStyleBackColor = true;
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            // 
            // pictVerified_3
            // 
            this.pictVerified_3.Image = ((System.Drawing.Image)(resources.GetObject("pictVerified_3.Image")));
            this.pictVerified_3.Location = new System.Drawing.Point(356, 56);
            this.pictVerified_3.Name = "pictVerified_3";
            this.pictVerified_3.Size = new System.Drawing.Size(16, 16);
            this.pictVerified_3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictVerified_3.TabIndex = 11;
            this.pictVerified_3.TabStop = false;
            this.pictVerified_3.Visible = false;
            // 
            // pictVerified_2
            // 
            this.pictVerified_2.Image = ((System.Drawing.Image)(resources.GetObject("pictVerified_2.Image")));
            this.pictVerified_2.Location = new System.Drawing.Point(356, 39);
            this.pictVerified_2.Name = "pictVerified_2";
            this.pictVerified_2.Size = new System.Drawing.Size(16, 16);
            this.pictVerified_2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictVerified_2.TabIndex = 10;
            this.pictVerified_2.TabStop = false;
            this.pictVerified_2.Visible = false;
            // 
            // txtVerifiedMessage
            // 
            this.txtVerifiedMessage.BackColor = System.Drawing.SystemColors.Control;
            this.txtVerifiedMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtVerifiedMessage.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtVerifiedMessage.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVerifiedMessage.Location = new System.Drawing.Point(2, 106);
            this.txtVerifiedMessage.Name = "txtVerifiedMessage";
            this.txtVerifiedMessage.ReadOnly = true;
            this.txtVerifiedMessage.Size = new System.Drawing.Size(375, 18);
            this.txtVerifiedMessage.TabIndex = 11;
            this.txtVerifiedMessage.TabStop = false;
            this.txtVerifiedMessage.Text = "Recovery questions have been verified.";
            this.txtVerifiedMessage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtVerifiedMessage.Enter += new System.EventHandler(this.txtVerifiedMessage_Enter);
            // 
            // pictVerified_1
            // 
            this.pictVerified_1.Image = ((System.Drawing.Image)(resources.GetObject("pictVerified_1.Image")));
            this.pictVerified_1.Location = new System.Drawing.Point(356, 22);
            this.pictVerified_1.Name = "pictVerified_1";
            this.pictVerified_1.Size = new System.Drawing.Size(16, 16);
            this.pictVerified_1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictVerified_1.TabIndex = 9;
            this.pictVerified_1.TabStop = false;
            this.pictVerified_1.Visible = false;
            // 
            // labelNumber3
            // 
            this.labelNumber3.AutoSize = true;
            this.labelNumber3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNumber3.Location = new System.Drawing.Point(4, 57);
            this.labelNumber3.Name = "labelNumber3";
            this.labelNumber3.Size = new System.Drawing.Size(14, 15);
            this.labelNumber3.TabIndex = 5;
            this.labelNumber3.Text = "3";
            // 
            // labelNumber2
            // 
            this.labelNumber2.AutoSize = true;
            this.labelNumber2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNumber2.Location = new System.Drawing.Point(4, 40);
            this.labelNumber2.Name = "labelNumber2";
            this.labelNumber2.Size = new System.Drawing.Size(14, 15);
            this.labelNumber2.TabIndex = 4;
            this.labelNumber2.Text = "2";
            // 
            // labelNumber1
            // 
            this.labelNumber1.AutoSize = true;
            this.labelNumber1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNumber1.Location = new System.Drawing.Point(4, 23);
            this.labelNumber1.Name = "labelNumber1";
            this.labelNumber1.Size = new System.Drawing.Size(14, 15);
            this.labelNumber1.TabIndex = 3;
            this.labelNumber1.Text = "1";
            // 
            // ListBoxQuestions
            // 
            this.ListBoxQuestions.BackColor = System.Drawing.SystemColors.Control;
            this.ListBoxQuestions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ListBoxQuestions.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListBoxQuestions.FormattingEnabled = true;
            this.ListBoxQuestions.ItemHeight = 17;
            this.ListBoxQuestions.Location = new System.Drawing.Point(20, 21);
            this.ListBoxQuestions.Name = "ListBoxQuestions";
            this.ListBoxQuestions.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.ListBoxQuestions.Size = new System.Drawing.Size(330, 68);
            this.ListBoxQuestions.TabIndex = 6;
            this.ListBoxQuestions.TabStop = false;
            this.ListBoxQuestions.Enter += new System.EventHandler(this.ListBoxQuestions_Enter);
            // 
            // labelQuestions
            // 
            this.labelQuestions.AutoSize = true;
            this.labelQuestions.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelQuestions.Location = new System.Drawing.Point(3, 0);
            this.labelQuestions.Name = "labelQuestions";
            this.labelQuestions.Size = new System.Drawing.Size(62, 13);
            this.labelQuestions.TabIndex = 2;
            this.labelQuestions.Text = "Questions:";
            // 
            // txtMessage
            // 
            this.txtMessage.BackColor = System.Drawing.Color.White;
            this.txtMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMessage.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtMessage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMessage.Location = new System.Drawing.Point(12, 7);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            this.txtMessage.Size = new System.Drawing.Size(379, 50);
            this.txtMessage.TabIndex = 0;
            this.txtMessage.TabStop = false;
            this.txtMessage.Text = "Verify it\'s you before changing your password. Enter the answers to your 3 saved" +
    " recovery questions.";
            this.txtMessage.Enter += new System.EventHandler(this.txtMessage_Enter);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(165, 211);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.White;
            this.panelHeader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelHeader.Controls.Add(this.txtMessage);
            this.panelHeader.Location = new System.Drawing.Point(-3, -3);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(410, 59);
            this.panelHeader.TabIndex = 4;
            // 
            // panelChangePassword
            // 
            this.panelChangePassword.Controls.Add(this.btnSave);
            this.panelChangePassword.Controls.Add(this.chkShowChars);
            this.panelChangePassword.Controls.Add(this.txtNewPassword);
            this.panelChangePassword.Controls.Add(this.labelNewPassword);
            this.panelChangePassword.Controls.Add(this.txtNewPasswordHint);
            this.panelChangePassword.Controls.Add(this.labelNewPasswordHint);
            this.panelChangePassword.Location = new System.Drawing.Point(11, 66);
            this.panelChangePassword.Name = "panelChangePassword";
            this.panelChangePassword.Size = new System.Drawing.Size(382, 136);
            this.panelChangePassword.TabIndex = 13;
            this.panelChangePassword.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(235, 90);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 19;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // chkShowChars
            // 
            this.chkShowChars.AutoSize = true;
            this.chkShowChars.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShowChars.Location = new System.Drawing.Point(71, 89);
            this.chkShowChars.Name = "chkShowChars";
            this.chkShowChars.Size = new System.Drawing.Size(110, 17);
            this.chkShowChars.TabIndex = 18;
            this.chkShowChars.TabStop = false;
            this.chkShowChars.Text = "Show characters";
            this.chkShowChars.UseVisualStyleBackColor = true;
            this.chkShowChars.CheckedChanged += new System.EventHandler(this.chkShowChars_CheckedChanged);
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNewPassword.Location = new System.Drawing.Point(71, 61);
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.Size = new System.Drawing.Size(239, 23);
            this.txtNewPassword.TabIndex = 17;
            this.txtNewPassword.UseSystemPasswordChar = true;
            this.txtNewPassword.TextChanged += new System.EventHandler(this.txtNewPassword_TextChanged);
            // 
            // labelNewPassword
            // 
            this.labelNewPassword.AutoSize = true;
            this.labelNewPassword.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNewPassword.Location = new System.Drawing.Point(68, 45);
            this.labelNewPassword.Name = "labelNewPassword";
            this.labelNewPassword.Size = new System.Drawing.Size(86, 13);
            this.labelNewPassword.TabIndex = 16;
            this.labelNewPassword.Text = "New password:";
            // 
            // txtNewPasswordHint
            // 
            this.txtNewPasswordHint.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNewPasswordHint.Location = new System.Drawing.Point(71, 16);
            this.txtNewPasswordHint.Name = "txtNewPasswordHint";
            this.txtNewPasswordHint.Size = new System.Drawing.Size(239, 23);
            this.txtNewPasswordHint.TabIndex = 15;
            this.txtNewPasswordHint.TextChanged += new System.EventHandler(this.txtNewPasswordHint_TextChanged);
            // 
            // labelNewPasswordHint
            // 
            this.labelNewPasswordHint.AutoSize = true;
            this.labelNewPasswordHint.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNewPasswordHint.Location = new System.Drawing.Point(68, 0);
            this.labelNewPasswordHint.Name = "labelNewPasswordHint";
            this.labelNewPasswordHint.Size = new System.Drawing.Size(110, 13);
            this.labelNewPasswordHint.TabIndex = 14;
            this.labelNewPasswordHint.Text = "New password hint:";
            // 
            // labelSeparator
            // 
            this.labelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeparator.Location = new System.Drawing.Point(-3, 56);
            this.labelSeparator.Name = "labelSeparator";
            this.labelSeparator.Size = new System.Drawing.Size(410, 2);
            this.labelSeparator.TabIndex = 12;
            this.labelSeparator.Visible = false;
            // 
            // VerifyQuestionsAnswers
            // 
            this.AcceptButton = this.btnVerify;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 246);
            this.Controls.Add(this.labelSeparator);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panelVerifyAnswers);
            this.Controls.Add(this.panelChangePassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VerifyQuestionsAnswers";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Verify answers";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.VerifyQuestionsAnswers_HelpButtonClicked);
            this.Load += new System.EventHandler(this.VerifyQuestionsAnswers_Load);
            this.panelVerifyAnswers.ResumeLayout(false);
            this.panelVerifyAnswers.PerformLayout();
            this.panelVerify.ResumeLayout(false);
            this.panelVerify.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictVerified_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictVerified_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictVerified_1)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelChangePassword.ResumeLayout(false);
            this.panelChangePassword.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelVerifyAnswers;
        private System.Windows.Forms.Button btnVerify;
        private System.Windows.Forms.Label labelQuestions;
        private System.Windows.Forms.Label labelAnswer;
        private System.Windows.Forms.TextBox txtAnswer;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ListBox ListBoxQuestions;
        private System.Windows.Forms.Label labelNumber3;
        private System.Windows.Forms.Label labelNumber2;
        private System.Windows.Forms.Label labelNumber1;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.PictureBox pictVerified_3;
        private System.Windows.Forms.PictureBox pictVerified_2;
        private System.Windows.Forms.PictureBox pictVerified_1;
        private System.Windows.Forms.Panel panelVerify;
        private System.Windows.Forms.TextBox txtVerifiedMessage;
        private System.Windows.Forms.Panel panelChangePassword;
        private System.Windows.Forms.TextBox txtNewPassword;
        private System.Windows.Forms.Label labelNewPassword;
        private System.Windows.Forms.TextBox txtNewPasswordHint;
        private System.Windows.Forms.Label labelNewPasswordHint;
        private System.Windows.Forms.CheckBox chkShowChars;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label labelSeparator;
    }
}
