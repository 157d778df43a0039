/*
 * Shows a fixed-size message box centred on the screen and kept on top, with a single OK button
 * that only closes it. Before it appears, Load applies the light-theme border, replaces the
 * designer texts with translated ones and plays the system asterisk sound.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Configuration;

namespace xnoter
{
    /// <summary>
    /// Tells that another copy of the program is running. Main shows it before its window
    /// appears and ends the process when it closes.
    /// </summary>
    public class RunningInstanceMessage : XtraForm
    {
        public RunningInstanceMessage()
        {
            InitializeComponent();
        }

        // Load the theme
        private void LoadTheme()
        {
            // Only the "light" value adds the shadow border; any other value, or a missing key,
            // keeps the default border.
            if (ConfigurationManager.AppSettings["app"] == "light")
                this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
        }

        // Set language of the form
        private void SetLanguage()
        {
            labelMessage.Text = Lang.RunningInstance;
            btnOK.Text = Lang.btnOK;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void RunningInstanceMessage_Load(object sender, EventArgs e)
        {
            LoadTheme();
            SetLanguage();
            System.Media.SystemSounds.Asterisk.Play();
        }

        private System.ComponentModel.IContainer components = null;
        private Button btnOK;
        private Label labelMessage;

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
            this.btnOK = new Button();
            this.labelMessage = new Label();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new Point(186, 50);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // labelMessage
            // 
            this.labelMessage.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelMessage.Location = new Point(9, 12);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(252, 30);
            this.labelMessage.TabIndex = 1;
            this.labelMessage.Text = "Xnoter is already running.";
            // 
            // RunningInstanceMessage
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(273, 85);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RunningInstanceMessage";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Xnoter";
            this.TopMost = true;
            this.Load += new EventHandler(this.RunningInstanceMessage_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
