namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System.Runtime.Serialization;

    /// <summary><para>Types of recurrences for holidays</para></summary>
    [DataContract(Namespace="LanneDex.CrossFire.Common.ObjectDefinitions")]
	public enum HolidayRecurrenceTypes : short
	{
        
        /// <summary><para>Unknown recurrence</para></summary>
        [EnumMember()]
        Unknown = 0,
        
        /// <summary><para>No recurrence</para></summary>
        [EnumMember()]
        NonRecurring = 1,
        
        /// <summary><para>Recurring yearly (Monthly option file see column 'Pattern')</para></summary>
        [EnumMember()]
        MonthlyYearly = 2,
        
        /// <summary><para>Recurring weekly</para></summary>
        [EnumMember()]
        Weekly = 3,
        // names 088's holidays give the types; specified dates and a monthly occurrence are types of their own
        SpecifiedDates = 4,
        MonthlyOccurrence = 5,
    }
}
