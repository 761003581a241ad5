using System;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    /// <summary>
    /// Carries the choice that ended a map object's grab handles (save, cancel, edit or delete).
    /// </summary>
    public class GrabHandleBoxEventArgs : EventArgs
    {
        public GrabHandleBoxEventArgs(GrabHandleResults contextSelection)
        {
            ContextMenuSelection = contextSelection;
        }

        public GrabHandleResults ContextMenuSelection { get; private set; }
    }
}
