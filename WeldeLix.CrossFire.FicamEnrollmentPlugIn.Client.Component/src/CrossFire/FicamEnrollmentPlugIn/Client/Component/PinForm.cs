/*
 * Builds a fixed-size dialog in code, with a label, one masked text box and OK and Cancel buttons;
 * the caller shows it, checks the dialog result and then reads Pin.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WeldeLix.CrossFire.FicamEnrollmentPlugIn.Client.Component
{
    /// <summary>
    /// Asks for the card's PIN before a card is read: OK hands on the PIN typed, Cancel stops the read.
    /// </summary>
    public class PinForm : Form
    {
        private readonly TextBox textBoxPin = new TextBox();

        public PinForm()
        {
            Text = "PIN Entry";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(260, 90);

            Label label = new Label { Text = "Card PIN:", Location = new Point(12, 15), AutoSize = true };
            textBoxPin.Location = new Point(80, 12);
            textBoxPin.Width = 168;
            // Shows the system password character in place of each typed character.
            textBoxPin.UseSystemPasswordChar = true;
            Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(92, 52) };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(173, 52) };
            Controls.AddRange(new Control[] { label, textBoxPin, buttonOk, buttonCancel });
            // Enter presses OK and Escape presses Cancel; each button's DialogResult closes the
            // modal form with that result.
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }

        /// <summary>
        /// Returns the text box's text as it stands, which is empty when nothing was typed.
        /// </summary>
        public string Pin
        {
            get { return textBoxPin.Text; }
        }
    }
}
