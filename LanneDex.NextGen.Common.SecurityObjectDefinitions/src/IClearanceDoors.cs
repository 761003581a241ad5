/*
 * A read-only, COM-visible view of one clearance, schedule and door ID triple; none of it can be
 * set through this interface.
 */
using System;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[Guid("BC99BDB6-C10F-44BF-974E-1BED3E5001B8")]
	[ComVisible(true)]
	public interface IClearanceDoors
	{
		Int32 ClearanceID { get; }
		Int32 ScheduleID { get; }
		Int32 DoorID { get; }
	}
}
