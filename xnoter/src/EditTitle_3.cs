/*
 * Title prompt for a ReadNote window. It opens with the current title and counts the characters
 * left. On OK it hands the typed text to ReadNote through newTitle and closes; it does not touch
 * the database itself. Cancel closes and leaves newTitle unchanged. On Load it applies the theme,
 * the translated captions and the topmost setting.
 */
namespace xnoter
{
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Drawing;
    using System.Windows.Forms;

    public class EditTitle_3 : DevExpress.XtraEditors.XtraForm
    {
        private IContainer components;
        private Button btnCancel;
        private Button btnEdit;
        private TextBox txtEdit;
        private Label labelEdit;
        private string title;
        private Label labelLimit;
        private ReadNote read;

        /// <summary>
        /// Setting txtEdit.Text after InitializeComponent fires TextChanged for a non-empty title,
        /// so the counter starts at 25 minus that title's length.
        /// </summary>
        public EditTitle_3(ReadNote.TitleData t, ReadNote r)
        {
            this.InitializeComponent();
            this.read = r;
            this.title = t.ttle;
            this.txtEdit.Text = t.ttle;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// ReadNote must read newTitle once this dialog closes. OK cannot be pressed while the box
        /// is empty, so only non-empty text arrives here by the button.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.read.newTitle = this.txtEdit.Text;
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void EditTitle_3_Load(object sender, EventArgs e)
        {
            this.LoadTheme();
            this.SetLanguage();
            this.SetOnTop();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditTitle_3));
            this.labelLimit = new Label();
            this.btnCancel = new Button();
            this.btnEdit = new Button();
            this.txtEdit = new TextBox();
            this.labelEdit = new Label();
            base.SuspendLayout();
            this.labelLimit.Anchor = (AnchorStyles.Top | AnchorStyles.Right) | AnchorStyles.Left;
            this.labelLimit.AutoSize = true;
            this.labelLimit.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelLimit.Location = new Point(12, 55);
            this.labelLimit.Name = "labelLimit";
            this.labelLimit.Size = new Size(70, 15);
            this.labelLimit.TabIndex = 19;
            this.labelLimit.Text = "25/25 (max)";
            this.btnCancel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnCancel.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnCancel.Location = new Point(184, 55);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnEdit.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnEdit.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnEdit.Location = new Point(184, 28);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(75, 23);
            this.btnEdit.TabIndex = 17;
            this.btnEdit.Text = "OK";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.txtEdit.Anchor = (AnchorStyles.Top | AnchorStyles.Right) | AnchorStyles.Left;
            this.txtEdit.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtEdit.Location = new Point(12, 29);
            this.txtEdit.MaxLength = 25;
            this.txtEdit.Name = "txtEdit";
            this.txtEdit.Size = new Size(166, 23);
            this.txtEdit.TabIndex = 16;
            this.txtEdit.TextChanged += new EventHandler(this.txtEdit_TextChanged);
            this.labelEdit.AutoSize = true;
            this.labelEdit.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelEdit.Location = new Point(9, 13);
            this.labelEdit.Name = "labelEdit";
            this.labelEdit.Size = new Size(85, 13);
            this.labelEdit.TabIndex = 15;
            this.labelEdit.Text = "Enter new title:";
            this.AcceptButton = this.btnEdit;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(271, 92);
            base.Controls.Add(this.labelLimit);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnEdit);
            base.Controls.Add(this.txtEdit);
            base.Controls.Add(this.labelEdit);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "EditTitle_3";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit note title";
            base.Load += new EventHandler(this.EditTitle_3_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void LoadTheme()
        {
            if (ConfigurationManager.AppSettings["app"] == "light")
            {
                base.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            }
        }

        private void SetLanguage()
        {
            this.Text = Lang.EditNoteTitle;
            this.labelEdit.Text = Lang.labelEdit;
            this.btnEdit.Text = Lang.btnOK;
            this.btnCancel.Text = Lang.btnCancel;
        }

        private void SetOnTop()
        {
            // Any value other than "1" turns TopMost off.
            base.TopMost = ConfigurationManager.AppSettings["Front"] == "1";
        }

        private void txtEdit_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// For 20 characters, -5 becomes "5/25 (max)". At 25 characters the empty result is
        /// replaced with "0/25 (max)".
        /// </summary>
        private void txtEdit_TextChanged(object sender, EventArgs e)
        {
            int length = this.txtEdit.Text.Length;
            this.labelLimit.Text = (length - 25).ToString().Remove(0, 1) + "/25 (max)";
            if (this.labelLimit.Text == "/25 (max)")
            {
                this.labelLimit.Text = "0/25 (max)";
            }
            if (this.txtEdit.Text == "")
            {
                this.btnEdit.Enabled = false;
            }
            else
            {
                this.btnEdit.Enabled = true;
            }
        }
    }
}
