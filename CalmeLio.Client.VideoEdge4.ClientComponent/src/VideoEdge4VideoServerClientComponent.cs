/*
 * Serves as the client component for VideoEdge4 video servers: it supplies an edit control, names
 * the camera type, removes three view executors after base registration, and picks state icons.
 * The string overload of StateImage maps known state codes straight to online or offline images.
 * Any other code is passed to the integer overload as -1 with defaults false, which derives the
 * state from a single selected server and falls back to a default map image if no non-negative
 * state results.
 */
namespace CalmeLio.Client.VideoEdge4.ClientComponent
{
    using CalmeLio.Client.VideoEdge4.ClientComponent.Properties;
    using CalmeLio.Common.VideoEdge4.Common;
    using CalmeLio.Common.VideoEdge4.Objects;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Client.VideoClientComponents;
    using LanneDex.CrossFire.Common.VideoObjects;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    [ClientComponent(typeof(VideoEdge4VideoServer), CategoryLevel="Video|VideoEdge4", DefaultVerb="LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor")]
    public sealed class VideoEdge4VideoServerClientComponent : VideoServerClientComponentBase
    {
        [ClientComponentEditUI()]
        public System.Windows.Forms.Control ClientComponentEditUI
        {
            get
            {
                // A new editor control is created on every get.
                return new VideoEdge4VideoServerEditor();
            }
        }

        public override System.Type CameraType
        {
            get
            {
                return typeof(VideoEdge4VideoCamera);
            }
        }

        public override void RegisterExecutors()
        {
            base.RegisterExecutors();
            // These removals run after base registration so they act on what it added, dropping
            // the view, popup-view and current-tab executors and keeping the rest.
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
        }

        public override Image StateImage(string stateCode)
        {
            // Online and Connected codes return the online image, Offline and Reconnecting codes
            // the offline image; all other codes fall through to the selection-based lookup.
            if ((stateCode == "Online") || (stateCode == JournalLogDeviceStateCodes.Connected.ToString()))
            {
                return Resources.VideoServerOnline;
            }
            if ((stateCode == JournalLogDeviceStateCodes.Offline.ToString()) || (stateCode == JournalLogDeviceStateCodes.Reconnecting.ToString()))
            {
                return Resources.VideoServerOffline;
            }
            return this.StateImage(-1, false);
        }

        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            // Only one selected VideoEdge4VideoServer overrides the passed value; with defaults
            // true or another selection count, the caller's value stands. An offline server maps
            // to 2, and an online one uses its MonitorState.
            if (!defaults && (base.DataObjects.Count == 1))
            {
                VideoEdge4VideoServer data = base.DataObjects[0] as VideoEdge4VideoServer;
                if (data != null)
                {
                    if (!data.Online)
                    {
                        stateEnumValue = 2;
                    }
                    else
                    {
                        stateEnumValue = (int) data.MonitorState;
                    }
                }
            }
            // The string overload passes -1: without a single server it stays -1 and gives the
            // default map image, while a single offline server turns it into 2 for the base
            // lookup.
            if (stateEnumValue >= 0)
            {
                return base.StateImage(stateEnumValue, defaults);
            }
            return Resources.VideoServerMapsDefault;
        }
    }
}
