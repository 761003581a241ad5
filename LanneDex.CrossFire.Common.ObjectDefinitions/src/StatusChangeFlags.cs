using System;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	/// <summary>
	/// Flag bits meant to be combined; 0x00040000 is never assigned, and RemoveCauseList's bit must
	/// not be reused.
	/// </summary>
	[DataContract(Namespace="LanneDex.CrossFire.Common.ObjectDefinitions")]
	[Flags]
    public enum StatusChangeFlags
    {
		[EnumMember]
		AddToCause				= 0x00000001,
		[EnumMember]
		RemoveFromCause			= 0x00000002,
		[EnumMember]
		ExecuteActions			= 0x00000004,
		[EnumMember]
		DelayActions			= 0x00000008,
		[EnumMember]
		ReportToMonitor			= 0x00000010,		// mainly for event enable/disable
		[EnumMember]
		RequireAsk				= 0x00000020,
		[EnumMember]
		AllowAskWhileCausesActive	= 0x00000040,
		[EnumMember]
		Acknowledged			= 0x00000080,
		[EnumMember]
		HasAskOverDueEvent		= 0x00000100,
		[EnumMember]
		HasMinActiveTime		= 0x00000200,
		[EnumMember]
		Latched					= 0x00000400,
		[EnumMember]
		LatchEvent				= 0x00000800,
		[EnumMember]
		UnlatchEvent			= 0x00001000,
		[EnumMember]
		ProcessInternalSchedule = 0x00002000,
		[EnumMember]
		ArmedEvent				= 0x00004000,		// mainly for the journal log
		[EnumMember]
		DisarmedEvent			= 0x00008000,		// mainly for the journal log
		[EnumMember]
		EvaluateActiveCause		= 0x00010000,		// mainly for the activate action external events
		[EnumMember]
		RemoveCauseList			= 0x00020000,		// NO LONGER USED - do not recycle
		[EnumMember]
		ReExecuteActions		= 0x00080000,		// internal use mainly
		/// <summary>
		/// Momentary and ResetAction are the highest bits in use; a new flag needs an unused bit.
		/// </summary>
		[EnumMember]
		Momentary				= 0x00100000,       // does not affect event status, mostly for the journal log
        [EnumMember]
        ResetAction             = 0x00200000,       // Resets momentary cause, manual reset (without clear message)
        // a status change that an operator's manual action made (the AssaAbloy driver reads it)
        [EnumMember]
        ManualOverride          = 0x00400000
    }
}
