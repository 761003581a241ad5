/*
 * Declares a COM-visible tour listing by tour ID, schedule name, person name and random flag;
 * every member is settable.
 */
using System;
using System.Runtime.InteropServices;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[Guid("17DF6DC8-A3E4-4577-BEF7-0838DE0280DA")]
	[ComVisible(true)]
	public interface IPersonnelGuardTourView
	{
		int TourID { get; set; }
		String ScheduleName { get; set; }
		String PersonnelName { get; set; }
		Boolean RunAsRandom { get; set; }
	}
}
