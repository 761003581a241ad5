/*
 * How a schedule ends, stored as a short: Unknown 0, then NoEndDate 1, EndAfter 2, EndBy 3.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	[DataContract(Namespace = "LanneDex.CrossFire.Common.ObjectDefinitions")]
	public enum ScheduleEndDateOptions : short
	{
        [EnumMember]
        Unknown		 = 0,

        [EnumMember]
        NoEndDate    = 1,

        [EnumMember]
        EndAfter     = 2,

        [EnumMember]
        EndBy		 = 3,
    }
}
