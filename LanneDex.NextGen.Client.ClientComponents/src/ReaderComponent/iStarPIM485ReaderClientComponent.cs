using LanneDex.CrossFire.Client.Core;
using System.Drawing;
using System.Reflection;
using System.Resources;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.ReaderComponent
{
    /// <summary>
    /// Client component for the Cardholder Reader
    /// </summary>
    [ClientComponent(
        typeof(iStarPIM485Reader),
        DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
        IconResourceName = "iStarPIM485ReaderIcon",
        ImageResourceName = "iStarPIM485Reader",
        CategoryLevel = "Hardware|apCAndiStar|iStarCategory")]
    public class iStarPIM485ReaderClientComponent : iStarReaderClientComponent
    {
        /// <summary>
        /// Registers client side verb implementations to the verb names declared in the base classes.
        /// </summary>
        public override void RegisterExecutors()
        {
            // The base registration runs first so that the removals below act on the inherited
            // executors. Reversing the order would let the base class add the view executors back.
            base.RegisterExecutors();

            //Remove the inherited view executors as we do not have a view for this type
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            // Removing a key that is not present is expected to leave the table unchanged, so
            // these calls do not depend on which view verbs the base registered.
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
        }

        #region Images

        /// <summary>
        /// A static property that provides Images specific to this client component
        /// </summary>
        private static readonly ImageHolder _imageiStarPIM485Reader_Unknown = new ImageHolder(() => Resources.iStarPIM485Reader_Unknown);
        /// <summary>
        /// Each holder is built once per type and shared across all instances, and the lambda
        /// delays loading the resource until an image is first needed.
        /// </summary>
        private static readonly ImageHolder _imageiStarPIM485Reader_Comm_Fail = new ImageHolder(() => Resources.iStarPIM485Reader_Comm_Fail);
        private static readonly ImageHolder _imageiStarPIM485Reader_Low_Battery = new ImageHolder(() => Resources.iStarPIM485Reader_Low_Battery);
        private static readonly ImageHolder _imageiStarPIM485Reader_Tampered = new ImageHolder(() => Resources.iStarPIM485Reader_Tampered);
        private static readonly ImageHolder _imageiStarPIM485Reader_Motor_Stall = new ImageHolder(() => Resources.iStarPIM485Reader_Motor_Stall);
        private static readonly ImageHolder _imageiStarPIM485Reader_Normal = new ImageHolder(() => Resources.iStarPIM485Reader_Normal);
        private static readonly ImageHolder _imageiStarPIM485Reader_PIM_Tamper = new ImageHolder(() => Resources.iStarPIM485Reader_PIM_Tamper);
        private static readonly ImageHolder _imageiStarPIM485Reader_PushButton = new ImageHolder(() => Resources.iStarPIM485Reader_PushButton);
        private static readonly ImageHolder _imageiStarPIM485Reader_ManualLockOverride = new ImageHolder(() => Resources.iStarPIM485Reader_ManualLockOverride);
        /// <summary>
        /// The lock-state and key-cylinder icons reuse the aperio reader resources, because this
        /// reader has no images of its own for those states.
        /// </summary>
        private static readonly ImageHolder _imageiStarAperioReader_LockStateJammed = new ImageHolder(() => Resources.aperioReader_Jammed);
        private static readonly ImageHolder _imageiStarAperioReader_LockStateLocked = new ImageHolder(() => Resources.aperioReader_Locked);
        private static readonly ImageHolder _imageiStarAperioReader_KeyCylinderOverride = new ImageHolder(() => Resources.aperioReader_KeyCylinder);

        /// <summary>
        /// Gets the Image associated with the specified state value.
        /// </summary>
        /// <param name="stateEnumValue">The state enum value.</param>
        /// <param name="defaults">Internal Use.</param>
        /// <returns>Image</returns>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            //Try the ReaderMonitorState enum first if it succeeds return the value, if fails then try the internal enum
            try
            {
                // Casting an int to an enum never throws in C#. An unmatched value falls past the
                // switch, so the catch below is not what moves control on to the second lookup.
                switch ((ReaderMonitorState)stateEnumValue)
                {
                    // Each case maps one monitor state to its icon. A state with no case, such as
                    // any value this switch does not list, gets no reader-specific image here.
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
                    case ReaderMonitorState.AperioKeyCylinderOverride:
                        return _imageiStarAperioReader_KeyCylinderOverride;
                    case ReaderMonitorState.AperioLockStateJammed:
                        return _imageiStarAperioReader_LockStateJammed;
                    case ReaderMonitorState.AperioLockStateLocked:
                        return _imageiStarAperioReader_LockStateLocked;

                }
            }
            catch
            {
            }


            //This client component does not inherit from ReaderClientComponent, so we must
            //Return all the other Icons for the other devices from the other object
            try
            {
                // The same integer is read again as a CommonImageState. A value that has a
                // ReaderMonitorState case never reaches this point, because the switch above
                // returns first.
                CommonImageState state = (CommonImageState)stateEnumValue;
                // Unknown and Missing both show the Unknown reader icon, so a missing object looks
                // the same as one whose state is not known.
                if (state == CommonImageState.Offline)
                    return _imageiStarPIM485Reader_Unknown;
                if (state == CommonImageState.Missing)
                    return _imageiStarPIM485Reader_Unknown;
            }
            catch
            {
            }

            // A null result means neither enum gave an icon for this value. Callers must handle
            // null, because no default image is supplied here.
            return null;
        }
        #endregion //end static section
    }
}
