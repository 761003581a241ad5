/*
 * Records one network interface's description and traffic counters for a controller as a
 * serializable data-service object. These cover the card description, interface type, maximum
 * packet size, speed, MAC and IP address, and inbound and outbound byte, unicast, multicast,
 * discard and error counts. The class only stores values supplied by callers. It never computes,
 * resets or accumulates them.
 */
using System;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// Summary description for ISCNetworkStatus.
	/// </summary>
	[Guid("C7DEC5FD-4161-42e3-ADEB-87D5763D9669")]
	[PersistentClass("ISCNetworkStatus", true)]
	[ClassDescription(typeof(ISCNetworkStatus), "ISCNetworkStatusDescription")]
	[CLSCompliant(false)]
	[DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjects")]
	public class ISCNetworkStatus : DataServiceObject, IISCNetworkStatus
	{
		[DataMember] private string _name = "";
		[DataMember] private string _cardDescription = "";
		[DataMember] private uint _interfaceType;
		[DataMember] private uint _maxPacketSize;
		[DataMember] private uint _transmissionSpeed;
		/// <summary>
		/// MAC and IP addresses are held as text, start empty, and are not checked for format.
		/// </summary>
		[DataMember] private string _macAddress = "";
		[DataMember] private string _ipAddress = "";
		/// <summary>
		/// Each counter is an unsigned 32-bit value from 0 to 4294967295. The setters store the
		/// given number as is, with no summing or wrap handling here.
		/// </summary>
		[DataMember] private uint _bytesIn;
		[DataMember] private uint _unicastReceived;
		[DataMember] private uint _multicastReceived;
		[DataMember] private uint _discardReceived;
		[DataMember] private uint _receivedErrors;
		[DataMember] private uint _protocolErrors;
		[DataMember] private uint _bytesOut;
		[DataMember] private uint _unicastSent;
		[DataMember] private uint _multicastSent;
		[DataMember] private uint _discardSent;
		[DataMember] private uint _sendErrors;
		
		public ISCNetworkStatus() : base()
		{
		}

		#region IISCNetworkStatus Members

		public string ControllerName
		{
			get{return _name;}
			set{_name = value;}
		}

		public string CardDescription
		{
			get{return _cardDescription;}
			set{_cardDescription = value;}
		}

		public uint InterfaceType
		{
			get{return _interfaceType;}
			set{_interfaceType = value;}
		}

		public uint MaxPacketSize
		{
			get{return _maxPacketSize;}
			set{_maxPacketSize = value;}
		}

		public uint TransmissionSpeed
		{
			get{return _transmissionSpeed;}
			set{_transmissionSpeed = value;}
		}

		public string MacAddress
		{
			get{return _macAddress;}
			set{_macAddress = value;}
		}

		public string IPAddress
		{
			get{return _ipAddress;}
			set{_ipAddress = value;}
		}

		public uint BytesIn
		{
			get{return _bytesIn;}
			set{_bytesIn = value;}
		}

		/// <summary>
		/// The public names use In/Out wording while the fields use received/sent; InUnicastPackets
		/// maps to _unicastReceived, and the outbound properties map to the *Sent fields.
		/// </summary>
		public uint InUnicastPackets
		{
			get{return _unicastReceived;}
			set{_unicastReceived = value;}
		}

		public uint InMulticastPackets
		{
			get{return _multicastReceived;}
			set{_multicastReceived = value;}
		}

		public uint InDiscards
		{
			get{return _discardReceived;}
			set{_discardReceived = value;}
		}

		public uint InErrors
		{
			get{return _receivedErrors;}
			set{_receivedErrors = value;}
		}

		/// <summary>
		/// Protocol errors exist only on the inbound side; there is no outbound counterpart.
		/// </summary>
		public uint InProtocolErrors
		{
			get{return _protocolErrors;}
			set{_protocolErrors = value;}
		}

		public uint BytesOut
		{
			get{return _bytesOut;}
			set{_bytesOut = value;}
		}

		public uint OutUnicastPackets
		{
			get{return _unicastSent;}
			set{_unicastSent = value;}
		}

		public uint OutMulticastPackets
		{
			get{return _multicastSent;}
			set{_multicastSent = value;}
		}

		public uint OutDiscards
		{
			get{return _discardSent;}
			set{_discardSent = value;}
		}

		public uint OutErrors
		{
			get{return _sendErrors;}
			set{_sendErrors = value;}
		}
		#endregion
	}
}
