/*
 * Supplies state icons, views and menu actions for video cameras. StateImage(int, bool) prefers
 * the live MonitorState of a single selected IVideoCamera and asks the base class first. If the
 * base class has no image, it falls back to one of four shared static images chosen by the state
 * value; the string overload returns null. RegisterExecutors swaps in the multi-camera popup
 * action and adds association and admin-monitor actions. GetRunTimeDetailsExecutor hands out a
 * PlayExecutor for recorded video.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    public class VideoCameraClientComponentBase : PlatformClientComponent
    {
        /// <summary>
        /// These are static holders shared by all instances. They are returned where an Image is
        /// expected, so ImageHolder converts implicitly to Image.
        /// </summary>
        static readonly ImageHolder _imageCameraRecording = new ImageHolder(() => Properties.Resources.cameraRecording);
        static readonly ImageHolder _imageCameraCommFail = new ImageHolder(() => Properties.Resources.camera_CommFail);
        static readonly ImageHolder _imageCameraAlarm = new ImageHolder(() => Properties.Resources.cameraAlarm);
        static readonly ImageHolder _imageCameraNormal = new ImageHolder(() => Properties.Resources.camera_Normal);

        #region SupportServices
        #region Image Handling
        public override System.Drawing.Image StateImage(string stateCode)
        {
            return null;
        }

        /// <summary>
        /// When defaults is false and the only data object is an IVideoCamera, its MonitorState
        /// replaces the passed value, and a non-null base image is returned as is. For example, one
        /// camera in Recording state with no base image gives the recording image, whatever value
        /// was passed. With defaults true the base lookup is skipped. Values other than Commloss,
        /// Alarm, Recording and Normal yield null.
        /// </summary>
        public override System.Drawing.Image StateImage(int stateEnumValue, bool defaults)
        {
            Image image = null;
            if (!defaults)
            {
                if (DataObjects.Count == 1)
                {
                    IVideoCamera videoCamera = DataObjects[0] as IVideoCamera;
                    if (videoCamera != null)
                    {
                        stateEnumValue = (int)videoCamera.MonitorState;
                    }
                }
                image = base.StateImage(stateEnumValue, defaults);
                if (image != null) return image;
            }

            if ((image == null) || defaults)
            {
                switch ((VideoCameraMonitorState)stateEnumValue)
                {
                    case VideoCameraMonitorState.Commloss:
                        return _imageCameraCommFail;
                    case VideoCameraMonitorState.Alarm:
                        return _imageCameraAlarm;
                    case VideoCameraMonitorState.Recording:
                        return _imageCameraRecording;
                    case VideoCameraMonitorState.Normal:
                        return _imageCameraNormal;
                }
            }
            return null;
        }
        #endregion
        #endregion

        #region Base method overrides
        /// <summary>
        /// The base registration runs first, so the indexer assignment overwrites the popup view
        /// entry keyed by the PopupViewExecutor type name.
        /// </summary>
        public override void RegisterExecutors()
        {
            base.RegisterExecutors();
            base.Executors[typeof(PopupViewExecutor).ToString()] = new VideoCameraPopupViewExecutor();
            Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
            Executors.Add(AdminMonitorExecutor.MenuID, new AdminMonitorExecutor());
        }

        /// <summary>
        /// A new PlayExecutor is created on each call. That executor expects the component's Tag to
        /// hold the recording Guid.
        /// </summary>
        public override IExecutor GetRunTimeDetailsExecutor()
        {
            return new PlayExecutor();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Each read builds a new VideoCameraViewControl, so callers do not share a control
        /// instance.
        /// </summary>
        [ClientComponentStaticViewUI]
        public System.Windows.Forms.Control ClientComponentStaticViewUI
        {
            get { return new VideoCameraViewControl(true); }
        }

        public override Icon DisplayIcon
        {
            get { return LanneDex.CrossFire.Client.VideoClientComponents.Properties.Resources.VideoCamera; }
        }

        public override Image DisplayImage
        {
            get { return Properties.Resources.camera_Normal; }
        }

        /// <summary>
        /// Both properties are virtual defaults: no grid support and no server type unless a
        /// derived component overrides them.
        /// </summary>
        public virtual bool SupportGrid
        {
            get { return false; }
        }

        public virtual Type ServerType
        {
            get { return null; }
        }
        #endregion
    }
}
