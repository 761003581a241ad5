namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	using LanneDex.CrossFire.Common.DataServiceLayer.Import;
	using System;
    using System.Runtime.InteropServices;
	using LanneDex.CrossFire.Common.Core;
	using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

    /// <summary>
    /// Represents iSTAR Board (CC8x, CCCX or Aperio Hub) interface.
    /// </summary>
	[Guid("4FC30922-2BD5-4967-98B6-89AB357890D6")]
	[ComVisible(true)]
	public interface IiStarBoard : 
		IObject,
		IDataServiceObject,
        IMaintenanceMode,
        IImportable
    {
		/// <summary>
		/// Gets or sets board name.
		/// </summary>
		string Name
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets board description.
		/// </summary>
		string Description
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets GUID.
		/// </summary>
		Guid GUID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a value indicating whether object is protected.
		/// </summary>
		bool Protected
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets last data modification time.
		/// </summary>
		DateTime LastModifiedTime
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets ID of the operator who last modified the record.
		/// </summary>
		int LastModifiedByID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets object partition identifier.
		/// </summary>
		int PartitionID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets parent controller identifier.
		/// </summary>
		int ControllerID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets parent controller name.
		/// </summary>
		string ControllerName
		{
			// Read-only and derived from ControllerID.
			get;
		}

		/// <summary>
		/// Gets or sets parent identifier.
		/// </summary>
		int ParentID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets parent class type.
		/// </summary>
		Type ParentClassType
		{
			// ParentID alone cannot identify the parent, since it must be read with
			// ParentClassType.
			get;
			set;
		}

		/// <summary>
		/// Gets parent name.
		/// </summary>
		string ParentName
		{
			get;
		}

		/// <summary>
		/// Gets or sets board slot index.
		/// </summary>
		int SlotIndex
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets board type.
		/// </summary>
		iSTARBoardTypes BoardType
		{
			get;
			set;
		}

		/// <summary>
		/// Gets parent object or <b>null</b> if not available.
		/// </summary>
        IDataServiceObject Parent
        {
            // May be null when no parent record is available.
            get;
        }

		/// <summary>
		/// Gets parent controller or <b>null</b> if not available.
		/// </summary>
		IDataServiceObject Controller
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the copy of the native hw immediate parent key (controller or port).
		/// </summary>
		ObjectKey HwParentObjectKey
		{
			// Returns a copy, so changing the key does not affect the board.
			get;
		}
		/// <summary>
		/// Gets or sets partition key.
		/// </summary>
		ObjectKey PartitionKey
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets Protocol for the board.
		/// </summary>
		iStarComBoardProtocol Protocol
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the IP Address for the board when operating in TCP/IP mode.
		/// </summary>
		string IPAddress
		{
			// IPAddress and MACAddress apply only when the board runs over TCP/IP.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the MACAddress for the board when operating in TCP/IP mode.
		/// </summary>
		string MACAddress
		{
			get;
			set;
		}

		///<summary>
		/// False - board will operate normally
		/// True - board will go offline
		///</summary>
		bool DisableOfflineMode
		{
			// In the summary, true takes the board offline, which is the opposite of what the name
			// suggests.
			get;
			set;
		}

		///<summary>
		/// False - board will Board will use IP address and subnet mask from IP Address and Subnet Mask
		/// True - Board will obtain IP configuration from DHCP server
		///</summary>
		bool UseDHCP
		{
			// When true, the board ignores any IPAddress set here and gets its configuration from
			// DHCP instead.
			get;
			set;
		}

		///<summary>
		/// Serial Number Status
		///</summary>
		string SerialNumberStatus
		{
			get;
			set;
		}
    }
}
