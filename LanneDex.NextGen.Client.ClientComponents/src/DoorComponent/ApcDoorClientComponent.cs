/*
 * Registers the client component for ApcDoor objects on top of the generic door component. Its
 * edit UI is an ApcDoorEditControl, and its run-time details open the locked-cause list.
 * RegisterExecutors calls the base first, so the inherited executor set exists before it is
 * trimmed and extended. It then removes the three view executors and adds the locked-cause,
 * maintenance-mode, association and admin-monitor executors.
 */
using System.Diagnostics;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    /// <summary>
    /// Client Component logic for managing Doors.
	/// Used to automatically register the component.
	/// See <see cref="ClientComponent"/> for more info.
	/// </summary>
	[global::LanneDex.CrossFire.Client.Core.ClientComponent(typeof(ApcDoor), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
               IconResourceName = "ApcDoor", ImageResourceName = "doorNormal", CategoryLevel = "Hardware|apCAndiStar|apC" )]

    public class ApcDoorClientComponent : DoorClientComponent
    {
        /// <summary>
        /// Static, so every instance shares one switch; the constructor's message is written only
        /// when this switch is at Verbose level.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("ApcDoorComponent", "ApcDoorComponent Trace Switch");

        public ApcDoorClientComponent()
            : base()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In DoorClientComponent constructor");
        }

        /// <summary>
        /// Gets the Client Component object's UI
        /// See <see cref="ClientComponentEditUIAttribute"/> for info.
        /// </summary>
        [global::LanneDex.CrossFire.Client.Core.ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            // Each read of the property builds a new control, so callers never share one edit
            // control instance.
            get { return new ApcDoorEditControl(); }
        }

        public override void RegisterExecutors()
        {
            base.RegisterExecutors();

            // The view executors are keyed by type full name, the same scheme the three adds below
            // use.
            Executors.Remove(typeof(ViewExecutor).FullName);
            Executors.Remove(typeof(ViewCurrentTabExecutor).FullName);
            Executors.Remove(typeof(PopupViewExecutor).FullName);

            Executors.Add(typeof(ApcDoorLockedCauseListExecutor).FullName, new ApcDoorLockedCauseListExecutor());
            Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
            Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());

            // These two are keyed by their MenuID values rather than by type name.
            Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
            Executors.Add(AdminMonitorExecutor.MenuID, new AdminMonitorExecutor());
        }

        public override IExecutor GetRunTimeDetailsExecutor()
        {
            // A new executor per call; it rebuilds its cause lists from the current selection each
            // time it runs.
            return new ApcDoorLockedCauseListExecutor();
        }
    }
}
