using System.Drawing;
using System.Windows.Forms;

namespace WeldeLix.Common
{
    /// <summary>
    /// Checks a live finger on the Lumidigm reader against the card's ANSI 378 fingerprint templates, with the
    /// lowest match score that passes. The Lumidigm reader is a device that is not here and no part of this
    /// program drives it, so no finger is captured and nothing is verified: the dialog says so.
    /// </summary>
    public class FingerVerify : Form
    {
        public bool isVerified;

        public FingerVerify(byte[] template, int minMatchScore)
        {
            ANSI378 fingers = new ANSI378(template);
            Text = "Fingerprint Verification";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 100);
            Label label = new Label
            {
                Location = new Point(12, 12),
                Size = new Size(296, 40),
                Text = "Card fingerprints: " + fingers.Views + ". No Lumidigm reader is available, so the finger cannot be verified."
            };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(233, 65) };
            Controls.AddRange(new Control[] { label, buttonCancel });
            CancelButton = buttonCancel;
        }
    }
}
