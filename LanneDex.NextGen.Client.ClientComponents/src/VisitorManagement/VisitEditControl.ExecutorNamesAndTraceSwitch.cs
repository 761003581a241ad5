using System;
using System.Diagnostics;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.NextGen.Client.ClientComponents.Personnel;
using LanneDex.CrossFire.Common.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using System.Windows;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using System.Runtime.CompilerServices;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.NextGen.Client.ClientComponents.VisitorManagement
{
    public partial class VisitEditControl : System.Windows.Forms.UserControl, IClientComponentControlEvents, IClientComponentControlBuilder
	{
		#region Private data
        /// <summary>
        /// Event-handler signature so it can be wired to a form or control event. Subscribes the
        /// start-date handler once that picker exists; each call adds another subscription, so
        /// raising it twice fires the handler twice per change.
        /// </summary>
        private void AttachVisitStartHandler(object sender, EventArgs e)
        {
            // Skips subscribing while the picker has not been created, avoiding a null
            // dereference.
            if (dateTimePickerVisitStart != null)
                dateTimePickerVisitStart.ValueChanged += dateTimePickerVisitStart_ValueChanged;
        }
		/// <summary>
		/// Full type names of the executors, kept as strings so the actions are looked up by name;
		/// renaming or moving those classes breaks the lookup.
		/// </summary>
		private static string _AssignClearanceExecutorString = "LanneDex.NextGen.Client.ClientComponents.Personnel.AddClearanceExecutor";
		private static string _CheckOutExecutorString = "LanneDex.NextGen.Client.ClientComponents.VisitorManagement.CheckVisitorsOutExecutor";
		private static string _CheckInExecutorString = "LanneDex.NextGen.Client.ClientComponents.VisitorManagement.CheckVisitorsInExecutor";
		#endregion
		
		
		#region Trace Switch
		/// <summary>
		/// Member variable to store a reference to a Trace Switch object.
		/// This is used to selectively turn on and off trace switches within the class. 
		/// The name of trace switch is VisitorManagementComponent.
		/// </summary>
		private static TraceSwitch _traceSwitch = new TraceSwitch("VisitorManagementComponent", "VisitEdit Trace Switch");
		#endregion
	}
}
