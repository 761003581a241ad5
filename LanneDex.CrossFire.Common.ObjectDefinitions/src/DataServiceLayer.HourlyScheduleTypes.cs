/*
 * Defines the hourly schedule kinds as a short-backed enum whose members serialize by name through
 * data contracts.
 */
namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System.Runtime.Serialization;

    [DataContract(Namespace="LanneDex.CrossFire.Common.ObjectDefinitions")]
	public enum HourlyScheduleTypes : short
	{
        
        /// <summary>
        /// Zero is the enum default, so an unset value reads as Unknown.
        /// </summary>
        [EnumMember()]
        Unknown = 0,
        
        [EnumMember()]
        Daily = 1,
        
        [EnumMember()]
        Weekday = 2,
    }
}
