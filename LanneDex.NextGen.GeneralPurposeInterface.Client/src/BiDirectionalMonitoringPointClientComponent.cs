/*
 * Provides the client-side component for bi-directional monitoring point objects, supplying their
 * state icons, an edit control and a reduced set of executors. StateImage first takes the live
 * monitor state of a single selected point and asks the base class for an image. If that gives
 * nothing, or defaults are requested, it maps the state value to this assembly's own icons, first
 * as a monitor state and then as a common image state. RegisterExecutors keeps the parent's
 * executors except the three view ones, so editing remains the default verb.
 */
using System.Collections.Generic;
using System.Drawing;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.GeneralPurposeInterface.Client.Properties;
using LanneDex.NextGen.GeneralPurposeInterface.Objects;

namespace LanneDex.NextGen.GeneralPurposeInterface.Client
{
    [ClientComponent(typeof(BiDirectionalMonitoringPoint), DefaultVerb = EditExecutor.Name, IconResourceName = "GPMonitoringPoint" , CategoryLevel = "GeneralPurposeInterfaceCategory")]
    public sealed class BiDirectionalMonitoringPointClientComponent : PlatformClientComponent
    {
        public BiDirectionalMonitoringPointClientComponent()
        {
        }

        /// <summary>
        /// Returns an icon for a state value, or null when neither the base class nor either enum
        /// mapping recognises it.
        /// </summary>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            Image image = null;
            if (!defaults)
            {
                if (DataObjects.Count == 1)
                {
                    IBiDirectionalMonitoringPoint monitoringPoint = (DataObjects[0] as IBiDirectionalMonitoringPoint);
                    if (monitoringPoint != null)
                    {
                        // Replaces the caller's value, so the icon shows the point's current
                        // monitor state rather than the requested one.
                        stateEnumValue = (int) monitoringPoint.MonitorState;
                    }
                }
                image = base.StateImage(stateEnumValue, defaults);
                if (image != null)
                {
                    return image;
                }
            }
            // Reached when defaults is true, or when the base class had no image for the state.
            if (image == null | defaults)
            {
                try
                {
                    // Values matching none of the four monitor states fall through to the common
                    // state check below.
                    BiDirectionalMonitoringPointMonitorState state = (BiDirectionalMonitoringPointMonitorState) stateEnumValue;
                    if (state == BiDirectionalMonitoringPointMonitorState.Unknown)
                        return Resources.MPUnknown;
                    if (state == BiDirectionalMonitoringPointMonitorState.Activated)
                        return Resources.MPActivated;
                    if (state == BiDirectionalMonitoringPointMonitorState.Deactivated)
                        return Resources.MPDeactivated;
                    if (state == BiDirectionalMonitoringPointMonitorState.Disabled)
                        return Resources.MPDisabled;
                }
                catch
                {
                    // Ignore this error and drop through - to check for a 'common' icon
                }
                try
                {
                    // Offline reuses the Unknown icon, and Disabled reuses the Disabled icon.
                    CommonImageState state = (CommonImageState) stateEnumValue;
                    if (state == CommonImageState.Offline)
                        return Resources.MPUnknown;
                    if (state == CommonImageState.Disabled)
                        return Resources.MPDisabled;
                }
                catch
                {
                    // Ignore this error
                }
            }
            return null;
        }

        #region ClientComponent UI

        [ClientComponentEditUI]
        public System.Windows.Forms.Control ClientComponentEditUI
        {
            get
            {
                // Each read of this property builds a new control instance.
                return new BiDirectionalMonitoringPointEditControl();
            }
        }

        #endregion

        public override void RegisterExecutors()
        {
            // The base registers first, so the executors removed below already exist.
            base.RegisterExecutors();

            // i.e. de-register only what you don't require from the parent classes
            Executors.Remove(PopupViewExecutor.Name);
            Executors.Remove(ViewCurrentTabExecutor.Name);
            Executors.Remove(ViewExecutor.Name);
        }
    }
}
