/*
 * Month flags stored as a short, one bit per month from January 0x001 to December 0x800, so months
 * combine with bitwise OR and AllMonths 0xFFF sets all twelve bits. Example: March | June gives
 * 0x004 | 0x020 = 0x024, and testing June is value & 0x020. Twelve bits fit within a short's
 * range.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ObjectDefinitions")]
	public enum MonthsOfYearTypes : short
	{
        [EnumMember]
        Unknown			= 0x00000000,

        [EnumMember]
        January		    = 0x00000001,

        [EnumMember]
        February		= 0x00000002,

        [EnumMember]
        March			= 0x00000004,

        [EnumMember]
        April			= 0x00000008,

        [EnumMember]
        May				= 0x00000010,

        [EnumMember]
        June			= 0x00000020,

        [EnumMember]
        July			= 0x00000040,

        [EnumMember]
        August			= 0x00000080,

        [EnumMember]
        September		= 0x00000100,

        [EnumMember]
        October			= 0x00000200,

        [EnumMember]
        November		= 0x00000400,

        [EnumMember]
        December		= 0x00000800,

        [EnumMember]
        AllMonths		= 0x00000FFF,
    }
}
