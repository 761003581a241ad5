using System;

namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// Enumeration that describes caller locations
	/// </summary>
	[Flags]
	public enum CallerTypes : long
	{
		/// <summary>
		/// unknow - not defined enough to make a determination
		/// </summary>
		Unknown = 0x00,
		
		/// <summary>
		/// All - any caller
		/// </summary>
		All = 0x01,

		/// <summary>
		/// None - no caller
		/// </summary>
		None = 0x02,

		/// <summary>
		/// Local - Application Server, (Self-Service DLL)
		/// </summary>
		Local = 0x04,

		/// <summary>
		/// Remote - (Operations, Self-Service Web Service)
		/// </summary>
		Remote = 0x08,
		
		/// <summary>
		/// Allow caching of server methods - (Security Cache)
		/// </summary>
		ApplicationServer = 0x10,

        // members used by callers across the parts, added after the original ones
        CoreServices = 0x20,
        NetTcpAppServerClient = 0x40,
        ExternalServices = 0x80,
        SAS = 0x100,
        MAS = 0x200,
        Internal = 0x400,
        External = 0x800,
        Service = 0x1000,
        CrossFireWebServices = 0x2000,
        Certificate = 0x4000,
        Server = 0x8000,
        MODULE_PROCESS = 0x10000,
        Standalone = 0x20000,
        Client = 0x40000,
        CallerType_Client = 0x80000,
        Clients = 0x100000,
        StationServer = 0x200000,
        SystemManagementComponent = 0x400000,
        ITLayerOnly = 0x800000,
        ClientOrServiceAccount = 0x1000000,
        SatelliteServers = 0x2000000,
        ServiceOperator = 0x4000000,
        ClientOrDataServer = 0x8000000,
        LocalSystem = 0x10000000,
        LocalAdmin = 0x20000000,
        AppServer = 0x40000000,
        Pedestal = 0x80000000,
        ClientOnly = 0x100000000,
        WCFWeb = 0x200000000,
    }
}
