/*
 * Tool access levels; values 0 to 2 match the first three of PermissionSetting.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	[DataContract(Namespace="LanneDex.CrossFire.Common.ObjectDefinitions")]
    public enum ToolSetting
    {
		[EnumMember]
		Unknown = 0,
		[EnumMember]
		NoAccess = 1,
		[EnumMember]
		ReadOnlyAccess = 2
    }
}
