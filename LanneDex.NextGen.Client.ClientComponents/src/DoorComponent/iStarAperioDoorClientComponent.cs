/*
 * Client component for iStarAperioDoor objects, registered through ClientComponentAttribute with
 * its icon, image, default edit verb and hardware category. It reuses DoorClientComponent and
 * changes only which edit control is shown and which executors are offered.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;

using LanneDex.NextGen.Client.Actions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientComponentsFramework;




namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
	[ClientComponentAttribute(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarAperioDoor), IconResourceName="Door",
    ImageResourceName="doorNormal",        DefaultVerb="LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
    CategoryLevel="Hardware|apCAndiStar|iStarCategory")]
    public class iStarAperioDoorClientComponent : DoorClientComponent
    {
        #region Private Data Members
        private static TraceSwitch _traceSwitch = new TraceSwitch("iStarAperioDoorComponent", "iStarAperioDoorComponent Trace Switch");
        #endregion

        #region Constructor
		public iStarAperioDoorClientComponent()
		{
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In DoorClientComponent constructor");
        }
        #endregion

        #region Client Component Overrides
        [ClientComponentEditUI]
        public System.Windows.Forms.Control ClientComponentEditUI
        {
            get
            {
                // Each read creates a new edit control rather than returning a shared one.
                return new iStarAperioDoorEditControl();
            }
        }
        /// <summary>
        /// Base registration runs first so that its view, current-tab view and popup view executors
        /// exist to be removed. The locked-cause list, maintenance mode on and off,
        /// show-association and admin-monitor executors are then added.
        /// </summary>
        public override void RegisterExecutors()
        {
            base.RegisterExecutors();
            this.Executors.Remove(typeof(ViewExecutor).FullName);
            this.Executors.Remove(typeof(ViewCurrentTabExecutor).FullName);
            this.Executors.Remove(typeof(PopupViewExecutor).FullName);

            this.Executors.Add(typeof(iStarDoorLockedCauseListExecutor).FullName, new iStarDoorLockedCauseListExecutor());
            this.Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
            this.Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
            // These last two executors are keyed by their MenuID rather than by their type's full
            // name.
            this.Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
            this.Executors.Add(AdminMonitorExecutor.MenuID, new AdminMonitorExecutor());
        }
        #endregion
    }	
}
