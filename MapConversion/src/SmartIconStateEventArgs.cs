using System;

namespace MapConversion
{
    /// <summary>
    /// Smart Icon State Event Arguments class
    /// </summary>
    public class SmartIconStateEventArgs : EventArgs
    {
        /// <summary>
        /// Carries only the icon whose state changed; there is no extra payload.
        /// </summary>
        private SmartIcon _smarticon;

        /// <summary>
        /// Smart Icon State Constructor
        /// </summary>
        public SmartIconStateEventArgs(SmartIcon sm)
        {
            this._smarticon = sm;
        }

        /// <summary>
        /// Gets SmartIcon
        /// </summary>
        public SmartIcon TheSmartIcon
        {
            get { return this._smarticon; }
        }
    }
}
