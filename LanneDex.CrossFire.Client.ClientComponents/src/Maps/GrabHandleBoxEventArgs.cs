using System;

namespace LanneDex.CrossFire.Client.ClientComponents.Maps
{
    /// <summary>
    /// EventArgs passed from an icon to their owner giving the selected context menu item.
    /// </summary>
    public class GrabHandleBoxEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ghr">the selected context menu item</param>
        public GrabHandleBoxEventArgs(GrabHandleResults ghr)
        {
            // The selection is fixed at construction; there is no setter, so handlers cannot
            // change it.
            _contextselection = ghr;
        }

        private GrabHandleResults _contextselection;
        /// <summary>
        /// Gets the selected context menu item.
        /// </summary>
        public GrabHandleResults ContextMenuSelection
        {
            get { return _contextselection; }
        }
    }
}
