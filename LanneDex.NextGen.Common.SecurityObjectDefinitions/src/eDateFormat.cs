/*
 * Chooses a date format. MonthDayYear = 0 is the default value, DayMonthYear takes 1 and DDmmmYY
 * is pinned at 2.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum eDateFormat
    {
        [EnumMember]
        MonthDayYear = 0,
        [EnumMember]
        DayMonthYear,
        // names that callers use (113)
        [EnumMember]
        DDmmmYY = 2,
    }
}
