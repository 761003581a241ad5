using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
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

        /// <summary>Records of sTableName that the plug-in wrote; bSave false when they come from an event the service handles itself, so it need not save them again.</summary>
        public delegate void TableRecordsUpdatedEventHandler(object sender, string sTableName, List<BaseData> lstRecords, bool bSave);
        public event TableRecordsUpdatedEventHandler TableRecordsUpdated;

        /// <summary>Records that software events gave, handled at once rather than through the queue.</summary>
        public delegate void MessageQueueDataChangedEventHandler(object sender, List<BaseData> lstRecords);
        public event MessageQueueDataChangedEventHandler MessageQueueDataChanged;

        #region " Settings "
        public virtual void SetSettings(Hashtable ht, cDb dbConn)
        {
            m_htSettings = ht ?? new Hashtable();
            g_dbConn = dbConn;
            m_bEnableMSMQ = m_htSettings.ContainsKey("enable_msmq") && Convert.ToBoolean(m_htSettings["enable_msmq"]);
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

        #region " Software event queue "
        /// <summary>Software events are queued (enable_msmq setting) and handled later by ProcessQueuedSoftwareEvents rather than on the thread that raised them.</summary>
        protected bool m_bEnableMSMQ;
        private readonly ConcurrentQueue<string> m_qSoftwareEvents = new ConcurrentQueue<string>();

        /// <summary>Queues the serialized obj; sLabel names it in the log.</summary>
        public bool InsertSoftwareEventObjectIntoMessageQueue(object obj, ref string sErr, string sLabel)
        {
            try
            {
                using (var ms = new MemoryStream())
                {
                    new BinaryFormatter().Serialize(ms, obj);
                    m_qSoftwareEvents.Enqueue(Convert.ToBase64String(ms.ToArray()));
                }
                return true;
            }
            catch (Exception ex)
            {
                sErr = (sLabel ?? "") + " " + ex.Message;
                return false;
            }
        }

        /// <summary>The object that InsertSoftwareEventObjectIntoMessageQueue queued as sText.</summary>
        public static object DeserializeSoftwareEventObject(string sText)
        {
            using (var ms = new MemoryStream(Convert.FromBase64String(sText)))
                return new BinaryFormatter().Deserialize(ms);
        }

        /// <summary>
        /// Hands every queued software event to ProcessMessageQueueSoftwareEventList and announces
        /// the records they gave; false when one failed (sErr), the rest still handled.
        /// </summary>
        public bool ProcessQueuedSoftwareEvents(DbConnection conn, DbTransaction trans, ref string sErr)
        {
            bool bRet = true;
            var lst = new List<BaseData>();
            while (m_qSoftwareEvents.TryDequeue(out string sEvent))
                bRet &= ProcessMessageQueueSoftwareEventList(sEvent, ref lst, conn, trans, ref sErr);
            if (PostProcessMessageQueueEvents(ref lst))
                RaiseMessageQueueDataChanged(lst);
            return bRet;
        }
        #endregion

        #region " User-defined fields "
        /// <summary>Ids of the local user-defined fields by external_id, read under m_oUDFLock.</summary>
        protected Hashtable m_htUDFs = new Hashtable();
        protected readonly object m_oUDFLock = new object();

        public delegate List<BaseData> GetUDFsDelegate(ref string sErr);

        /// <summary>
        /// Adds to the local udfs table each of lstFields (named by lstNames at the same index, else
        /// by the field) and each UDFData that getExtraUDFs gives that it lacks, by external_id,
        /// then reloads m_htUDFs.
        /// </summary>
        public bool UpdateUDFs(ref string sErr, List<string> lstFields, List<string> lstNames, DbConnection conn, GetUDFsDelegate getExtraUDFs)
        {
            var lstWanted = new List<UDFData>();
            for (int i = 0; i < (lstFields?.Count ?? 0); i++)
                lstWanted.Add(new UDFData { external_id = lstFields[i], name = lstNames != null && i < lstNames.Count ? lstNames[i] : lstFields[i] });
            if (getExtraUDFs != null)
                lstWanted.AddRange((getExtraUDFs(ref sErr) ?? new List<BaseData>()).OfType<UDFData>());
            Hashtable htExisting = GetTableMappingsIntoHashTable("udfs", "external_id", false, conn);
            foreach (UDFData udf in lstWanted)
            {
                if (string.IsNullOrEmpty(udf.external_id) || htExisting.ContainsKey(udf.external_id))
                    continue;
                int iRows = 0, iID = -1;
                DbConnection insertConn = conn;
                DbTransaction trans = null;
                if (!g_dbConn.InsertRecord(new List<string> { "external_id", "name" }, new List<object> { udf.external_id, udf.name }, "udfs", ref iRows, ref insertConn, ref trans, ref sErr, conn == null, ref iID))
                    return false;
                htExisting[udf.external_id] = iID;
            }
            lock (m_oUDFLock)
                m_htUDFs = GetTableMappingsIntoHashTable("udfs", "external_id", false, conn);
            return true;
        }

        /// <summary>The user-defined field id in a mapping target written "name (UDFid)"; "" for other targets.</summary>
        public static string ParseUDFText(string sText)
        {
            int udfStart = sText == null ? -1 : sText.LastIndexOf("(UDF", StringComparison.Ordinal);
            if (udfStart < 0)
                return "";
            int udfEnd = sText.IndexOf(')', udfStart);
            return (udfEnd < 0 ? sText.Substring(udfStart + 4) : sText.Substring(udfStart + 4, udfEnd - udfStart - 4)).Trim();
        }

        /// <summary>Sets the public field sField of udUser (of type tData) to sValue, converted to the field's type.</summary>
        public void SetUserCustomField(Type tData, ref UserData udUser, string sField, string sValue)
        {
            FieldInfo fi = tData.GetField(sField, BindingFlags.Public | BindingFlags.Instance);
            if (fi == null)
            {
                RaiseLoggedEvent("No user field " + sField + " for a custom field", LOG_TYPE.ERROR);
                return;
            }
            fi.SetValue(udUser, Convert.ChangeType(sValue, Nullable.GetUnderlyingType(fi.FieldType) ?? fi.FieldType, CultureInfo.InvariantCulture));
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
        public void RaiseCompaniesUpdated(List<BaseData> lst) { RaiseTableRecordsChanged("companies", lst, false); }
        public void RaiseCompaniesRemoved(List<BaseData> lst) { RaiseTableRecordsChanged("companies", lst, true); }
        public void RaiseBadgesRemoved(List<BaseData> lst) { RaiseTableRecordsChanged("badges", lst, true); }
        public void RaiseGroupsUpdated(List<BaseData> lst) { RaiseTableRecordsChanged("groups", lst, false); }
        public void RaiseGroupsRemoved(List<BaseData> lst) { RaiseTableRecordsChanged("groups", lst, true); }
        public void RaiseZonesUpdated(List<BaseData> lst) { RaiseTableRecordsChanged("zones", lst, false); }
        public void RaiseZonesRemoved(List<BaseData> lst) { RaiseTableRecordsChanged("zones", lst, true); }
        public void RaiseReadersUpdated(List<BaseData> lst) { RaiseTableRecordsChanged("readers", lst, false); }
        public void RaiseReadersRemoved(List<BaseData> lst) { RaiseTableRecordsChanged("readers", lst, true); }
        public void RaiseTimezonesUpdated(List<BaseData> lst) { RaiseTableRecordsChanged("timezones", lst, false); }
        public void RaiseTimezonesRemoved(List<BaseData> lst) { RaiseTableRecordsChanged("timezones", lst, true); }
        public void RaiseTimezoneIntervalsUpdated(List<BaseData> lst) { RaiseTableRecordsChanged("timezone_intervals", lst, false); }
        public void RaiseTimezoneIntervalsRemoved(List<BaseData> lst) { RaiseTableRecordsChanged("timezone_intervals", lst, true); }
        public void RaiseGroupsZonesUpdated(List<BaseData> lst) { RaiseTableRecordsChanged("groups_zones", lst, false); }
        public void RaiseGroupsZonesRemoved(List<BaseData> lst) { RaiseTableRecordsChanged("groups_zones", lst, true); }

        public void RaiseUsersUpdated(List<BaseData> lst, bool bSave) { RaiseTableRecordsUpdated("users", lst, bSave); }
        public void RaiseUsersLastZoneUpdated(List<BaseData> lst, bool bSave = true) { RaiseTableRecordsUpdated("user_occupancy", lst, bSave); }

        protected void RaiseTableRecordsUpdated(string sTableName, List<BaseData> lst, bool bSave)
        {
            if (lst != null && lst.Count > 0)
                TableRecordsUpdated?.Invoke(this, sTableName, lst, bSave);
        }

        public void RaiseMessageQueueDataChanged(List<BaseData> lst)
        {
            if (lst != null && lst.Count > 0)
                MessageQueueDataChanged?.Invoke(this, lst);
        }

        public void RaiseTableStateChangedFromDataManager(string sKey, object oValue)
        {
            string sValue = oValue is DateTime dt ? dt.ToString(cDb.DATE_FORMAT_SQLITE) : Convert.ToString(oValue);
            TableStateChanged?.Invoke(this, sKey, sValue);
        }
        #endregion
    }
}
