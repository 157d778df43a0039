using System;
using System.Configuration;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using encrlib;

namespace xnoter
{
    /// <summary>
    /// A sticky note: blank, from the clipboard, with a note's title and text, or with the pending
    /// reminder. Nothing typed into a sticky is stored; only the reminder lives in the database
    /// (tasks row 0). Any number can be open at once, each on its own.
    /// </summary>
    public class StickyNoteForm : XtraForm
    {
        /// <summary>
        /// Where the sticky is and whether it is pinned, handed to StickiesFont so the font dialog
        /// opens next to the sticky.
        /// </summary>
        public struct FormLocation
        {
            public int x;
            public int y;
            public bool isOnTop;
        }

        /// <summary>
        /// The ten sticky colours. The index is the value of "StickiesDefaultColor" and
        /// "StickiesShuffleNextColor", so the order must not change.
        /// </summary>
        public static readonly Color[] Palette =
        {
            Color.FromArgb(135, 180, 240), Color.DarkGray, Color.FromArgb(140, 210, 140), Color.LightBlue,
            Color.LightGray, Color.FromArgb(205, 240, 120), Color.FromArgb(255, 190, 110), Color.Pink,
            Color.FromArgb(240, 130, 150), Color.Violet
        };

        /// <summary>
        /// The names of the Palette colours, in the same order.
        /// </summary>
        public static string[] PaletteNames()
        {
            return new string[] { Lang.colorBlue, Lang.colorDarkGray, Lang.colorGreen, Lang.colorLightBlue, Lang.colorLightGray,
                Lang.colorLime, Lang.colorOrange, Lang.colorPink, Lang.colorRoseRed, Lang.colorViolet };
        }

        string db = "Data Source=" + Application.StartupPath + "\\xnoter.db;Version=3;";
        SaveParams sp = new SaveParams();

        public StickyNoteForm(Main.GetFromClipboard data, Main main)
        {
            // main is null in stickies-only mode and for notes sent from a list; the sticky does
            // not need it, so it works the same with or without Main's window.
            InitializeComponent();
            Text = Lang.Untitled;

            if (data.reminderStart)
            {
                LoadReminder();
            }
            else if (data.getClipboardText)
            {
                if (Clipboard.ContainsText())
                {
                    txtNote.Text = Clipboard.GetText();
                }
            }
            else if (data.toStickyTitle != null)
            {
                Text = data.toStickyTitle;
                txtNote.Text = data.toStickyNote;
            }
        }

