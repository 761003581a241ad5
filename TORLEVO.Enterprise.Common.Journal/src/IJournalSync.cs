using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// Only callers of type Server may invoke these operations, so clients cannot push or pull
    /// journal entries through this contract. A satellite server uses it to send its journal to the
    /// master server.
    /// </summary>
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.Server)]
    public interface IJournalSync
    {
        /// <summary>
        /// Synchronise Journals and Dds
        /// </summary>
        /// <param name="data"></param>
        /// <param name="sasName"></param>
        /// <param name="targetTable"></param>
        /// <param name="moreData"></param>
        /// <returns></returns>
        ServerResult Synchronize(ObservableDSOCollection data, string sasName, string targetTable, bool moreData);

        /// <summary>
        /// SAS Sync component is ready to upload journal messages.
        /// </summary>
        /// <param name="sasName"></param>
        /// <returns></returns>
        ServerResult ReadyForUpload(String sasName);

        /// <summary>
        /// Upload the events from the SAS Server to the MAS Server (JournalUnified).
        /// </summary>
        /// <param name="data">journal events</param>
        /// <param name="XMLdata">DDs</param>
        /// <param name="SASID">the ID of the SAS</param>
        /// <param name="sasVolumeID">the volume GUID of the Sas journal table</param>
        /// <returns></returns>
        ServerResult UnifiedSynchronize(ObservableDSOCollection data, ObservableDSOCollection XMLdata, Int32 SASID, Guid masVolumneID, Guid sasVolumeID);

        /// <summary>
        /// Get last logical MAS jorunal ID
        /// </summary>
        /// <param name="sasName"></param>
        /// <returns></returns>
        ServerResult FetchMasJournalID(string sasName);
    }
}
