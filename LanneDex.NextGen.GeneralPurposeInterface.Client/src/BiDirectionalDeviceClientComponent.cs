using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.GeneralPurposeInterface.Client.Properties;
using LanneDex.NextGen.GeneralPurposeInterface.Objects;
using System.Drawing;
using System.Windows.Forms;

namespace LanneDex.NextGen.GeneralPurposeInterface.Client
{
    /// <summary>
    /// Client Component for the General Purpose Device
    /// </summary>
    [ClientComponent(typeof(BiDirectionalDevice), IconResourceName = "GeneralPurposeDevice", DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", CategoryLevel = "GeneralPurposeInterfaceCategory", UseThisComponentImageForCategory = true)]
    public sealed class BiDirectionalDeviceClientComponent : PlatformClientComponent
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public BiDirectionalDeviceClientComponent()
        {

        }

        /// <summary>
        /// This method is called by the client system to obtain the correct version of the state image to be used to build the "status grid".
        /// </summary>
        /// <param name="stateEnumValue">This is an enum value for the state object and will be passed to the best of the clients ability.</param>
        /// <param name="defaults">True if the image requested is the static or example image and false if it is a live data state image.</param>
        /// <returns>Returns a 16 x 16 pixel color image to use in the status grid.</returns>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            Image image = null;

            if (defaults == false)
            {
                if (DataObjects.Count == 1)
                {
                    // With exactly one selected object that is a device, its live MonitorState
                    // replaces the passed value, so both the base lookup and the fallback below
                    // use the device's own state.
                    IBiDirectionalDevice device = DataObjects[0] as IBiDirectionalDevice;
                    if (device != null)
                        stateEnumValue = (int)device.MonitorState;
                }
                // The base component gets the first chance at a live image; the device's own icons
                // are used only when it returns null.
                image = base.StateImage(stateEnumValue, defaults);

                if (image != null)
                    return image;
            }

            // Reached either for the static example image or when the base had no live image.
            if (image == null || defaults == true)
            {
                try
                {
                    // Casting an int to an enum never throws, so any value is accepted here; a
                    // number matching none of the four states falls through to the common-state
                    // checks below.
                    BiDirectionalDeviceMonitorState monitorState = (BiDirectionalDeviceMonitorState)stateEnumValue;

                    if (monitorState == BiDirectionalDeviceMonitorState.Online)
                        return Resources.GeneralPurposeDeviceOnline;

                    if (monitorState == BiDirectionalDeviceMonitorState.CommFail)
                        return Resources.GeneralPurposeDeviceCommFail;

                    if (monitorState == BiDirectionalDeviceMonitorState.Unknown)
                        return Resources.GeneralPurposeDeviceUnknown;

                    if (monitorState == BiDirectionalDeviceMonitorState.Disabled)
                        return Resources.GeneralPurposeDeviceDisabled;
                }
                catch
                {
                    //swallow the error - nothing to do here
                }

                // A value that is not a device state may still be a shared common state; only
                // Unknown and Disabled map to device icons.
                try
                {
                    // Does it relate to a CommonImageState
                    CommonImageState commonImageState = (CommonImageState)stateEnumValue;
                    if (commonImageState == CommonImageState.Offline)
                        return Resources.GeneralPurposeDeviceUnknown;

                    if (commonImageState == CommonImageState.Disabled)
                        return Resources.GeneralPurposeDeviceDisabled;
                }
                catch
                {
                }
            }
            // Null is returned for any state with no matching icon.
            return null;
        }

        /// <summary>
        /// Gets the client component edit UI which will allow the user to edit the general purpose device
        /// </summary>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                // A new control is built on every read, so callers get a separate instance each
                // time.
                return new BiDirectionalDeviceEditControl();
            }
        }

        /// <summary>
        /// Register Executors
        /// </summary>
        public override void RegisterExecutors()
        {
            // The base registration must run first so the view executors exist before they are
            // removed, leaving editing as the only way to open the device.
            base.RegisterExecutors();

            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
        }
    }
}
