/*
 * Declares a COM-visible, read-only view of one person's elevator access with its controller type,
 * dates and use flags.
 */
using System;
using System.Runtime.InteropServices;
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[Guid("62EB48CF-CF5A-4495-A341-B733C0D239FC")]
	[ComVisible(true)]
	public interface IPersonnelElevatorView
	{
		int PersonnelID { get; }
		int ElevatorID { get; }
		Type ControllerClassType { get; }
		DateTime ActivationDate { get; }
		DateTime ExpirationDate { get; }
		Boolean UseActivationDate { get; }
		Boolean UseExpirationDate { get; }
	}
}
