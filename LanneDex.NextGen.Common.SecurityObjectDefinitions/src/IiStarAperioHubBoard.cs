namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using System;
    using System.Runtime.InteropServices;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;

    /// <summary>
    /// Represents iStar Aperio Hub Board interface
    /// </summary>
	[Guid("877C6C8A-BC1B-469F-81CC-C89275AC67B4")]
	[ComVisible(true)]
	public interface IiStarAperioHubBoard : 
		IiStarBoard,
        IMaintenanceMode,
        IImportable
	{

		/// <summary>
		/// Get or set the HubAddress
		/// </summary>
		string HubAddress
		{
			// Held as a string; this interface does no format checking.
			get;
			set;
		}

		/// <summary>
		/// Get or set the ProductVersion
		/// </summary>
		string ProductVersion
		{
			get;
			set;
		}

		/// <summary>
		/// Get or set the FirmwareVersion
		/// </summary>
		string FirmwareVersion
		{
			get;
			set;
		}

		/// <summary>
		/// Get or set the CommunicationStatus
		/// </summary>
		OnlineStatus CommunicationStatus
		{
			// Settable here, although it reports live hub state.
			get;
			set;
		}

		/// <summary>
		/// Get or set the HubType
		/// </summary>
		HubTypeValues HubType
		{
			get;
			set;

		}
	}
}
