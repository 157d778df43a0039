/*
 * Asks how to delete a note and passes the answer to the delegate given by the subclass, which
 * writes it onto its caller's flags. The constructor records "do nothing" straight away. Each
 * button records its own choice and closes the window, and the caller reads the flags once the
 * window is gone.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace xnoter
{
    /// <summary>
    /// Shared part of DeleteWarning, DeleteWarningFromRN_1 and DeleteWarningFromRN_2, which differ
    /// only in the type of their caller. The choice goes back through setChoice as the caller's
    /// DeleteThisNote, ToTrash and DoNothing flags, exactly one of them true. Until a button is
    /// pressed the choice is "do nothing", so closing the window cancels.
    /// </summary>
    public class DeleteWarningBase : XtraForm
    {
        // (DeleteThisNote, ToTrash, DoNothing) on the caller
        readonly Action<bool, bool, bool> setChoice;

        private TextBox txtMessage;
        private Button btnDeletePermanent;
        private Button btnToTrash;
        private Button btnCancel;
        private PictureBox pictureBox1;

        protected DeleteWarningBase(string name, Action<bool, bool, bool> choice)
        {
            // InitializeComponent sets Name to "DeleteWarningBase", so it must run before the line
            // below, which lets each subclass keep its own name.
            InitializeComponent();
            this.Name = name;
            setChoice = choice;
            // This is set before the form is shown, so closing with the title bar's X or Alt+F4
            // leaves the caller with DoNothing true and the other two flags false.
            setChoice(false, false, true);
        }

        // Load the theme
        private void LoadTheme()
        {
            if (ConfigurationManager.AppSettings["app"] == "light")
                this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
        }

        // If set, set form on top
        private void SetOnTop()
        {
            if (ConfigurationManager.AppSettings["Front"] == "1")
            {
                this.TopMost = true;
            }
        }

        // Set language of the form
        private void SetLanguage()
        {
            this.Text = Lang.DeleteNoteWindow;
            txtMessage.Text = Lang.txtMessageDeleteNote;
            btnDeletePermanent.Text = Lang.deletePermanent;
            btnToTrash.Text = Lang.moveToTrash;
            btnCancel.Text = Lang.btnCancel;
        }

        private void btnDeletePermanent_Click(object sender, EventArgs e)
        {
            setChoice(true, false, false);
            this.Close();
        }

        private void btnToTrash_Click(object sender, EventArgs e)
        {
            setChoice(false, true, false);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            setChoice(false, false, true);
            this.Close();
        }

        private void txtMessage_Enter(object sender, EventArgs e)
        {
            // Clearing the active control keeps keyboard focus off the read-only message box
            // whenever it would receive it.
            this.ActiveControl = null;
        }

        private void DeleteWarningBase_Load(object sender, EventArgs e)
        {
            LoadTheme();
            SetLanguage();
            SetOnTop();
            System.Media.SystemSounds.Asterisk.Play();
        }

        private void InitializeComponent()
        {
            this.txtMessage = new TextBox();
            this.btnDeletePermanent = new Button();
            this.btnToTrash = new Button();
            this.btnCancel = new Button();
            this.pictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtMessage
            // 
            this.txtMessage.BorderStyle = BorderStyle.None;
            this.txtMessage.Cursor = Cursors.Default;
            this.txtMessage.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMessage.Location = new Point(50, 12);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            this.txtMessage.Size = new Size(300, 45);
            this.txtMessage.TabIndex = 4;
            this.txtMessage.TabStop = false;
            this.txtMessage.Text = "What do you want to do with this note?";
            this.txtMessage.Enter += new EventHandler(this.txtMessage_Enter);
            // 
            // btnDeletePermanent
            // 
            this.btnDeletePermanent.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnDeletePermanent.Location = new Point(12, 66);
            this.btnDeletePermanent.Name = "btnDeletePermanent";
            this.btnDeletePermanent.Size = new Size(125, 23);
            this.btnDeletePermanent.TabIndex = 1;
            this.btnDeletePermanent.Text = "Delete permanently";
            this.btnDeletePermanent.UseVisualStyleBackColor = true;
            this.btnDeletePermanent.Click += new EventHandler(this.btnDeletePermanent_Click);
            // 
            // btnToTrash
            // 
            this.btnToTrash.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnToTrash.Location = new Point(143, 66);
            this.btnToTrash.Name = "btnToTrash";
            this.btnToTrash.Size = new Size(125, 23);
            this.btnToTrash.TabIndex = 0;
            this.btnToTrash.Text = "Move to trash";
            this.btnToTrash.UseVisualStyleBackColor = true;
            this.btnToTrash.Click += new EventHandler(this.btnToTrash_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new Point(274, 66);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = SystemIcons.Warning.ToBitmap();
            this.pictureBox1.Location = new Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(32, 32);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // DeleteWarningBase
            // 
            this.AcceptButton = this.btnToTrash;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(361, 101);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.btnDeletePermanent);
            this.Controls.Add(this.btnToTrash);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleteWarningBase";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Delete note";
            this.Load += new EventHandler(this.DeleteWarningBase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
