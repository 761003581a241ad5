/*
 * Client component for iStarAperioHubBoard objects, plus a local EditExecutor that replaces the
 * framework edit verb for them. The component loads only when DataUtilities reports the board type
 * as supported in the current version. RegisterExecutors swaps in the local edit executor, drops
 * the view and popup verbs and adds maintenance-mode verbs. The private trace helpers check the
 * TraceSwitch level before building any output. The local EditExecutor hides itself from the
 * context menu and edits only when exactly one board is selected.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Client.ClientComponents.IStarAperioHubBoardComponent
{
	/// <summary>
	/// Client component for the iStar Aperio hub board.
	/// </summary>
	[ClientComponent(typeof(iStarAperioHubBoard), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "aperio_hub1", CategoryLevel = "Hardware|apCAndiStar|iStarCategory")]
	internal class IStarAperioHubBoardClientComponent : ProductClientComponent
	{
		#region Trace Utility Methods
		/// <summary>
		/// Trace output for this class is governed by the switch named
		/// GatewayRS485AperioHubBoardComponent.
		/// </summary>
		private static TraceSwitch _traceSwitch = new TraceSwitch("GatewayRS485AperioHubBoardComponent", "GatewayRS485AperioHubBoardComponent Trace Switch");

		public IStarAperioHubBoardClientComponent()
		{
			XFTrace(TraceLevel.Verbose, "In IStarAperioHubBoardClientComponent constructor");
		}

		/// <summary>
		/// Affects executor registration.
		/// </summary>
		public override void RegisterExecutors()
		{
			XFTrace(TraceLevel.Verbose, "In IStarAperioHubBoardClientComponent RegisterExecutors");
			base.RegisterExecutors();
			// Indexer assignment puts the local EditExecutor under the framework EditExecutor's
			// key, so the default edit verb named in the attribute resolves to it.
			Executors[typeof(LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor).FullName] =
				new LanneDex.NextGen.Client.ClientComponents.IStarAperioHubBoardComponent.EditExecutor();
			Executors.Remove(typeof(PopupViewExecutor).FullName);
			Executors.Remove(typeof(ViewCurrentTabExecutor).FullName);
			Executors.Remove(typeof(LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor).FullName);

		    Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
		    Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
        }

		/// <summary>
		/// Affects presentation of selected component. 
		/// </summary>
		public override bool LoadComponent()
		{
			// The result decides whether the component loads at all: false when the board type is
			// not supported in the running version.
			if (DataUtilities.IsSupportedInVersion(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarAperioHubBoard)))
				return true;

			return false;
		}

		/// <summary>
		/// Provide reference to UI implementation
		/// </summary>
		/// <value>The client component edit UI.</value>
		[ClientComponentEditUI]
		public System.Windows.Forms.Control ClientComponentEditUI
		{
			get
			{
				return new IStarAperioHubBoardEditControl();
			}
		}

		/// <summary>
		/// Maps a level to its switch flag; Off or any unlisted value yields false, so nothing is
		/// written.
		/// </summary>
		private static bool IsTraceEnabled(TraceLevel level)
		{
			switch (level)
			{
				case TraceLevel.Info:
					return _traceSwitch.TraceInfo;
				case TraceLevel.Warning:
					return _traceSwitch.TraceWarning;
				case TraceLevel.Error:
					return _traceSwitch.TraceError;
				case TraceLevel.Verbose:
					return _traceSwitch.TraceVerbose;
				default:
					return false;
			}
		}

		/// <summary>
		/// Formats with the invariant culture, and only after the level check passes.
		/// </summary>
		private static void XFFormattedTrace(TraceLevel level, string format, params object[] args)
		{
			if (IsTraceEnabled(level))
			{
				Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, format, args));
			}
		}

		/// <summary>
		/// Joins each part's ToString() with no separator, only after the level check, so disabled
		/// tracing does no string building.
		/// </summary>
		private static void XFTrace(TraceLevel level, params object[] source)
		{
			if (IsTraceEnabled(level))
			{
				var message = new StringBuilder();
				foreach (object part in source)
				{
					message.Append(part.ToString());
				}
				Trace.WriteLine(message.ToString());
			}
		}
		#endregion
	}

	/// <summary>
	/// class for custom edit executor
	/// </summary>
	public class EditExecutor : LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor
	{
		public override bool ShowOnContextMenu
		{
			get
			{
				return false;         //  for iStar Aperio Hub Board don't want to view in Edit Custom screen
			}
		}

		public override object Execute(EventArgs args)
		{
			// Calls the base edit only for a single selected object of type iStarAperioHubBoard; a
			// null, empty, multiple or other-typed selection returns null without calling it.
			if (this.ClientComponent.DataObjects != null && this.ClientComponent.DataObjects.Count == 1)
			{
				var iStarAperioHubBoard = this.ClientComponent.DataObjects[0] as iStarAperioHubBoard;
				if (iStarAperioHubBoard != null)
				{
					return base.Execute(args);
				}
			}
			return null;
		}
	}

}
