/*
 * Supplies state icons, display images and menu actions for dry-contact inputs. StateImage(int,
 * bool) prefers the live MonitorState of a single selected IDryContact and asks the base class
 * first. If the base class has no image, it falls back to one of three shared static images chosen
 * by the state value. The string overload returns null. RegisterExecutors replaces the base popup
 * view action with VideoCameraPopupViewExecutor and adds association and admin-monitor actions.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    public class DryContactClientComponentBase : PlatformClientComponent
    {
        /// <summary>
        /// These holders are static, so every instance of this component shares them. They are
        /// returned where an Image is expected, so ImageHolder must convert implicitly to Image.
        /// </summary>
        static readonly ImageHolder _imageDryContactNormal = new ImageHolder(() => Properties.Resources.input256);
        static readonly ImageHolder _imageDryContactAlarm = new ImageHolder(() => Properties.Resources.inputActive);
        static readonly ImageHolder _imageDryContactUnknown = new ImageHolder(() => Properties.Resources.inputDisarmed);

        #region SupportServices
        #region Image Handling
        public override System.Drawing.Image StateImage(string stateCode)
        {
            return null;
        }

        /// <summary>
        /// When defaults is false and the only data object is an IDryContact, its MonitorState
        /// replaces the passed value. With zero or several objects, the caller's value is kept. A
        /// non-null base image wins. With defaults true the base lookup is skipped, so passing the
        /// Alarm value returns the alarm image directly. Values outside Normal, Alarm and Unknown
        /// yield null.
        /// </summary>
        public override System.Drawing.Image StateImage(int stateEnumValue, bool defaults)
        {
            Image image = null;
            if (!defaults)
            {
                if (DataObjects.Count == 1)
                {
                    IDryContact dryContact = DataObjects[0] as IDryContact;
                    if (dryContact != null)
                    {
                        stateEnumValue = (int)dryContact.MonitorState;
                    }
                }
                image = base.StateImage(stateEnumValue, defaults);
                if (image != null) return image;
            }

            if ((image == null) || defaults)
            {
                switch ((DryContactMonitorState)stateEnumValue)
                {
                    case DryContactMonitorState.Normal:
                        return _imageDryContactNormal;
                    case DryContactMonitorState.Alarm:
                        return _imageDryContactAlarm;
                    case DryContactMonitorState.Unknown:
                        return _imageDryContactUnknown;
                }
            }
            return null;
        }

        #endregion
        #endregion

        #region Base method override
        /// <summary>
        /// base.RegisterExecutors runs first, so the indexer assignment overwrites its popup view
        /// entry, which is keyed by the PopupViewExecutor type name.
        /// </summary>
        public override void RegisterExecutors()
        {
            base.RegisterExecutors();
            base.Executors[typeof(PopupViewExecutor).ToString()] = new VideoCameraPopupViewExecutor();
            Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
            Executors.Add(AdminMonitorExecutor.MenuID, new AdminMonitorExecutor());
        }
        #endregion

        #region Properties
        public override Icon DisplayIcon
        {
            get { return LanneDex.CrossFire.Client.VideoClientComponents.Properties.Resources.input; }
        }

        public override Image DisplayImage
        {
            get { return LanneDex.CrossFire.Client.VideoClientComponents.Properties.Resources.input256; }
        }

        /// <summary>
        /// Returns null here. It is virtual, so a derived component can report a server type.
        /// </summary>
        public virtual Type ServerType
        {
            get { return null; }
        }
        #endregion
    }
}
