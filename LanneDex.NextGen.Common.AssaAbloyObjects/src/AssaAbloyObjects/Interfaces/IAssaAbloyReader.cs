/*
 * Extends the shared reader contract with per-reader lock state: sync, online and confirmation
 * flags, battery readings, firmware data, feedback and indicator switches, log retrieval state and
 * a time window, plus integer scheduler and mag card field IDs.
 */
namespace LanneDex.NextGen.Common.AssaAbloyObjects
{
    using System;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;


	/// <summary>
	/// Reader contract; AssaAbloyReaderType is a string here, not the enum with the same name.
	/// </summary>
	public interface IAssaAbloyReader : IReader
	{
		#region Properties 

		string AccessPointType { get; set; }

		string AssaAbloyReaderType { get; set; }

		string SerialNumber { get; set; }

		/// <summary>
		/// Unknown is SyncStatus's first member, so it is the value a reader has before any status
		/// is assigned.
		/// </summary>
		SyncStatus SyncStatus { get; set; }

		bool Online { get; set; }

		bool Confirmed { get; set; }

		/// <summary>
		/// BatteryLevel, BatteryPercentage, LowBattery and BatteryStatus are four separate settable
		/// properties, and nothing in the contract keeps them consistent with each other.
		/// </summary>
		double BatteryLevel { get; set; }

		string FirmwareVersion { get; set; }

		bool FirmwareTampered { get; set; }

		string AccessPointID { get; set; }

		int SchedulerID { get; set; }

		int MagCardFieldsID { get; set; }

		DateTime LastContactTime { get; set; }

		double BatteryPercentage { get; set; }

		bool VisibleFeedback { get; set; }

		bool AudibleFeedback { get; set; }

		bool VisibleIndicators { get; set; }

		bool AudibleIndicators { get; set; }

		bool LowBattery { get; set; }

		bool JournalOnlineSyncMessages { get; set; }

		int AwakeTime { get; set; }

		/// <summary>
		/// NA is LogState's first member, and so it is the default value.
		/// </summary>
		LogState LogState { get; set; }

		DateTime StartDateTime { get; set; }

		DateTime EndDateTime { get; set; }

		string AESEncryptionKey { get; set; }

		BatteryStatus BatteryStatus { get; set; }
		#endregion Properties
	}
}
