/*
 * Supplies the client-side behaviour for CCTV switch objects: which state icon to show and which
 * actions are offered. StateImage prefers the live monitor state of a single bound switch and the
 * base component's image, then falls back to the static images held here. RegisterExecutors takes
 * the base set of executors and drops the view ones, leaving editing as the default verb through
 * the editor control that the edit UI property supplies.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Client.Core;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Client.VideoClientComponents.Properties;
using System.Drawing;
using LanneDex.CrossFire.Client.ClientResources;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    [ClientComponent(typeof(CCTVSwitch), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
        IconResourceName = "CCTVSwitch", ImageResourceName = "cctvMapsDefault", CategoryLevel = "Video|CCTV")]
    class CCTVSwitchClientComponent : PlatformClientComponent
    {
        #region Private class memebers

        /// <summary>
        /// Static, so one set of holders serves every instance of the component; each holder is
        /// given a delegate that reads its image from the resources.
        /// </summary>
        private static readonly ImageHolder _imageCCTVOnline1 = new ImageHolder(() => Resources.cctvOnline1);
        private static readonly ImageHolder _imageCCTVOffline1 = new ImageHolder(() => Resources.cctvOffline1);
        private static readonly ImageHolder _imageCCTVCommFail1 = new ImageHolder(() => Resources.cctvCommFail1);
        private static readonly ImageHolder _imageCCTVUnknown = new ImageHolder(() => Resources.cctvUnknown);

        #endregion

        #region Public methods & properties

        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                // A new editor control is created on every read, so each caller gets a separate
                // instance.
                return new CCTVSwitchEditor();
            }
        }

        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            Image tempImage = null;

            if (defaults == false)
            {
                // The switch's own state replaces the passed value only when exactly one object is
                // bound; with none or several bound, the passed value stands. For example, two
                // bound switches leave the state as given.
                if (DataObjects.Count == 1)
                {
                    ICCTVSwitch cctvSwitch = DataObjects[0] as ICCTVSwitch;

                    if (cctvSwitch != null)
                    {
                        stateEnumValue = (int)cctvSwitch.MonitorState;
                    }
                }

                // An image from the base component wins over the local icons, and only a null
                // result falls through.
                tempImage = base.StateImage(stateEnumValue, defaults);

                if (tempImage != null)
                {
                    return tempImage;
                }
            }

            // Reached when defaults are requested or the base gave no image, and the local icon is
            // then picked from the state value.
            if (tempImage == null || defaults == true)
            {
                try
                {
                    switch ((CCTVSwitchMonitorState)stateEnumValue)
                    {
                        case CCTVSwitchMonitorState.Online:
                            return _imageCCTVOnline1;

                        case CCTVSwitchMonitorState.Offline:
                            return _imageCCTVOffline1;

                        case CCTVSwitchMonitorState.CommFail:
                            return _imageCCTVCommFail1;

                        case CCTVSwitchMonitorState.Unknown:
                            return _imageCCTVUnknown;
                    }
                }
                catch
                {
                }

                // A value matching no switch state is tried as a common image state; a disconnected
                // server and an unknown state are both Offline there and use the offline icon
                // rather than the unknown one.
                try
                {
                    switch ((CommonImageState)stateEnumValue)
                    {
                        case CommonImageState.Offline:
                            return _imageCCTVOffline1;
                    }
                }
                catch
                {

                }
            }

            // A value matching none of the handled cases gives no image.
            return null;
        }

        public override void RegisterExecutors()
        {
            // The base set is registered first so that any view executors among it can then be
            // removed.
            base.RegisterExecutors();

            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
        }

        #endregion
    }
}
