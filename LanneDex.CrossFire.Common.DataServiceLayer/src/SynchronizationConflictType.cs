/*
 * Lists the conflict kinds as data-contract members. The values are explicit and declared out of
 * numeric order (after Unknown -1 and ErrorsOccurred 0 come 6, 5, 3, 4, 2, 1), so the number
 * identifies each member, not its position.
 */
using LanneDex.CrossFire.Common.Core;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{    
    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
	public enum SynchronizationConflictType
	{	       
        [EnumMember()]
        Unknown = -1,
        [EnumMember()]
        ErrorsOccurred = 0,
        [EnumMember()]
        LocalCleanedupDeleteRemoteUpdate = 6,
        [EnumMember()]
		LocalDeleteRemoteDelete = 5,
		[EnumMember()]
		LocalDeleteRemoteUpdate = 3,
		[EnumMember()]
		LocalInsertRemoteInsert = 4,
	    [EnumMember()]
	    LocalUpdateRemoteDelete = 2,	    
		[EnumMember()]
		LocalUpdateRemoteUpdate = 1,		
	}	
}
