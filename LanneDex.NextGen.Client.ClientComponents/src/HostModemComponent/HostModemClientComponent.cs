/*
 * Client component for HostModem objects, with edit as its default verb. RegisterExecutors takes
 * the base executor set, drops the view and popup verbs, and adds maintenance-mode verbs.
 * StateImage gives a journal code of Reject its own image and passes every other code to the base
 * class.
 */
#region using declarations

using System;
using System.Drawing;
using System.Globalization;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Shared;
using System.Windows.Forms;
using System.Diagnostics;

#endregion

namespace LanneDex.NextGen.Client.ClientComponents.HostModemComponent
{
	#region HostModemClientComponent class

	/// <summary>
	/// Specifies the class behavior in the context of the <see cref="LanneDex.CrossFire.Client.Core"/> namespace..
	/// </summary>
	[ClientComponent(typeof(HostModem), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "hostModem", ImageResourceName = "hostModemMapsDefault", CategoryLevel = "Hardware|apCAndiStar|iStarCategory")]	
	public sealed class HostModemClientComponent : ProductClientComponent
	{
		#region fields

		/// <summary>
		/// Each holder gets a lambda that fetches the resource rather than the image itself; the
		/// reject image is the one StateImage(string) hands out.
		/// </summary>
		private static readonly ImageHolder _imageCardReject241 = new ImageHolder(()=> Properties.Resources.cardReject241);
		private static readonly ImageHolder _imageCommportCommfail = new ImageHolder(()=> Properties.Resources.commportCommfail);
		private static readonly ImageHolder _imageCommportDisabled = new ImageHolder(()=> Properties.Resources.commportDisabled);
		private static readonly ImageHolder _imageCommportOnline = new ImageHolder(()=> Properties.Resources.commportOnline);
		private static readonly ImageHolder _imagePanelOffline1 = new ImageHolder(()=> Properties.Resources.panelOffline1);

		/// <summary>
		/// Shared by all instances; the trace calls below write only at levels this switch enables,
		/// and the switch is configured under the name HostModemComponent.
		/// </summary>
		private static TraceSwitch _traceSwitch = new TraceSwitch("HostModemComponent", "HostModemComponent Trace Switch");

		#endregion		

		#region constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="HostModemClientComponent"/> class.
		/// </summary>
		public HostModemClientComponent()
		{
			Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In HostModemClientComponent constructor");
		}

		#endregion		

		#region public methods

		/// <summary>
		/// Affects executor registration.
		/// </summary>
		public override void RegisterExecutors()
		{
			Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In HostModemClientComponent RegisterExecutors");
            // Base registration must run first, because the removals and additions below edit the
            // executor set it builds, keyed by each executor's full type name.
            base.RegisterExecutors();
			Executors.Remove(typeof(PopupViewExecutor).FullName);
			Executors.Remove(typeof(ViewCurrentTabExecutor).FullName);
			Executors.Remove(typeof(LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor).FullName);

		    // Maintenance mode on and off become verbs for host modems, in place of the view verbs
		    // removed above.
		    Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
		    Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
        }

		/// <summary>
		/// used to override the standard state image for a CrossFire Component.
		/// </summary>
		public override Image StateImage(string stateCode)
		{
			// Enum.Parse throws for a code that names no JournalLogStateCode member; the parsed
			// value goes through int and back into the enum for the switch.
			var enumvalue = Convert.ToInt32(Enum.Parse(typeof(JournalLogStateCode), stateCode), CultureInfo.InvariantCulture);
			var journalLogStateCode = (JournalLogStateCode)enumvalue;

		    var iconConverter = new IconConverter();

			switch (journalLogStateCode)
			{
				case JournalLogStateCode.Reject:
					// Relies on ImageHolder being usable where an Image is returned.
					return _imageCardReject241;
			}

			// Any code other than Reject gets the base class's standard image.
			return base.StateImage(stateCode);
		}

		/// <summary>
		/// used to override the standard state image for a CrossFire Component.
		/// </summary>
		public override Image StateImage(int stateEnumValue, bool defaults)
		{

			return null;

		}

		#endregion	

		#region ClientComponentEditUI

		/// <summary>
		/// Provide reference to UI implementation
		/// </summary>
		/// <value>The client component edit UI.</value>
		[ClientComponentEditUI]
		public System.Windows.Forms.Control ClientComponentEditUI
		{
			get
			{
				// A new control is built on every read, so each caller gets a fresh instance.
				return new HostModemEditControl();
			}
		}

		#endregion		
	}

	#endregion
}