        /// <summary>
        /// Shows the reminder of tasks row 0 (title, task and the time it was set) with a button
        /// to complete it. The texts are stored encrypted.
        /// </summary>
        private void LoadReminder()
        {
            panelReminder.Visible = true;
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(db))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "select Title, Details, Date from tasks where ID = 0";
                    SQLiteDataReader reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        Text = Encrypter.TripleDESDecrypt(reader["Title"].ToString());
                        txtNote.Text = Encrypter.TripleDESDecrypt(reader["Details"].ToString());
                        labelReminder.Text = Lang.stickyReminder + ": " + Encrypter.TripleDESDecrypt(reader["Date"].ToString());
                    }
                    reader.Close();
                }
            }
            catch { }
        }

        private void LoadTheme()
        {
            if (ConfigurationManager.AppSettings["app"] == "light")
            {
                FormBorderEffect = FormBorderEffect.Shadow;
                menu.RenderMode = ToolStripRenderMode.Professional;
            }
        }

        private void SetLanguage()
        {
            fontToolStripMenuItem.Text = Lang.btnFont;
            colorsToolStripMenuItem.Text = Lang.colorsString;
            pinToolStripMenuItem.Text = Lang.tipPin;
            btnComplete.Text = Lang.btnComplete;

            string[] names = PaletteNames();
            for (int i = 0; i < Palette.Length; i++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(names[i]);
                item.BackColor = Palette[i];
                item.Tag = i;
                item.Click += new EventHandler(colorItem_Click);
                colorsToolStripMenuItem.DropDownItems.Add(item);
            }
        }

        private void SetOnTop()
        {
            if (ConfigurationManager.AppSettings["Front"] == "1")
            {
                TopMost = true;
                pinToolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// The font is the stickies' own font ("UseStickiesOwnFont" = "true") or the saved notes'
        /// font and colour. The colour is the next one in turn when "StickiesShuffle" is "1",
        /// otherwise the default colour.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                if (ConfigurationManager.AppSettings["UseStickiesOwnFont"] == "true")
                {
                    txtNote.Font = new Font(ConfigurationManager.AppSettings["StickiesFont"], int.Parse(ConfigurationManager.AppSettings["StickiesFontSize"]),
                        (FontStyle)Enum.Parse(typeof(FontStyle), ConfigurationManager.AppSettings["StickiesFontStyle"]));
                }
                else
                {
                    txtNote.Font = new Font(ConfigurationManager.AppSettings["Font"], int.Parse(ConfigurationManager.AppSettings["Size"]),
                        (FontStyle)Enum.Parse(typeof(FontStyle), ConfigurationManager.AppSettings["Style"]));
                    txtNote.ForeColor = Color.FromName(ConfigurationManager.AppSettings["Color"]);
                }
            }
            catch { }

            try
            {
                if (ConfigurationManager.AppSettings["StickiesShuffle"] == "1")
                {
                    int next = int.Parse(ConfigurationManager.AppSettings["StickiesShuffleNextColor"]);
                    SetColor(next);
                    sp.SaveSettings("StickiesShuffleNextColor", ((next + 1) % Palette.Length).ToString());
                }
                else
                {
                    SetColor(int.Parse(ConfigurationManager.AppSettings["StickiesDefaultColor"]));
                }
            }
            catch { }
        }

        private void SetColor(int index)
        {
            BackColor = Palette[index];
            txtNote.BackColor = Palette[index];
            menu.BackColor = Palette[index];
        }

        /// <summary>
        /// With "StickiesColorSet" = "default" the chosen colour also becomes the default for new
        /// stickies; with "current" it colours this sticky only.
        /// </summary>
        private void colorItem_Click(object sender, EventArgs e)
        {
            int index = (int)((ToolStripItem)sender).Tag;
            SetColor(index);
            if (ConfigurationManager.AppSettings["StickiesColorSet"] == "default")
            {
                sp.SaveSettings("StickiesDefaultColor", index.ToString());
            }
        }

        private void fontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormLocation loc;
            loc.x = Location.X;
            loc.y = Location.Y;
            loc.isOnTop = TopMost;
            // Modal, so the dialog never writes to a sticky that was closed in the meantime.
            new StickiesFont(loc, this).ShowDialog();
        }

        private void pinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TopMost = pinToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Completing empties the reminder slot (Title 'null'), so it no longer opens at start.
        /// </summary>
        private void btnComplete_Click(object sender, EventArgs e)
        {
            try
            {
                Reminders.WriteTask("null", "", "");
                labelReminder.Text = Lang.CompletedTask;
                btnComplete.Enabled = false;
            }
            catch { }
        }

        /// <summary>
        /// With "ConfirmStickiesX" = "true", closing by the user asks first, since the text is
        /// lost. Closing by the program (exit, restart) does not ask.
        /// </summary>
        private void StickyNoteForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && ConfigurationManager.AppSettings["ConfirmStickiesX"] == "true")
            {
                if (MessageBox.Show(Lang.MsgbxCloseNote, "Xnoter", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
            }
        }

        private void StickyNoteForm_Load(object sender, EventArgs e)
        {
            LoadTheme();
            SetLanguage();
            SetOnTop();
            LoadSettings();
        }

        private System.ComponentModel.IContainer components = null;
        private MenuStrip menu;
        private ToolStripMenuItem fontToolStripMenuItem;
        private ToolStripMenuItem colorsToolStripMenuItem;
        private ToolStripMenuItem pinToolStripMenuItem;
        private Panel panelReminder;
        private Label labelReminder;
        private Button btnComplete;
        public RichTextBox txtNote;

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
            this.menu = new MenuStrip();
            this.fontToolStripMenuItem = new ToolStripMenuItem();
            this.colorsToolStripMenuItem = new ToolStripMenuItem();
            this.pinToolStripMenuItem = new ToolStripMenuItem();
            this.panelReminder = new Panel();
            this.labelReminder = new Label();
            this.btnComplete = new Button();
            this.txtNote = new RichTextBox();
            this.menu.SuspendLayout();
            this.panelReminder.SuspendLayout();
            this.SuspendLayout();
            // 
            // menu
            // 
            this.menu.Items.AddRange(new ToolStripItem[] { this.fontToolStripMenuItem, this.colorsToolStripMenuItem, this.pinToolStripMenuItem });
            this.menu.Location = new Point(0, 0);
            this.menu.Name = "menu";
            this.menu.RenderMode = ToolStripRenderMode.System;
            this.menu.Size = new Size(264, 24);
            this.menu.TabIndex = 0;
            // 
            // fontToolStripMenuItem
            // 
            this.fontToolStripMenuItem.Name = "fontToolStripMenuItem";
            this.fontToolStripMenuItem.Text = "Font...";
            this.fontToolStripMenuItem.Click += new EventHandler(this.fontToolStripMenuItem_Click);
            // 
            // colorsToolStripMenuItem
            // 
            this.colorsToolStripMenuItem.Name = "colorsToolStripMenuItem";
            this.colorsToolStripMenuItem.Text = "Colors";
            // 
            // pinToolStripMenuItem
            // 
            this.pinToolStripMenuItem.CheckOnClick = true;
            this.pinToolStripMenuItem.Name = "pinToolStripMenuItem";
            this.pinToolStripMenuItem.Text = "Pin on top";
            this.pinToolStripMenuItem.Click += new EventHandler(this.pinToolStripMenuItem_Click);
            // 
            // panelReminder
            // 
            this.panelReminder.Controls.Add(this.labelReminder);
            this.panelReminder.Controls.Add(this.btnComplete);
            this.panelReminder.Dock = DockStyle.Bottom;
            this.panelReminder.Name = "panelReminder";
            this.panelReminder.Size = new Size(264, 32);
            this.panelReminder.TabIndex = 2;
            this.panelReminder.Visible = false;
            // 
            // labelReminder
            // 
            this.labelReminder.Dock = DockStyle.Fill;
            this.labelReminder.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelReminder.Name = "labelReminder";
            this.labelReminder.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnComplete
            // 
            this.btnComplete.Dock = DockStyle.Right;
            this.btnComplete.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.Size = new Size(80, 32);
            this.btnComplete.TabIndex = 3;
            this.btnComplete.Text = "Complete";
            this.btnComplete.UseVisualStyleBackColor = true;
            this.btnComplete.Click += new EventHandler(this.btnComplete_Click);
            // 
            // txtNote
            // 
            this.txtNote.BackColor = Palette[0];
            this.txtNote.BorderStyle = BorderStyle.None;
            this.txtNote.Dock = DockStyle.Fill;
            this.txtNote.Font = new Font("Trebuchet MS", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtNote.Name = "txtNote";
            this.txtNote.TabIndex = 1;
            // 
            // StickyNoteForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Palette[0];
            this.ClientSize = new Size(264, 232);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.panelReminder);
            this.Controls.Add(this.menu);
            this.MainMenuStrip = this.menu;
            this.MaximizeBox = false;
            this.MinimumSize = new Size(180, 140);
            this.Name = "StickyNoteForm";
            this.ShowIcon = false;
            this.Text = "Untitled";
            this.FormClosing += new FormClosingEventHandler(this.StickyNoteForm_FormClosing);
            this.Load += new EventHandler(this.StickyNoteForm_Load);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.panelReminder.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
