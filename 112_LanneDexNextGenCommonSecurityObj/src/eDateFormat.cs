using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum eDateFormat
    {
        [EnumMember]
        MonthDayYear = 0,
        [EnumMember]
        DayMonthYear
    }
}
