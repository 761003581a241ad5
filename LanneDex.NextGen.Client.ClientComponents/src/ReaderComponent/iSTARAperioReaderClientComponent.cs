/*
 * Client-side component for the Aperio reader object type, registered through its attribute with
 * an edit verb, icon, image and hardware category. It hands out an edit control and trims three
 * view executors from the set the base class registers. StateImage picks a status image for a
 * reader. It first asks the base class, substituting the selected reader's live monitor state when
 * the caller passes a negative value. Only when the base finds nothing, or defaults are requested,
 * does it fall back to its own per-state images. LoadComponent enables the component only when
 * DataUtilities reports the Aperio hub board type as supported.
 */
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.ReaderComponent
{
    [ClientComponent(typeof(iSTARAperioReader), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "aperio_reader", ImageResourceName = "iSTARSwitchAperioReader", CategoryLevel = "Hardware|apCAndiStar|iStarCategory")]

    public class iSTARAperioReaderClientComponent : iStarReaderClientComponent
    {
        [ClientComponentEditUI]
        public override Control ClientComponentEditUI
        {
            get
            {
                // A new control is built on every read of the property, so two reads yield two
                // distinct controls.
                return new iSTARAperioReaderEditControl();
            }
        }

        public override void RegisterExecutors()
        {
            // The removals come after the base registration so that they act on the executors it
            // has just added.
            base.RegisterExecutors();
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");   // disabled the PopupViewExecutor
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");  // disabled the ViewCurrentTabExecutor
            // The plain view executor is dropped as well as the two above, leaving the attribute's
            // default edit verb as the way to open a reader.
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
        }

        #region Icon/Image Support

        // Cross Images
        private static readonly ImageHolder _imageiStarPIM485Reader_Unknown = new ImageHolder(
            () => Resources.iStarPIM485Reader_Unknown);
        private static readonly ImageHolder _imageiStarPIM485Reader_Comm_Fail = new ImageHolder(
            () => Resources.iStarPIM485Reader_Comm_Fail);
        private static readonly ImageHolder _imageiStarPIM485Reader_Low_Battery = new ImageHolder(
            () => Resources.iStarPIM485Reader_Low_Battery);
        private static readonly ImageHolder _imageiStarPIM485Reader_Tampered = new ImageHolder(
            () => Resources.iStarPIM485Reader_Tampered);
        private static readonly ImageHolder _imageiStarPIM485Reader_Motor_Stall = new ImageHolder(
            () => Resources.iStarPIM485Reader_Motor_Stall);
        private static readonly ImageHolder _imageiStarPIM485Reader_Normal = new ImageHolder(
            () => Resources.iStarPIM485Reader_Normal);
        private static readonly ImageHolder _imageiStarPIM485Reader_PIM_Tamper = new ImageHolder(
            () => Resources.iStarPIM485Reader_PIM_Tamper);
        private static readonly ImageHolder _imageiStarPIM485Reader_PushButton = new ImageHolder(
            () => Resources.iStarPIM485Reader_PushButton);
        private static readonly ImageHolder _imageiStarPIM485Reader_ManualLockOverride = new ImageHolder(
            () => Resources.iStarPIM485Reader_ManualLockOverride);

        /// <summary>
        /// These three images serve only the Aperio-specific monitor states. All other states reuse
        /// the PIM485 reader images above.
        /// </summary>
        private static readonly ImageHolder _imageiStarAperioReader_LockStateJammed = new ImageHolder(
            () => Resources.aperioReader_Jammed);
        private static readonly ImageHolder _imageiStarAperioReader_LockStateLocked = new ImageHolder(
            () => Resources.aperioReader_Locked);
        private static readonly ImageHolder _imageiStarAperioReader_KeyCylinderOverride = new ImageHolder(
            () => Resources.aperioReader_KeyCylinder);

        /// <summary>
        /// Returns null when neither the base class nor either switch below yields an image, so the
        /// caller falls back to the class attribute's image and icon.
        /// </summary>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            Image retVal = null;
            
            if (!defaults)
            {
                // try the base method
                if (base.DataObjects.Count == 1 && stateEnumValue < 0) // only apply to single data objects
                {
                    var dataObj = base.DataObjects[0] as iSTARAperioReader;
                    if (dataObj != null)
                    {
                        // A negative value means "use the current state". For example, called with
                        // -1 while one reader with MonitorState LowBattery is selected, the base
                        // is asked for LowBattery's integer value. With several objects selected,
                        // the negative value is passed on unchanged.
                        stateEnumValue = (int)dataObj.MonitorState;
                    }
                }

                // The base is tried even when the single object is not an iSTARAperioReader, in
                // which case the original stateEnumValue is used.
                retVal = base.StateImage(stateEnumValue, defaults);

                if (retVal != null)
                {
                    return retVal;
                }
            }

            // This is reached when defaults is true, or when the base returned no image for the
            // state.
            if (retVal == null || defaults)
            {
                // Switch statement for specific cases of green cross
                try
                {
                    // Casting an int to an enum does not throw in C#. A value that matches no case
                    // falls to default and then on to the CommonImageState check below.
                    switch ((ReaderMonitorState)stateEnumValue)
                    {
                        case ReaderMonitorState.Unknown:
                            return _imageiStarPIM485Reader_Unknown;
                        case ReaderMonitorState.CommFail:
                            return _imageiStarPIM485Reader_Comm_Fail;
                        case ReaderMonitorState.LowBattery:
                            return _imageiStarPIM485Reader_Low_Battery;
                        case ReaderMonitorState.Tampered:
                            return _imageiStarPIM485Reader_Tampered;
                        case ReaderMonitorState.MotorStall:
                            return _imageiStarPIM485Reader_Motor_Stall;
                        case ReaderMonitorState.Normal:
                            return _imageiStarPIM485Reader_Normal;
                        case ReaderMonitorState.PIMTamper:
                            return _imageiStarPIM485Reader_PIM_Tamper;
                        case ReaderMonitorState.ManualLockOverride:
                            return _imageiStarPIM485Reader_ManualLockOverride;
                        case ReaderMonitorState.PushButton:
                            return _imageiStarPIM485Reader_PushButton;
                        // The three Aperio states get their own images, distinct from the shared
                        // reader images.
                        case ReaderMonitorState.AperioKeyCylinderOverride:
                            return _imageiStarAperioReader_KeyCylinderOverride;
                        case ReaderMonitorState.AperioLockStateJammed:
                            return _imageiStarAperioReader_LockStateJammed;
                        case ReaderMonitorState.AperioLockStateLocked:
                            return _imageiStarAperioReader_LockStateLocked;
                        default:
                            break;
                    }
                }
                catch
                {
                    // not a valid enum value
                }

                // Switch statement for all cases of green cross
                try
                {
                    // The same integer is read a second time as a CommonImageState. It only gets
                    // here if no reader-state case matched first, and both BadState and Offline
                    // show the unknown image.
                    switch ((CommonImageState)stateEnumValue)
                    {
                        case CommonImageState.BadState:
                            return _imageiStarPIM485Reader_Unknown;
                        case CommonImageState.Offline:
                            return _imageiStarPIM485Reader_Unknown;
                        default:
                            break;
                    }
                }
                catch
                {
                    // not a valid enum value
                }
                // otherwise return nothing. This will use the image info and icon info in the class attribute
            }

            // A value that matches no case in either switch ends here.
            return null;
        }

        /// <summary>
        /// The check is made against the hub board type, not the reader type, so readers load only
        /// where DataUtilities reports that board as supported.
        /// </summary>
        public override bool LoadComponent()
        {
            if (DataUtilities.IsSupportedInVersion(typeof(iStarAperioHubBoard)))
                return true;
            return false;
        }
        #endregion
    }
}
