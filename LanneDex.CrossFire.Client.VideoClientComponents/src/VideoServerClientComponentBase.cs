/*
 * Supplies state icons and menu actions for video servers. The string overload of StateImage maps
 * the VideoServerStarted journal code to the online image and leaves other codes to the base
 * class. The int overload prefers the live MonitorState of a single selected VideoServer and asks
 * the base class first. If the base class has no image, it falls back to shared static images for
 * the server states and for two common hold states. RegisterExecutors adds only the association
 * action on top of the base set.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;
using System;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    public class VideoServerClientComponentBase : PlatformClientComponent
    {
        /// <summary>
        /// Static holders shared by all instances, converted implicitly to Image when returned.
        /// </summary>
        static readonly ImageHolder _imageVideoServerMapsDefault = new ImageHolder(() => Properties.Resources.VideoServerMapsDefault);
        static readonly ImageHolder _imageVideoServerOnline = new ImageHolder(() => Properties.Resources.VideoServerOnline);
        static readonly ImageHolder _imageVideoServerOffline = new ImageHolder(() => Properties.Resources.VideoServerOffline);
        static readonly ImageHolder _imageVideoServerUnknown = new ImageHolder(() => Properties.Resources.VideoServerUnknown);

        #region SupportServices
        #region Image Handling
        /// <summary>
        /// stateCode is parsed as a JournalLogNetVideoActivityCode member name or numeric string.
        /// The parse is case-sensitive. An unknown name throws ArgumentException and null throws
        /// ArgumentNullException, so callers must pass a valid code.
        /// </summary>
        public override System.Drawing.Image StateImage(string stateCode)
        {
            if (Convert.ToInt32(Enum.Parse(typeof(JournalLogNetVideoActivityCode), stateCode), CultureInfo.InvariantCulture) == (int)JournalLogNetVideoActivityCode.VideoServerStarted)
            {
                return _imageVideoServerOnline;
            }
            return base.StateImage(stateCode);
        }

        /// <summary>
        /// When defaults is false and the only data object is a VideoServer, its MonitorState
        /// replaces the passed value, and a non-null base image is returned. With defaults true the
        /// base lookup is skipped. Values that are neither server states nor the two hold states
        /// yield null.
        /// </summary>
        public override System.Drawing.Image StateImage(int stateEnumValue, bool defaults)
        {
            Image image = null;
            if (!defaults)
            {
                if (DataObjects.Count == 1)
                {
                    VideoServer videoServer = DataObjects[0] as VideoServer;
                    if (videoServer != null)
                    {
                        stateEnumValue = (int)videoServer.MonitorState;
                    }
                }
                image = base.StateImage(stateEnumValue, defaults);
                if (image != null) return image;
            }

            if ((image == null) || defaults)
            {
                switch ((VideoServerMonitorState)stateEnumValue)
                {
                    case VideoServerMonitorState.Online:
                        return _imageVideoServerOnline;
                    case VideoServerMonitorState.Offline:
                        return _imageVideoServerOffline;
                    case VideoServerMonitorState.Unknown:
                        return _imageVideoServerUnknown;
                }
                // The same integer is then read as a CommonImageState. A value that matched a
                // server state above has already returned. OfflineHold and OntestHold both show
                // the offline image.
                switch ((CommonImageState)stateEnumValue)
                {
                    case CommonImageState.OfflineHold:
                        return _imageVideoServerOffline;
                    case CommonImageState.OntestHold:
                        return _imageVideoServerOffline;
                }
            }
            return null;
        }
        #endregion
        #endregion

        #region Base method overrides
        /// <summary>
        /// Unlike the camera component, this keeps the base popup view executor and only adds the
        /// association action after the base registration.
        /// </summary>
        public override void RegisterExecutors()
        {
            base.RegisterExecutors();
            Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
        }
        #endregion

        #region Properties
        public override Icon DisplayIcon
        {
            get { return LanneDex.CrossFire.Client.VideoClientComponents.Properties.Resources.VideoServer; }
        }

        /// <summary>
        /// Returns the resource directly rather than the cached _imageVideoServerMapsDefault
        /// holder.
        /// </summary>
        public override Image DisplayImage
        {
            get { return Properties.Resources.VideoServerMapsDefault; }
        }

        /// <summary>
        /// Returns null here. It is virtual, so a derived server component can name its camera
        /// type.
        /// </summary>
        public virtual Type CameraType
        {
            get { return null; }
        }
        #endregion
    }
}
