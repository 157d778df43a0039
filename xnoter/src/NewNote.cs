using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using wflib120;
using encrlib;
using Microsoft.Win32;
using System.Linq;

namespace xnoter
{
    /// <summary>
    /// Interfaz de usuario para escribir una nueva nota
    /// </summary>
    public partial class NewNote : XtraForm
    {
        #region Objects, variables, etc.

        SQLiteConnection conn;
        SQLiteCommand cmd;
        ArrayList undoList, redoList;
        string recentNotes = Application.StartupPath + "\\notes.ini";
        string db = "Data Source=" + Application.StartupPath + "\\xnoter.db;Version=3;";
        string section;
        Main fmain;
        SaveParams sp = new SaveParams();

        /// <summary>
        /// Public so that the ClearNote dialog, which receives this form, can report the user's
        /// answer.
        /// </summary>
        public bool clearNote;

        #endregion

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="f"></param>
        public NewNote(Main f)
        {
            InitializeComponent();

            // inicializar variables
            fmain = f;
            clearNote = false;
            undoList = new ArrayList();
            redoList = new ArrayList();
            // Seeds the undo history with an empty entry, so the first undo after one change can
            // return to a blank note.
            undoList.Add("");
        }

        #region Methods

        /// <summary>
        /// Obtener notas recientes
        /// </summary>
        private void GetRecentNotes()
        {
            // The list is cleared before each reload, so repeated calls after every save do not
            // add the same titles twice.
            comboTitle.Items.Clear();
            if (File.Exists(recentNotes))
            {
                try
                {
                    FileStream stream = new FileStream(recentNotes, FileMode.Open, FileAccess.Read);
                    StreamReader reader = new StreamReader(stream);
                    while (reader.Peek() > -1)
                    {
                        string note;
                        // The inner loop reads to the end of the file, so the outer Peek loop runs
                        // its body only once.
                        while ((note = reader.ReadLine()) != null)
                        {
                            // Skips blank lines and the "[Recent]" header line, which
                            // clearRecentToolStripMenuItem_Click writes back when it empties the
                            // file.
                            if (!string.IsNullOrWhiteSpace(note) && note != "[Recent]")
                                comboTitle.Items.Add(note);
                        }
                    }
                    reader.Close();
                    reader.Dispose();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Guardar en recientes
        /// </summary>
        private void SaveToRecent()
        {
            // Appends the title on every successful save. GetRecentNotes shows each line as it is,
            // so repeated titles appear more than once.
            Filer.WriteAppendText(recentNotes, comboTitle.Text);
        }

        /// <summary>
        /// Escribir en la base de datos para guardar la nota
        /// </summary>
        /// <returns></returns>
        private bool IsNoteSaved()
        {
            try
            {
                // abrir conexión
                conn = new SQLiteConnection(db);
                conn.Open();
                // insertar la nota
                cmd = conn.CreateCommand();
                // Last_Access is stored as a literal "-" and is not encrypted, unlike the other
                // text columns.
                cmd.CommandText = "insert into notes (Title, Notes, Date, Last_Access, Section) values (@title, @notes, @date, '-', @section)";
                cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(comboTitle.Text));
                cmd.Parameters.AddWithValue("@notes", Encrypter.TripleDESEncrypt(txtNote.Text));
                // The date is formatted with the current culture's DateTime.ToString before
                // encryption, so its text form depends on regional settings.
                cmd.Parameters.AddWithValue("@date", Encrypter.TripleDESEncrypt(DateTime.Now.ToString()));
                // section stays null until a selection event fires. SetLanguage selects index 0,
                // which normally sets it first; the fallback stores an empty string instead of
                // null.
                cmd.Parameters.AddWithValue("@section", section ?? "");
                cmd.ExecuteNonQuery();
                // cerrar conexión
                conn.Close();
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Guardar la nota
        /// </summary>
        private void SaveNote()
        {
            if (chkSaveAndClose.CheckState == CheckState.Checked)
            {// guardar y cerrar
                // The password row in "bin" is written only after the note insert succeeds, so a
                // failed save leaves no orphan row.
                if (IsNoteSaved())
                {// al guardar, cerrar y refrescar la lista de notas
                    // Both tables are keyed by the encrypted title, so the "bin" row matches its
                    // note only if TripleDESEncrypt gives the same output for the same title.
                    SetPasswordToNote();
                    SaveToRecent();
                    GetRecentNotes();
                    fmain.ReadData();
                    fmain.SetLabelHintText();
                    fmain.UpdateSavedList();
                    // Closes last, after the main window has re-read the data, so the list is
                    // refreshed before this form goes away.
                    Close();        // cerrar la ventana al finalizar el método
                }
            }
            else
            {// solamente guardar, sin cerrar ventana
                if (IsNoteSaved())
                {
                    // actualizar la lista de notas
                    SetPasswordToNote();
                    SaveToRecent();
                    GetRecentNotes();
                    // Clearing the title fires comboTitle_TextChanged. That resets the window
                    // caption and the counter, and disables Save.
                    comboTitle.Text = "";
                    txtNote.ForeColor = Color.Gray;
                    // Restoring the gray hint fires txtNote_TextChanged. The hint text counts as
                    // "not filled", so Save stays disabled.
                    txtNote.Text = Lang.txtNoteHint;
                    if (comboTitle.CanFocus) comboTitle.Focus();
                    fmain.ReadData();
                    fmain.SetLabelHintText();
                    fmain.UpdateSavedList();
                }
            }
        }

        /// <summary>
        /// Cargar el tema (por defecto es el oscuro)
        /// </summary>
        private void LoadTheme()
        {
            // Only the "light" value changes anything; any other value keeps the designer
            // defaults.
            if (ConfigurationManager.AppSettings["app"] == "light")
            {
                FormBorderEffect = FormBorderEffect.Shadow;
                txtNote.BackColor = BackColor;
                labelSeparatorDown.Visible = true;

                menu.RenderMode = ToolStripRenderMode.Professional;
                comboTitleMenu.RenderMode = ToolStripRenderMode.Professional;
            }
        }

        /// <summary>
        /// Colocar la contraseña a una nota (si es que se desea)
        /// </summary>
        private void SetPasswordToNote()
        {
            if (chkRequirePass.Checked)
            {// colocar contraseña
                try
                {
                    // "1" marks the note as password-protected, and the else branch writes "0". A
                    // row is written either way.
                    string value = "1";
                    // abrir conexión
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    // insertar la nota
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "insert into bin (Title, Bin) values (@title, @bin)";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(comboTitle.Text));
                    cmd.Parameters.AddWithValue("@bin", value);
                    cmd.ExecuteNonQuery();
                    // cerrar conexión
                    conn.Close();
                }
                catch (Exception ex)
                {
                    // The note is saved, but without this row it has no protection flag.
                    MessageBox.Show(ex.Message, "Xnoter", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {// no colocar contraseña
                try
                {
                    string value = "0";
                    // abrir conexión
                    conn = new SQLiteConnection(db);
                    conn.Open();
                    // insertar la nota
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "insert into bin (Title, Bin) values (@title, @bin)";
                    cmd.Parameters.AddWithValue("@title", Encrypter.TripleDESEncrypt(comboTitle.Text));
                    cmd.Parameters.AddWithValue("@bin", value);
                    cmd.ExecuteNonQuery();
                    // cerrar conexión
                    conn.Close();
                }
                catch (Exception ex)
                {
                    // The note is saved, but without this row it has no protection flag.
                    MessageBox.Show(ex.Message, "Xnoter", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Cargar el idioma seleccionado
        /// </summary>
        private void SetLanguage()
        {
            Text = Lang.NewNoteWindow;
            comboSection.Items.Add(Lang.ComboPersonal);
            comboSection.Items.Add(Lang.ComboFavorites);
            comboSection.Items.Add(Lang.ComboProjects);
            comboSection.Items.Add(Lang.ComboWork);
            comboSection.Items.Add(Lang.ComboHidden);
            labelTitle.Text = Lang.labelTitle;
            labelSection.Text = Lang.labelSection;
            btnSave.Text = Lang.btnSave;
            btnClose.Text = Lang.btnClose;
            txtNote.Text = Lang.txtNoteHint;
            chkAlwaysOnTop.Text = Lang.chkAlwaysOnTop;
            chkRequirePass.Text = Lang.chkRequirePass;
            chkSaveAndClose.Text = Lang.chkSaveAndClose;
            undoToolStripMenuItemY.Text = Lang.undoToolStripMenuItem;
            redoToolStripMenuItemY.Text = Lang.redoToolStripMenuItem;
            copyToolStripMenuItemY.Text = Lang.copyToolStripMenuItem;
            titleCopy.Text = Lang.copyToolStripMenuItem;
            cutToolStripMenuItemY.Text = Lang.cutToolStripMenuItem;
            titleCut.Text = Lang.cutToolStripMenuItem;
            pasteToolStripMenuItemY.Text = Lang.pasteToolStripMenuItem;
            titlePaste.Text = Lang.pasteToolStripMenuItem;
            deleteToolStripMenuItemY.Text = Lang.deleteToolStripMenuItem;
            pasteAsPlainTextToolStripMenuItem.Text = Lang.pasteAsPlainTextToolStripMenuItem;
            titleDelete.Text = Lang.deleteToolStripMenuItem;
            uppercaseToolStripMenuItem.Text = Lang.uppercase;
            titleUppercase.Text = Lang.uppercase;
            selectAll1.Text = Lang.SelectAll;
            selectAll2.Text = Lang.SelectAll;
            lowercaseToolStripMenuItem.Text = Lang.lowercase;
            titleLowercase.Text = Lang.lowercase;
            deleteEverythingToolStripMenuItemY.Text = Lang.deleteEverythingToolStripMenuItem;
            recentNotesToolStripMenuItem.Text = Lang.recentNotes;
            enableSuggestionsToolStripMenuItem.Text = Lang.enableSuggestions;
            clearRecentToolStripMenuItem.Text = Lang.clearRecent; // cambiar según el idioma
            comboSection.SelectedIndex = 0;
        }

        /// <summary>
        /// Cargar configuraciones de apariencia
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                // Any other Style value leaves the designer font. A missing font name or a Size
                // that is not an integer is swallowed by the catch, with the same result.
                if (ConfigurationManager.AppSettings["Style"] == "Regular")
                {
                    txtNote.Font = new Font(ConfigurationManager.AppSettings["Font"],
                        int.Parse(ConfigurationManager.AppSettings["Size"]), FontStyle.Regular);
                }
                else if (ConfigurationManager.AppSettings["Style"] == "Bold")
                {
                    txtNote.Font = new Font(ConfigurationManager.AppSettings["Font"],
                        int.Parse(ConfigurationManager.AppSettings["Size"]), FontStyle.Bold);
                }
                else if (ConfigurationManager.AppSettings["Style"] == "Italic")
                {
                    txtNote.Font = new Font(ConfigurationManager.AppSettings["Font"],
                        int.Parse(ConfigurationManager.AppSettings["Size"]), FontStyle.Italic);
                }
            }
            catch
            {
            }

            // comprobar si la ventana estará siempre arriba o no
            if (ConfigurationManager.AppSettings["Front"] == "1" ||
                ConfigurationManager.AppSettings["OnTop"] == "1")
            {
                TopMost = true;
                // Setting Checked fires chkAlwaysOnTop_CheckedChanged, which writes OnTop back to
                // the settings.
                chkAlwaysOnTop.Checked = true;
                comboTitle.Focus();
            }
            else
            {
                TopMost = false;
                chkAlwaysOnTop.Checked = false;
                comboTitle.Focus();
            }

            // comprobar si el botón para guardar y cerrar está seleccionado o no
            if (ConfigurationManager.AppSettings["sClose"].Equals("1"))
            {
                // Setting CheckState fires chkSaveAndClose_CheckedChanged, which writes "1" back
                // to sClose.
                chkSaveAndClose.CheckState = CheckState.Checked;
            }

            // comprobar si los títulos de recientes tiene habilitadas las sugerencias al escribir
            if (ConfigurationManager.AppSettings["Suggest"].Equals("1"))
            {
                enableSuggestionsToolStripMenuItem.CheckState = CheckState.Checked;
                comboTitle.AutoCompleteMode = AutoCompleteMode.Suggest;
                comboTitle.AutoCompleteSource = AutoCompleteSource.ListItems;
            }

            // desactivar la sección 'oculto'
            if (!IsPasswordActivated()) comboSection.Items.RemoveAt(4);
        }

        /// <summary>
        /// Cargar posición de la ventana
        /// </summary>
        private void LoadWindowState()
        {
            try
            {
                // On any parse failure the rest is skipped. If the position parses but the size
                // does not, only the location is applied; if nothing parses, the designer's
                // CenterScreen start position stays.
                int posX = int.Parse(ConfigurationManager.AppSettings["NewX"]);
                int posY = int.Parse(ConfigurationManager.AppSettings["NewY"]);
                Location = new Point(posX, posY);

                int width = int.Parse(ConfigurationManager.AppSettings["width"]);
                int height = int.Parse(ConfigurationManager.AppSettings["height"]);
                Size = new Size(width, height);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saber si la contraseña está activada o no
        /// </summary>
        /// <returns></returns>
        private bool IsPasswordActivated()
        {
            if (ConfigurationManager.AppSettings["Psw"] == "1") return true;
            return false;
        }

        /// <summary>
        /// Comprobar si el valor 'ActiveScreen' existe en HKEY_CURRENT_USER\Control Panel\Desktop
        /// </summary>
        private void CheckIfPassExists()
        {
            try
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey("Control Panel\\Desktop");
                // The password checkbox is enabled only when the ActiveScreen value exists under
                // that key.
                bool valueExists = key.GetValueNames().Contains("ActiveScreen");
                if (!valueExists)
                {
                    chkRequirePass.Enabled = false;
                }
                else
                {
                    chkRequirePass.Enabled = true;
                }
            }
            catch
            {
            }
        }

        #endregion

        #region Events etc.

        /// <summary>
        /// Botón de cerrar la ventana
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Botón de guardar nota
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveNote();
        }

        /// <summary>
        /// Evento al cargar el formulario
        /// </summary>
        private void NewNote_Load(object sender, EventArgs e)
        {
            LoadTheme();
            // Must run before LoadSettings, which removes item 4 of comboSection, and before the
            // help handler, which picks a file from btnSave.Text.
            SetLanguage();      // importante!
            LoadWindowState();
            LoadSettings();
            CheckIfPassExists();
            GetRecentNotes();
            // The note starts with the gray hint after all settings are loaded.
            txtNote.ForeColor = Color.Gray;
            txtNote.Text = Lang.txtNoteHint;
        }

        /// <summary>
        /// Evento al abandonar el textbox (cuando se sale de él)
        /// </summary>
        private void txtNote_Leave(object sender, EventArgs e)
        {
            // Only an empty box gets the hint back. Any typed text stays as it is.
            if (txtNote.Text == "")
            {
                txtNote.Text = Lang.txtNoteHint;
                txtNote.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// Evento al entrar al textbox (cuando se escribe dentro)
        /// </summary>
        private void txtNote_Enter(object sender, EventArgs e)
        {
            // The hint is stored as real text in the box, so it is recognized by comparing with
            // Lang.txtNoteHint. On entering, it is replaced by an empty box in the configured
            // color.
            if (txtNote.Text == Lang.txtNoteHint)
            {
                txtNote.Text = "";
                txtNote.ForeColor = Color.FromName(ConfigurationManager.AppSettings["Color"]);
            }
        }

        /// <summary>
        /// Evento al cambiar el texto del texbox
        /// </summary>
        private void txtNote_TextChanged(object sender, EventArgs e)
        {
            undoList.Add(txtNote.Text);
            // comprobar para activar o desactivar el botón de "Guardar"
            // The note counts as filled only if it is neither empty nor the hint text, and the
            // title is not empty.
            bool noteIsFilled = (txtNote.Text != Lang.txtNoteHint) && (txtNote.Text != "") && (comboTitle.Text != "");
            if (noteIsFilled == false)
            {
                btnSave.Enabled = false;
            }
            else
            {
                btnSave.Enabled = true;
            }
        }

        /// <summary>
        /// Evento al cerrar el formulario
        /// </summary>
        private void NewNote_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Size and position are saved on every close, and LoadWindowState reads them on the
            // next open.
            sp.SaveSettings("width", Size.Width.ToString());
            sp.SaveSettings("height", Size.Height.ToString());
            sp.SaveSettings("NewX", Location.X.ToString());
            sp.SaveSettings("NewY", Location.Y.ToString());
        }

        /// <summary>
        /// Evento cuando un enlace del textbox es clickeado
        /// </summary>
        private void txtNote_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {// cuando se da click en un link, abrir navegador
                Process.Start(e.LinkText);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Evento al cambiar el estado del CheckBox (Always on top)
        /// </summary>
        private void chkAlwaysOnTop_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAlwaysOnTop.Checked)
            {// siempre al frente
                TopMost = true;
                sp.SaveSettings("OnTop", "1");
            }
            else
            {// no siempre al frente
                TopMost = false;
                sp.SaveSettings("OnTop", "0");
            }
        }

        /// <summary>
        /// Evento al cambiar el estado del CheckBox (Require password)
        /// </summary>
        private void chkRequirePass_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRequirePass.Checked)
            {
                // The setup dialog appears only when no password is configured yet. Afterwards,
                // the "Hidden" section is added or removed to match the new setting.
                if (ConfigurationManager.AppSettings["Psw"] != "1")
                {// mostrar el formulario para configurar la contraseña
                    ActivatePass activatePass = new ActivatePass();
                    activatePass.ShowDialog();

                    if (!IsPasswordActivated())
                    {
                        try
                        {
                            // The catch covers the case where index 4 is already gone, for example
                            // after a second attempt in the same session.
                            comboSection.Items.RemoveAt(4);
                        }
                        catch { }
                    }
                    else
                    {
                        // Puts "Hidden" back at index 4, so comboSection_SelectedIndexChanged
                        // keeps mapping index 4 to "Hidden".
                        comboSection.Items.Insert(4, Lang.ComboHidden);
                    }
                }
            }
        }

        /// <summary>
        /// Eventos UNDO, REDO, COPY, CUT, PASTE de la nota
        /// </summary>
        private void undoToolStripMenuItemY_Click(object sender, EventArgs e)
        {// UNDO
            try
            {
                redoList.Add(txtNote.Text);
                // The last undo entry is always the current text, because txtNote_TextChanged
                // appends to undoList. The entry before it is the state to go back to.
                // With fewer than two entries the index is out of range, and the catch turns the
                // click into a no-op.
                txtNote.Text = (string)undoList[undoList.Count - 2];
                // Setting Text above fires txtNote_TextChanged, which appends the restored text.
                // Example: [.., A, B] becomes [.., A, B, A]. Removing two entries leaves [.., A],
                // so the list again ends with the current text.
                undoList.RemoveAt(undoList.Count - 1);
                undoList.RemoveAt(undoList.Count - 1);
            }
            catch
            {
            }
        }
        private void redoToolStripMenuItemY_Click(object sender, EventArgs e)
        {// REDO
            try
            {
                // Setting Text fires txtNote_TextChanged, so the redone text is also appended to
                // undoList.
                txtNote.Text = (string)redoList[redoList.Count - 1];
                redoList.RemoveAt(redoList.Count - 1);
            }
            catch
            {
            }
        }
        private void copyToolStripMenuItemY_Click(object sender, EventArgs e)
        {// COPY
            if (txtNote.SelectionLength > 0)
            {
                DataObject o = new DataObject(DataFormats.Text, txtNote.SelectedText);
                Clipboard.SetDataObject(o, true);
            }
        }
        private void cutToolStripMenuItemY_Click(object sender, EventArgs e)
        {// CUT
            if (txtNote.SelectionLength > 0)
            {
                DataObject o = new DataObject(DataFormats.Text, txtNote.SelectedText);
                Clipboard.SetDataObject(o, true);
                txtNote.SelectedText = "";
            }
        }
        private void pasteToolStripMenuItemY_Click(object sender, EventArgs e)
        {// PASTE
            // Pasting is allowed only while the note box has focus and holds real text, not the
            // hint.
            if ((txtNote.Focused == true) &&
                (txtNote.Text != Lang.txtNoteHint) &&
                (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text)))
            {
                txtNote.Paste();
            }
        }
        private void deleteEverythingToolStripMenuItemY_Click(object sender, EventArgs e)
        {// CLEAR NOTE CONTENT
            // The confirmation dialog appears only when there is real text. With the hint or an
            // empty box, clearNote is normally still false and nothing is cleared.
            if ((txtNote.Text != Lang.txtNoteHint) && (txtNote.Text != ""))
            {// mostrar mensaje en forma
                ClearNote frmShow = new ClearNote(this);
                frmShow.ShowDialog();
            }

            // comprobar respuesta para borrar o no
            if (clearNote == true)
            {
                // Reset before clearing, so an earlier "yes" does not clear the note on a later
                // click.
                clearNote = false;
                txtNote.Clear();
            }
        }
        private void deleteToolStripMenuItemY_Click(object sender, EventArgs e)
        {// DELETE
            if (txtNote.SelectionLength > 0)
            {
                txtNote.SelectedText = "";
            }
        }
        private void uppercaseToolStripMenuItem_Click(object sender, EventArgs e)
        {// CONVERTIR A MAYUSCULAS
            if (txtNote.SelectionLength > 0)
            {
                string selected_text = txtNote.SelectedText;
                string converted_text = selected_text.ToUpper();
                txtNote.SelectedText = converted_text;
            }
        }
        private void lowercaseToolStripMenuItem_Click(object sender, EventArgs e)
        {// CONVERTIR A MINUSCULAS
            if (txtNote.SelectionLength > 0)
            {
                string selected_text = txtNote.SelectedText;
                string converted_text = selected_text.ToLower();
                txtNote.SelectedText = converted_text;
            }
        }

        /// <summary>
        /// Evento al cambiar el estado del CheckBox (Save and close)
        /// </summary>
        private void chkSaveAndClose_CheckedChanged(object sender, EventArgs e)
        {
            // Only Checked and Unchecked write a value; an indeterminate state saves nothing.
            switch (chkSaveAndClose.CheckState)
            {
                case CheckState.Checked:
                    sp.SaveSettings("sClose", "1");
                    break;

                case CheckState.Unchecked:
                    sp.SaveSettings("sClose", "0");
                    break;
            }
        }

        /// <summary>
        /// Evento al cambiar el texto del título
        /// </summary>
        private void comboTitle_TextChanged(object sender, EventArgs e)
        {
            // actualizar el título del formulario
            Text = Lang.NewNoteWindow + ": " + comboTitle.Text;
            // Builds the "remaining characters" counter from length − 25, then strips the leading
            // minus sign. For a 10-character title: 10 − 25 = −15, "-15" becomes "15/25 (max)".
            // The designer caps typing at 25 (MaxLength), so the result is zero or negative while
            // typing.
            labelLimit.Text = (comboTitle.Text.Length - 25).ToString().Remove(0, 1) + "/25 (max)";
            // At exactly 25 characters the difference is 0, so "0" with its first character
            // removed is empty. The counter would read "/25 (max)"; this restores the zero.
            if (labelLimit.Text == "/25 (max)") labelLimit.Text = "0/25 (max)";
            // si el formulario está en blanco, colocar su título original de "Nueva nota"
            if (comboTitle.Text == "") Text = Lang.NewNoteWindow;

            // comprobar para activar o desactivar el botón de "Guardar"
            // Unlike the note check, this one does not test for an empty note body. It only
            // rejects the hint text and an empty title.
            bool noteIsFilled = (comboTitle.Text != "") && (txtNote.Text != Lang.txtNoteHint);
            if (noteIsFilled == false)
            {
                btnSave.Enabled = false;
            }
            else
            {
                btnSave.Enabled = true;
            }

        }

        /// <summary>
        /// Eventos COPY, CUT, PASTE, DELETE del título
        /// </summary>
        private void titleCopy_Click(object sender, EventArgs e)
        {// COPY
            if (comboTitle.SelectionLength > 0)
            {
                DataObject o = new DataObject(DataFormats.Text, comboTitle.SelectedText);
                Clipboard.SetDataObject(o, true);
            }
        }
        private void titleCut_Click(object sender, EventArgs e)
        {// CUT
            if (comboTitle.SelectionLength > 0)
            {
                DataObject o = new DataObject(DataFormats.Text, comboTitle.SelectedText);
                Clipboard.SetDataObject(o, true);
                comboTitle.SelectedText = "";
            }
        }
        private void titlePaste_Click(object sender, EventArgs e)
        {// PASTE
            if ((comboTitle.Focused == true) && (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text)))
            {
                // Pasting replaces the whole title, not just the selection. Text longer than 25
                // characters is rejected and the title is cleared.
                comboTitle.Text = Clipboard.GetText();
                if (comboTitle.Text.Length > 25)
                {
                    MoreThan25CharsMessage m = new MoreThan25CharsMessage();
                    m.ShowDialog();
                    comboTitle.Text = "";
                }
            }
        }
        private void titleUppercase_Click(object sender, EventArgs e)
        {// CONVERTIR A MAYUSCULAS
            string selected_text = comboTitle.SelectedText;
            string converted_text = selected_text.ToUpper();
            comboTitle.SelectedText = converted_text;
        }
        private void titleLowercase_Click(object sender, EventArgs e)
        {// CONVERTIR A MINUSCULAS
            string selected_text = comboTitle.SelectedText;
            string converted_text = selected_text.ToLower();
            comboTitle.SelectedText = converted_text;
        }
        private void titleDelete_Click(object sender, EventArgs e)
        {// DELETE
            if (comboTitle.SelectionLength > 0)
            {
                comboTitle.SelectedText = "";
            }
        }

        /// <summary>
        /// Borrar notas recientes
        /// </summary>
        private void clearRecentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Does nothing when the suggestion list is already empty or the file is missing.
            if ((comboTitle.Items.Count > 0) && (File.Exists(recentNotes)))
            {
                File.Delete(recentNotes);
                // Recreates the file with just its header, so later appends and reads still find
                // the expected layout.
                Filer.WriteText(recentNotes, "[Recent]");
                comboTitle.Items.Clear();
            }
        }

        /// <summary>
        /// Habilitar sugerencias en los títulos
        /// </summary>
        private void enableSuggestionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item's check state is flipped here by hand, and the autocomplete mode is
            // switched to match.
            switch (enableSuggestionsToolStripMenuItem.CheckState)
            {
                case CheckState.Checked:
                    enableSuggestionsToolStripMenuItem.CheckState = CheckState.Unchecked;
                    sp.SaveSettings("Suggest", "0");
                    comboTitle.AutoCompleteMode = AutoCompleteMode.None;
                    comboTitle.AutoCompleteSource = AutoCompleteSource.None;
                    break;

                case CheckState.Unchecked:
                    enableSuggestionsToolStripMenuItem.CheckState = CheckState.Checked;
                    comboTitle.AutoCompleteMode = AutoCompleteMode.Suggest;
                    comboTitle.AutoCompleteSource = AutoCompleteSource.ListItems;
                    sp.SaveSettings("Suggest", "1");
                    break;
            }
        }

        /// <summary>
        /// Seleccionar todo lo escrito en la nota
        /// </summary>
        private void selectAll1_Click(object sender, EventArgs e)
        {
            if ((txtNote.Text.Length > 0) && (txtNote.Text != Lang.txtNoteHint))
                txtNote.SelectAll();
        }

        /// <summary>
        /// Seleccionar todo lo escrito en el título
        /// </summary>
        private void selectAll2_Click(object sender, EventArgs e)
        {
            if (comboTitle.Text.Length > 0)
                comboTitle.SelectAll();
        }

        /// <summary>
        /// Evento al cambiar el índice de la lista de secciones en 'comboSection'
        /// </summary>
        private void comboSection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the position to a fixed English name. The stored Section value then does not
            // depend on the UI language, as long as the item order matches SetLanguage.
            switch (comboSection.SelectedIndex)
            {
                case 0:
                    section = "Personal";
                    break;

                case 1:
                    section = "Favorites";
                    break;

                case 2:
                    section = "Projects";
                    break;

                case 3:
                    section = "Work";
                    break;

                case 4:
                    section = "Hidden";
                    break;
            }
        }

        /// <summary>
        /// Pegar texto sin formato (plain text)
        /// </summary>
        private void pasteAsPlainTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txtNote.Focused == true &&
                txtNote.Text != Lang.txtNoteHint &&
                Clipboard.GetDataObject().GetDataPresent(DataFormats.UnicodeText))
            {
                string clipboard_text = Clipboard.GetText();
                // Appends plain clipboard text at the end of the note, not at the caret.
                txtNote.AppendText(clipboard_text);
            }
        }

        /// <summary>
        /// Evento cuando el botón de ayuda es pulsado
        /// </summary>
        private void NewNote_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Picks the help file from the Save button's text, which SetLanguage set from the
            // active language. Any other text opens no help.
            switch (btnSave.Text)
            {
                case "Save":
                    string path_en = Application.StartupPath + "\\help\\en-US.chm";
                    if (File.Exists(path_en))
                    {
                        Help.ShowHelp(this, path_en, HelpNavigator.Topic, "First_note.htm");
                    }
                    break;

                case "Guardar":
                    string path_es = Application.StartupPath + "\\help\\es-ES.chm";
                    if (File.Exists(path_es))
                    {
                        Help.ShowHelp(this, path_es, HelpNavigator.Topic, "Primera_nota.htm");
                    }
                    break;
            }
        }

        #endregion
    }
}
