using System;

namespace MapConversion
{
    /// <summary>
    /// Smart Icon Event Arguments class
    /// </summary>
    public class SmartIconEventArgs : EventArgs
    {
        /// <summary>
        /// Carries the icon that raised the event together with the grab-handle result chosen for
        /// it.
        /// </summary>
        private SmartIcon _smarticon;
        private GrabHandleResults _contextselection;

        /// <summary>
        /// Smart Icon Constructor
        /// </summary>
        public SmartIconEventArgs(SmartIcon sm, GrabHandleResults ghresults)
        {
            this._smarticon = sm;
            this._contextselection = ghresults;
        }

        /// <summary>
        /// To get the smart icon
        /// </summary>
        public SmartIcon TheSmartIcon
        {
            get { return this._smarticon; }
        }

        /// <summary>
        /// To get the grab handle results
        /// </summary>
        public GrabHandleResults IconResult
        {
            get { return this._contextselection; }
        }
    }
}
