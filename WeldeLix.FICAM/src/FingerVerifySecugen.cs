/*
 * Builds a fixed-size form whose constructor passes the two templates to SecugenWrapper and shows
 * its status. The Verify button runs Verify, which captures into the picture box through DoMatch
 * and sets isVerified from the wrapper's LastErrorNo and LastScore. The caller reads isVerified
 * after OK or Cancel closes the form.
 */
using System.Drawing;
using System.Windows.Forms;
using Pelvevel.Secugen;

namespace WeldeLix.FICAM
{
    /// <summary>
    /// Checks a live finger on the Secugen reader against the card's one or two enrolled fingerprint templates.
    /// Verify captures a finger; it is verified when it matches with a score of at least the lowest match score.
    /// OK closes the dialog with the result in isVerified.
    /// </summary>
    public class FingerVerifySecugen : Form
    {
        /// <summary>
        /// Rewritten on each Verify click, so it holds only the latest attempt, and a later failing
        /// capture clears an earlier pass. OK and Cancel leave it unchanged.
        /// </summary>
        public bool isVerified;

        private readonly SecugenWrapper secugen;
        private readonly int minMatchScore;
        private PictureBox pictureFinger = new PictureBox();
        private readonly Label labelStatus = new Label();

        public FingerVerifySecugen(byte[] finger1, byte[] finger2, int minMatchScore)
        {
            this.minMatchScore = minMatchScore;
            Text = "Fingerprint Verification";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 400);
            pictureFinger.Location = new Point(12, 12);
            pictureFinger.Size = new Size(176, 272);
            pictureFinger.BorderStyle = BorderStyle.FixedSingle;
            pictureFinger.SizeMode = PictureBoxSizeMode.StretchImage;
            labelStatus.Location = new Point(12, 295);
            labelStatus.Size = new Size(276, 55);
            Button buttonVerify = new Button { Text = "Verify", Location = new Point(200, 12) };
            Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(132, 365) };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(213, 365) };
            buttonVerify.Click += delegate { Verify(); };
            Controls.AddRange(new Control[] { pictureFinger, labelStatus, buttonVerify, buttonOk, buttonCancel });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;

            secugen = new SecugenWrapper(finger1, finger2);
            labelStatus.Text = secugen.LastErrorString;
            // Verify stays disabled when the wrapper reports a nonzero error at construction, so
            // DoMatch is never reached in that state.
            buttonVerify.Enabled = secugen.LastErrorNo == 0;
        }

        private void Verify()
        {
            // pictureFinger is passed by ref, so the wrapper may swap in a different PictureBox,
            // which is why that field cannot be readonly.
            secugen.DoMatch(ref pictureFinger);
            // The score must be positive as well as reach the threshold. With minMatchScore 0, a
            // score of 0 still fails. With minMatchScore 40, a score of 40 passes and 39 fails.
            isVerified = secugen.LastErrorNo == 0 && secugen.LastScore > 0 && secugen.LastScore >= minMatchScore;
            labelStatus.Text = secugen.LastErrorNo != 0 ? secugen.LastErrorString
                : isVerified ? "Fingerprint verified (" + secugen.LastScore + ")"
                : "Fingerprint not verified (" + secugen.LastScore + ")";
        }
    }
}
