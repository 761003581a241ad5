using System;

namespace MapConversion
{
    /// <summary>
    /// Smart Icon Saving Event Arguments class
    /// </summary>
    public class SmartIconSavingEventArgs : EventArgs
    {
        /// <summary>
        /// Carries only the grab-handle result, without a reference to the icon being saved.
        /// </summary>
        private GrabHandleResults _contextselection;

        /// <summary>
        /// SmartIconSaving Constructor
        /// </summary>
        public SmartIconSavingEventArgs(GrabHandleResults ghresults)
        {
            this._contextselection = ghresults;
        }

        /// <summary>
        /// Gets IconResult
        /// </summary>
        public GrabHandleResults IconResult
        {
            get { return this._contextselection; }
        }
    }
}
