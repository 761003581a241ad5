/*
 * Extends the shared door contract with a reader ID, three integer timing values, deadbolt state,
 * a passage mode and a set of secured-side and passage-side status flags, all readable and
 * writable.
 */
namespace LanneDex.NextGen.Common.AssaAbloyObjects
{
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;

    public interface IAssaAbloyDoor : IDoor
	{
		#region Properties
		int ReaderID { get; set; }

		int ABShuntTime { get; set; }

		int ABUnlockTime { get; set; }

		int ABAltUnlockTime { get; set; }

		bool DeadboltStatus { get; set; }

		/// <summary>
		/// Unknown is the first member of PassageRxMode, so it is the enum's default value of zero.
		/// </summary>
		PassageRxMode PassageRxMode { get; set; }

		bool SecuredRxHeld { get; set; }

		bool SecuredDoorOpen { get; set; }

		bool SecuredDoorForced { get; set; }

		bool SecuredDoorSecured { get; set; }

		bool SecuredAccessGranted { get; set; }

		bool SecuredAccessDenied { get; set; }

		bool PassageRxHeld { get; set; }

		bool PassageDoorOpen { get; set; }

		bool PassageDoorSecured { get; set; }

		bool PassageAccessDenied { get; set; }

		bool EscapeReturnAllowed { get; set; }
		#endregion
	}
}
