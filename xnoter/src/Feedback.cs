/*
 * Builds a feedback form whose labels, rating names and hint text are filled from Lang at load
 * time, and sends one plain-text e-mail when Send is clicked. The ratings array created in
 * SetLanguage backs both the label beside the track bar and the rating line of the mail, so Load
 * must run before either uses it. The gray fore color of the description box doubles as the flag
 * that the hint is still shown: entering the box clears it, and sending treats gray text as empty.
 * Sending runs on the UI thread; a failure shows the error in the status label and leaves Send
 * enabled, while a success disables it.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using encrlib;

namespace xnoter
{
    /// <summary>
    /// Collects the user's opinion (approval or not, a seven-step rating and a text) and sends it by
    /// e-mail to the "feedbackTo" address through the SMTP account kept in the app settings (the one
    /// the share dialog saves). The user name goes along unless "anonymous" is checked.
    /// </summary>
    public class Feedback : XtraForm
    {
        /// <summary>
        /// Display names of the seven ratings, indexed by the track bar value 0 to 6; null until
        /// SetLanguage runs on Load.
        /// </summary>
        string[] ratings;

        public Feedback()
        {
            InitializeComponent();
        }

        // Load the theme
        private void LoadTheme()
        {
            // Only the light theme changes anything: the form gets a shadow border and the header
            // panel loses the 3D border set in InitializeComponent.
            if (ConfigurationManager.AppSettings["app"] == "light")
            {
                FormBorderEffect = FormBorderEffect.Shadow;
                panelHeader.BorderStyle = BorderStyle.None;
            }
        }

        // If set, set form on top
        private void SetOnTop()
        {
            // A missing key or any value other than "1" leaves TopMost at its default.
            if (ConfigurationManager.AppSettings["Front"] == "1")
                TopMost = true;
        }

        // Set language of the form
        private void SetLanguage()
        {
            Text = Lang.FeedbackTitle;
            labelHeader.Text = Lang.FeedbackHeaderMessage;
            labelType.Text = Lang.FeedbackTypeLabel;
            rbApproval.Text = Lang.FeedbackRBApproval;
            rbDisapproval.Text = Lang.FeedbackRBDisapproval;
            labelRating.Text = Lang.FeedbackRatingLabel;
            labelRateHelp.Text = Lang.FeedbackRateHelp;
            // The order must follow the track bar range of 0 to 6, worst first and best last, so
            // the default value 4 shows the fifth name.
            ratings = new string[] { Lang.FeedbackHorrible, Lang.FeedbackVeryBad, Lang.FeedbackBad, Lang.FeedbackNotBad, Lang.FeedbackGood, Lang.FeedbackVeryGood, Lang.FeedbackExcellent };
            // Set here as well because InitializeComponent assigns the track bar's starting value
            // before ValueChanged is wired, so no event has filled this label yet.
            labelRatingValue.Text = ratings[trackRating.Value];
            labelDescription.Text = Lang.FeedbackDescription;
            // The hint goes in while the box still has the gray fore color from
            // InitializeComponent; that color is what marks it as a hint.
            txtDescription.Text = Lang.FeedbackHintText;
            // The name is shown whatever the anonymous box says; only the mail body leaves it out.
            labelAppUser.Text = Lang.FeedbackAppUserLabel + " " + ConfigurationManager.AppSettings["user"];
            chkAnonymous.Text = Lang.FeedbackCHKAnonymous;
            btnSend.Text = Lang.FeedbackButtonSend;
            btnCancel.Text = Lang.btnCancel;
        }

        private void Feedback_Load(object sender, EventArgs e)
        {
            LoadTheme();
            // SetLanguage must run before the user can move the track bar, since the ValueChanged
            // handler reads ratings.
            SetLanguage();
            SetOnTop();
        }

        private void trackRating_ValueChanged(object sender, EventArgs e)
        {
            labelRatingValue.Text = ratings[trackRating.Value];
        }

        /// <summary>
        /// The gray hint leaves the box when it is entered for the first time.
        /// </summary>
        private void txtDescription_Enter(object sender, EventArgs e)
        {
            // Once cleared, the color is no longer gray, so later entries into the box keep what
            // the user typed.
            if (txtDescription.ForeColor == Color.Gray)
            {
                txtDescription.Clear();
                txtDescription.ForeColor = SystemColors.WindowText;
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // The type is written in the current UI language, so the wording of the received mail
            // depends on the sender's language setting.
            string type = rbApproval.Checked ? Lang.FeedbackRBApproval : Lang.FeedbackRBDisapproval;
            // Example: with the track bar at 4 the line holds the fifth rating name followed by
            // "(5/7)", since Value + 1 gives the one-based step out of seven.
            string body = Lang.FeedbackTypeLabel + " " + type + "\r\n"
                + Lang.FeedbackRatingLabel + " " + ratings[trackRating.Value] + " (" + (trackRating.Value + 1) + "/7)\r\n";
            // Checking anonymous drops only the user line; type, rating and text are still sent.
            if (!chkAnonymous.Checked)
                body += Lang.FeedbackAppUserLabel + " " + ConfigurationManager.AppSettings["user"] + "\r\n";
            // A description still showing the hint is sent empty.
            body += "\r\n" + (txtDescription.ForeColor == Color.Gray ? "" : txtDescription.Text);

            labelStatus.Text = Lang.FeedbackSendingFeedback;
            // Repaints the status at once, because Send below blocks the UI thread and the label
            // would otherwise not change until it returns.
            labelStatus.Refresh();
            // The smtpUser value serves both as the sender address and as the login name.
            string user = ConfigurationManager.AppSettings["smtpUser"];
            string password = Encrypter.AESDecrypt(ConfigurationManager.AppSettings["smtpPass"]);
            try
            {
                // Parsing the port and building the message sit inside the try, so a missing or
                // non-numeric port or a malformed address ends in the status label, not an
                // unhandled exception.
                using (MailMessage mail = new MailMessage(user, ConfigurationManager.AppSettings["feedbackTo"], Lang.FeedbackTitle + ": " + type, body))
                using (SmtpClient client = new SmtpClient(ConfigurationManager.AppSettings["smtpHost"], int.Parse(ConfigurationManager.AppSettings["smtpPort"])))
                {
                    // An empty password means the client sends without any credentials.
                    if (password != "")
                        client.Credentials = new NetworkCredential(user, password);
                    client.Send(mail);
                }
            }
            catch (Exception ex)
            {
                // The inner exception's message, if there is one, is shown instead of the outer
                // one; returning here keeps Send enabled for another try.
                labelStatus.Text = Lang.EmailNotSent + " " + (ex.InnerException ?? ex).Message;
                return;
            }
            labelStatus.Text = Lang.FeedbackThanksForSharing;
            // Disabling Send after a success keeps the same feedback from being mailed twice; the
            // form stays open until Cancel or Escape closes it.
            btnSend.Enabled = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Nothing in InitializeComponent assigns this, so Dispose finds it null unless other code
        /// sets it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel panelHeader;
        private Label labelHeader;
        private Label labelType;
        private RadioButton rbApproval;
        private RadioButton rbDisapproval;
        private Label labelRating;
        private TrackBar trackRating;
        private Label labelRatingValue;
        private Label labelRateHelp;
        private Label labelDescription;
        private TextBox txtDescription;
        private Label labelAppUser;
        private CheckBox chkAnonymous;
        private Label labelStatus;
        private Button btnSend;
        private Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides placing the controls, this wires the Load, Enter, ValueChanged and both Click
        /// handlers, so renaming a handler means changing its hookup here.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelHeader = new Panel();
            this.labelHeader = new Label();
            this.labelType = new Label();
            this.rbApproval = new RadioButton();
            this.rbDisapproval = new RadioButton();
            this.labelRating = new Label();
            this.trackRating = new TrackBar();
            this.labelRatingValue = new Label();
            this.labelRateHelp = new Label();
            this.labelDescription = new Label();
            this.txtDescription = new TextBox();
            this.labelAppUser = new Label();
            this.chkAnonymous = new CheckBox();
            this.labelStatus = new Label();
            this.btnSend = new Button();
            this.btnCancel = new Button();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackRating)).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = Color.White;
            this.panelHeader.BorderStyle = BorderStyle.Fixed3D;
            this.panelHeader.Controls.Add(this.labelHeader);
            this.panelHeader.Location = new Point(-3, -4);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new Size(430, 60);
            this.panelHeader.TabIndex = 0;
            // 
            // labelHeader
            // 
            this.labelHeader.BackColor = Color.Transparent;
            this.labelHeader.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelHeader.Location = new Point(12, 12);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new Size(400, 40);
            this.labelHeader.TabIndex = 0;
            this.labelHeader.Text = "Tell us what you think.";
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Font = new Font("Segoe UI Semibold", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelType.Location = new Point(9, 68);
            this.labelType.Name = "labelType";
            this.labelType.Size = new Size(33, 13);
            this.labelType.TabIndex = 1;
            this.labelType.Text = "Type:";
            // 
            // rbApproval
            // 
            this.rbApproval.AutoSize = true;
            this.rbApproval.Checked = true;
            this.rbApproval.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbApproval.Location = new Point(12, 86);
            this.rbApproval.Name = "rbApproval";
            this.rbApproval.Size = new Size(70, 17);
            this.rbApproval.TabIndex = 2;
            this.rbApproval.TabStop = true;
            this.rbApproval.Text = "I like it";
            this.rbApproval.UseVisualStyleBackColor = true;
            // 
            // rbDisapproval
            // 
            this.rbDisapproval.AutoSize = true;
            this.rbDisapproval.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbDisapproval.Location = new Point(200, 86);
            this.rbDisapproval.Name = "rbDisapproval";
            this.rbDisapproval.Size = new Size(85, 17);
            this.rbDisapproval.TabIndex = 3;
            this.rbDisapproval.Text = "I don't like it";
            this.rbDisapproval.UseVisualStyleBackColor = true;
            // 
            // labelRating
            // 
            this.labelRating.AutoSize = true;
            this.labelRating.Font = new Font("Segoe UI Semibold", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelRating.Location = new Point(9, 114);
            this.labelRating.Name = "labelRating";
            this.labelRating.Size = new Size(43, 13);
            this.labelRating.TabIndex = 4;
            this.labelRating.Text = "Rating:";
            // 
            // trackRating
            // 
            this.trackRating.LargeChange = 1;
            this.trackRating.Location = new Point(12, 132);
            this.trackRating.Maximum = 6;
            this.trackRating.Name = "trackRating";
            this.trackRating.Size = new Size(280, 45);
            this.trackRating.TabIndex = 5;
            this.trackRating.Value = 4;
            this.trackRating.ValueChanged += new EventHandler(this.trackRating_ValueChanged);
            // 
            // labelRatingValue
            // 
            this.labelRatingValue.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelRatingValue.Location = new Point(298, 136);
            this.labelRatingValue.Name = "labelRatingValue";
            this.labelRatingValue.Size = new Size(114, 17);
            this.labelRatingValue.TabIndex = 6;
            // 
            // labelRateHelp
            // 
            this.labelRateHelp.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelRateHelp.ForeColor = Color.Gray;
            this.labelRateHelp.Location = new Point(9, 176);
            this.labelRateHelp.Name = "labelRateHelp";
            this.labelRateHelp.Size = new Size(403, 28);
            this.labelRateHelp.TabIndex = 7;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Font = new Font("Segoe UI Semibold", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelDescription.Location = new Point(9, 208);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new Size(67, 13);
            this.labelDescription.TabIndex = 8;
            this.labelDescription.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDescription.ForeColor = Color.Gray;
            this.txtDescription.Location = new Point(12, 226);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = ScrollBars.Vertical;
            this.txtDescription.Size = new Size(400, 120);
            this.txtDescription.TabIndex = 9;
            this.txtDescription.Enter += new EventHandler(this.txtDescription_Enter);
            // 
            // labelAppUser
            // 
            this.labelAppUser.AutoEllipsis = true;
            this.labelAppUser.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelAppUser.Location = new Point(9, 356);
            this.labelAppUser.Name = "labelAppUser";
            this.labelAppUser.Size = new Size(250, 13);
            this.labelAppUser.TabIndex = 10;
            this.labelAppUser.Text = "User:";
            // 
            // chkAnonymous
            // 
            this.chkAnonymous.AutoSize = true;
            this.chkAnonymous.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkAnonymous.Location = new Point(270, 355);
            this.chkAnonymous.Name = "chkAnonymous";
            this.chkAnonymous.Size = new Size(84, 17);
            this.chkAnonymous.TabIndex = 11;
            this.chkAnonymous.Text = "Anonymous";
            this.chkAnonymous.UseVisualStyleBackColor = true;
            // 
            // labelStatus
            // 
            this.labelStatus.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelStatus.Location = new Point(9, 380);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new Size(403, 30);
            this.labelStatus.TabIndex = 12;
            // 
            // btnSend
            // 
            this.btnSend.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSend.Location = new Point(256, 416);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(75, 23);
            this.btnSend.TabIndex = 13;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new Point(337, 416);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // Feedback
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(424, 451);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.rbApproval);
            this.Controls.Add(this.rbDisapproval);
            this.Controls.Add(this.labelRating);
            this.Controls.Add(this.trackRating);
            this.Controls.Add(this.labelRatingValue);
            this.Controls.Add(this.labelRateHelp);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.labelAppUser);
            this.Controls.Add(this.chkAnonymous);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Feedback";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Feedback";
            this.Load += new EventHandler(this.Feedback_Load);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackRating)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
