using System;

namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// Enumeration that describes caller locations
	/// </summary>
	[Flags]
	public enum CallerTypes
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
		ApplicationServer = 0x10
	}
}
