using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	/// <summary>
	/// Explicit values keep Icon at 0 and Widget at 1 for stored data.
	/// </summary>
	[DataContract(Namespace="LanneDex.CrossFire.Common.ObjectDefinitions")]
    public enum MapObjectType
	{
		[EnumMember]
		Icon = 0,
		[EnumMember]
		Widget = 1,
		// an icon that stands for a unified map, 088's unified maps icons' default
		UnifiedMap = 2,
}	   
}
