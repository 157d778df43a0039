/*
 * Shows the delete setting as two radio buttons. Load reads "pdel" from the app settings and
 * checks one button, and OK writes the checked one back through SaveParams before closing. Cancel,
 * Escape or closing the window saves nothing.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace xnoter
{
    /// <summary>
    /// What Delete does while its confirmation is off: move the note to the trash or delete it
    /// for good. Saved as "pdel" ("true" = permanent) on OK.
    /// </summary>
    public class DeleteOptions : XtraForm
    {
        private readonly SaveParams sp = new SaveParams();
        private System.ComponentModel.IContainer components = null;
        private Label labelDeleteOptions;
        private RadioButton rbTrash;
        private RadioButton rbPermanent;
        private Button btnOK;
        private Button btnCancel;

        public DeleteOptions(Settings s)
        {
            InitializeComponent();
        }

        private void LoadTheme()
        {
            // Only the value "light" adds the shadow border; any other or missing value keeps the
            // default border.
            if (ConfigurationManager.AppSettings["app"] == "light")
                this.FormBorderEffect = FormBorderEffect.Shadow;
        }

        private void SetOnTop()
        {
            if (ConfigurationManager.AppSettings["Front"] == "1")
                this.TopMost = true;
        }

        private void SetLanguage()
        {
            this.Text = Lang.deleteOptionsTitle;
            labelDeleteOptions.Text = Lang.deleteOptions;
            rbTrash.Text = Lang.rbTrash;
            rbPermanent.Text = Lang.rbPermanent;
            btnOK.Text = Lang.btnOK;
            btnCancel.Text = Lang.btnCancel;
        }

        private void DeleteOptions_Load(object sender, EventArgs e)
        {
            LoadTheme();
            SetLanguage();
            SetOnTop();
            // Any value other than "true", a missing key included, selects the trash, so one of
            // the two buttons is checked whenever the form opens.
            if (ConfigurationManager.AppSettings["pdel"] == "true")
                rbPermanent.Checked = true;
            else
                rbTrash.Checked = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Writes the string "true" or "false". The form keeps no other state, so the next time
            // it opens it reads this saved value again.
            sp.SaveSettings("pdel", rbPermanent.Checked ? "true" : "false");
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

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
            this.labelDeleteOptions = new Label();
            this.rbTrash = new RadioButton();
            this.rbPermanent = new RadioButton();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // labelDeleteOptions
            // 
            this.labelDeleteOptions.AutoSize = true;
            this.labelDeleteOptions.Location = new Point(9, 11);
            this.labelDeleteOptions.Name = "labelDeleteOptions";
            this.labelDeleteOptions.Size = new Size(200, 13);
            this.labelDeleteOptions.TabIndex = 4;
            this.labelDeleteOptions.Text = "When I delete a note without confirmation:";
            // 
            // rbTrash
            // 
            this.rbTrash.AutoSize = true;
            this.rbTrash.Location = new Point(24, 33);
            this.rbTrash.Name = "rbTrash";
            this.rbTrash.Size = new Size(150, 17);
            this.rbTrash.TabIndex = 0;
            this.rbTrash.Text = "Move it to the trash";
            this.rbTrash.UseVisualStyleBackColor = true;
            // 
            // rbPermanent
            // 
            this.rbPermanent.AutoSize = true;
            this.rbPermanent.Location = new Point(24, 56);
            this.rbPermanent.Name = "rbPermanent";
            this.rbPermanent.Size = new Size(150, 17);
            this.rbPermanent.TabIndex = 1;
            this.rbPermanent.Text = "Delete it permanently";
            this.rbPermanent.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(12, 88);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(220, 88);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // DeleteOptions
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(307, 123);
            this.Controls.Add(this.labelDeleteOptions);
            this.Controls.Add(this.rbTrash);
            this.Controls.Add(this.rbPermanent);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleteOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Delete options";
            this.Load += new EventHandler(this.DeleteOptions_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
