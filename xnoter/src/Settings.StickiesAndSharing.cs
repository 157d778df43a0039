/*
 * Event handlers for the stickies, shortcut-key, sharing, account and recovery parts of the
 * settings form. Most of them turn a control change straight into a key and string value written
 * through sp.SaveSettings, so these handlers have no separate apply step. Several also keep
 * sibling controls in step: the colour swatches keep one raised border and one check mark, the
 * format and signature radio buttons enable or hide the panels that go with them, and the two
 * shortcut combos refuse a letter another shortcut combo already shows. Handlers that open modal
 * dialogs read form flags or the app config only after the dialog closes.
 */
using AppFonts;
using App.Configuration;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Configuration;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace xnoter
{
	public partial class Settings : XtraForm
	{
		/// <summary>
		/// Stores swatch index 2 as the default sticky colour, then redraws the whole row. The
		/// chosen panel gets a Fixed3D border and its check picture is shown, while the other nine
		/// panels go back to FixedSingle and their checks are hidden. Every panel is assigned
		/// explicitly, so the row ends consistent no matter which swatch was selected before.
		/// </summary>
		private void panelColor2_Click(object sender, EventArgs e)
		{
			sp.SaveSettings("StickiesDefaultColor", "2");
			panelColor0.BorderStyle = BorderStyle.FixedSingle;
			panelColor1.BorderStyle = BorderStyle.FixedSingle;
			panelColor2.BorderStyle = BorderStyle.Fixed3D;
			panelColor3.BorderStyle = BorderStyle.FixedSingle;
			panelColor4.BorderStyle = BorderStyle.FixedSingle;
			panelColor5.BorderStyle = BorderStyle.FixedSingle;
			panelColor6.BorderStyle = BorderStyle.FixedSingle;
			panelColor7.BorderStyle = BorderStyle.FixedSingle;
			panelColor8.BorderStyle = BorderStyle.FixedSingle;
			panelColor9.BorderStyle = BorderStyle.FixedSingle;
			// Check marks follow the same one-of-ten rule as the borders. Adding a swatch means
			// adding a border line and a check line here and in every sibling handler.
			pictCheck0.Visible = false;
			pictCheck1.Visible = false;
			pictCheck2.Visible = true;
			pictCheck3.Visible = false;
			pictCheck4.Visible = false;
			pictCheck5.Visible = false;
			pictCheck6.Visible = false;
			pictCheck7.Visible = false;
			pictCheck8.Visible = false;
			pictCheck9.Visible = false;
		}

		/// <summary>
		/// Same pattern as the swatch 2 handler, with "3" stored and only panel 3 raised and
		/// checked.
		/// </summary>
		private void panelColor3_Click(object sender, EventArgs e)
		{
			sp.SaveSettings("StickiesDefaultColor", "3");
			panelColor0.BorderStyle = BorderStyle.FixedSingle;
			panelColor1.BorderStyle = BorderStyle.FixedSingle;
			panelColor2.BorderStyle = BorderStyle.FixedSingle;
			panelColor3.BorderStyle = BorderStyle.Fixed3D;
			panelColor4.BorderStyle = BorderStyle.FixedSingle;
			panelColor5.BorderStyle = BorderStyle.FixedSingle;
			panelColor6.BorderStyle = BorderStyle.FixedSingle;
			panelColor7.BorderStyle = BorderStyle.FixedSingle;
			panelColor8.BorderStyle = BorderStyle.FixedSingle;
			panelColor9.BorderStyle = BorderStyle.FixedSingle;
			pictCheck0.Visible = false;
			pictCheck1.Visible = false;
			pictCheck2.Visible = false;
			pictCheck3.Visible = true;
			pictCheck4.Visible = false;
			pictCheck5.Visible = false;
			pictCheck6.Visible = false;
			pictCheck7.Visible = false;
			pictCheck8.Visible = false;
			pictCheck9.Visible = false;
		}

		/// <summary>
		/// Same pattern, storing "5"; only panel 5 and its check picture are marked.
		/// </summary>
		private void panelColor5_Click(object sender, EventArgs e)
		{
			sp.SaveSettings("StickiesDefaultColor", "5");
			panelColor0.BorderStyle = BorderStyle.FixedSingle;
			panelColor1.BorderStyle = BorderStyle.FixedSingle;
			panelColor2.BorderStyle = BorderStyle.FixedSingle;
			panelColor3.BorderStyle = BorderStyle.FixedSingle;
			panelColor4.BorderStyle = BorderStyle.FixedSingle;
			panelColor5.BorderStyle = BorderStyle.Fixed3D;
			panelColor6.BorderStyle = BorderStyle.FixedSingle;
			panelColor7.BorderStyle = BorderStyle.FixedSingle;
			panelColor8.BorderStyle = BorderStyle.FixedSingle;
			panelColor9.BorderStyle = BorderStyle.FixedSingle;
			pictCheck0.Visible = false;
			pictCheck1.Visible = false;
			pictCheck2.Visible = false;
			pictCheck3.Visible = false;
			pictCheck4.Visible = false;
			pictCheck5.Visible = true;
			pictCheck6.Visible = false;
			pictCheck7.Visible = false;
			pictCheck8.Visible = false;
			pictCheck9.Visible = false;
		}

		/// <summary>
		/// Same pattern, storing "6"; only panel 6 and its check picture are marked.
		/// </summary>
		private void panelColor6_Click(object sender, EventArgs e)
		{
			sp.SaveSettings("StickiesDefaultColor", "6");
			panelColor0.BorderStyle = BorderStyle.FixedSingle;
			panelColor1.BorderStyle = BorderStyle.FixedSingle;
			panelColor2.BorderStyle = BorderStyle.FixedSingle;
			panelColor3.BorderStyle = BorderStyle.FixedSingle;
			panelColor4.BorderStyle = BorderStyle.FixedSingle;
			panelColor5.BorderStyle = BorderStyle.FixedSingle;
			panelColor6.BorderStyle = BorderStyle.Fixed3D;
			panelColor7.BorderStyle = BorderStyle.FixedSingle;
			panelColor8.BorderStyle = BorderStyle.FixedSingle;
			panelColor9.BorderStyle = BorderStyle.FixedSingle;
			pictCheck0.Visible = false;
			pictCheck1.Visible = false;
			pictCheck2.Visible = false;
			pictCheck3.Visible = false;
			pictCheck4.Visible = false;
			pictCheck5.Visible = false;
			pictCheck6.Visible = true;
			pictCheck7.Visible = false;
			pictCheck8.Visible = false;
			pictCheck9.Visible = false;
		}

		/// <summary>
		/// Same pattern, storing "7"; only panel 7 and its check picture are marked.
		/// </summary>
		private void panelColor7_Click(object sender, EventArgs e)
		{
			sp.SaveSettings("StickiesDefaultColor", "7");
			panelColor0.BorderStyle = BorderStyle.FixedSingle;
			panelColor1.BorderStyle = BorderStyle.FixedSingle;
			panelColor2.BorderStyle = BorderStyle.FixedSingle;
			panelColor3.BorderStyle = BorderStyle.FixedSingle;
			panelColor4.BorderStyle = BorderStyle.FixedSingle;
			panelColor5.BorderStyle = BorderStyle.FixedSingle;
			panelColor6.BorderStyle = BorderStyle.FixedSingle;
			panelColor7.BorderStyle = BorderStyle.Fixed3D;
			panelColor8.BorderStyle = BorderStyle.FixedSingle;
			panelColor9.BorderStyle = BorderStyle.FixedSingle;
			pictCheck0.Visible = false;
			pictCheck1.Visible = false;
			pictCheck2.Visible = false;
			pictCheck3.Visible = false;
			pictCheck4.Visible = false;
			pictCheck5.Visible = false;
			pictCheck6.Visible = false;
			pictCheck7.Visible = true;
			pictCheck8.Visible = false;
			pictCheck9.Visible = false;
		}

		/// <summary>
		/// Same pattern, storing "8"; only panel 8 and its check picture are marked.
		/// </summary>
		private void panelColor8_Click(object sender, EventArgs e)
		{
			sp.SaveSettings("StickiesDefaultColor", "8");
			panelColor0.BorderStyle = BorderStyle.FixedSingle;
			panelColor1.BorderStyle = BorderStyle.FixedSingle;
			panelColor2.BorderStyle = BorderStyle.FixedSingle;
			panelColor3.BorderStyle = BorderStyle.FixedSingle;
			panelColor4.BorderStyle = BorderStyle.FixedSingle;
			panelColor5.BorderStyle = BorderStyle.FixedSingle;
			panelColor6.BorderStyle = BorderStyle.FixedSingle;
			panelColor7.BorderStyle = BorderStyle.FixedSingle;
			panelColor8.BorderStyle = BorderStyle.Fixed3D;
			panelColor9.BorderStyle = BorderStyle.FixedSingle;
			pictCheck0.Visible = false;
			pictCheck1.Visible = false;
			pictCheck2.Visible = false;
			pictCheck3.Visible = false;
			pictCheck4.Visible = false;
			pictCheck5.Visible = false;
			pictCheck6.Visible = false;
			pictCheck7.Visible = false;
			pictCheck8.Visible = true;
			pictCheck9.Visible = false;
		}

		/// <summary>
		/// Same pattern, storing "9"; only panel 9 and its check picture are marked.
		/// </summary>
		private void panelColor9_Click(object sender, EventArgs e)
		{
			sp.SaveSettings("StickiesDefaultColor", "9");
			panelColor0.BorderStyle = BorderStyle.FixedSingle;
			panelColor1.BorderStyle = BorderStyle.FixedSingle;
			panelColor2.BorderStyle = BorderStyle.FixedSingle;
			panelColor3.BorderStyle = BorderStyle.FixedSingle;
			panelColor4.BorderStyle = BorderStyle.FixedSingle;
			panelColor5.BorderStyle = BorderStyle.FixedSingle;
			panelColor6.BorderStyle = BorderStyle.FixedSingle;
			panelColor7.BorderStyle = BorderStyle.FixedSingle;
			panelColor8.BorderStyle = BorderStyle.FixedSingle;
			panelColor9.BorderStyle = BorderStyle.Fixed3D;
			pictCheck0.Visible = false;
			pictCheck1.Visible = false;
			pictCheck2.Visible = false;
			pictCheck3.Visible = false;
			pictCheck4.Visible = false;
			pictCheck5.Visible = false;
			pictCheck6.Visible = false;
			pictCheck7.Visible = false;
			pictCheck8.Visible = false;
			pictCheck9.Visible = true;
		}

		/// <summary>
		/// Writes the box state as the lowercase strings "true" or "false" rather than a bool,
		/// because SaveSettings takes string values. Any code reading ConfirmStickiesX gets one of
		/// these two spellings.
		/// </summary>
		private void chkConfirmStickiesClose_CheckedChanged(object sender, EventArgs e)
		{
			if (chkConfirmStickiesClose.Checked)
			{
				sp.SaveSettings("ConfirmStickiesX", "true");
			}
			else
			{
				sp.SaveSettings("ConfirmStickiesX", "false");
			}
		}

		/// <summary>
		/// Same pattern as the other swatch handlers, storing "4" and marking only panel 4 and its
		/// check picture.
		/// </summary>
		private void panelColor4_Click(object sender, EventArgs e)
		{
			sp.SaveSettings("StickiesDefaultColor", "4");
			panelColor0.BorderStyle = BorderStyle.FixedSingle;
			panelColor1.BorderStyle = BorderStyle.FixedSingle;
			panelColor2.BorderStyle = BorderStyle.FixedSingle;
			panelColor3.BorderStyle = BorderStyle.FixedSingle;
			panelColor4.BorderStyle = BorderStyle.Fixed3D;
			panelColor5.BorderStyle = BorderStyle.FixedSingle;
			panelColor6.BorderStyle = BorderStyle.FixedSingle;
			panelColor7.BorderStyle = BorderStyle.FixedSingle;
			panelColor8.BorderStyle = BorderStyle.FixedSingle;
			panelColor9.BorderStyle = BorderStyle.FixedSingle;
			pictCheck0.Visible = false;
			pictCheck1.Visible = false;
			pictCheck2.Visible = false;
			pictCheck3.Visible = false;
			pictCheck4.Visible = true;
			pictCheck5.Visible = false;
			pictCheck6.Visible = false;
			pictCheck7.Visible = false;
			pictCheck8.Visible = false;
			pictCheck9.Visible = false;
		}

		/// <summary>
		/// CheckedChanged fires both when the button becomes checked and when it becomes unchecked.
		/// This handler does not test Checked, so it writes "default" every time it fires.
		/// </summary>
		private void rbColorAsDefault_CheckedChanged(object sender, EventArgs e)
		{
			sp.SaveSettings("StickiesColorSet", "default");
		}

		/// <summary>
		/// Like its partner above, this writes "current" on every CheckedChanged without reading
		/// Checked.
		/// </summary>
		private void rbSetColorIndividually_CheckedChanged(object sender, EventArgs e)
		{
			sp.SaveSettings("StickiesColorSet", "current");
		}

		/// <summary>
		/// Writes "false" to UseStickiesOwnFont whenever the event fires, checked or not.
		/// </summary>
		private void rbStickiesSavedNotesFont_CheckedChanged(object sender, EventArgs e)
		{
			sp.SaveSettings("UseStickiesOwnFont", "false");
		}

		/// <summary>
		/// Writes "true" to UseStickiesOwnFont whenever the event fires, checked or not.
		/// </summary>
		private void rbStickiesOwnFont_CheckedChanged(object sender, EventArgs e)
		{
			sp.SaveSettings("UseStickiesOwnFont", "true");
		}

		/// <summary>
		/// Maps the clipboard shortcut combo to a letter stored under CKey. It first compares the
		/// shown text with the six other shortcut combos using a case-sensitive ordinal match. On a
		/// match it shows Lang.keyAlreadySelected beside this combo and returns before saving, so
		/// the previously stored CKey stays in force. Otherwise it turns the selected index into a
		/// letter and clears the error display.
		/// </summary>
		private void comboFromClipboard_SelectedIndexChanged(object sender, EventArgs e)
		{
			string text = comboFromClipboard.Text;

			if (text.Equals(comboImport.Text)
				|| text.Equals(comboBlankSticky.Text)
				|| text.Equals(comboNewNote.Text)
				|| text.Equals(comboReminder.Text)
				|| text.Equals(comboMoreSettings.Text)
				|| text.Equals(comboFocusMode.Text))
			{
				// isKeySelected is a form field that is overwritten on every pass, so it only
				// reflects the most recent combo checked.
				isKeySelected = true;
			}
			else
			{
				isKeySelected = false;
			}

			if (isKeySelected)
			{
				errorKey.SetError(comboFromClipboard, Lang.keyAlreadySelected);
				return;
			}

			// Index i maps to the letter i places after A: index 0 gives "A", index 2 gives "C",
			// and index 25 gives "Z". An index outside 0 to 25, such as -1 when nothing is
			// selected, matches no case, so nothing is saved, but the error is still cleared
			// below.
			switch (comboFromClipboard.SelectedIndex)
			{
				case 0 :
					sp.SaveSettings("CKey", "A");
					break;
				case 1 :
					sp.SaveSettings("CKey", "B");
					break;
				case 2 :
					sp.SaveSettings("CKey", "C");
					break;
				case 3 :
					sp.SaveSettings("CKey", "D");
					break;
				case 4 :
					sp.SaveSettings("CKey", "E");
					break;
				case 5 :
					sp.SaveSettings("CKey", "F");
					break;
				case 6 :
					sp.SaveSettings("CKey", "G");
					break;
				case 7 :
					sp.SaveSettings("CKey", "H");
					break;
				case 8 :
					sp.SaveSettings("CKey", "I");
					break;
				case 9 :
					sp.SaveSettings("CKey", "J");
					break;
				case 10 :
					sp.SaveSettings("CKey", "K");
					break;
				case 11 :
					sp.SaveSettings("CKey", "L");
					break;
				case 12 :
					sp.SaveSettings("CKey", "M");
					break;
				case 13 :
					sp.SaveSettings("CKey", "N");
					break;
				case 14 :
					sp.SaveSettings("CKey", "O");
					break;
				case 15 :
					sp.SaveSettings("CKey", "P");
					break;
				case 16 :
					sp.SaveSettings("CKey", "Q");
					break;
				case 17 :
					sp.SaveSettings("CKey", "R");
					break;
				case 18 :
					sp.SaveSettings("CKey", "S");
					break;
				case 19 :
					sp.SaveSettings("CKey", "T");
					break;
				case 20 :
					sp.SaveSettings("CKey", "U");
					break;
				case 21 :
					sp.SaveSettings("CKey", "V");
					break;
				case 22 :
					sp.SaveSettings("CKey", "W");
					break;
				case 23 :
					sp.SaveSettings("CKey", "X");
					break;
				case 24 :
					sp.SaveSettings("CKey", "Y");
					break;
				case 25 :
					sp.SaveSettings("CKey", "Z");
					break;
			}
			// ErrorProvider.Clear removes every error this provider shows. A valid pick here
			// therefore also removes a conflict warning left on the reminder combo.
			errorKey.Clear();
		}

		/// <summary>
		/// Same check-then-save flow as the clipboard combo, writing RKey. Its conflict list holds
		/// the clipboard combo in place of itself, so these two combos each refuse a letter the
		/// other already shows.
		/// </summary>
		private void comboReminder_SelectedIndexChanged(object sender, EventArgs e)
		{
			string text = comboReminder.Text;

			if (text.Equals(comboImport.Text)
				|| text.Equals(comboBlankSticky.Text)
				|| text.Equals(comboFromClipboard.Text)
				|| text.Equals(comboNewNote.Text)
				|| text.Equals(comboMoreSettings.Text)
				|| text.Equals(comboFocusMode.Text))
			{
				isKeySelected = true;
			}
			else
			{
				isKeySelected = false;
			}

			if (isKeySelected)
			{
				errorKey.SetError(comboReminder, Lang.keyAlreadySelected);
				return;
			}

			// Same index-to-letter table as CKey; index 17, for example, stores "R".
			switch (comboReminder.SelectedIndex)
			{
				case 0 :
					sp.SaveSettings("RKey", "A");
					break;
				case 1 :
					sp.SaveSettings("RKey", "B");
					break;
				case 2 :
					sp.SaveSettings("RKey", "C");
					break;
				case 3 :
					sp.SaveSettings("RKey", "D");
					break;
				case 4 :
					sp.SaveSettings("RKey", "E");
					break;
				case 5 :
					sp.SaveSettings("RKey", "F");
					break;
				case 6 :
					sp.SaveSettings("RKey", "G");
					break;
				case 7 :
					sp.SaveSettings("RKey", "H");
					break;
				case 8 :
					sp.SaveSettings("RKey", "I");
					break;
				case 9 :
					sp.SaveSettings("RKey", "J");
					break;
				case 10 :
					sp.SaveSettings("RKey", "K");
					break;
				case 11 :
					sp.SaveSettings("RKey", "L");
					break;
				case 12 :
					sp.SaveSettings("RKey", "M");
					break;
				case 13 :
					sp.SaveSettings("RKey", "N");
					break;
				case 14 :
					sp.SaveSettings("RKey", "O");
					break;
				case 15 :
					sp.SaveSettings("RKey", "P");
					break;
				case 16 :
					sp.SaveSettings("RKey", "Q");
					break;
				case 17 :
					sp.SaveSettings("RKey", "R");
					break;
				case 18 :
					sp.SaveSettings("RKey", "S");
					break;
				case 19 :
					sp.SaveSettings("RKey", "T");
					break;
				case 20 :
					sp.SaveSettings("RKey", "U");
					break;
				case 21 :
					sp.SaveSettings("RKey", "V");
					break;
				case 22 :
					sp.SaveSettings("RKey", "W");
					break;
				case 23 :
					sp.SaveSettings("RKey", "X");
					break;
				case 24 :
					sp.SaveSettings("RKey", "Y");
					break;
				case 25 :
					sp.SaveSettings("RKey", "Z");
					break;
			}
			// Reached only after the conflict check passed; it also clears any warning on the
			// clipboard combo.
			errorKey.Clear();
		}

		/// <summary>
		/// Saves after each change, so the stored signature tracks the box. Clearing the box also
		/// raises this event and stores an empty string.
		/// </summary>
		private void txtEmailSignature_TextChanged(object sender, EventArgs e)
		{
			sp.SaveSettings("userSgn", txtEmailSignature.Text);
		}

		/// <summary>
		/// Clear runs before the saves and raises TextChanged, which already writes an empty
		/// userSgn. The explicit write below stores the same empty value again, and appSign "true"
		/// records the default choice.
		/// </summary>
		private void rbDefaultEmailSignature_CheckedChanged(object sender, EventArgs e)
		{
			txtEmailSignature.Clear();
			txtEmailSignature.Enabled = false;
			sp.SaveSettings("appSign", "true");
			sp.SaveSettings("userSgn", string.Empty);
		}

		/// <summary>
		/// Re-enables and focuses the box but leaves its text and the stored userSgn unchanged; the
		/// box starts empty if the default option cleared it earlier.
		/// </summary>
		private void rbMyOwnEmailSignature_CheckedChanged(object sender, EventArgs e)
		{
			txtEmailSignature.Enabled = true;
			txtEmailSignature.Focus();
			sp.SaveSettings("appSign", "false");
		}

		/// <summary>
		/// Format 0 disables both the PDF signature and font panels but does not change their
		/// Visible state. Whichever panel the previous format showed stays on screen, now disabled.
		/// </summary>
		private void rbTXT_CheckedChanged(object sender, EventArgs e)
		{
			panelPDFSignature.Enabled = false;
			panelFont.Enabled = false;
			sp.SaveSettings("ShareFormat", "0");
		}

		/// <summary>
		/// Format 1 shows and enables only the signature panel; the font panel is both hidden and
		/// disabled.
		/// </summary>
		private void rbPDF_CheckedChanged(object sender, EventArgs e)
		{
			panelPDFSignature.Enabled = true;
			panelPDFSignature.Visible = true;
			panelFont.Enabled = false;
			panelFont.Visible = false;
			sp.SaveSettings("ShareFormat", "1");
		}

		/// <summary>
		/// Format 2 mirrors format 1: the font panel is shown and enabled, and the signature panel
		/// is hidden and disabled.
		/// </summary>
		private void rbDOCX_CheckedChanged(object sender, EventArgs e)
		{
			panelPDFSignature.Enabled = false;
			panelPDFSignature.Visible = false;
			panelFont.Enabled = true;
			panelFont.Visible = true;
			sp.SaveSettings("ShareFormat", "2");
		}

		/// <summary>
		/// The preview always uses a fixed 9-point regular style. Only the family name from the
		/// combo is stored under WSFont, not the size or style.
		/// </summary>
		private void comboFonts_SelectedIndexChanged(object sender, EventArgs e)
		{
			txtShareFontPreview.Font = new Font(comboFonts.Text, 9, FontStyle.Regular);
			sp.SaveSettings("WSFont", comboFonts.Text);
		}

		/// <summary>
		/// IndexOf returns -1 when the list lacks the name, and setting that index clears the
		/// selection. When the index does change, SelectedIndexChanged already saves WSFont. The
		/// explicit write covers the case where that item was already selected or the name was not
		/// found, so WSFont ends as this name either way.
		/// </summary>
		private void btnDefault_Click(object sender, EventArgs e)
		{
			comboFonts.SelectedIndex = comboFonts.Items.IndexOf("Segoe UI");
			sp.SaveSettings("WSFont", "Segoe UI");
		}

		/// <summary>
		/// Choosing this option stores WinUserSignature as "true" and unlocks the text box. The
		/// existing PDFS value is kept until the box is edited.
		/// </summary>
		private void rbMyOwnPDFSignature_CheckedChanged(object sender, EventArgs e)
		{
			sp.SaveSettings("WinUserSignature", "true");
			txtPDFSignature.Enabled = true;
			txtPDFSignature.Focus();
		}

		/// <summary>
		/// Stores "false", empties PDFS, then clears the box, whose TextChanged writes the empty
		/// PDFS once more. Focus moves to the OK button because the box is disabled right after and
		/// should not keep focus.
		/// </summary>
		private void rbWinUser_CheckedChanged(object sender, EventArgs e)
		{
			sp.SaveSettings("WinUserSignature", "false");
			sp.SaveSettings("PDFS", "");
			txtPDFSignature.Clear();
			txtPDFSignature.Enabled = false;
			ActiveControl = btnOK;
		}

		/// <summary>
		/// Saves PDFS after each change to the box, including the empty value written when the box
		/// is cleared.
		/// </summary>
		private void txtPDFSignature_TextChanged(object sender, EventArgs e)
		{
			sp.SaveSettings("PDFS", txtPDFSignature.Text);
		}

		/// <summary>
		/// Runs a two-step modal flow. The first dialog receives this form, and the createDatabase
		/// flag is read only after it closes. If the flag is set, it is reset and a second dialog
		/// runs, after which databaseCreated decides whether the main window reloads its data.
		/// Resetting each flag before acting keeps a later click from reusing a stale true.
		/// </summary>
		private void btnCreateDatabase_Click(object sender, EventArgs e)
		{
			var createNewDatabase = new CreateNewDatabase(this);
			createNewDatabase.ShowDialog();

			if (createDatabase)
			{
				createDatabase = false;
				var creatingNewDatabase = new CreatingNewDatabase(this);
				creatingNewDatabase.ShowDialog();

				if (databaseCreated)
				{
					databaseCreated = false;
					main.ReadData();
				}
			}
		}

		/// <summary>
		/// Clearing ActiveControl whenever the info box is entered moves focus off it, so the box
		/// does not keep keyboard focus.
		/// </summary>
		private void txtInfo_Enter(object sender, EventArgs e)
		{
			ActiveControl = null;
		}

		/// <summary>
		/// Keeps the main window title and the stored user name in step with the box. With the text
		/// "abc", the title becomes "Xnoter - " plus Lang.welcomeUser plus " abc", and "abc" is
		/// saved. With an empty box, both fall back to the account name from Environment.UserName,
		/// so "user" is not stored empty.
		/// </summary>
		private void txtAppUsername_TextChanged(object sender, EventArgs e)
		{
			if (txtAppUsername.Text.Length > 0)
			{
				main.Text = "Xnoter - " + Lang.welcomeUser + " " + txtAppUsername.Text;
				sp.SaveSettings("user", txtAppUsername.Text);
				return;
			}
			main.Text = "Xnoter - " + Lang.welcomeUser + " " + Environment.UserName;
			sp.SaveSettings("user", Environment.UserName);
		}

		/// <summary>
		/// Opens the recovery questions dialog modally and reads the Recovery app setting only
		/// after it closes. The value "2" switches the button to its change caption and hides all
		/// eight warning links. Any other value, including the null returned for a missing key,
		/// selects the save caption and shows all eight.
		/// </summary>
		private void linkWarningRecQuestions_LinkClicked(object sender,	LinkLabelLinkClickedEventArgs e)
		{
			var recQ = new RecoveryQuestions();
			recQ.ShowDialog();
			// The comparison is an exact string match, so only the two-character-free string "2"
			// itself counts; any variant falls to the else branch.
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
		/// Same dialog and refresh as the first warning link. Whichever warning link is clicked,
		/// the eight links and the button end in the same state.
		/// </summary>
		private void linkWarningRecQuestions_4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			var recQ = new RecoveryQuestions();
			recQ.ShowDialog();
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
		/// Identical to the other warning-link handlers: dialog first, then the Recovery check
		/// decides the caption and link visibility.
		/// </summary>
		private void linkWarningRecQuestions_2_LinkClicked(object sender,	LinkLabelLinkClickedEventArgs e)
		{
			var recQ = new RecoveryQuestions();
			recQ.ShowDialog();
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
		/// Identical flow; the links are refreshed from the config value read after the dialog
		/// closes.
		/// </summary>
		private void linkWarningRecQuestions_3_LinkClicked(object sender,	LinkLabelLinkClickedEventArgs e)
		{
			var recQ = new RecoveryQuestions();
			recQ.ShowDialog();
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
		/// Identical flow to the other warning-link handlers.
		/// </summary>
		private void linkWarningRecQuestions_5_LinkClicked(object sender,	LinkLabelLinkClickedEventArgs e)
		{
			var recQ = new RecoveryQuestions();
			recQ.ShowDialog();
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
		/// Identical flow to the other warning-link handlers.
		/// </summary>
		private void linkWarningRecQuestions_6_LinkClicked(object sender,	LinkLabelLinkClickedEventArgs e)
		{
			var recQ = new RecoveryQuestions();
			recQ.ShowDialog();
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
		/// Identical flow; any change to the refresh rules must be repeated in each warning-link
		/// handler to keep them consistent.
		/// </summary>
		private void linkWarningRecQuestions_7_LinkClicked(object sender,	LinkLabelLinkClickedEventArgs e)
		{
			var recQ = new RecoveryQuestions();
			recQ.ShowDialog();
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
	}
}
