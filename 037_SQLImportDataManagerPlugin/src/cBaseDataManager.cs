using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;
using Ralvaria.Models;
using Ralvaria.Utilities;
using Ralvaria.Utilities.Logging;

namespace DataManagerBase
{
    /// <summary>
    /// Base of the data-manager plug-ins that the XPressEntry service loads. The service hands a
    /// plug-in its settings and the local database (SetSettings), asks it to sync (UpdateTables,
    /// UpdatePartialTables, UpdateActivities, UpdateOccupancy) and listens to its events for log
    /// lines and for the records that it wrote. Every sync member does nothing here; a plug-in
    /// overrides the ones that its source supports.
    /// </summary>
    public abstract class cBaseDataManager
    {
        /// <summary>The plug-in's settings, as the service stores them.</summary>
        protected Hashtable m_htSettings = new Hashtable();

        /// <summary>The local XPressEntry database.</summary>
        protected cDb g_dbConn;

        /// <summary>The plug-in pulls zone occupancy from its source.</summary>
        protected bool m_bPullOccupancy;

        /// <summary>The plug-in takes activity from its source rather than sending it there.</summary>
        protected bool m_bActivitiesFromDM;

        /// <summary>
        /// Put before every external id that this plug-in writes, so records of two plug-ins
        /// never share an id. Set by the service.
        /// </summary>
        public string ExternalIDPrefix { get; set; } = "";

        public delegate void LoggedEventEventHandler(object sender, string sMsg, LOG_TYPE iType);
        public event LoggedEventEventHandler LoggedEvent;

        public delegate void RecordsAddedOrUpdatedEventHandler(object sender, string sTableName, int iRecords);
        public event RecordsAddedOrUpdatedEventHandler RecordsAddedOrUpdated;

        /// <summary>Records of sTableName that the plug-in wrote (bRemoved false) or deleted (true).</summary>
        public delegate void TableRecordsChangedEventHandler(object sender, string sTableName, List<BaseData> lstRecords, bool bRemoved);
        public event TableRecordsChangedEventHandler TableRecordsChanged;

        /// <summary>A sync state value (sKey, e.g. "last_activity_sync") that the service stores for the plug-in.</summary>
        public delegate void TableStateChangedEventHandler(object sender, string sKey, string sValue);
        public event TableStateChangedEventHandler TableStateChanged;

        #region " Settings "
        public virtual void SetSettings(Hashtable ht, cDb dbConn)
        {
            m_htSettings = ht ?? new Hashtable();
            g_dbConn = dbConn;
        }

        public virtual DialogResult ShowSettingsForm()
        {
            return DialogResult.None;
        }

        public virtual modDataManagerEnums.DATAMANAGER_TYPE GetDataManagerType()
        {
            return modDataManagerEnums.DATAMANAGER_TYPE.CUSTOM;
        }

        /// <summary>Source field names offered for mapping; none here.</summary>
        public virtual List<string> GetTableDataFields(modDataManagerEnums.LISTS iList)
        {
            return new List<string>();
        }

        public string GetExternalIDPrefix()
        {
            return ExternalIDPrefix ?? "";
        }

        /// <summary>sID without this plug-in's external id prefix.</summary>
        public string RemoveDMPrefix(string sID)
        {
            string sPrefix = GetExternalIDPrefix();
            if (sID != null && sPrefix != "" && sID.StartsWith(sPrefix, StringComparison.Ordinal))
                return sID.Substring(sPrefix.Length);
            return sID;
        }
        #endregion

        #region " Sync "
        /// <summary>Whether the source can be reached; sErr says why not.</summary>
        public virtual bool GetStatus(object sender, ref string sErr)
        {
            return GetStatus(ref sErr);
        }

        public virtual bool GetStatus(ref string sErr)
        {
            return true;
        }

        public virtual bool UpdateTables(object sender)
        {
            return false;
        }

        public virtual bool UpdatePartialTables(object sender)
        {
            return false;
        }

        public virtual bool UpdateActivities(object sender)
        {
            return false;
        }

        public virtual bool UpdateOccupancy(object sender)
        {
            return false;
        }

        /// <summary>Sends one XPressEntry activity to the source; nothing is sent here.</summary>
        public virtual modXPEModelDataTypes.ACTIVITY_RESULT AddActivity(ActivityData obj, object sender, ref string sErr, DbConnection conn = null, DbTransaction trans = null)
        {
            return modXPEModelDataTypes.ACTIVITY_RESULT.eSendSucess;
        }

        public virtual void StartWatchingTables()
        {
        }

        public virtual void StopWatchingTables()
        {
        }

        /// <summary>Turns one queued source event into records (lst); nothing to do here.</summary>
        public virtual bool ProcessMessageQueueSoftwareEventList(object obj, ref List<BaseData> lst, DbConnection conn, DbTransaction trans, ref string sErr)
        {
            return true;
        }

        protected virtual bool PostProcessMessageQueueEvents(ref List<BaseData> lstData)
        {
            return true;
        }
        #endregion

        #region " Events "
        public virtual void RaiseLoggedEvent(object sender, string sMsg, LOG_TYPE iType)
        {
            LoggedEvent?.Invoke(sender ?? this, sMsg, iType);
        }

        public void RaiseLoggedEvent(string sMsg, LOG_TYPE iType)
        {
            RaiseLoggedEvent(this, sMsg, iType);
        }

        public void RaiseRecordsAddedOrUpdated(object sender, string sTableName, int iRecords)
        {
            RecordsAddedOrUpdated?.Invoke(sender ?? this, sTableName, iRecords);
        }

        protected void RaiseTableRecordsChanged(string sTableName, List<BaseData> lst, bool bRemoved)
        {
            if (lst != null && lst.Count > 0)
                TableRecordsChanged?.Invoke(this, sTableName, lst, bRemoved);
        }

        public void RaiseTableStateChangedFromDataManager(string sKey, object oValue)
        {
            string sValue = oValue is DateTime dt ? dt.ToString(cDb.DATE_FORMAT_SQLITE) : Convert.ToString(oValue);
            TableStateChanged?.Invoke(this, sKey, sValue);
        }
        #endregion
    }
}
