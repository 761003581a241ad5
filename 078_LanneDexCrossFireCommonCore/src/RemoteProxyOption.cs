using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// Options
	/// </summary>
	[Serializable]
	[XmlRoot(Namespace = @"http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable = false)]
	[Flags]
	[DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
	public enum RemoteProxyOption
	{
		/// <summary>
		/// None
		/// </summary>
		[EnumMember()]
		None = 0x0000,
		/// <summary>
		/// ForceRefresh
		/// </summary>
		[EnumMember()]
		ForceRefresh = 0x0001, // Make Remote Proxy fetch from the Server
		/// <summary>
		/// BypassRemoteProxy
		/// </summary>
		[EnumMember()]
		BypassRemoteProxy = 0x0002 // Have Remote Proxy directly fetch from DB
		// This option can be used with ForceRefresh to specify that it should fetch
		//  from the DB (SO it is only used when running as a Proxy Remote)
	}
}
