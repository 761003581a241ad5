/*
 * Shows a modal dialog that asks for the date and time at which temporary credentials expire, and
 * returns that time or null. DisplayForm builds the form, shows it over the parent and reads the
 * picker only when the dialog ends with OK. The OK button has no DialogResult of its own, so only
 * OkClick can close the dialog with OK, and it does so only after checking the chosen time.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using LanneDex.NextGen.Client.ClientComponents.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.Credentials
{
    /// <summary>
    /// Asks for the date and time at which the temporary credentials being activated expire;
    /// the time must lie in the future.
    /// </summary>
    public class ActivateTemporaryCredentialForm : Form
    {
        private readonly DateTimePicker _expirationPicker = new DateTimePicker();
        private readonly ErrorProvider _errorProvider = new ErrorProvider();

        public ActivateTemporaryCredentialForm()
        {
            Text = Resources.ActivateTemporaryTitle;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(300, 80);

            _expirationPicker.Format = DateTimePickerFormat.Custom;
            // Joins the culture's short date and short time patterns so the picker edits the time
            // as well as the date, for example "M/d/yyyy h:mm tt" under en-US.
            _expirationPicker.CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            // Starting at the current time means OkClick rejects the untouched value, so the user
            // must move it forward.
            _expirationPicker.Value = DateTime.Now;
            _expirationPicker.SetBounds(10, 10, 260, 20);

            Button ok = new Button { Text = Resources.OK };
            ok.SetBounds(134, 45, 75, 23);
            ok.Click += OkClick;
            Button cancel = new Button { Text = Resources.Cancel, DialogResult = DialogResult.Cancel };
            cancel.SetBounds(215, 45, 75, 23);

            Controls.AddRange(new Control[] { _expirationPicker, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The expiration chosen, or null when the dialog is cancelled.</summary>
        public static DateTime? DisplayForm(Form parentForm)
        {
            using (ActivateTemporaryCredentialForm form = new ActivateTemporaryCredentialForm())
            {
                // Cancel, Escape and the title bar close button all end here, so null means no
                // expiration was chosen.
                if (form.ShowDialog(parentForm) != DialogResult.OK)
                {
                    return null;
                }
                return form._expirationPicker.Value;
            }
        }

        private void OkClick(object sender, EventArgs e)
        {
            // Compared at click time, so a value that was in the future when picked but has since
            // passed is rejected and the dialog stays open.
            if (_expirationPicker.Value <= DateTime.Now)
            {
                _errorProvider.SetError(_expirationPicker, Resources.ExpirationTimeInvalid);
                return;
            }
            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
            DialogResult = DialogResult.OK;
        }
    }
}
