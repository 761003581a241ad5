using System;

using System.Runtime.Serialization;

using System.Xml.Serialization;

namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// HealthSeverityLevel
	/// </summary>
	[Serializable]
	[XmlRoot(Namespace = @"http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable = false)]
	[Flags]
	[DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
	public enum HealthSeverityLevel
	{
		/// <summary>
		/// None
		/// </summary>
		[EnumMember()]
		None = 0x00,
		/// <summary>
		/// Normal
		/// </summary>
		[EnumMember()]
		Normal = 0x01,
		/// <summary>
		/// Unknown
		/// </summary>
		[EnumMember()]
		Unknown = 0x02,
		/// <summary>
		/// AtRisk
		/// </summary>
		[EnumMember()]
		AtRisk = 0x04, 
		/// <summary>
		/// PreFailure
		/// </summary>
		[EnumMember()]
		PreFailure = 0x08,
		/// <summary>
		/// DeviceAlert
		/// </summary>
		[EnumMember()]
		DeviceAlert= 0x10
	}
}
