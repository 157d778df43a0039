/*
 * Handles the Settings form's actions for recovery-question warnings, database import and export,
 * sticky-note color shuffling, theme switching and context help. Import and export both copy
 * xnoter.db through CopyDatabase. Only after a successful copy is the folder (the path minus
 * "\xnoter.db") saved through sp.SaveSettings under "LstImp" or "LstExp" and shown in txtImport or
 * txtExport. A theme change saves the new "app" value, flags a restart in reset.ini and restarts
 * the process. Help picks its topic from the visible panel and its language from btnOK's text.
 */
using DevExpress.LookAndFeel;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace xnoter
{
    public partial class Settings : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs the RecoveryQuestions dialog modally, then reads the "Recovery" setting back to
        /// decide how the panel looks. Only the exact value "2" hides all eight warning links and
        /// labels the button for changing the answers. Any other value, including a missing key
        /// (null), shows every link and labels the button for saving.
        /// </summary>
        void linkWarningRecQuestions_8_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)        
        {
            RecoveryQuestions rq = new RecoveryQuestions();
            rq.ShowDialog();

            if (ConfigurationManager.AppSettings["Recovery"] == "2")
            {
                btnChangeRecoveryQuestions.Text = Lang.btnChangeRecoveryQuestions;
                linkWarningRecQuestions.Visible = false;
                linkWarningRecQuestions_2.Visible = false;
                linkWarningRecQuestions_3.Visible = false;
                linkWarningRecQuestions_4.Visible = false;
                linkWarningRecQuestions_5.Visible = false;
                linkWarningRecQuestions_6.Visible = false;
                linkWarningRecQuestions_7.Visible = false;
                linkWarningRecQuestions_8.Visible = false;
            }
            else
            {
                btnChangeRecoveryQuestions.Text = Lang.btnSaveRecoveryQuestions;
                linkWarningRecQuestions.Visible = true;
                linkWarningRecQuestions_2.Visible = true;
                linkWarningRecQuestions_3.Visible = true;
                linkWarningRecQuestions_4.Visible = true;
                linkWarningRecQuestions_5.Visible = true;
                linkWarningRecQuestions_6.Visible = true;
                linkWarningRecQuestions_7.Visible = true;
                linkWarningRecQuestions_8.Visible = true;
            }            
        }

        /// <summary>
        /// Imports a database by overwriting the live xnoter.db in the startup folder with a file
        /// the user picks, starting the dialog in backupFolder.
        /// </summary>
        void btnImport_Click(object sender, EventArgs e)
        {           
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = Lang.importTitle;
            ofd.Filter = Lang.importFilter;
            ofd.AddExtension = true;
            ofd.InitialDirectory = backupFolder;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // It is the app database ('xnoter.db')
                string dbFilename = Path.GetFileName(ofd.FileName);

                // The check is an ordinal, case-sensitive match on the file name alone, so
                // "backup.db" or "XNOTER.DB" falls through to the UnknownDatabase dialog and
                // nothing is copied.
                if (dbFilename.Equals("xnoter.db"))
                {
                    string sourceFile = ofd.FileName; // Full path for source file
                    string destinationFile = Application.StartupPath + "\\xnoter.db";

                    // A failed copy is reported, the notes below are reloaded from whatever
                    // database is already in place and the remembered import folder stays
                    // unchanged.
                    if (CopyDatabase(sourceFile, destinationFile))
                    {
                        // The folder is derived by removing "\xnoter.db", e.g.
                        // "D:\Backups\xnoter.db" becomes "D:\Backups".
                        sp.SaveSettings("LstImp", sourceFile.Replace("\\xnoter.db", ""));
                        txtImport.Text = sourceFile.Replace("\\xnoter.db", "");
                    }

                    main.ReadData();
                    main.SetLabelHintText();
                    main.UpdateSavedList();                    
                }
                else  // Not verify
                {
                    UnknownDatabase u = new UnknownDatabase();
                    u.ShowDialog();
                }
            }            
        }

        /// <summary>
        /// Exports the live database either to backupFolder or to a folder the user browses to,
        /// depending on which radio button is checked. With neither checked, nothing happens.
        /// </summary>
        void btnExport_Click(object sender, EventArgs e)
        {
            if (rbDefaultFolder.Checked)
            {
                // The live database must exist before any copy is tried. Without it the
                // DatabaseNotFound dialog is shown and no setting changes.
                if (File.Exists(Application.StartupPath + "\\xnoter.db"))
                {
                    string sourceFile = Application.StartupPath + "\\xnoter.db";
                    string destinationFile = backupFolder + "\\xnoter.db";

                    // A folder that cannot take the copy, such as the program's own, is reported
                    // and nothing is remembered.
                    if (!CopyDatabase(sourceFile, destinationFile))
                        return;
                    sp.SaveSettings("LstExp", destinationFile.Replace("\\xnoter.db", ""));
                    txtExport.Text = destinationFile.Replace("\\xnoter.db", "");

                    // Setting txtExport.Text can already enable this button through
                    // txtExport_TextChanged. This check covers the case where the text did not
                    // change, so that event did not fire.
                    if (!btnOpenFolder.Enabled)
                    {
                        btnOpenFolder.Enabled = true;
                    }
                }
                else
                {
                    DatabaseNotFound dnf = new DatabaseNotFound();
                    dnf.ShowDialog();
                }
            }
            else if (rbMySelection.Checked)
            {
                // Rooting the browser at MyComputer lets the user pick a folder on any drive, and
                // the new-folder button lets them create one on the spot.
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                fbd.RootFolder = Environment.SpecialFolder.MyComputer;
                fbd.ShowNewFolderButton = true;

                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    if (File.Exists(Application.StartupPath + "\\xnoter.db"))
                    {
                        string sourceFile = Application.StartupPath + "\\xnoter.db";
                        string destinationFile = fbd.SelectedPath + "\\xnoter.db";

                        // As in the default-folder branch, a failed copy returns before "LstExp"
                        // or the text box is touched.
                        if (!CopyDatabase(sourceFile, destinationFile))
                            return;
                        sp.SaveSettings("LstExp", destinationFile.Replace("\\xnoter.db", ""));
                        txtExport.Text = destinationFile.Replace("\\xnoter.db", "");
                    }
                    else
                    {
                        DatabaseNotFound dnf = new DatabaseNotFound();
                        dnf.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Copies the database for import or export and reports a failure. A copy onto itself,
        /// which File.Copy on Mono empties before it fails, is refused. Either kind of separator
        /// may be in the paths.
        /// </summary>
        static bool CopyDatabase(string sourceFile, string destinationFile)
        {
            try
            {
                // Both paths are normalised to full paths and compared ignoring case, so
                // "C:\App\xnoter.db" and "c:\app\.\xnoter.db" count as the same file and are
                // refused. This is what happens when backupFolder resolves to the startup folder.
                if (string.Equals(Path.GetFullPath(sourceFile.Replace('\\', Path.DirectorySeparatorChar)), Path.GetFullPath(destinationFile.Replace('\\', Path.DirectorySeparatorChar)), StringComparison.OrdinalIgnoreCase))
                    throw new IOException("The database cannot be copied onto itself: " + sourceFile);
                // Passing true lets an export replace an earlier backup, and lets an import
                // replace the live database.
                File.Copy(sourceFile, destinationFile, true);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including one from GetFullPath on a malformed path, is shown with
                // its own message. The method then returns false, which callers use to skip saving
                // the folder.
                MessageBox.Show(ex.Message, "Xnoter", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Hands the export folder to the shell only if it still exists. A deleted or empty path
        /// does nothing.
        /// </summary>
        void btnOpenFolder_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(txtExport.Text))
            {
                Process.Start(txtExport.Text);
            }
        }

        void txtExport_TextChanged(object sender, EventArgs e)
        {
            // This only ever enables the button. Text without a backslash leaves it in whatever
            // state it already had.
            if (txtExport.Text.Contains("\\"))
            {
                btnOpenFolder.Enabled = true;
            }
        }

        /// <summary>
        /// Saves "StickiesShuffle" as "1" or "0" straight away. While shuffle is on, the fixed
        /// color choices in panelColors are locked, and they are unlocked again when it is turned
        /// off.
        /// </summary>
        void chkShuffleColors_CheckedChanged(object sender, EventArgs e)
        {            
            if (chkShuffleColors.Checked)
            {
                sp.SaveSettings("StickiesShuffle", "1");
                panelColors.Enabled = false;
            }
            else
            {
                sp.SaveSettings("StickiesShuffle", "0");
                panelColors.Enabled = true;
            }
        }

        void txtMessageThemeRestart_Enter(object sender, EventArgs e)
        {
            // Focus is dropped as soon as this box receives it, so the restart message never holds
            // the form's active control.
            ActiveControl = null;
        }
        
        /// <summary>
        /// Applies the theme chosen in the drop-down: index 0 is light and 1 is classic. Other
        /// indices, such as -1 with no selection, are ignored. A restart happens only if the saved
        /// "app" value differs, so choosing the current theme again does nothing.
        /// </summary>
        void comboThemes_DropDownClosed(object sender, EventArgs e)
        {
            switch (this.comboThemes.SelectedIndex)
            {
                case 0:
                    if (ConfigurationManager.AppSettings["app"] != "light")
                    {
                        // Writes a RESTART value of 1 to reset.ini in the startup folder before
                        // the new theme is saved and the process restarts.
                        App.Configuration.AppConfiguration.Write(Application.StartupPath + "\\reset.ini", "RESTART", "1", "Config");
                        sp.SaveSettings("app", "light");

                        // Application.Restart starts a new instance, and Environment.Exit(0) ends
                        // this one at once, so nothing after this point in the handler or form
                        // runs.
                        Application.Restart();
                        Environment.Exit(0);
                    }
                    break;
                case 1:
                    if (ConfigurationManager.AppSettings["app"] != "classic")
                    {
                        App.Configuration.AppConfiguration.Write(Application.StartupPath + "\\reset.ini", "RESTART", "1", "Config");
                        sp.SaveSettings("app", "classic");

                        Application.Restart();
                        Environment.Exit(0);
                    }
                    break;
            }
        }

        /// <summary>
        /// This keeps the theme field in step with the selection. The drop-down-closed handler
        /// compares against the saved "app" value instead, as Mono raises the two events in the
        /// other order.
        /// </summary>
        void comboThemes_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.comboThemes.SelectedIndex)
            {
                case 0:
                    theme = "light";
                    break;
                case 1:
                    theme = "classic";
                    break;
            }
        }
        
        /// <summary>
        /// Panels are checked in a fixed order: security, sharing, sticky notes, backup. The first
        /// visible one chooses the topic. "OK" on btnOK selects the English help file and "Aceptar"
        /// the Spanish one. Any other button text, no matching panel or a missing .chm file shows
        /// no help.
        /// </summary>
        void Settings_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            if (panelSecurity.Visible)
            {
                switch (btnOK.Text)
                {
                    case "OK":
                        string helpFileEnUs = Application.StartupPath + "\\help\\en-US.chm";

                        if (File.Exists(helpFileEnUs))
                        {
                            Help.ShowHelp(this, helpFileEnUs, HelpNavigator.Topic, "Security.htm");
                        }
                        break;
                    case "Aceptar":
                        string helpFileEsEs = Application.StartupPath + "\\help\\es-ES.chm";

                        if (File.Exists(helpFileEsEs))
                        {
                            Help.ShowHelp(this, helpFileEsEs, HelpNavigator.Topic, "Seguridad.htm");
                        }
                        break;
                }
            }
            else if (panelSharing.Visible)
            {
                switch (btnOK.Text)
                {
                    case "OK":
                        string helpFileEnUs = Application.StartupPath + "\\help\\en-US.chm";

                        if (File.Exists(helpFileEnUs))
                        {
                            Help.ShowHelp(this, helpFileEnUs, HelpNavigator.Topic, "Sharing.htm");
                        }
                        break;
                    case "Aceptar":
                        string helpFileEsEs = Application.StartupPath + "\\help\\es-ES.chm";

                        if (File.Exists(helpFileEsEs))
                        {
                            Help.ShowHelp(this, helpFileEsEs, HelpNavigator.Topic, "Compartir.htm");
                        }
                        break;
                }
            }
            else if (panelStickyNotes.Visible)
            {
                switch (btnOK.Text)
                {
                    case "OK":
                        string helpFileEnUs = Application.StartupPath + "\\help\\en-US.chm";

                        if (File.Exists(helpFileEnUs))
                        {
                            Help.ShowHelp(this, helpFileEnUs, HelpNavigator.Topic, "Stickies.htm");
                        }
                        break;
                    case "Aceptar":
                        string helpFileEsEs = Application.StartupPath + "\\help\\es-ES.chm";

                        if (File.Exists(helpFileEsEs))
                        {
                            Help.ShowHelp(this, helpFileEsEs, HelpNavigator.Topic, "Notas_adhesivas.htm");
                        }
                        break;
                }
            }
            else if (panelBackup.Visible)
            {
                switch (btnOK.Text)
                {
                    case "OK":
                        string helpFileEnUs = Application.StartupPath + "\\help\\en-US.chm";

                        if (File.Exists(helpFileEnUs))
                        {
                            Help.ShowHelp(this, helpFileEnUs, HelpNavigator.Topic, "Database.htm");
                        }
                        break;
                    case "Aceptar":
                        string helpFileEsEs = Application.StartupPath + "\\help\\es-ES.chm";

                        if (File.Exists(helpFileEsEs))
                        {
                            Help.ShowHelp(this, helpFileEsEs, HelpNavigator.Topic, "Base_de_datos.htm");
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Uses the same language rule as the title-bar help, with btnOK's text choosing between
        /// the English and Spanish reset-settings topics. Any other text, or a missing file, shows
        /// nothing.
        /// </summary>
        void buttonResetHelp_Click(object sender, EventArgs e)
        {
            switch (btnOK.Text)
            {
                case "OK":
                    string helpFileEnUs = Application.StartupPath + "\\help\\en-US.chm";

                    if (File.Exists(helpFileEnUs))
                    {
                        Help.ShowHelp(this, helpFileEnUs, HelpNavigator.Topic, "Reset_settings.htm");
                    }
                    break;
                case "Aceptar":
                    string helpFileEsEs= Application.StartupPath + "\\help\\es-ES.chm";

                    if (File.Exists(helpFileEsEs))
                    {
                        Help.ShowHelp(this, helpFileEsEs, HelpNavigator.Topic, "Restablecer_ajustes.htm");
                    }
                    break;
            }            
        }

        /// <summary>
        /// Disposes the designer's components container only on an explicit dispose and only when
        /// it exists, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
