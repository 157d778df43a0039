/*
 * Shows a Yes/No exit question for Main and passes the answer back only through main.CanExit. The
 * constructor clears CanExit before the window opens. Yes sets it true and No sets it false, and
 * each then closes the form. On Load the theme border, the localized texts and the optional
 * topmost setting are applied, in that order.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Configuration;

namespace xnoter
{
    /// <summary>
    /// Asks before the program exits. The caller reads main.CanExit after it closes and exits
    /// itself.
    /// </summary>
    public class ConfirmExit : XtraForm
    {
        /// <summary>
        /// The form whose CanExit flag carries the answer; it is set once, in the constructor.
        /// </summary>
        Main main;

        public ConfirmExit(Main m)
        {
            InitializeComponent();
            main = m;
            // Reset on every open, so any close other than Yes leaves CanExit false.
            main.CanExit = false;
            // From the tray the main window is hidden and there is no parent to center on.
            if (!main.Visible) this.StartPosition = FormStartPosition.CenterScreen;
        }

        // Load the theme
        private void LoadTheme()
        {
            // Only the exact value "light" turns on the shadow border; any other value, or a
            // missing setting, keeps the default border.
            if (ConfigurationManager.AppSettings["app"] == "light")
                this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
        }

        // If set, set form on top
        private void SetOnTop()
        {
            // The form is made topmost only when the setting is exactly "1".
            if (ConfigurationManager.AppSettings["Front"] == "1")
            {
                this.TopMost = true;
            }
        }

        // Set language of the form
        private void SetLanguage()
        {
            this.Text = Lang.exitToolStripMenuItem;
            labelExit.Text = Lang.labelExit;
            // Only the title, label and Yes button are localized; btnNo keeps the "No" text set in
            // InitializeComponent.
            btnYes.Text = Lang.btnYes;
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            main.CanExit = true;
            this.Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            main.CanExit = false;
            this.Close();
        }

        private void ConfirmExit_Load(object sender, EventArgs e)
        {
            LoadTheme();
            SetLanguage();
            SetOnTop();
        }

        private System.ComponentModel.IContainer components = null;
        private Button btnNo;
        private Button btnYes;
        private Label labelExit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton is Yes, so Enter answers Yes. No CancelButton is set, so Escape is not
        /// bound to No.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnNo = new Button();
            this.btnYes = new Button();
            this.labelExit = new Label();
            this.SuspendLayout();
            // 
            // btnNo
            // 
            this.btnNo.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnNo.Location = new Point(186, 50);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new Size(75, 23);
            this.btnNo.TabIndex = 1;
            this.btnNo.Text = "No";
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Click += new EventHandler(this.btnNo_Click);
            // 
            // btnYes
            // 
            this.btnYes.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnYes.Location = new Point(12, 50);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new Size(75, 23);
            this.btnYes.TabIndex = 0;
            this.btnYes.Text = "Yes";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new EventHandler(this.btnYes_Click);
            // 
            // labelExit
            // 
            this.labelExit.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelExit.Location = new Point(9, 12);
            this.labelExit.Name = "labelExit";
            this.labelExit.Size = new Size(252, 30);
            this.labelExit.TabIndex = 2;
            this.labelExit.Text = "Do you want to exit Xnoter?";
            // 
            // ConfirmExit
            // 
            this.AcceptButton = this.btnYes;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(273, 85);
            this.Controls.Add(this.labelExit);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnYes);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfirmExit";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Exit";
            this.Load += new EventHandler(this.ConfirmExit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
