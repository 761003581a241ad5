namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System.Runtime.Serialization;

    /// <summary><para>Types of patterns for recurring holidays</para></summary>
    [DataContract(Namespace="LanneDex.CrossFire.Common.ObjectDefinitions")]
	public enum HolidayRecurrencePattern : short
	{
        
        /// <summary><para>Unknown recurrence</para></summary>
        [EnumMember()]
        Unknown = 0,
        
        /// <summary><para>Day of month recurrence</para></summary>
        [EnumMember()]
        DayOfMonth = 1,
        
        /// <summary><para>Day occurrence recurrence (First, second etc. day of K year)</para></summary>
        [EnumMember()]
        DayOccurrence = 2,
        
        /// <summary><para>Last day of period recurrence (i.e. last day of february)</para></summary>
        [EnumMember()]
        LastDayOfMonth = 3,
    }
}
