/*
 * Carries one GrabHandleResults value as event data: the constructor stores it once, and
 * ContextMenuSelection returns it read-only, so handlers cannot change it.
 */
namespace MapConversion
{
    using System;

    public class GrabHandleBoxEventArgs : EventArgs
    {
        // action to perform on the context selected
        private GrabHandleResults _contextselection;

        public GrabHandleBoxEventArgs(GrabHandleResults ghr)
        {
            _contextselection = ghr;
        }

        public GrabHandleResults ContextMenuSelection
        {
            get
            {
                return _contextselection;
            }
        }
    }
}
