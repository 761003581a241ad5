using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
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

        /// <summary>
        /// The local records of sTable that lstCurrent (this sync's records) no longer holds,
        /// matched by external_id; deleted records are left out. bOnlyOwnRecords keeps to the
        /// records that carry this plug-in's external id prefix, so records made in XPressEntry
        /// itself or by another plug-in are never reported.
        /// </summary>
        public List<BaseData> GetDeletedRecords(string sTable, List<BaseData> lstCurrent, bool bOnlyOwnRecords, DbConnection conn = null)
        {
            var lstDeleted = new List<BaseData>();
            var hsCurrent = new HashSet<string>();
            foreach (BaseData bd in lstCurrent ?? new List<BaseData>())
            {
                if (bd != null && !string.IsNullOrEmpty(bd.external_id))
                    hsCurrent.Add(bd.external_id);
            }

            string sErr = "";
            DataTable dt = g_dbConn.GetDataTableBySQL("SELECT * FROM " + sTable + " WHERE deleted_at IS NULL", null, conn, null, ref sErr);
            if (dt == null)
            {
                RaiseLoggedEvent("GetDeletedRecords(" + sTable + "): " + sErr, LOG_TYPE.ERROR);
                return lstDeleted;
            }

            Type tRecord = BaseData.GetTypeFromApplicationDataType(BaseData.GetXPETypeFromTableName(sTable)) ?? typeof(BaseData);
            string sPrefix = GetExternalIDPrefix();
            foreach (DataRow dr in dt.Rows)
            {
                string sExternalID = modGeneral.NullToString(dr["external_id"], "");
                if (bOnlyOwnRecords && (sExternalID == "" || !sExternalID.StartsWith(sPrefix, StringComparison.Ordinal)))
                    continue;
                if (hsCurrent.Contains(sExternalID))
                    continue;
                var bd = (BaseData)Activator.CreateInstance(tRecord);
                bd.Fill(dr);
                lstDeleted.Add(bd);
            }
            return lstDeleted;
        }

        /// <summary>
        /// sField value to id for every record of sTable (deleted ones too when bIncludeDeleted),
        /// e.g. companies by external_id.
        /// </summary>
        public Hashtable GetTableMappingsIntoHashTable(string sTable, string sField, bool bIncludeDeleted, DbConnection conn = null)
        {
            var ht = new Hashtable();
            string sErr = "";
            DataTable dt = g_dbConn.GetDataTableBySQL("SELECT id, " + sField + " FROM " + sTable + (bIncludeDeleted ? "" : " WHERE deleted_at IS NULL"), null, conn, null, ref sErr);
            if (dt == null)
            {
                RaiseLoggedEvent("GetTableMappingsIntoHashTable(" + sTable + "): " + sErr, LOG_TYPE.ERROR);
                return ht;
            }
            foreach (DataRow dr in dt.Rows)
            {
                string sKey = modGeneral.NullToString(dr[sField], "");
                if (sKey != "" && !ht.ContainsKey(sKey))
                    ht[sKey] = modGeneral.NullToInteger(dr["id"], -1);
            }
            return ht;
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

        public void RaiseUsersRemoved(List<BaseData> lst) { RaiseTableRecordsChanged("users", lst, true); }
        public void RaiseBadgesUpdated(List<BaseData> lst) { RaiseTableRecordsChanged("badges", lst, false); }
        public void RaisePicturesUpdated(List<BaseData> lst) { RaiseTableRecordsChanged("pictures", lst, false); }
        public void RaiseDoorsUpdated(List<BaseData> lst) { RaiseTableRecordsChanged("doors", lst, false); }
        public void RaiseDoorsRemoved(List<BaseData> lst) { RaiseTableRecordsChanged("doors", lst, true); }
        public void RaiseGroupsReadersUpdated(List<BaseData> lst) { RaiseTableRecordsChanged("groups_readers", lst, false); }
        public void RaiseGroupsReadersRemoved(List<BaseData> lst) { RaiseTableRecordsChanged("groups_readers", lst, true); }
        public void RaiseGroupsUsersUpdated(List<BaseData> lst) { RaiseTableRecordsChanged("groups_users", lst, false); }
        public void RaiseGroupsUsersRemoved(List<BaseData> lst) { RaiseTableRecordsChanged("groups_users", lst, true); }
        public void RaiseActivitiesAdded(List<BaseData> lst) { RaiseTableRecordsChanged("badge_activities", lst, false); }

        public void RaiseTableStateChangedFromDataManager(string sKey, object oValue)
        {
            string sValue = oValue is DateTime dt ? dt.ToString(cDb.DATE_FORMAT_SQLITE) : Convert.ToString(oValue);
            TableStateChanged?.Invoke(this, sKey, sValue);
        }
        #endregion
    }
}
