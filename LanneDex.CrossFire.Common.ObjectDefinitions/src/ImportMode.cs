/*
 * Import modes for data contracts; Unknown is -1, so Default takes 0 and Add through DeleteAll
 * follow as 1 to 5.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	[DataContract(Namespace="LanneDex.CrossFire.Common.ObjectDefinitions")]
    public enum ImportMode
	{
		[EnumMember]
		Unknown = -1,				// ImportErrors

		[EnumMember]
		Default,					// ImportErrors, Monitor
		[EnumMember]
		Add,						// Monitor
		[EnumMember]
		Set,						// Monitor
		[EnumMember]
		Update,						// Monitor
		[EnumMember]
		Delete,						// Monitor
		[EnumMember]
		DeleteAll,					// Monitor
}
}
