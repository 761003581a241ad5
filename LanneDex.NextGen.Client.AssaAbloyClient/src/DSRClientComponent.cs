/*
 * Client component for DoorServiceRouter objects: it supplies their edit control, adjusts which
 * executors are offered, and picks a state icon. RegisterExecutors runs the base registration
 * first. It then adds the resync and discover-reader executors only if they are absent, adds
 * show-association without a check, and removes three view executors. StateImage prefers the base
 * image for a single selected router's live MonitorState. Otherwise it falls back to icons built
 * into this assembly.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.AssaAbloyClient
{
    /// <summary>
    /// DefaultVerb names the edit executor as the default action, and IconResourceName selects the
    /// "DSR" icon.
    /// </summary>
    [ClientComponent(typeof(DoorServiceRouter), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "DSR")]
    public sealed class DSRClientComponent : ClientComponents.ProductClientComponent
    {
        #region Component creation

        [ClientComponentEditUI]
        public Control ClientComponentEditUI => new DSREditControl();

        #endregion

        #region Public Member

        public override void RegisterExecutors()
        {
            // Base registration runs first, so the Contains checks and the removals below act on
            // the set it has built.
            base.RegisterExecutors();

            if (!Executors.Contains(ResyncDoorServiceRouterExecutor.MenuID))
            {
                Executors.Add(ResyncDoorServiceRouterExecutor.MenuID, new ResyncDoorServiceRouterExecutor());
            }

            if (!Executors.Contains(DiscoverReaderExecutor.MenuID))
            {
                Executors.Add(DiscoverReaderExecutor.MenuID, new DiscoverReaderExecutor());
            }

            Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
            // Drops the popup, current-tab and plain view executors, so they are not offered for a
            // router.
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
        }

        #endregion

        /// <summary>
        /// With defaults false, a matching base image wins; when there is none, or defaults is
        /// true, the state value is mapped to a local icon.
        /// </summary>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            Image stateImage = null;

            if (!defaults)
            {
                // Only when exactly one object is selected is its MonitorState used. With zero or
                // several objects, or a non-router, the caller's stateEnumValue stands.
                if (DataObjects.Count == 1)
                {
                    if (DataObjects[0] is DoorServiceRouter dsr)
                    {
                        stateEnumValue = (int)(dsr).MonitorState;
                    }
                }

                stateImage = base.StateImage(stateEnumValue, defaults);

                if (stateImage != null)
                {
                    return stateImage;
                }

            }

            // Reached only when defaults is true or the base gave no image.
            if (stateImage == null || defaults)
            {
                try
                {
                    // Example: MonitorState Online with no base image returns DSROnline. A value
                    // matching none of the six checks returns DSRUnknown.
                    if ((DoorServiceRouterMonitorState)stateEnumValue == DoorServiceRouterMonitorState.Online)
                    {
                        return Properties.Resources.DSROnline;
                    }

                    if ((DoorServiceRouterMonitorState)stateEnumValue == DoorServiceRouterMonitorState.CommFail)
                    {
                        return Properties.Resources.DSRCommFail;
                    }

                    if ((DoorServiceRouterMonitorState)stateEnumValue == DoorServiceRouterMonitorState.DownloadComplete)
                    {
                        return Properties.Resources.DSRDownloadCompleted;
                    }

                    if ((DoorServiceRouterMonitorState)stateEnumValue == DoorServiceRouterMonitorState.DownloadInProgress)
                    {
                        return Properties.Resources.DSRDownloadPending;
                    }

                    if ((DoorServiceRouterMonitorState)stateEnumValue == DoorServiceRouterMonitorState.DownloadError)
                    {
                        return Properties.Resources.DSRDownloadError;
                    }

                    if ((DoorServiceRouterMonitorState)stateEnumValue == DoorServiceRouterMonitorState.Disabled)
                    {
                        return Properties.Resources.DSRDisabled;
                    }

                    return Properties.Resources.DSRUnknown;
                }
                catch { }
            }

            // Reached only if an exception was thrown inside the try block.
            return null;
        }
    }
}
