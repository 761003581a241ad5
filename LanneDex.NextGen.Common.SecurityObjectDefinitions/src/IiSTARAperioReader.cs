namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using System;
    using System.Runtime.InteropServices;
	using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

	/// <summary>
	/// Represents iSTAR Aperio Reader interface. 
	/// </summary>
	[Guid("195879E4-522F-4BAF-A033-4777F9E88A8F")]
	[ComVisible(true)]
	public interface IiSTARAperioReader : 
		IiStarReader,
		IMaintenanceMode,
		IImportable
	{
		/// <summary> Get or set the device id. </summary>
		string DeviceID
		{
			// DeviceID is a string identifier, unlike the int identifiers used elsewhere.
			get;
			set;
		}

		/// <summary> Indicator of Aperio Low battery status. </summary>
		bool AperioLowBattery
		{
			get;
			set;
		}

		/// <summary> Indicator of Aperio Commfail status. </summary>
		bool AperioCommFail
		{
			get;
			set;
		}

		/// <summary> Indicator of Aperio Tamper status. </summary>
		bool AperioTamper
		{
			get;
			set;
		}

		/// <summary> Indicator of Aperio Key Cylinder Override status. </summary>
		bool AperioKeyCylinderOverride
		{
			get;
			set;
		}

		/// <summary> Indicator of Aperio Lock State status. </summary>
		bool AperioLockStateLocked
		{
			// AperioLockStateLocked and AperioLockStateJammed are independent flags, so both can
			// be set at once.
			get;
			set;
		}

		/// <summary> Indicator of Aperio Lock State status. </summary>
		bool AperioLockStateJammed
		{
			get;
			set;
		}
	}
}
