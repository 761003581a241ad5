/*
 * Provides the client component for CheckInSite objects. It keeps the base ProductClientComponent
 * executors except the popup view, view, current-tab view, add-to-group and journal-search verbs,
 * and adds a change-partition verb. Unlike the CHUIDFormat component, it leaves the New verbs in
 * place whatever the server role. Its edit UI returns a new CheckInSiteEditControl on each read.
 * Tracing is gated by a static TraceSwitch; two helpers check the requested level against it, then
 * write either a formatted or a concatenated line.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using NGC = LanneDex.NextGen.Common.SecurityObjects;
using NGCObjDef = LanneDex.NextGen.Common.SecurityObjectDefinitions;
using ICM = LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.ResourceUtility;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Actions;
using TORLEVO.Enterprise.Common.Services;
using System.Text;

namespace LanneDex.NextGen.Client.ClientComponents.CheckInSite
{
	[ClientComponent(typeof(NGC.CheckInSite), DefaultVerb = EditExecutor.MenuID, IconResourceName = @"CheckinSite", ImageResourceName = @"CheckInSite256", CategoryLevel = "VisitorManagementCategory", OtherRelatedCategories = "", UseThisComponentImageForCategory = false)]
	public class CheckInSiteClientComponent : ProductClientComponent
	{
		/// <summary>
		/// Its level comes from the configured switch named CheckInSiteComponent and is shared by
		/// all instances.
		/// </summary>
		private static TraceSwitch _traceSwitch = new TraceSwitch("CheckInSiteComponent", "CheckInSiteComponent Trace Switch");

		public CheckInSiteClientComponent()
		{
            // This line appears only when the switch is at Verbose.
            XFTrace(TraceLevel.Verbose, "In CheckInSiteClientComponent constructor");
		}
		/// <summary>
		/// Register the executors to the client component.
		///
		/// This method is called by the client component creator to
		/// ensure that the executors will be available to the verb creator.
		///
		/// The executor creator enables the verbs with executors to
		/// create the verbs automatically.
		///
		/// The NewExecutor, DeleteExecutor, and ImportExecutor are
		/// implemented in the base class ProductClientComponent.
		///
		/// </summary>
		public override void RegisterExecutors()
		{
			// Must run before the removals, since they act on the executors the base registers.
			base.RegisterExecutors();

            this.Executors.Remove(LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor.MenuID);
            this.Executors.Remove(LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor.MenuID);
            this.Executors.Remove(LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor.MenuID);
            this.Executors.Remove(LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor.MenuID);
            this.Executors.Remove(LanneDex.CrossFire.Client.ClientComponentsFramework.FindInJournalLogExecutor.MenuID);

            // Added after the removals; the base delete and New executors stay as registered.
            this.Executors.Add(LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor.MenuID, new LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor());
		}				
		[ClientComponentEditUI]public System.Windows.Forms.Control ClientComponentEditUI
		{
			// Each read builds a new control, so nothing is cached between edits.
			get { return new CheckInSiteEditControl(); }
		}

		#region Trace Utilities
		private void XFFormattedTrace(System.Diagnostics.TraceLevel level, string format, params object[] args)
		{
			// Left false for TraceLevel.Off, so such a call writes nothing.
			bool shouldTrace = false;
			// Levels are cumulative: a switch at Warning lets Warning and Error through but blocks
			// Info and Verbose.
			switch (level)
			{
				case TraceLevel.Info:
					shouldTrace = _traceSwitch.TraceInfo;
					break;
				case TraceLevel.Warning:
					shouldTrace = _traceSwitch.TraceWarning;
					break;
				case TraceLevel.Error:
					shouldTrace = _traceSwitch.TraceError;
					break;
				case TraceLevel.Verbose:
					shouldTrace = _traceSwitch.TraceVerbose;
					break;
			}

			if (shouldTrace)
			{
				// The format string is applied only when tracing is enabled, and it uses the
				// current culture for numbers and dates.
				string traceText = string.Format(CultureInfo.CurrentCulture, format, args);
				Trace.WriteLine(traceText);
			}
		}

		/// <summary>
		/// The parts are concatenated in order with no separator. For example, "Site " and 7 give
		/// "Site 7".
		/// </summary>
		private void XFTrace(System.Diagnostics.TraceLevel level, params object[] source)
		{
			bool shouldTrace = false;
			switch (level)
			{
				case TraceLevel.Info:
					shouldTrace = _traceSwitch.TraceInfo;
					break;
				case TraceLevel.Warning:
					shouldTrace = _traceSwitch.TraceWarning;
					break;
				case TraceLevel.Error:
					shouldTrace = _traceSwitch.TraceError;
					break;
				case TraceLevel.Verbose:
					shouldTrace = _traceSwitch.TraceVerbose;
					break;
			}

			if (shouldTrace)
			{
				StringBuilder builder = new StringBuilder();
				foreach (object sourcePart in source)
				{
					// Each part must be non-null, because ToString is called on it directly.
					builder.Append(sourcePart.ToString());
				}
				Trace.WriteLine(builder.ToString());
			}
		}
		#endregion
	}
}
