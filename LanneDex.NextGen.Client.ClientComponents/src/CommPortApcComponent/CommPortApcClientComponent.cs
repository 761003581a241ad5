/*
 * Client-side component for the CommPortApc security object: it changes the executors the base
 * registers and picks status images for comm ports. RegisterExecutors first lets the base
 * register, then drops three view executors and adds the maintenance-mode on/off executors. The
 * integer StateImage overload can take the state from the single selected comm port. It tries the
 * base image first, then comm-port monitor states, then common image states, and ends at an
 * unknown-state icon. The images come from static holders shared by all instances, and the edit UI
 * is a new CommPortApcEditControl.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

using TORLEVO.Enterprise.Common.Services;
using TORLEVO.Enterprise.Common.Journal;

using static System.String;

namespace LanneDex.NextGen.Client.ClientComponents.CommPortApcComponent
{
	/// <summary>
	/// Client side Commport Component
	/// </summary>
	[ClientComponent(typeof(LanneDex.NextGen.Common.SecurityObjects.CommPortApc), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "Commport", ImageResourceName = "commportMapsDefault", CategoryLevel = "Hardware|apCAndiStar|apC")]

	public sealed class CommPortApcClientComponent : ProductClientComponent
	{
		public CommPortApcClientComponent()
		{
			Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In CommPortApcClientComponent constructor");			
		}		
	
		/// <summary>
		/// Register Component Executors
		/// </summary>	
		public override void RegisterExecutors()
		{
			Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In CommPortApcClientComponent RegisterExecutors");
			base.RegisterExecutors();
			// This runs after the base registration, so these removals act on the executors the
			// base just added.
			base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
			base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
			base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");

			  // Keys are full type names, the same form as the strings removed above.
			  base.Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
			  base.Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
		  }

		/// <summary>
		/// Override StateImage for Commport State
		///</summary>
		///<param name="stateCode">Name of the journal log state code</param>
		public override Image StateImage(string stateCode)
		{
			// Convert From enum to enum string value

			int enumValueString = Convert.ToInt32(Enum.Parse(typeof(JournalLogStateCode), stateCode),CultureInfo.InvariantCulture);

			// stateCode must be a JournalLogStateCode member name, or the parse above throws, and
			// this method does not catch that.
			JournalLogStateCode stateObject = (JournalLogStateCode)enumValueString;
			IconConverter iConv = new IconConverter();

			// Only Reject has its own image here; every other code goes to the base.
			if (stateObject == JournalLogStateCode.Reject)
			{
				return _imageCardReject241;
			}
			else
			{
				return base.StateImage(stateCode);
			}
		}

		public override Image StateImage(int stateEnumValue, bool defaults)
		{
			Image image = null;
			if (!defaults)
			{
				// A negative value means no state was given: with exactly one selected object that
				// is an ICommPortApc, its MonitorState is used, so -1 becomes that port's state.
				// With two objects selected, -1 stays -1.
				if (base.DataObjects.Count == 1 && stateEnumValue < 0)
				{
					ICommPortApc commport = base.DataObjects[0] as ICommPortApc;
					if (commport != null)
					{
						stateEnumValue = (int)commport.MonitorState;
					}
				}

				image = base.StateImage(stateEnumValue, defaults);
				// A non-null base image takes priority over the comm-port mappings below.
				if (image != null)
				{
					return image;
				}
            }

			if (image == null || defaults)
			{
				try
				{
					// Comm-port monitor states are checked before common states, so a value
					// matching one of these three never reaches the CommonImageState checks.
					CommportMonitorState panelState = (CommportMonitorState)stateEnumValue;
					if (panelState == CommportMonitorState.CommFail)
					{
						return _imageCommportCommfail;
					}
					else if (panelState == CommportMonitorState.Disabled)
					{
						return _imageCommportDisabled;
					}
					else if (panelState == CommportMonitorState.Online)
					{
						return _imageCommportOnline;
					}
				}
				catch
				{
				}

				// Reached only when the value is not CommFail, Disabled or Online as a
				// CommportMonitorState.
				try
				{
					CommonImageState panelState = (CommonImageState)stateEnumValue;

					if (panelState == CommonImageState.Offline)
					{
						return _imagePanelOffline1;
					}				
					else if (panelState == CommonImageState.Disabled)
					{
						return _imageCommportDisabled;
					}
				}
				catch
				{
				}

				// Fallback for any value neither enum mapping matched, including when defaults is
				// true.
				return LanneDex.NextGen.Client.ClientComponents.Properties.Resources.commportUnknown;
			}

			return null;
		}

		#region Specific UI Components

		/// <summary>
		/// Each holder gets a lambda that reads the resource rather than the image itself; being
		/// static, all component instances share them.
		/// </summary>
		private static readonly ImageHolder _imageCardReject241 = new ImageHolder(() => LanneDex.NextGen.Client.ClientComponents.Properties.Resources.cardReject241);
		private static readonly ImageHolder _imageCommportCommfail = new ImageHolder(() => LanneDex.NextGen.Client.ClientComponents.Properties.Resources.commportCommfail);
		private static readonly ImageHolder _imageCommportDisabled = new ImageHolder(() => LanneDex.NextGen.Client.ClientComponents.Properties.Resources.commportDisabled);
		private static readonly ImageHolder _imageCommportOnline = new ImageHolder(() => LanneDex.NextGen.Client.ClientComponents.Properties.Resources.commportOnline);
		private static readonly ImageHolder _imagePanelOffline1 = new ImageHolder(() => LanneDex.NextGen.Client.ClientComponents.Properties.Resources.panelOffline1);

		/// <summary>
		/// Client side UI for viewing and editing Commport data.  
		/// </summary>
		/// <returns>
		/// CommPortApcEditControl
		/// </returns>
		[ClientComponentEditUIAttribute()]
		public Control ClientComponentEditUI
		{
			get
			{
				// Each read of this property builds a new edit control rather than reusing one.
				return new CommPortApcEditControl();
			}
		}
		
		#endregion

		/// <summary>
		/// The switch named CommPortApcComponent sets how much of this class's verbose tracing,
		/// such as the constructor and RegisterExecutors messages, is written.
		/// </summary>
		static private System.Diagnostics.TraceSwitch _traceSwitch = new System.Diagnostics.TraceSwitch("CommPortApcComponent", "CommPortApcComponent Trace Switch");
    }
}
