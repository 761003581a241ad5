using System;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;

using LanneDex.CrossFire.Client.Core;

namespace LanneDex.CrossFire.Client.ClientComponents.UdfFieldDefs
{
	/// <summary>
	/// Edit control for a user-defined field definition.
	/// </summary>
	public partial class UdfFieldDefEditControl :
		UserControl,
		IClientComponentControlBuilder,
		IClientComponentControlEvents
	{
		// Non-auto-Localized strings
		private static System.Diagnostics.TraceSwitch _traceSwitch = new System.Diagnostics.TraceSwitch("UdfFieldDefComponent", "UdfFieldDefEdit Trace Switch");

		/// <summary>
		/// Callback shape for reacting to a control built for a field; the bool result is left to
		/// the caller to interpret.
		/// </summary>
		public delegate bool OnControlCreated(FieldDescriptor field, Control control);

		/// <summary>
		/// charcterTab and enumerationTab share the value 1, so casting 1 back to this enum cannot
		/// tell the two apart.
		/// </summary>
		private enum tabPage
		{
			generalTab = 0,
			charcterTab = 1,
			enumerationTab = 1,
			enumerationTab2 = 2
		}

		private enum columns
		{
			columnTag,
			columnLabel
		}

		/// <summary>
		/// ToString returns Text so a combo box shows the label while Value carries the stored
		/// string.
		/// </summary>
		private class CustomControlComboboxItem
		{
			public override string ToString()
			{
				return Text;
			}

			public string Text { get; set; }
			public string Value { get; set; }
		}

		/// <summary>
		/// The add button is enabled only for a non-empty value with no space that is not already a
		/// key in _myEnumList2; an empty box leaves the button and error as they were.
		/// </summary>
		private void textBoxEnumValueToAdd_TextChanged(object sender, EventArgs e)
		{
			ComponentErrorProvider.SetError(textBoxEnumValueToAdd, null);
			string newEnumString = textBoxEnumValueToAdd.Text;

			// A space is not a valid character for the value
			if(newEnumString.Contains(" "))
			{
				ComponentErrorProvider.SetError(textBoxEnumValueToAdd, LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.UdfInvalidEnumValue);
				btnAddEnum.Enabled = false;
				return;
			}

			if(!string.IsNullOrEmpty(newEnumString) && !_myEnumList2.Contains(newEnumString))
			{
				ComponentErrorProvider.SetError(textBoxEnumValueToAdd, null);
				btnAddEnum.Enabled = true;
			}
			else
			{
				if(!string.IsNullOrEmpty(newEnumString))
				{
					ComponentErrorProvider.SetError(textBoxEnumValueToAdd, LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.UdfInvalidEnumValueDup);
					btnAddEnum.Enabled = false;
				}
			}
		}

		/// <summary>
		/// The 15-character limit is checked here rather than while typing, so an over-long value
		/// can still enable the button.
		/// </summary>
		private void btnAddEnum_Click(object sender, EventArgs e)
		{
			ComponentErrorProvider.SetError(textBoxEnumValueToAdd, null);

			// Enforce constraint on the value identifier length
			if(textBoxEnumValueToAdd.Text.Length > 15)
			{
				ComponentErrorProvider.SetError(textBoxEnumValueToAdd, LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.UdfInvalidEnumValue);
				return;
			}

			Object newEnum = ClientServerConnection.Instance.CreateObject(typeof(UdfEnumValue));

			UdfEnumValue newEnumValue = newEnum as UdfEnumValue;
			newEnumValue.Name = textBoxEnumValueToAdd.Text;
			// The new value starts with its name as its label in the current language, so the grid
			// and default combo have text to show.
			newEnumValue.TransLateableLabels.SetLabel(_languageID, newEnumValue.Name);

			// Duplicates are rejected silently here as well, since the name is a key in
			// _myEnumList2 and a second Add would throw.
			if(!_myEnumList2.Contains(newEnumValue.Name))
			{
				_fieldDef.Container.Add(newEnumValue);
				AddRow(newEnumValue, _languageID);
				_myEnumList2.Add(newEnumValue.Name, newEnumValue);
				textBoxEnumValueToAdd.Text = "";

				// Reset the enum list
				LoadEnumList(_languageID);

				// Reset the defalut value combo
				UpdateDefaultEnumCombo();

				// Allow the remove button if a row is selected
				if(dgvEnums.SelectedRows.Count > 0)
				{
					btnRemoveEnum.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Rebuilds the default-value choices from _myEnumList2; values whose label is empty in
		/// both the current and parent language are left out of the combo.
		/// </summary>
		private void UpdateDefaultEnumCombo()
		{
			comboBoxDefaultEnum.Items.Clear();
			foreach(Object item in _myEnumList2.Values)
			{
				UdfEnumValue enumItem = (UdfEnumValue)item;
				string enumLabel = enumItem.TransLateableLabels.GetLabel(_languageID, true);
				
				// If the master language does not contain a value (usually English) it is because the enumerated value has newly been
				// added and not saved to the server. Thus the user updates the labels on local copies and the server copy is updated on a
				// proper Save operation. However in the edit control, the local 'server copy' is being used (before it has been saved) so
				// in such cases attempt to find a value in an 'equivalent' 'master' language as specified in the UI.
				if(string.IsNullOrEmpty(enumLabel))
				{
					CultureInfo CI = System.Globalization.CultureInfo.CreateSpecificCulture(_languageID);
					// A parent culture is only tried for IDs longer than two characters, and IDs
					// starting with "cn" are excluded from the fallback.
					if(_languageID.Length > 2 && !_languageID.StartsWith("cn") && CI.Parent != null)
					{
						enumLabel = enumItem.TransLateableLabels.GetLabel(CI.Parent.ToString(), true);	// e.g. use "fr" if "fr_CA" is missing
					}
				}

				if((enumItem != null) && !string.IsNullOrEmpty(enumLabel))
				{
					comboBoxDefaultEnum.Items.Add(new LabeledItem(enumLabel, enumItem.Name));
				}
			}

			// Selection relies on LabeledItem equality matching by item data rather than by label,
			// so the placeholder text "xxx" is never shown.
			comboBoxDefaultEnum.SelectedItem = new LabeledItem("xxx", _fieldDef.DefaultValue);
			// Rebuilding the combo is not a user edit, so the changed flag is cleared.
			comboBoxDefaultEnum.ControlChanged = false;
		}

		private void btnRemoveEnum_Click(object sender, EventArgs e)
		{
			// Any selected rows
			if(dgvEnums.SelectedRows.Count <= 0)
			{
				return;
			}

			// Selected values are only flagged, not removed from the container, so the deletion
			// takes effect on save.
			foreach(DataGridViewRow row in dgvEnums.SelectedRows)
			{
				if(row.Tag != null)
				{
					// Get the UdfEnumValue and mark it for deletion
					UdfEnumValue enumValue = row.Tag as UdfEnumValue;
					enumValue.MarkForDeletion = true;
				}
			}

			// Reload the enum list (resets it from the container)
			LoadEnumList(_languageID);

			// No rows - disable the button
			if(dgvEnums.Rows.Count == 0)
			{
				btnRemoveEnum.Enabled = false;
			}
		}

		/// <summary>
		/// The row Tag holds the UdfEnumValue itself; remove and cell validation read the object
		/// back from it.
		/// </summary>
		private void AddRow(UdfEnumValue enumItem, string languageID)
		{
			int row = dgvEnums.Rows.Add();

			dgvEnums.Rows[row].Tag = enumItem;
			dgvEnums.Rows[row].Cells[(int)columns.columnLabel].Value = enumItem.TransLateableLabels.GetLabel(languageID);
			dgvEnums.Rows[row].Cells[(int)columns.columnTag].Value = enumItem.Name;
		}

		/// <summary>
		/// Clears and refills both the grid and _myEnumList2 from the container, skipping values
		/// marked for deletion, so the two always hold the same names.
		/// </summary>
		private void LoadEnumList(string languageID)
		{
			_myEnumList2.Clear();
			dgvEnums.Rows.Clear();

			foreach(Object item in _fieldDef.Container)
			{
				UdfEnumValue enumValue = item as UdfEnumValue;

				// This dereferences enumValue before the null check below, so the container is
				// expected to hold only UdfEnumValue items.
				enumValue.TransLateableLabels.Name = enumValue.Name;
				if((enumValue != null) && !enumValue.MarkForDeletion)
				{
					AddRow(enumValue, languageID);
					_myEnumList2.Add(enumValue.Name, enumValue);
				}
			}

			UpdateDefaultEnumCombo();
			// A reload is not a user edit, so the grid's changed flag is reset.
			dgvEnums.ControlChanged = false;
		}

		private void dgvEnums_CellValidated(object sender, DataGridViewCellEventArgs e)
		{
			int colIndex = e.ColumnIndex;

			// Ignore header index
			if(e.RowIndex >= 0)
			{
				UdfEnumValue enumItem = dgvEnums.Rows[e.RowIndex].Tag as UdfEnumValue;
				DataGridViewRow row = dgvEnums.Rows[e.RowIndex];

				// Need to update the grid value (label) into the value object if the value was updated
				if(colIndex == (int)columns.columnLabel)
				{
					string labelString = Convert.ToString(row.Cells[(int)columns.columnLabel].Value);
					enumItem.TransLateableLabels.SetLabel(_languageID, labelString);

					// Update the defalut value combo
					UpdateDefaultEnumCombo();
				}
			}
		}

		private void comboBoxDefaultEnum_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(comboBoxDefaultEnum.SelectedIndex >= 0)
			{
				// The field default stores the enum name held in ItemData, not the translated
				// label.
				_fieldDef.DefaultValue = (comboBoxDefaultEnum.SelectedItem as LabeledItem).ItemData as string;
			}
			else
			{
				_fieldDef.DefaultValue = "";
			}
		}

		private void textBoxEnumValueToAdd_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Don't allow a space to be entered.
			if(e.KeyChar == ' ')
			{
				// Replacing the key with a null character discards the space, matching the
				// no-space rule checked in TextChanged.
				e.KeyChar = '\0';
			}
		}

		/// <summary>
		/// Always returns true; a rejection is reported through _maskError, which the
		/// MaskInputRejected handler sets while the test box is assigned.
		/// </summary>
		private bool ValidateMask()
		{
			string strTextToValidate = textBoxDefaultValueChar.Text;
			string strMask = textBoxMask.Text;

			_maskError = false;

			maskedTextBoxTestMask.Text = textBoxDefaultValueChar.Text;
			return true;
		}

		private void maskedTextBoxDefault_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
		{
			_maskError = true;

			// Show different errors if we are saving, or just moving to another text box
			Control rejectedControl = maskedTextBoxTestMask;
			// While saving, the error belongs to the default value box whose text failed the mask;
			// otherwise to the test box the user typed in.
			if(_saving)
			{
				// Set the error on the default value box
				ComponentErrorProvider.SetError(textBoxDefaultValueChar, LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.InvalidMaskValueForDefault);
				rejectedControl = textBoxDefaultValueChar;
			}
			else
			{
				// Set the error on the test mask box
				ComponentErrorProvider.SetError(maskedTextBoxTestMask, LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.InvalidMaskValueForDefault);
			}

			string strErrorToolTip = "";
			string StrErrorFormat = "{0}: {1}";
			// A full mask means the rejected input was extra characters beyond what the mask
			// accepts.
			if(maskedTextBoxTestMask.MaskFull)
			{
				strErrorToolTip = LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.MaskRejectTooMuchData;
			}
			else if(e.Position == maskedTextBoxTestMask.Mask.Length)
			{
				strErrorToolTip = string.Format(StrErrorFormat, e.RejectionHint.ToString(), LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.MaskRejectTooMuchData);
			}
			else
			{
				switch(e.RejectionHint.ToString())
				{
					case "LetterExpected":
						strErrorToolTip = string.Format(StrErrorFormat, e.RejectionHint.ToString(), LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.MaskRejectTooMuchData);
						break;
					case "DigitExpected":
						strErrorToolTip = string.Format(StrErrorFormat, e.RejectionHint.ToString(), LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.MaskRejectDigitExpected);
						break;
					case "InvalidInput":
						strErrorToolTip = string.Format(StrErrorFormat, e.RejectionHint.ToString(), LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.MaskRejectGeneral);
						break;
					case "AlphanumericCharacterExpected":
						strErrorToolTip = string.Format(StrErrorFormat, e.RejectionHint.ToString(), LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.MaskRejectAlphaNumeric);
						break;
					default:
						strErrorToolTip = string.Format(StrErrorFormat, e.RejectionHint.ToString(), LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.MaskRejectGeneral);
						break;
				}
			}

			// Shown 20 pixels above the control for 5000 ms.
			UdfFieldDefToolTip.Show(strErrorToolTip, rejectedControl, 0, -20, 5000);
			// Switches to the mask tab so the error is visible even when it arose on another page.
			SetFocusOnMaskTab();
		}

		private void SetFocusOnMaskTab()
		{
			tabControlUDF.SelectedTab = tabPageCharacterRestrictions;
			tabControlCharRestrictions.SelectedTab = tabPageCharMask;
		}

		private void maskedTextBoxTestMask_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Don't allow a space to be entered.
			if(e.KeyChar == ' ')
			{
				e.KeyChar = '\0';
			}
		}

		private void textBoxMask_TextChanged(object sender, EventArgs e)
		{
			if(!String.IsNullOrEmpty(textBoxMask.Text))
			{
				// Changing the mask clears the test text and locks the plain default box, so the
				// default must come from the test box.
				maskedTextBoxTestMask.Mask = textBoxMask.Text;

				// Enable default button even if there is no change in value to show that unique values can be used
				if(_fieldDef.Uniqueness == UdfUniqueness.NotUnique)
				{
					buttonUseTestAsDefault.Enabled = true;
				}

				maskedTextBoxTestMask.Enabled = true;
				textBoxDefaultValueChar.Enabled = false;
				maskedTextBoxTestMask.DisplayMask = textBoxMask.Text;
				maskedTextBoxTestMask.Text = "";
				maskedTextBoxTestMask.BlankDefaultValue = maskedTextBoxTestMask.Text;
			}
			else
			{
				buttonUseTestAsDefault.Enabled = false;
				maskedTextBoxTestMask.Enabled = false;
			}
		}

		private void buttonUseTestAsDefault_Click(object sender, EventArgs e)
		{
			textBoxDefaultValueChar.Text = maskedTextBoxTestMask.Text;
		}

		private void maskedTextBoxTestMask_TextChanged(object sender, EventArgs e)
		{
			ComponentErrorProvider.SetError(maskedTextBoxTestMask, null);
			if(!String.IsNullOrEmpty(textBoxMask.Text))
			{
				if(_fieldDef.Uniqueness == UdfUniqueness.NotUnique)
				{
					buttonUseTestAsDefault.Enabled = true;
				}
				else
				{
					buttonUseTestAsDefault.Enabled = false;
				}
			}
			else
			{
				buttonUseTestAsDefault.Enabled = false;
			}
			// Clears any title left by an earlier rejection tooltip.
			UdfFieldDefToolTip.ToolTipTitle = "";
		}

		private void btnPredefinedMask_Click(object sender, EventArgs e)
		{
			ChoosePredefinedMaskForm dlg = new ChoosePredefinedMaskForm();
			dlg.StartPosition = FormStartPosition.CenterParent;
			// Both branches build the same all-'L' mask as long as the maximum length, so the
			// dialog ignores any existing mask; for a maximum length of 4 the mask is "LLLL".
			if(string.IsNullOrEmpty(textBoxMask.Text))
			{
				// Assume alphabetic is default
				dlg.MaskSelection = 0;
				dlg.MaxLength = (int)numericUpDownMaxCharLength.Value;

				StringBuilder buildString = new StringBuilder();
				for(var i = 0; i < dlg.MaxLength; i++)
				{
					buildString.Append('L');
				}
				dlg.Mask = buildString.ToString();
			}
			else
			{
				dlg.MaskSelection = 0;

				if(!string.IsNullOrEmpty(numericUpDownMaxCharLength.Value.ToString()))
				{
					dlg.MaxLength = (int)numericUpDownMaxCharLength.Value;

					StringBuilder buildString = new StringBuilder();
					for(var i = 0; i < dlg.MaxLength; i++)
					{
						buildString.Append('L');
					}
					dlg.Mask = buildString.ToString();
				}
			}

			HelpProvider provider = ComponentHelpProvider;
			if(provider != null)
			{
				provider.HelpNamespace = HelpNameSpace;
				provider.SetHelpKeyword(dlg, "Configuration.chm::/User-defined-Fields/Setting_Restrictions_for.htm#mask");
				provider.SetHelpNavigator(dlg, HelpNavigator.Topic);
				provider.SetShowHelp(dlg, true);
			}
			// Pop form, and update mask controls if OK is clicked
			if(dlg.ShowDialog(this) == DialogResult.OK)
			{
				// The dialog's length and mask replace the current ones, and the test text is
				// cleared to fit the new mask.
				numericUpDownMaxCharLength.Value = Convert.ToDecimal(dlg.MaxLength);
				textBoxMask.Text = dlg.Mask;
				maskedTextBoxTestMask.Mask = dlg.Mask;
				textBoxDefaultValueChar.Enabled = false;
				maskedTextBoxTestMask.Text = "";
				maskedTextBoxTestMask.BlankDefaultValue = maskedTextBoxTestMask.Text;
				maskedTextBoxTestMask.DisplayMask = dlg.Mask;
			}
			// A modal form shown with ShowDialog is not disposed on close, so it is disposed here.
			dlg.Dispose();
		}
	}
}
