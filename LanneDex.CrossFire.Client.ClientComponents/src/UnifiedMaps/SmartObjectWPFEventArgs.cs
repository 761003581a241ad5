using System;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    /// <summary>
    /// Carries a map object together with the grab-handle result that completed its edit (save,
    /// cancel, edit or delete).
    /// </summary>
    [CLSCompliant(false)]
    public class SmartObjectWPFEventArgs : EventArgs
    {
        public SmartObjectWPFEventArgs(SmartObject smartObject, GrabHandleResults result)
        {
            TheSmartObject = smartObject;
            Result = result;
        }

        public SmartObject TheSmartObject { get; private set; }

        public GrabHandleResults Result { get; private set; }
    }
}
