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
		BypassRemoteProxy = 0x0002, // Have Remote Proxy directly fetch from DB
		// This option can be used with ForceRefresh to specify that it should fetch
		//  from the DB (SO it is only used when running as a Proxy Remote)
		[EnumMember()]
		AllowRemoteLazyLoading = 0x0004, // let a proxied object load its children from the remote server later
        // members used by callers across the parts, added after the original ones
        [EnumMember()] Default = 0x8,
        [EnumMember()] ReturnDSOProxy = 0x10,
        [EnumMember()] NoProxies = 0x20,
        [EnumMember()] Suppress = 0x40,
        [EnumMember()] ServerOnly = 0x80,
        [EnumMember()] SkipOut = 0x100,
        [EnumMember()] ForceRefreshFromInitialServerAndUpdateLocalCache = 0x200,
        [EnumMember()] NoProxying = 0x400,
        [EnumMember()] FastFetch = 0x800,
        [EnumMember()] RequestFromReplicatedPartition = 0x1000,
        [EnumMember()] NoProxy = 0x2000,
        [EnumMember()] ClientOnly = 0x4000,
        [EnumMember()] ForceClient = 0x8000,
        [EnumMember()] Never = 0x10000,
        [EnumMember()] WhenNecessary = 0x20000,
        [EnumMember()] DoNotProxy = 0x40000,
        [EnumMember()] RemoteProxyOnly = 0x80000,
    }
}
