/*
 * Event handlers for a settings window. Most checkboxes, radio buttons, combo boxes, colour panels
 * and buttons turn a user choice into a short key and a string value passed to sp.SaveSettings, or
 * into a value under registry_path in the Windows registry. The startup and desktop shortcut
 * options work with shortcut files instead. Several handlers also enable or disable a dependent
 * panel so its child controls follow the choice. Turning off the password, turning off
 * unauthorized-access blocking, resetting and editing recovery questions open a modal dialog that
 * receives this form; after it closes, the handler reads a field such as isAuthOff, avoidUnauth,
 * resetAllowed, resetAll or canChangeRecQuestions and sets it back to false. A tree view picks
 * which of eight option panels is visible, and the letter combos refuse a letter that another
 * combo already shows.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Win32;
using System.Reflection;
using System.Drawing;
using App.Configuration;
using System.IO;
using System.Linq;
using App.Helper;
namespace xnoter
{
    public partial class Settings : DevExpress.XtraEditors.XtraForm
    {




        //window
        private void chkConfirmExit_CheckedChanged(object sender, EventArgs e)
        {
            //confirm exit

            if (chkConfirmExit.Checked == true)
            {
                // Checked maps to "1" and unchecked to "0" under "xt". Other options in this form
                // use "true"/"false", or "TRUE"/"FALSE" in the registry, so each key keeps its own
                // spelling.
                sp.SaveSettings("xt", "1");
            }
            else
            {
                sp.SaveSettings("xt", "0");
            }

        }

        /// <summary>
        /// Resets the text font to Trebuchet MS, size 12, Regular. The three values go to
        /// sp.SaveSettings as strings, the text boxes and preview show them, and ListBox controls
        /// inside main get the same font. The bold-title box is cleared because a Regular style
        /// cannot meet the check in chkBoldOnTitle_CheckedChanged, which needs txtStyle to read
        /// Bold.
        /// </summary>
        private void btnRestoreFont_Click(object sender, EventArgs e)
        {
            // Size and style are passed as the strings "12" and "Regular". txtSize must later hold
            // a whole number, because the font code below and chkBoldOnTitle_CheckedChanged read
            // it with int.Parse.
            sp.SaveSettings("Font", "Trebuchet MS");
            sp.SaveSettings("Size", "12");
            sp.SaveSettings("Style", "Regular");
            txtFont.Text = "Trebuchet MS";
            txtSize.Text = "12";
            txtStyle.Text = "Regular";
            // The text boxes are filled before this line. If clearing the box raises
            // chkBoldOnTitle_CheckedChanged, its else branch passes "TBold" "0" and builds the
            // ListBox font from the new default name and size.
            chkBoldOnTitle.Checked = false;

            //set for preview label
            txtPreview.Font = new Font("Trebuchet MS", 12, FontStyle.Regular);


            //update format of note session
           
            foreach (Control c in this.main.Controls)
            {
                // int.Parse reads txtSize, which was just set to "12", so each matching ListBox
                // gets Trebuchet MS at 12 points, the unit of this Font constructor.
                if (c is ListBox)
                {
                    // Only ListBox controls placed directly in main are updated, not nested ones.
                    c.Font = new Font(txtFont.Text, int.Parse(txtSize.Text), FontStyle.Regular);
                }
            }

        }



        //-----text

        //what to do when close

        private void rbMinimize_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing to minimize passes "1" under "Minimize" and enables
            // panelWhileRunningTaskIcon. rbExit_CheckedChanged passes "0" and disables the same
            // panel, so the panel's state follows whichever of the two handlers ran last.
            sp.SaveSettings("Minimize", "1");
            panelWhileRunningTaskIcon.Enabled = true;
        }

        private void rbExit_CheckedChanged(object sender, EventArgs e)
        {
            sp.SaveSettings("Minimize", "0");
            panelWhileRunningTaskIcon.Enabled = false;
        }
        //sharing
        private void chkShareWithAttachments_CheckedChanged(object sender, EventArgs e)
        {
            // The attachment flag gates three controls together: chkPreviewBeforeSend,
            // chkDeleteWhenSent and panelShareWithAtt are enabled with "att" "1" and disabled with
            // "att" "0". Disabling them does not change their own checked values, and their
            // handlers are not run from here.
            if (chkShareWithAttachments.Checked == true)
            {
                //enabled

                sp.SaveSettings("att", "1");
                chkPreviewBeforeSend.Enabled = true;
                chkDeleteWhenSent.Enabled = true;
                panelShareWithAtt.Enabled = true;
            }
            else
            {
                //disabled
                sp.SaveSettings("att", "0");

                chkPreviewBeforeSend.Enabled = false;
                chkDeleteWhenSent.Enabled = false;
                panelShareWithAtt.Enabled = false;
            }
        }
        private void labelShowRunning_Click(object sender, EventArgs e)
        {

        }
        private void chkSignature_CheckedChanged(object sender, EventArgs e)
        {

            // Only the Checked and Unchecked states are handled. An Indeterminate state matches no
            // case, so nothing is passed for "sgn" and panelSignature keeps its current enabled
            // state.
            switch (chkSignature.CheckState)
            {
                case CheckState.Checked:
                    sp.SaveSettings("sgn", "1");
                    panelSignature.Enabled = true;
                    break;

                case CheckState.Unchecked:
                    sp.SaveSettings("sgn", "0");
                    panelSignature.Enabled = false;
                    break;
            }

        }
        /// <summary>
        /// The two output-folder radio buttons share the key "outFldr": this one writes "default"
        /// and rbMySelection_CheckedChanged writes "user".
        /// </summary>
        private void rbDefaultFolder_CheckedChanged(object sender, EventArgs e)
        {
            sp.SaveSettings("outFldr", "default");
        }
        private void rbMySelection_CheckedChanged(object sender, EventArgs e)
        {
            sp.SaveSettings("outFldr", "user");
        }
        private void chkPreviewBeforeSend_CheckedChanged(object sender, EventArgs e)
        {
            // Written as the strings "true" and "false" rather than "1"/"0". An Indeterminate
            // state writes nothing.
            switch (chkPreviewBeforeSend.CheckState)
            {

                case CheckState.Checked:
                    sp.SaveSettings("Preview", "true");
                    break;

                case CheckState.Unchecked:
                    sp.SaveSettings("Preview", "false");
                    break;
            }


        }

        //when sent
        private void chkDeleteWhenSent_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the preview option, under the key "deleteSent", with Indeterminate
            // again writing nothing.
            switch (chkDeleteWhenSent.CheckState)
            {
             case CheckState.Checked:
             sp.SaveSettings("deleteSent", "true"); break;

             case CheckState.Unchecked:
             sp.SaveSettings("deleteSent", "false"); break;
            }
        }



        //---others

        private void chkRunWithWin_CheckedChanged(object sender, EventArgs e)
        {
            // Checking creates a startup shortcut through Shortcuts.CreateStartupShortcut and
            // unchecking removes it. Both calls use the same name, "Xnoter", which is what links
            // the removal to the shortcut made here.
            if (chkRunWithWin.Checked == true)
            {
                //set run with windows


                string icon_path = Application.StartupPath + "\\app.ico";

                // The icon path is the startup folder plus app.ico, and this handler does not
                // check that the file exists. The startup folder is passed as the working folder
                // and the running executable's path as the target.
                Shortcuts.CreateStartupShortcut("Xnoter",
                icon_path,
                Application.StartupPath,
                Application.ExecutablePath,
                "Xnoter Shortcut");

            }
            else
            {
                //do not set run with windows

                Shortcuts.RemoveStartupShortcut("Xnoter");
            }


        }

        /// <summary>
        /// Unlike most options here, the password flag is written straight to the registry at
        /// registry_path as the string value AuthSource, "TRUE" or "FALSE". Registry.SetValue
        /// creates the key if it does not exist yet.
        /// </summary>
        private void chkRequirePassword_CheckedChanged(object sender, EventArgs e)
        {
            switch (chkRequirePassword.CheckState)
            {
                case CheckState.Checked:
                // Only Checked and Unchecked are handled, so an Indeterminate state writes nothing
                // to AuthSource.
                Registry.SetValue(registry_path, "AuthSource", "TRUE");
                break;

                case CheckState.Unchecked:
                    // Turning the password off does not happen at once. DeactivateAuth receives
                    // this form and is shown modally, and isAuthOff is read only after that dialog
                    // closes.
                    DeactivateAuth d = new DeactivateAuth(this);
                    d.ShowDialog();
                    if (isAuthOff == true)
                    {
                        // The flag is set back to false so the next uncheck starts from false and
                        // cannot reuse an earlier approval.
                        isAuthOff = false;
                        Registry.SetValue(registry_path, "AuthSource", "FALSE");
                    }

                    else
                    {
                        // Without approval the box is set back to checked. If that raises this
                        // handler again, the Checked case runs and writes "TRUE" once more, so
                        // AuthSource ends as TRUE.
                        chkRequirePassword.Checked = true;
                   }
                break;
             }

        }

        private void chkShortcutCreate_CheckedChanged(object sender, EventArgs e)
        {
            // Checking writes a desktop Internet Shortcut file. Unchecking deletes either kind of
            // Xnoter shortcut found on the desktop.
            if (chkShortcutCreate.Checked == true)
            {

                //set Xnoter icon on the desktop
                string DesktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                // A shortcut is created only when neither Xnoter.lnk nor Xnoter.url is already on
                // the desktop, so an existing shortcut of either kind is never overwritten.
                if (!File.Exists(DesktopPath + "\\Xnoter.lnk") && !File.Exists(DesktopPath + "\\Xnoter.url"))
                {
                    try
                    {
                        // The file is written to SpecialFolder.DesktopDirectory, the file-system
                        // folder that holds desktop items.
                        string systemdesktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                        // The using block closes the writer even if a WriteLine throws. The empty
                        // catch below then swallows the exception, so a failed write leaves the
                        // box checked with no file or only part of one.
                        using (StreamWriter writer = new StreamWriter(systemdesktop + "\\" + "Xnoter.url"))
                        {
                            // Assembly.GetExecutingAssembly().Location is the path of the assembly
                            // holding this code. It is used both as the link target and as the
                            // icon source.
                            string AppPath = Assembly.GetExecutingAssembly().Location;
                            writer.WriteLine("[InternetShortcut]");
                            writer.WriteLine("URL=file:///" + AppPath);
                            writer.WriteLine("IconIndex=0");
                            string icon = AppPath.Replace('\\', '/');
                            writer.WriteLine("IconFile=" + icon);
                        }
                    }
                    catch
                    {
                    }
                }


            }
            else
            {
                // Both deletions share one try. If removing Xnoter.lnk throws, the .url file is
                // not checked and the error is swallowed.
                try
                {
                    string DesktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    if (File.Exists(DesktopPath + "\\Xnoter.lnk"))
                        File.Delete(DesktopPath + "\\Xnoter.lnk");
                    if (File.Exists(DesktopPath + "\\Xnoter.url"))
                        File.Delete(DesktopPath + "\\Xnoter.url");
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Bold titles are allowed only when txtStyle reads exactly "Bold". The comparison is
        /// case-sensitive, so any other style or spelling takes the BoldMessage path.
        /// </summary>
        private void chkBoldOnTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBoldOnTitle.Checked == true)
            {
                if (txtStyle.Text == "Bold")
                {
                    sp.SaveSettings("TBold", "1");
                    foreach (Control c in this.main.Controls)
                    {
                        if (c is ListBox)
                        {
                            // The ListBox font takes txtPreview's current style rather than a
                            // fixed Bold, so the style the preview carries is the one applied.
                            c.Font = new Font(txtFont.Text, int.Parse(txtSize.Text), txtPreview.Font.Style);
                        }
                    }

                }
                else
                {
                    //style is not bold
                    BoldMessage B = new BoldMessage();
                    // BoldMessage is modal, so the box is cleared only after the message closes.
                    // Clearing it may run this handler's else branch, which passes "TBold" "0" and
                    // resets the ListBox fonts to Regular.
                    B.ShowDialog();
                    chkBoldOnTitle.Checked = false;
                }
            }
            else
            {
                // Unchecking always resets the ListBox fonts to Regular with the current name and
                // size. int.Parse throws if txtSize does not hold a whole number.
                sp.SaveSettings("TBold", "0");
                foreach (Control c in this.main.Controls)
                {
                    if (c is ListBox)
                    {
                        c.Font = new Font(txtFont.Text, int.Parse(txtSize.Text), FontStyle.Regular);
                    }
                }
            }
        }












        //-------text--//
        bool isKeySelected = false;
        /// <summary>
        /// The seven key combos work the same way. A letter already shown in any other combo marks an
        /// error on this combo and is not saved. Otherwise the index 0..25 is saved as the letters
        /// A..Z, for example index 13 saves "N".
        /// </summary>
        private void comboNewNote_SelectedIndexChanged(object sender, EventArgs e)
        {
            // String.Equals compares ordinally, so a letter counts as taken as soon as another
            // combo's Text shows it, whether or not that combo's letter was ever passed to
            // sp.SaveSettings.
            String selected = comboNewNote.Text;
            if (selected.Equals(comboImport.Text) || selected.Equals(comboBlankSticky.Text) || selected.Equals(comboFromClipboard.Text) || selected.Equals(comboReminder.Text) || selected.Equals(comboMoreSettings.Text) || selected.Equals(comboFocusMode.Text))
            {
                // isKeySelected is one field shared by all the combo handlers, so it holds only
                // the result of the last check made.
                isKeySelected = true;
            }
            else
            {
                isKeySelected = false;
            }
            if (isKeySelected == true)
            {
                // On a clash this combo gets the error mark and nothing is passed for "NKey". The
                // letter last passed for that key stays in effect even though the combo now shows
                // the clashing letter.
                errorKey.SetError(comboNewNote, Lang.keyAlreadySelected);
            }
            else
            {
                // SelectedIndex 0..25 maps in order to A..Z. An index of -1 (no item selected) or
                // above 25 matches no case, so nothing is passed, but errorKey.Clear below still
                // runs.
                switch (comboNewNote.SelectedIndex)
                {
                    case 0:
                        sp.SaveSettings("NKey", "A");
                        break;
                    case 1:
                        sp.SaveSettings("NKey", "B");
                        break;
                    case 2:
                        sp.SaveSettings("NKey", "C");
                        break;
                    case 3:
                        sp.SaveSettings("NKey", "D");
                        break;
                    case 4:
                        sp.SaveSettings("NKey", "E");
                        break;
                    case 5:
                        sp.SaveSettings("NKey", "F");
                        break;
                    case 6:
                        sp.SaveSettings("NKey", "G");
                        break;

                    case 7:
                        sp.SaveSettings("NKey", "H");
                        break;
                    case 8:
                        sp.SaveSettings("NKey", "I");
                        break;
                    case 9:
                        sp.SaveSettings("NKey", "J");
                        break;
                    case 10:
                        sp.SaveSettings("NKey", "K");
                        break;
                    case 11:
                        sp.SaveSettings("NKey", "L");
                        break;
                    case 12:
                        sp.SaveSettings("NKey", "M");
                        break;
                    case 13:
                        sp.SaveSettings("NKey", "N");
                        break;
                    case 14:
                        sp.SaveSettings("NKey", "O");
                        break;
                    case 15:
                        sp.SaveSettings("NKey", "P");
                        break;
                    case 16:
                        sp.SaveSettings("NKey", "Q");
                        break;
                    case 17:
                        sp.SaveSettings("NKey", "R");
                        break;
                    case 18:
                        sp.SaveSettings("NKey", "S");
                        break;
                    case 19:
                        sp.SaveSettings("NKey", "T");
                        break;
                    case 20:
                        sp.SaveSettings("NKey", "U");
                        break;
                    case 21:
                        sp.SaveSettings("NKey", "V");
                        break;
                    case 22:
                        sp.SaveSettings("NKey", "W");
                        break;
                    case 23:
                        sp.SaveSettings("NKey", "X");
                        break;
                    case 24:
                        sp.SaveSettings("NKey", "Y");
                        break;
                    case 25:
                        sp.SaveSettings("NKey", "Z");
                        break;
                }
                // Clear removes the error marks of every combo, not only this one.
                errorKey.Clear();
            }
        }
        /// <summary>
        /// Same check and A..Z mapping as comboNewNote, under the key "IKey", compared against each
        /// of the other six combos.
        /// </summary>
        private void comboImport_SelectedIndexChanged(object sender, EventArgs e)
        {
            String selected = comboImport.Text;
            if (selected.Equals(comboNewNote.Text) || selected.Equals(comboBlankSticky.Text) || selected.Equals(comboFromClipboard.Text) || selected.Equals(comboReminder.Text) || selected.Equals(comboMoreSettings.Text) || selected.Equals(comboFocusMode.Text))
            {
                isKeySelected = true;
            }
            else
            {
                isKeySelected = false;
            }
            if (isKeySelected == true)
            {
                // On a clash nothing is passed for "IKey", so the letter passed earlier stays in
                // effect.
                errorKey.SetError(comboImport, Lang.keyAlreadySelected);
            }
            else
            {
                switch (comboImport.SelectedIndex)
                {
                    case 0:
                        sp.SaveSettings("IKey", "A");
                        break;
                    case 1:
                        sp.SaveSettings("IKey", "B");
                        break;
                    case 2:
                        sp.SaveSettings("IKey", "C");
                        break;
                    case 3:
                        sp.SaveSettings("IKey", "D");
                        break;
                    case 4:
                        sp.SaveSettings("IKey", "E");
                        break;
                    case 5:
                        sp.SaveSettings("IKey", "F");
                        break;
                    case 6:
                        sp.SaveSettings("IKey", "G");
                        break;

                    case 7:
                        sp.SaveSettings("IKey", "H");
                        break;
                    case 8:
                        sp.SaveSettings("IKey", "I");
                        break;
                    case 9:
                        sp.SaveSettings("IKey", "J");
                        break;
                    case 10:
                        sp.SaveSettings("IKey", "K");
                        break;
                    case 11:
                        sp.SaveSettings("IKey", "L");
                        break;
                    case 12:
                        sp.SaveSettings("IKey", "M");
                        break;
                    case 13:
                        sp.SaveSettings("IKey", "N");
                        break;
                    case 14:
                        sp.SaveSettings("IKey", "O");
                        break;
                    case 15:
                        sp.SaveSettings("IKey", "P");
                        break;
                    case 16:
                        sp.SaveSettings("IKey", "Q");
                        break;
                    case 17:
                        sp.SaveSettings("IKey", "R");
                        break;
                    case 18:
                        sp.SaveSettings("IKey", "S");
                        break;
                    case 19:
                        sp.SaveSettings("IKey", "T");
                        break;
                    case 20:
                        sp.SaveSettings("IKey", "U");
                        break;
                    case 21:
                        sp.SaveSettings("IKey", "V");
                        break;
                    case 22:
                        sp.SaveSettings("IKey", "W");
                        break;
                    case 23:
                        sp.SaveSettings("IKey", "X");
                        break;
                    case 24:
                        sp.SaveSettings("IKey", "Y");
                        break;
                    case 25:
                        sp.SaveSettings("IKey", "Z");
                        break;
                }
                // Clearing after a letter is passed also removes marks on other combos whose clash
                // may still stand, because each combo is checked again only when its own selection
                // changes.
                errorKey.Clear();
            }
        }
        /// <summary>
        /// Same pattern for the key "BSKey".
        /// </summary>
        private void comboBlankSticky_SelectedIndexChanged(object sender, EventArgs e)
        {
            String selected = comboBlankSticky.Text;
            if (selected.Equals(comboImport.Text) || selected.Equals(comboNewNote.Text) || selected.Equals(comboFromClipboard.Text) || selected.Equals(comboReminder.Text) || selected.Equals(comboMoreSettings.Text) || selected.Equals(comboFocusMode.Text))
            {
                isKeySelected = true;
            }
            else
            {
                isKeySelected = false;
            }
            if (isKeySelected == true)
            {
                errorKey.SetError(comboBlankSticky, Lang.keyAlreadySelected);
            }
            else
            {
                // Example: picking index 2 passes "C" under "BSKey", unless another combo's Text
                // equals this combo's Text, in which case the error mark is set instead.
                switch (comboBlankSticky.SelectedIndex)
                {
                    case 0:
                        sp.SaveSettings("BSKey", "A");
                        break;
                    case 1:
                        sp.SaveSettings("BSKey", "B");
                        break;
                    case 2:
                        sp.SaveSettings("BSKey", "C");
                        break;
                    case 3:
                        sp.SaveSettings("BSKey", "D");
                        break;
                    case 4:
                        sp.SaveSettings("BSKey", "E");
                        break;
                    case 5:
                        sp.SaveSettings("BSKey", "F");
                        break;
                    case 6:
                        sp.SaveSettings("BSKey", "G");
                        break;

                    case 7:
                        sp.SaveSettings("BSKey", "H");
                        break;
                    case 8:
                        sp.SaveSettings("BSKey", "I");
                        break;
                    case 9:
                        sp.SaveSettings("BSKey", "J");
                        break;
                    case 10:
                        sp.SaveSettings("BSKey", "K");
                        break;
                    case 11:
                        sp.SaveSettings("BSKey", "L");
                        break;
                    case 12:
                        sp.SaveSettings("BSKey", "M");
                        break;
                    case 13:
                        sp.SaveSettings("BSKey", "N");
                        break;
                    case 14:
                        sp.SaveSettings("BSKey", "O");
                        break;
                    case 15:
                        sp.SaveSettings("BSKey", "P");
                        break;
                    case 16:
                        sp.SaveSettings("BSKey", "Q");
                        break;
                    case 17:
                        sp.SaveSettings("BSKey", "R");
                        break;
                    case 18:
                        sp.SaveSettings("BSKey", "S");
                        break;
                    case 19:
                        sp.SaveSettings("BSKey", "T");
                        break;
                    case 20:
                        sp.SaveSettings("BSKey", "U");
                        break;
                    case 21:
                        sp.SaveSettings("BSKey", "V");
                        break;
                    case 22:
                        sp.SaveSettings("BSKey", "W");
                        break;
                    case 23:
                        sp.SaveSettings("BSKey", "X");
                        break;
                    case 24:
                        sp.SaveSettings("BSKey", "Y");
                        break;
                    case 25:
                        sp.SaveSettings("BSKey", "Z");
                        break;
                }
                errorKey.Clear();
            }
        }
        /// <summary>
        /// Same pattern for "FKey". Its clash check lists comboNewNote last but covers the same six
        /// other combos.
        /// </summary>
        private void comboFocusMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            String selected = comboFocusMode.Text;
            if (selected.Equals(comboImport.Text) || selected.Equals(comboBlankSticky.Text) || selected.Equals(comboFromClipboard.Text) || selected.Equals(comboReminder.Text) || selected.Equals(comboMoreSettings.Text) || selected.Equals(comboNewNote.Text))
            {
                isKeySelected = true;
            }
            else
            {
                isKeySelected = false;
            }
            if (isKeySelected == true)
            {
                errorKey.SetError(comboFocusMode, Lang.keyAlreadySelected);
            }
            else
            {
                switch (comboFocusMode.SelectedIndex)
                {
                    case 0:
                        sp.SaveSettings("FKey", "A");
                        break;
                    case 1:
                        sp.SaveSettings("FKey", "B");
                        break;
                    case 2:
                        sp.SaveSettings("FKey", "C");
                        break;
                    case 3:
                        sp.SaveSettings("FKey", "D");
                        break;
                    case 4:
                        sp.SaveSettings("FKey", "E");
                        break;
                    case 5:
                        sp.SaveSettings("FKey", "F");
                        break;
                    case 6:
                        sp.SaveSettings("FKey", "G");
                        break;

                    case 7:
                        sp.SaveSettings("FKey", "H");
                        break;
                    case 8:
                        sp.SaveSettings("FKey", "I");
                        break;
                    case 9:
                        sp.SaveSettings("FKey", "J");
                        break;
                    case 10:
                        sp.SaveSettings("FKey", "K");
                        break;
                    case 11:
                        sp.SaveSettings("FKey", "L");
                        break;
                    case 12:
                        sp.SaveSettings("FKey", "M");
                        break;
                    case 13:
                        sp.SaveSettings("FKey", "N");
                        break;
                    case 14:
                        sp.SaveSettings("FKey", "O");
                        break;
                    case 15:
                        sp.SaveSettings("FKey", "P");
                        break;
                    case 16:
                        sp.SaveSettings("FKey", "Q");
                        break;
                    case 17:
                        sp.SaveSettings("FKey", "R");
                        break;
                    case 18:
                        sp.SaveSettings("FKey", "S");
                        break;
                    case 19:
                        sp.SaveSettings("FKey", "T");
                        break;
                    case 20:
                        sp.SaveSettings("FKey", "U");
                        break;
                    case 21:
                        sp.SaveSettings("FKey", "V");
                        break;
                    case 22:
                        sp.SaveSettings("FKey", "W");
                        break;
                    case 23:
                        sp.SaveSettings("FKey", "X");
                        break;
                    case 24:
                        sp.SaveSettings("FKey", "Y");
                        break;
                    case 25:
                        sp.SaveSettings("FKey", "Z");
                        break;
                }
                errorKey.Clear();
            }
        }
        /// <summary>
        /// Same pattern for "MKey".
        /// </summary>
        private void comboMoreSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            String selected = comboMoreSettings.Text;
            if (selected.Equals(comboImport.Text) || selected.Equals(comboBlankSticky.Text) || selected.Equals(comboFromClipboard.Text) || selected.Equals(comboReminder.Text) || selected.Equals(comboNewNote.Text) || selected.Equals(comboFocusMode.Text))
            {
                isKeySelected = true;
            }
            else
            {
                isKeySelected = false;
            }
            if (isKeySelected == true)
            {
                errorKey.SetError(comboMoreSettings, Lang.keyAlreadySelected);
            }
            else
            {
                switch (comboMoreSettings.SelectedIndex)
                {
                    case 0:
                        sp.SaveSettings("MKey", "A");
                        break;
                    case 1:
                        sp.SaveSettings("MKey", "B");
                        break;
                    case 2:
                        sp.SaveSettings("MKey", "C");
                        break;
                    case 3:
                        sp.SaveSettings("MKey", "D");
                        break;
                    case 4:
                        sp.SaveSettings("MKey", "E");
                        break;
                    case 5:
                        sp.SaveSettings("MKey", "F");
                        break;
                    case 6:
                        sp.SaveSettings("MKey", "G");
                        break;

                    case 7:
                        sp.SaveSettings("MKey", "H");
                        break;
                    case 8:
                        sp.SaveSettings("MKey", "I");
                        break;
                    case 9:
                        sp.SaveSettings("MKey", "J");
                        break;
                    case 10:
                        sp.SaveSettings("MKey", "K");
                        break;
                    case 11:
                        sp.SaveSettings("MKey", "L");
                        break;
                    case 12:
                        sp.SaveSettings("MKey", "M");
                        break;
                    case 13:
                        sp.SaveSettings("MKey", "N");
                        break;
                    case 14:
                        sp.SaveSettings("MKey", "O");
                        break;
                    case 15:
                        sp.SaveSettings("MKey", "P");
                        break;
                    case 16:
                        sp.SaveSettings("MKey", "Q");
                        break;
                    case 17:
                        sp.SaveSettings("MKey", "R");
                        break;
                    case 18:
                        sp.SaveSettings("MKey", "S");
                        break;
                    case 19:
                        sp.SaveSettings("MKey", "T");
                        break;
                    case 20:
                        sp.SaveSettings("MKey", "U");
                        break;
                    case 21:
                        sp.SaveSettings("MKey", "V");
                        break;
                    case 22:
                        sp.SaveSettings("MKey", "W");
                        break;
                    case 23:
                        sp.SaveSettings("MKey", "X");
                        break;
                    case 24:
                        sp.SaveSettings("MKey", "Y");
                        break;
                    case 25:
                        sp.SaveSettings("MKey", "Z");
                        break;
                }
                errorKey.Clear();
            }
        }
        /// <summary>
        /// Restores the default letters for seven keys: N, I, F, B, S, R and C. All seven are
        /// different, so the restored set has no clash.
        /// </summary>
        private void btnRestoreKeyValues_Click(object sender, EventArgs e)
        {
            error.Clear();
            // isKeySelected is reset because the defaults contain no clash.
            isKeySelected = false;
            // The values are passed before any combo's Text changes. The values passed therefore
            // do not depend on combo handlers that may run while the seven combos change one at a
            // time and briefly show a mix of old and new letters.
            sp.SaveSettings("NKey", "N");
            sp.SaveSettings("IKey", "I");
            sp.SaveSettings("FKey", "F");
            sp.SaveSettings("BSKey", "B");
            sp.SaveSettings("MKey", "S");
            sp.SaveSettings("RKey", "R");
            sp.SaveSettings("CKey", "C");
            comboNewNote.Text = "N";
            comboImport.Text = "I";
            comboFocusMode.Text = "F";
            comboBlankSticky.Text = "B";
            comboMoreSettings.Text = "S";
            comboFromClipboard.Text = "C";
            comboReminder.Text = "R";
        }
        /// <summary>
        /// A reset needs the password first when the value name ActiveScreen exists under
        /// HKEY_CURRENT_USER\Control Panel\Desktop. Without that value only the confirmation dialog
        /// is shown.
        /// </summary>
        private void btnResetSettings_Click(object sender, EventArgs e)
        {
            try
            {
                RegistryKey key = Registry.CurrentUser;
                // OpenSubKey opens the key read-only and returns null if it is missing.
                // GetValueNames would then throw, and the empty catch ends the dialog sequence
                // without a message.
                key = key.OpenSubKey(@"Control Panel\Desktop");
                // Contains is the LINQ extension over the array of value names and compares them
                // with ordinal, case-sensitive equality.
                if (key.GetValueNames().Contains("ActiveScreen") == true)
                {
                    TypePassForReset tp = new TypePassForReset(this);

                    tp.ShowDialog();
                    // resetAllowed is read after TypePassForReset closes and is cleared at once,
                    // so a second click has to pass the password dialog again.
                    if (resetAllowed == true)
                    {
                        resetAllowed = false;
                        ResetSettingsConfirm rc = new ResetSettingsConfirm(this);
                        rc.ShowDialog();
                        // resetAll works the same way for the confirmation. It is cleared before
                        // ResetingSettings runs, so it cannot carry over to a later click.
                        if (resetAll == true) //Yes
                        {
                            resetAll = false;
                            ResetingSettings rs = new ResetingSettings();
                            rs.ShowDialog();
                        }
                    }
                }
                else
                {
                    ResetSettingsConfirm rc = new ResetSettingsConfirm(this);
                    rc.ShowDialog();
                    if (resetAll == true)
                    {
                        resetAll = false;
                        ResetingSettings rs = new ResetingSettings();
                        rs.ShowDialog();
                    }
                }
                key.Close();
            }
            catch
            {
            }
            // The restart check runs after the try/catch on every click, whatever path was taken,
            // including cancel or an exception. Only the exact string "1" read from reset.ini in
            // the startup folder leads to a restart.
            if (AppConfiguration.Read(Application.StartupPath + "\\reset.ini", "RESTART", "Config") == "1")
            {
                // Application.Restart starts a new process; Environment.Exit ends this one, which
                // Mono's Restart leaves running, so nothing after these lines runs.
                Application.Restart();
                Environment.Exit(0);
            }
        }
        //--security

        private void chkAvoidUnauth_CheckedChanged(object sender, EventArgs e)
        {
            // Follows chkRequirePassword_CheckedChanged, but the flag goes to sp.SaveSettings as
            // "UAcc" "1"/"0" instead of the registry. Approval is read from avoidUnauth after
            // DeactivateUnauthorized closes.
            switch (chkAvoidUnauth.CheckState)
            {
                case CheckState.Checked:
                    sp.SaveSettings("UAcc", "1");
                    break;

                case CheckState.Unchecked:
                    DeactivateUnauthorized d = new DeactivateUnauthorized(this);
                    d.ShowDialog();
                    if (avoidUnauth == true)
                    {
                        avoidUnauth = false;
                        sp.SaveSettings("UAcc", "0");
                    }
                    else
                    {
                        // Without approval the box goes back to checked, which may re-enter the
                        // Checked case and pass "UAcc" "1" again.
                        chkAvoidUnauth.Checked = true;
                    }
                    break;
            }
        }
        //--advanced
        //---word export
        private void btnMoreExport_Click(object sender, EventArgs e)
        {
            // WordExportFont, and DeleteOptions below, receive this form and are shown modally.
            // Nothing is read back here after they close.
            WordExportFont w = new WordExportFont(this);
            w.ShowDialog();
        }
        private void btnMoreDelete_Click(object sender, EventArgs e)
        {
            DeleteOptions d = new DeleteOptions(this);
            d.ShowDialog();
        }
        //---shortcut keys session
        private void chkUseShortcutKeys_CheckedChanged(object sender, EventArgs e)
        {
            // Checking passes "SKeys" "true" and enables panelShortcuts. Unchecking passes "false"
            // and disables the panel without changing any letter key.
            if (chkUseShortcutKeys.Checked == true)
            {
                sp.SaveSettings("SKeys", "true");
                panelShortcuts.Enabled = true;
            }
            else
            {
                sp.SaveSettings("SKeys", "false");
                panelShortcuts.Enabled = false;
            }
        }
        //---all settings tree 
        private void tvSettings_AfterSelect(object sender, TreeViewEventArgs e) //shows settings panel
        {
            // Node text is compared with localized Lang strings, so the match follows the current
            // language. The branches are tried in order and the first equal one wins. Each branch
            // shows exactly one of eight panels and hides the other seven. The All Settings node
            // shows panelNotes, the same panel as the Notes group, and a node matching no string
            // leaves every panel as it was.
            if (e.Node.Text == Lang.AllSettings)
            {

                panelText.Visible = false;
                panelSecurity.Visible = false;
               
                panelBackup.Visible = false;
                panelNotes.Visible = true;
                panelAppearance.Visible = false;
                panelSharing.Visible = false;
                panelStickyNotes.Visible = false;
                panelShortcutKeys.Visible = false;
            }
            else if (e.Node.Text == Lang.groupNotes)
            {
                panelText.Visible = false;
                panelSecurity.Visible = false;
                panelBackup.Visible = false;
                panelNotes.Visible = true;
                panelAppearance.Visible = false;
                panelStickyNotes.Visible = false;
                panelSharing.Visible = false;
                panelShortcutKeys.Visible = false;
            }
            else if (e.Node.Text == Lang.groupText)
            {
                panelText.Visible = true;
                panelSecurity.Visible = false;
                panelBackup.Visible = false;
                panelNotes.Visible = false;
                panelAppearance.Visible = false;
                panelStickyNotes.Visible = false;
                panelSharing.Visible = false;
                panelShortcutKeys.Visible = false;
            }
            else if (e.Node.Text == Lang.groupAppearance)
            {
                panelText.Visible = false;
                panelSecurity.Visible = false;
                panelBackup.Visible = false;
                panelNotes.Visible = false;
                panelAppearance.Visible = true;
                panelStickyNotes.Visible = false;
                panelSharing.Visible = false;
                panelShortcutKeys.Visible = false;
            }
            else if (e.Node.Text == Lang.groupSecurity)
            {
                panelText.Visible = false;
                panelSecurity.Visible = true;
                panelBackup.Visible = false;
                panelNotes.Visible = false;
                panelAppearance.Visible = false;
                panelStickyNotes.Visible = false;
                panelSharing.Visible = false;
                panelShortcutKeys.Visible = false;
            }
            else if (e.Node.Text == Lang.groupBackup)
            {
                panelText.Visible = false;
                panelSecurity.Visible = false;
                panelBackup.Visible = true;
                panelNotes.Visible = false;
                panelAppearance.Visible = false;
                panelSharing.Visible = false;
                panelStickyNotes.Visible = false;
                panelShortcutKeys.Visible = false;
            }
            else if (e.Node.Text == Lang.sharing)
            {
                panelText.Visible = false;
                panelSecurity.Visible = false;
                panelBackup.Visible = false;
                panelNotes.Visible = false;
                panelAppearance.Visible = false;
                panelStickyNotes.Visible = false;
                panelShortcutKeys.Visible = false;
                panelSharing.Visible = true;
            }
            else if (e.Node.Text == Lang.groupShortcutKeys)
            {
                panelText.Visible = false;
                panelSecurity.Visible = false;
                panelBackup.Visible = false;
                panelNotes.Visible = false;
                panelStickyNotes.Visible = false;
                panelAppearance.Visible = false;
                panelSharing.Visible = false;
                panelShortcutKeys.Visible = true;
            }
            else if (e.Node.Text == Lang.StickyNotesText)
            {
                panelText.Visible = false;
                panelSecurity.Visible = false;
                panelBackup.Visible = false;
                panelNotes.Visible = false;
                panelStickyNotes.Visible = true;
                panelAppearance.Visible = false;
                panelSharing.Visible = false;
                panelShortcutKeys.Visible = false;

            }
        }




        /// <summary>
        /// ChangePasswordHint is opened modally without a reference to this form, and nothing is
        /// read back afterwards.
        /// </summary>
        private void btnChangePassHint_Click(object sender, EventArgs e) //security
        {
            ChangePasswordHint changePassHint = new ChangePasswordHint();
            changePassHint.ShowDialog();
        }
        private void btnPasswordRecovery_Click(object sender, EventArgs e)
        {
            // Recovery starts only when GetQuestionsCount returns exactly 3. Any other count,
            // including 0, shows the Lang.ZNoQuestionsFound error box instead.
            if (GetQuestionsCount() == 3)
            {
                // VerifyQuestionsAnswers is modal, and this handler reads nothing from it after it
                // closes.
                VerifyQuestionsAnswers verifyQuestionsAnswers = new VerifyQuestionsAnswers();
                verifyQuestionsAnswers.ShowDialog();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Lang.ZNoQuestionsFound, "Xnoter", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnChangeRecoveryQuestions_Click(object sender, EventArgs e)
        {
            // The Recovery app setting picks the flow: "1" opens the question editor directly, and
            // "2" first needs AuthorizeChangeRecoveryQuestions to leave canChangeRecQuestions
            // true. Any other value, or a missing key (null), matches no case and the click does
            // nothing.
            switch (ConfigurationManager.AppSettings["Recovery"])
            {
                case "1":
                    RecoveryQuestions r1 = new RecoveryQuestions();
                    r1.ShowDialog();
                    // SetRecoveryQuestionsState runs only after the modal editor closes, so it
                    // sees whatever state the editor left.
                    SetRecoveryQuestionsState();
                    break;

                case "2":
                    AuthorizeChangeRecoveryQuestions a = new AuthorizeChangeRecoveryQuestions(this);
                    a.ShowDialog();
                    if (canChangeRecQuestions == true) //open for edit
                    {
                        // The approval flag is cleared before the editor opens, so each edit needs
                        // a new approval.
                        canChangeRecQuestions = false;
                        RecoveryQuestions r = new RecoveryQuestions();
                        r.ShowDialog();
                        SetRecoveryQuestionsState();
                    }
                    break;
            }
        }

        /// <summary>
        /// Each colour panel click passes its own index as a string under "StickiesDefaultColor",
        /// "0" here and "1" for panelColor1. The chosen panel gets a Fixed3D border and its
        /// pictCheck image is shown; the other nine panels get FixedSingle and their images are
        /// hidden. Every handler has to set all ten panels, 0 to 9, so that exactly one stays
        /// marked.
        /// </summary>
        private void panelColor0_Click(object sender, EventArgs e)
        {
            sp.SaveSettings("StickiesDefaultColor", "0");
            panelColor0	.BorderStyle = BorderStyle.Fixed3D;
            panelColor1.BorderStyle = BorderStyle.FixedSingle;
            panelColor2.BorderStyle = BorderStyle.FixedSingle;
            panelColor3.BorderStyle = BorderStyle.FixedSingle;
            panelColor4.BorderStyle = BorderStyle.FixedSingle;
            panelColor5.BorderStyle = BorderStyle.FixedSingle;
            panelColor6.BorderStyle = BorderStyle.FixedSingle;
            panelColor7.BorderStyle = BorderStyle.FixedSingle;
            panelColor8.BorderStyle = BorderStyle.FixedSingle;
            panelColor9.BorderStyle = BorderStyle.FixedSingle;
            // After this click pictCheck0 is the only visible check image.
            pictCheck0.Visible = true;
            pictCheck1.Visible =  false;
            pictCheck2.Visible =  false;
            pictCheck3.Visible =  false;
            pictCheck4.Visible =  false;
            pictCheck5.Visible =  false;
            pictCheck6.Visible =  false;
            pictCheck7.Visible =  false;
            pictCheck8.Visible =  false;
            pictCheck9.Visible =  false;
        }

        /// <summary>
        /// Same as panelColor0_Click, with index 1 as the selected colour.
        /// </summary>
        private void panelColor1_Click(object sender, EventArgs e)
        {
            sp.SaveSettings("StickiesDefaultColor", "1");
            panelColor0	.BorderStyle = BorderStyle.FixedSingle;
            panelColor1.BorderStyle = BorderStyle.Fixed3D;
            panelColor2.BorderStyle = BorderStyle.FixedSingle;
            panelColor3.BorderStyle = BorderStyle.FixedSingle;
            panelColor4.BorderStyle = BorderStyle.FixedSingle;
            panelColor5.BorderStyle = BorderStyle.FixedSingle;
            panelColor6.BorderStyle = BorderStyle.FixedSingle;
            panelColor7.BorderStyle = BorderStyle.FixedSingle;
            panelColor8.BorderStyle = BorderStyle.FixedSingle;
            panelColor9.BorderStyle = BorderStyle.FixedSingle;
            pictCheck0.Visible = false;
            pictCheck1.Visible = true;
            pictCheck2.Visible = false;
            pictCheck3.Visible = false;
            pictCheck4.Visible = false;
            pictCheck5.Visible = false;
            pictCheck6.Visible = false;
            pictCheck7.Visible = false;
            pictCheck8.Visible = false;
            pictCheck9.Visible = false;
        }
    }
}
