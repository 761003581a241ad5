/*
 * Declares a COM-visible, read-only view of one person's door access: the dates, their use flags
 * and a schedule ID.
 */
using System;
using System.Runtime.InteropServices;
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[Guid("D88E925E-E44C-427f-ABB9-A39F781BD511")]
	[ComVisible(true)]
	public interface IPersonnelDoorView
	{
		int PersonnelID { get; }
		int DoorID { get; }
		DateTime ActivationDate { get; }
		DateTime ExpirationDate { get; }
		/// <summary>
		/// The use flags are separate from the dates, so a date value alone does not show whether
		/// it applies.
		/// </summary>
		Boolean UseActivationDate { get; }
		Boolean UseExpirationDate { get; }
		int ScheduleID { get; }
	}
}
