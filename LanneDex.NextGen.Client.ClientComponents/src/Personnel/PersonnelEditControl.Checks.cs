// PersonnelEditControl members its code calls whose bodies were not shipped, written from their callers and the
// code beside them: the trimming of the name boxes before a save, the check of the person's whole-number boxes
// (Int1 to Int9), and the badging tab's card row
// entry (the row's credential gives the badge layout that printing and enrolment use, and the buttons follow it).
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    public partial class PersonnelEditControl : System.Windows.Forms.UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ICrossfireUserControl
    {
        /// <summary>
        /// True when the box is empty (the field then takes its default) or holds a 64-bit whole
        /// number; otherwise the box's tab is shown, the box marked with the error, and false returned.
        /// </summary>
        private bool ValidateInt64TextBox(System.Windows.Forms.TextBox textBox)
        {
            if (textBox == null) return true;
            string text = textBox.Text.Trim();
            if (text.Length == 0 || NextGenUtilities.ValidateInt64Value(text).ValidationResult == NextGenUtilities.IntegerValidationResult.Valid)
            {
                PersonnelErrorProvider.SetError(textBox, string.Empty);
                return true;
            }
            this.SetSelectedTabPage(textBox);
            PersonnelErrorProvider.SetError(textBox, Resources.InvalidInt64Value);
            return false;
        }

        /// <summary>
        /// Trims the spaces around the first, middle and last name and writes the trimmed names to
        /// the person, so the save's checks see the names as they are stored.
        /// </summary>
        private void TrimNameFields()
        {
            foreach (System.Windows.Forms.TextBox box in new System.Windows.Forms.TextBox[] { textBoxFirstName, textBoxMiddleName, textBoxLastName })
            {
                if (box == null || box.Text == box.Text.Trim()) continue;
                box.Text = box.Text.Trim();
                foreach (System.Windows.Forms.Binding binding in box.DataBindings) binding.WriteValue();
            }
        }

        private void dgvBadgingCards_RowEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            OnBadgingCardsRowEnter(e.RowIndex);
        }

        /// <summary>
        /// The card row entered on the badging tab: its credential's badge layout becomes the one
        /// preview, print and smart card enrolment use (0 when it has none), and preview and print
        /// are enabled only for a card with a layout, each by its privilege.
        /// </summary>
        private void OnBadgingCardsRowEnter(int rowIndex)
        {
            System.Windows.Forms.DataGridView grid = dgvBadgingCards;
            if (rowIndex < 0 || rowIndex >= grid.Rows.Count) return;
            LanneDex.NextGen.Common.SecurityObjects.Credential credential = grid.Rows[rowIndex].Tag as LanneDex.NextGen.Common.SecurityObjects.Credential;
            _selectedBadgeLayoutId = (credential != null && credential.BadgeLayoutId > 0) ? credential.BadgeLayoutId : 0;
            bool hasLayout = _selectedBadgeLayoutId != 0;
            EnableControl(btnPreviewBadge, hasLayout && _hasPrivPreview);
            EnableControl(btnPrintBadge, hasLayout && _hasPrivPrint);
            EnableControl(btnEnrollFingerPrint, credential != null && _hasPrivEnrollFingerprint);
            EnableControl(btnCaptureSignature, _hasPrivSignatureCapture);
            EnableControl(btnEnrollProgramSmartCard, _hasPrivSmartCard);
        }
    }
}
