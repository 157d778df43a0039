namespace xnoter
{
    partial class ShareNote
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
            this.labelShareYourNotes = new System.Windows.Forms.Label();
            this.labelRecipient = new System.Windows.Forms.Label();
            this.txtRecipient = new System.Windows.Forms.TextBox();
            this.labelSubject = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.labelMessage = new System.Windows.Forms.Label();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.labelAttachments = new System.Windows.Forms.Label();
            this.labelAttachmentFile = new System.Windows.Forms.Label();
            this.linkPreview = new System.Windows.Forms.LinkLabel();
            this.labelSeparatorUp = new System.Windows.Forms.Label();
            this.labelHost = new System.Windows.Forms.Label();
            this.txtHost = new System.Windows.Forms.TextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.labelUser = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnSaveDetails = new System.Windows.Forms.Button();
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelSeparatorDown = new System.Windows.Forms.Label();
            this.chkCloseOnSend = new System.Windows.Forms.CheckBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelShareYourNotes
            // 
            this.labelShareYourNotes.AutoSize = true;
            this.labelShareYourNotes.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelShareYourNotes.Location = new System.Drawing.Point(9, 12);
            this.labelShareYourNotes.Name = "labelShareYourNotes";
            this.labelShareYourNotes.Size = new System.Drawing.Size(116, 17);
            this.labelShareYourNotes.TabIndex = 0;
            this.labelShareYourNotes.Text = "Share your notes";
            // 
            // labelRecipient
            // 
            this.labelRecipient.AutoSize = true;
            this.labelRecipient.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRecipient.Location = new System.Drawing.Point(9, 43);
            this.labelRecipient.Name = "labelRecipient";
            this.labelRecipient.Size = new System.Drawing.Size(56, 13);
            this.labelRecipient.TabIndex = 1;
            this.labelRecipient.Text = "Recipient:";
            // 
            // txtRecipient
            // 
            this.txtRecipient.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRecipient.Location = new System.Drawing.Point(110, 40);
            this.txtRecipient.Name = "txtRecipient";
            this.txtRecipient.Size = new System.Drawing.Size(338, 23);
            this.txtRecipient.TabIndex = 2;
            // 
            // labelSubject
            // 
            this.labelSubject.AutoSize = true;
            this.labelSubject.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSubject.Location = new System.Drawing.Point(9, 72);
            this.labelSubject.Name = "labelSubject";
            this.labelSubject.Size = new System.Drawing.Size(47, 13);
            this.labelSubject.TabIndex = 3;
            this.labelSubject.Text = "Subject:";
            // 
            // txtSubject
            // 
            this.txtSubject.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSubject.Location = new System.Drawing.Point(110, 69);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(338, 23);
            this.txtSubject.TabIndex = 4;
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMessage.Location = new System.Drawing.Point(9, 100);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(53, 13);
            this.labelMessage.TabIndex = 5;
            this.labelMessage.Text = "Message:";
            // 
            // txtMessage
            // 
            this.txtMessage.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMessage.Location = new System.Drawing.Point(12, 118);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMessage.Size = new System.Drawing.Size(436, 170);
            this.txtMessage.TabIndex = 6;
            // 
            // labelAttachments
            // 
            this.labelAttachments.AutoSize = true;
            this.labelAttachments.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAttachments.Location = new System.Drawing.Point(9, 298);
            this.labelAttachments.Name = "labelAttachments";
            this.labelAttachments.Size = new System.Drawing.Size(72, 13);
            this.labelAttachments.TabIndex = 7;
            this.labelAttachments.Text = "Attachments:";
            // 
            // labelAttachmentFile
            // 
            this.labelAttachmentFile.AutoEllipsis = true;
            this.labelAttachmentFile.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAttachmentFile.Location = new System.Drawing.Point(107, 298);
            this.labelAttachmentFile.Name = "labelAttachmentFile";
            this.labelAttachmentFile.Size = new System.Drawing.Size(150, 13);
            this.labelAttachmentFile.TabIndex = 8;
            this.labelAttachmentFile.Text = "-";
            // 
            // linkPreview
            // 
            this.linkPreview.AutoSize = true;
            this.linkPreview.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkPreview.Location = new System.Drawing.Point(260, 298);
            this.linkPreview.Name = "linkPreview";
            this.linkPreview.Size = new System.Drawing.Size(148, 13);
            this.linkPreview.TabIndex = 9;
            this.linkPreview.TabStop = true;
            this.linkPreview.Text = "Preview file before sending";
            this.linkPreview.Visible = false;
            this.linkPreview.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPreview_LinkClicked);
            // 
            // labelSeparatorUp
            // 
            this.labelSeparatorUp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeparatorUp.Location = new System.Drawing.Point(12, 322);
            this.labelSeparatorUp.Name = "labelSeparatorUp";
            this.labelSeparatorUp.Size = new System.Drawing.Size(436, 2);
            this.labelSeparatorUp.TabIndex = 10;
            // 
            // labelHost
            // 
            this.labelHost.AutoSize = true;
            this.labelHost.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHost.Location = new System.Drawing.Point(9, 338);
            this.labelHost.Name = "labelHost";
            this.labelHost.Size = new System.Drawing.Size(34, 13);
            this.labelHost.TabIndex = 11;
            this.labelHost.Text = "Host:";
            // 
            // txtHost
            // 
            this.txtHost.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHost.Location = new System.Drawing.Point(110, 335);
            this.txtHost.Name = "txtHost";
            this.txtHost.Size = new System.Drawing.Size(200, 23);
            this.txtHost.TabIndex = 12;
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPort.Location = new System.Drawing.Point(320, 338);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(31, 13);
            this.labelPort.TabIndex = 13;
            this.labelPort.Text = "Port:";
            // 
            // txtPort
            // 
            this.txtPort.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPort.Location = new System.Drawing.Point(380, 335);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(68, 23);
            this.txtPort.TabIndex = 14;
            // 
            // labelUser
            // 
            this.labelUser.AutoSize = true;
            this.labelUser.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUser.Location = new System.Drawing.Point(9, 367);
            this.labelUser.Name = "labelUser";
            this.labelUser.Size = new System.Drawing.Size(37, 13);
            this.labelUser.TabIndex = 15;
            this.labelUser.Text = "E-mail:";
            // 
            // txtUser
            // 
            this.txtUser.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUser.Location = new System.Drawing.Point(110, 364);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(338, 23);
            this.txtUser.TabIndex = 16;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPassword.Location = new System.Drawing.Point(9, 396);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(59, 13);
            this.labelPassword.TabIndex = 17;
            this.labelPassword.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new System.Drawing.Point(110, 393);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(200, 23);
            this.txtPassword.TabIndex = 18;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // btnSaveDetails
            // 
            this.btnSaveDetails.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveDetails.Location = new System.Drawing.Point(320, 392);
            this.btnSaveDetails.Name = "btnSaveDetails";
            this.btnSaveDetails.Size = new System.Drawing.Size(128, 25);
            this.btnSaveDetails.TabIndex = 19;
            this.btnSaveDetails.Text = "Save details";
            this.btnSaveDetails.UseVisualStyleBackColor = true;
            this.btnSaveDetails.Click += new System.EventHandler(this.btnSaveDetails_Click);
            // 
            // labelStatus
            // 
            this.labelStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStatus.Location = new System.Drawing.Point(9, 424);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(439, 30);
            this.labelStatus.TabIndex = 20;
            // 
            // labelSeparatorDown
            // 
            this.labelSeparatorDown.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeparatorDown.Location = new System.Drawing.Point(12, 459);
            this.labelSeparatorDown.Name = "labelSeparatorDown";
            this.labelSeparatorDown.Size = new System.Drawing.Size(436, 2);
            this.labelSeparatorDown.TabIndex = 21;
            // 
            // chkCloseOnSend
            // 
            this.chkCloseOnSend.AutoSize = true;
            this.chkCloseOnSend.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCloseOnSend.Location = new System.Drawing.Point(12, 473);
            this.chkCloseOnSend.Name = "chkCloseOnSend";
            this.chkCloseOnSend.Size = new System.Drawing.Size(135, 17);
            this.chkCloseOnSend.TabIndex = 22;
            this.chkCloseOnSend.Text = "Close when sent";
            this.chkCloseOnSend.UseVisualStyleBackColor = true;
            // 
            // btnSend
            // 
            this.btnSend.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSend.Location = new System.Drawing.Point(292, 470);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 23;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(373, 470);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ShareNote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(460, 505);
            this.Controls.Add(this.labelShareYourNotes);
            this.Controls.Add(this.labelRecipient);
            this.Controls.Add(this.txtRecipient);
            this.Controls.Add(this.labelSubject);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.labelAttachments);
            this.Controls.Add(this.labelAttachmentFile);
            this.Controls.Add(this.linkPreview);
            this.Controls.Add(this.labelSeparatorUp);
            this.Controls.Add(this.labelHost);
            this.Controls.Add(this.txtHost);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.labelUser);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnSaveDetails);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.labelSeparatorDown);
            this.Controls.Add(this.chkCloseOnSend);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShareNote";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Share";
            this.Load += new System.EventHandler(this.ShareNote_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ShareNote_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelShareYourNotes;
        private System.Windows.Forms.Label labelRecipient;
        private System.Windows.Forms.TextBox txtRecipient;
        private System.Windows.Forms.Label labelSubject;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.Label labelAttachments;
        private System.Windows.Forms.Label labelAttachmentFile;
        private System.Windows.Forms.LinkLabel linkPreview;
        private System.Windows.Forms.Label labelSeparatorUp;
        private System.Windows.Forms.Label labelHost;
        private System.Windows.Forms.TextBox txtHost;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label labelUser;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnSaveDetails;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label labelSeparatorDown;
        private System.Windows.Forms.CheckBox chkCloseOnSend;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnCancel;
    }
}
