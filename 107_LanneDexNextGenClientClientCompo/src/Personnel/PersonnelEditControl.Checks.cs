// PersonnelEditControl's check of the person's whole-number boxes (Int1 to Int9), which its validation handlers and
// its save call (its body was not shipped): written from those callers and the credential checks beside them.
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
    }
}
