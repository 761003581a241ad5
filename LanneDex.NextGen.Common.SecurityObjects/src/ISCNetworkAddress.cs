/*
 * Stores a controller's network addressing (its name, interface type, gateway, subnet, base
 * address, and the IP address and node ID of both the controller and the host) as a serializable
 * data-service object. Addresses are kept as plain strings and are not parsed or validated. Every
 * property is a direct read and write of one field.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// Summary description for ISCNetworkAddress.
	/// </summary>
	[Guid("D78F74E0-80E4-4082-9673-540FDA088120")]
	[PersistentClass("ISCNetworkAddress", true)]
	[ClassDescription(typeof(ISCNetworkAddress), "ISCNetworkAddressDescription")]
	[CLSCompliant(false)]
	[DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjects")]
	public class ISCNetworkAddress : DataServiceObject, IISCNetworkAddress
	{		
		[DataMember] private string _name = "";
		/// <summary>
		/// All address strings start empty rather than null and hold whatever text the caller
		/// supplies.
		/// </summary>
		[DataMember] private string _gwIPAddress = "";
		[DataMember] private string _subnetAddress = "";
		[DataMember] private string _baseAddress = "";
		[DataMember] private string _ISCIPAddress = "";
		[DataMember] private string _hostIPAddress = "";
		[DataMember] private byte _interfaceType;
		[DataMember] private ushort _ISCNodeID;
		[DataMember] private ushort _hostNodeID;
		
		public ISCNetworkAddress() : base()
		{
		}

		#region IISCNetworkAddress Members

		public string ControllerName
		{
			get{return _name;}
			set{_name = value;}
		}

		public byte InterfaceType
		{
			get{return _interfaceType;}
			set{_interfaceType = value;}
		}

		public string GatewayIPAddress
		{
			get{return _gwIPAddress;}
			set{_gwIPAddress = value;}
		}

		public string SubnetAddress
		{
			get{return _subnetAddress;}
			set{_subnetAddress = value;}
		}

		public string BaseAddress
		{
			get{return _baseAddress;}
			set{_baseAddress = value;}
		}

		/// <summary>
		/// Node IDs are unsigned 16-bit values, so the range is 0 to 65535.
		/// </summary>
		public ushort ISCNodeID
		{
			get{return _ISCNodeID;}
			set{_ISCNodeID = value;}
		}

		public string ISCIPAddress
		{
			get{return _ISCIPAddress;}
			set{_ISCIPAddress = value;}
		}

		public ushort HostNodeID
		{
			get{return _hostNodeID;}
			set{_hostNodeID = value;}
		}

		public string HostIPAddress
		{
			get{return _hostIPAddress;}
			set{_hostIPAddress = value;}
		}
		#endregion
	}
}
