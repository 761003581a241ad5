/*
 * Declares the contract that a smart-card reader implementation must fill: an abstract SmartCard
 * class covering device setup, fingerprint capture and acceptance, lookup and deletion of stored
 * ids, verification, and card programming. It also defines an internal ordinal scale of capture
 * content levels. Most operations report through RetStatus. Lookups instead return strings, images
 * or ints, and pass extra results back through ref parameters or caller-supplied ArrayLists.
 */
using System.Collections;
using System.Windows.Forms;
using System.Resources;

using System.Drawing;

namespace BiometricLib
{
    /// <summary>
    /// Backed by short and ranked from none at 0 to very high at 5, so levels can be compared
    /// numerically.
    /// </summary>
    internal enum BiiContent : short
    {
        NO_CONTENT      = 0,
        VERYLOW_CONTENT = 1,
        LOW_CONTENT     = 2,
        MEDIUM_CONTENT  = 3,
        HIGH_CONTENT    = 4,
        VERYHIGH_CONTENT = 5,
    }

	public abstract class SmartCard
	{
        public abstract bool VerifyDLL();
        public abstract RetStatus InitComm();
        public abstract RetStatus Capture(int index, bool flag);
        /// <summary>
        /// Returns the message separately from the quality and content values it writes back
        /// through ref.
        /// </summary>
        public abstract string GetCaptureQuality(ref string quality, ref string content);  // the msg to show the user
        public abstract void Quit();
        public abstract RetStatus SetTransportCode();
        public abstract RetStatus GetDeviceInfo();
        public abstract string GetLastError();
        public abstract RetStatus Accept(ArrayList index);
        public abstract Bitmap GetImage(int cardNum, int index);
        public abstract string GetName(int cardNum, int index);
        /// <summary>
        /// Writes into the caller's lists rather than returning new ones, and also hands num back
        /// by ref.
        /// </summary>
        public abstract int GetSpecificIds(ArrayList idList, ArrayList indexList, int id, ref int num);
        public abstract int GetAllIds(ArrayList idList, ArrayList indexList, int cardNum, ref int num);
        public abstract RetStatus DeleteSpecificIds(ArrayList idList, ArrayList indexList, int index);
        public abstract RetStatus DeleteAllIds();
        public abstract RetStatus Verify(int cardNum, int index);
        public abstract RetStatus IsCardPresent();
        public abstract string GetCardInfo(ref int type);
        public abstract int GetCardTemplateInfo(ref string name, ref string cardNumber, ref string[] indexes);
        public abstract RetStatus EraseCard();
        public abstract RetStatus ProgramFinger(int index);
        public abstract RetStatus ProgramWiegand(int index);
        public abstract RetStatus SecureCard();
        public abstract RetStatus InitWiegand();
        public abstract RetStatus Login();
	}
}
