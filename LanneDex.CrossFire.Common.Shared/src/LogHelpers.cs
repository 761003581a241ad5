/*
 * Declares two database maintenance contracts, one for configuration backups and one for audit and
 * journal log databases. The log contract covers backup, restore, truncation, partitioning,
 * uploads, and sync startup and shutdown. Many log calls take the log Type and database name to
 * select their target.
 */
using System;
using System.Security.Cryptography;
using System.Threading;

using Microsoft.Win32;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Shared
{
	public interface IConfigurationDbManager
	{
		/// <summary>
		/// The Guid argument has the same type as the key that IsTaskDone and GetLastError on this
		/// interface accept.
		/// </summary>
		void DbBackup(string toolName, string dbName, string backupName, string fileName, int expirationDays, Guid guid, int id, int method, string path);
		bool IsTaskDone(Guid id);
		ServerResult GetLastError(Guid id);
	}

	public interface ILogDbManager
	{
		void LogBackup(Type logType, string dbName, string backupFile, LogManagementAdditionalInformation detailInfo);
		void LogRestore(Type logType, string dbName, string backupFile, LogManagementAdditionalInformation detailInfo);
		void LogTruncate(Type logType, string dbName, LogManagementAdditionalInformation detailInfo);
		void LogUnrestore(Type logType, string dbName, LogManagementAdditionalInformation detailInfo);
        void ClearAllRestored(Type logType, string dbName);
		void CreatePartition(Type logType, string dbName, LogManagementAdditionalInformation detailInfo);
		/// <summary>
		/// Differs from CreatePartition only by the extra lastStartTime argument.
		/// </summary>
		void CreatePartitionBasedOnUTC(Type logType, string dbName, LogManagementAdditionalInformation detailInfo, DateTime lastStartTime);


		/// <summary>
		/// These setters come in audit and journal pairs and take no log Type, so the method name
		/// alone picks the log.
		/// </summary>
		void UpdateStartGUIDAudit(string dbName, LogManagementAdditionalInformation detailInfo);
		void UpdateStartGUIDJournal(string dbName, LogManagementAdditionalInformation detailInfo);
		void UpdateEndGUIDAudit(string dbName, LogManagementAdditionalInformation detailInfo);
		void UpdateEndIDAudit(string dbName, LogManagementAdditionalInformation detailInfo);
		void UpdateEndIDJournal(string dbName, LogManagementAdditionalInformation detailInfo);
		void UpdateEndGUIDJournal(string dbName, LogManagementAdditionalInformation detailInfo);

		void UpdateRecordSizeAudit(int size);
		void UpdateRecordSizeJournal(int size);

		/// <summary>
		/// IDs, row numbers and totals are long, so they are not bound to the int range.
		/// </summary>
		long CurrentIdRange(Type logType, string dbName);
		long GetRowNumber(Type logType, string dbName, long id);
        long GetTotalRecordNumber(Type logType, string dbName, DateTime startTime, DateTime endTime);
        long GetCurrentIdBasedOnUTC(Type logType, string dbName);
		Guid GetCurrentGUIDBasedOnUTC(Type logType, string dbName);
		Guid GetStartGUIDBasedOnUTC(Type logType, string dbName, DateTime startTime);
		void RemoveBackup(Type logType, string dbName, string backupFile, LogManagementAdditionalInformation detailInfo);
		void CheckFirstAuditRecordTime();

		/// <summary>
		/// All three truncation calls share backupBeforeTruncate. The first takes both limits, and
		/// the next two take one each.
		/// </summary>
		void TruncateBasedOnLimits(Type logType, int daysLimit, long numberLimit, bool backupBeforeTruncate);
		void TruncateBasedOnDaysLimit(Type logType, int daysLimit, bool backupBeforeTruncate);
		void TruncateBasedOnNumberLimit(Type logType, long numberLimit, bool backupBeforeTruncate);

		void UploadAudit();
		void UploadJournal();
        /// <summary>
        /// Audit sync, journal sync and MAS log volume control each have a StartUp and a Close
        /// call. The volume control starts take a ManualResetEvent, and the SAS starts take a lock
        /// object.
        /// </summary>
        void StartUpAuditSync();
        void ListenFileCreated();
        void StartUpMASLogVolumeControlAudit(ManualResetEvent upload);
        void StartUpMASLogVolumeControlJournal(ManualResetEvent upload);
        void StartUpSASJournalLock(Object lockObject);
        void StartUpSASAuditLock(Object lockObject);
        void StartUpJournalSync();
        void CloseAuditSync();
        void CloseMASLogVolumeControl();
        void CloseJournalSync();

        bool IsTaskDone(Guid id);

		void BulkOperation(int operation, Type classType, Type logType, object[] target, String currentVolume);
        ServerResult GetLastError(Guid id);

		string LoadLogBackupFile(String fileFullname, object ConnectionStringSettings);
		void BackupUnBackedupLogs(Type logType);

        void UploadUnifiedJournal();
	}
}
