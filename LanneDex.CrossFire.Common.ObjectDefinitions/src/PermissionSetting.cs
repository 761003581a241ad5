/*
 * Permission levels as int values 0 to 3, plus AtLeastReadOnlyAccess 4, a separate value rather
 * than a combination of others.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	[DataContract(Namespace="LanneDex.CrossFire.Common.ObjectDefinitions")]
    public enum PermissionSetting : int
	{
		[EnumMember]
		Unknown = 0,
		[EnumMember]
		NoAccess = 1,
		[EnumMember]
		ReadOnlyAccess = 2,
		[EnumMember]
		FullAccess = 3,
		[EnumMember]
		AtLeastReadOnlyAccess = 4
	}
}
