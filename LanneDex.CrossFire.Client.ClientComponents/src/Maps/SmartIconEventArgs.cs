/*
 * Three event argument types for icon events carry a SmartIcon, a GrabHandleResults, or both. Each
 * stores its constructor arguments in private fields and exposes them through getter-only
 * properties, so the values are fixed once raised. They are marked non-CLS-compliant.
 */
using System;

namespace LanneDex.CrossFire.Client.ClientComponents.Maps
{
    //icon events
    [CLSCompliant(false)]
    public class SmartIconEventArgs : EventArgs
    {
        #region Variables

        private SmartIcon _smarticon;
        /// <summary>
        /// Exposed as IconResult.
        /// </summary>
        private GrabHandleResults _contextselection;

        #endregion Variables

        #region Constructor

        /// <summary>
        /// Both values are stored as given, with no null checks.
        /// </summary>
        public SmartIconEventArgs(SmartIcon sm, GrabHandleResults ghresults)
        {
            _smarticon = sm;
            _contextselection = ghresults;
        }
        #endregion Constructor

        #region Properties
        public SmartIcon TheSmartIcon
        {
            get { return _smarticon; }
        }

        public GrabHandleResults IconResult
        {
            get { return _contextselection; }
        }
        #endregion Properties
    }

    //icon events
    [CLSCompliant(false)]
    public class SmartIconStateEventArgs : EventArgs
    {
        #region Variables

        private SmartIcon _smarticon;
        #endregion Variables

        #region Constructor

        /// <summary>
        /// Carries only the icon, with no GrabHandleResults.
        /// </summary>
        public SmartIconStateEventArgs(SmartIcon sm)
        {
            _smarticon = sm;
        }
        #endregion Constructor

        #region Properties
        public SmartIcon TheSmartIcon
        {
            get { return _smarticon; }
        }
      
        
        #endregion Properties
    }


    [CLSCompliant(false)]
    public class SmartIconSavingEventArgs : EventArgs
    {
        #region Variables
        
        private GrabHandleResults _contextselection;

        #endregion Variables

        #region Constructor

        /// <summary>
        /// Carries only the GrabHandleResults, with no icon.
        /// </summary>
        public SmartIconSavingEventArgs(GrabHandleResults ghresults)
        {
            _contextselection = ghresults;
        }
        #endregion Constructor

        #region Properties
        public GrabHandleResults IconResult
        {
            get { return _contextselection; }
        }
        #endregion Properties
    }
}
