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
		Widget = 1
    }	   
}
