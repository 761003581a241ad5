/*
 * Connects to an access-control server over net.tcp and copies its data into the local store.
 * Settings arrive in a hashtable through SetSettings and are kept in fields; the URI builders, the
 * connection check, the journal pull and the table sync all read those fields, so SetSettings must
 * run before anything else. GetStatus must succeed before any collection is fetched.
 * UpdateActivities picks a time window, and HandleJournalPull turns the card journal rows into
 * activity lists and raises them; the newest time seen is saved back as the next starting point.
 * UpdatePartialTables syncs groups, zones, readers, doors, timezones and their links in a fixed
 * order.
 */
using System;
using System.Collections;
using System.Data.Common;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using SQLImportDataManagerPlugin;
using Ralvaria.Models;
using Ralvaria.Utilities;
using Ralvaria.Utilities.Logging;
using LanneDex.CrossFire.Common;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace CCURE9000DataManagerPlugin
{
    public partial class CCURE9000DataManager : SQLImportDataManager
    {
        /// <summary>
        /// Registering the type descriptors has to happen before any typed collection is fetched.
        /// The constructor does it, and any exception is discarded so the manager can still be
        /// built.
        /// </summary>
        public CCURE9000DataManager()
        {
            //Since CC9K has so many typed objects, we need to make sure we register all available types w/ its typemanagerservice
            try
            {   //If this fails it is not the end of the world, just means that we won't functionally treat locations as more than CustomFieldData
                LanneDex.CrossFire.Common.Objects.DataTypeService.Instance.RegisterTypeDescriptors();
            }
            catch
            {
                // nothing
            }
        }


        #region Settings Variables
        /// <summary>
        /// Host name used in both net.tcp URIs. SetSettings replaces it only when "server_ip" is
        /// present; otherwise the earlier value is kept.
        /// </summary>
        private string m_sServerIP = "localhost";

        /// <summary>
        /// Text matched with LIKE '%…%' against reader names in the readers sync, and against
        /// readers.name in the groups_readers sync. Empty or whitespace means no filter.
        /// </summary>
        private string m_sReaderFilter = "";
        private string m_sDoorFilter = "";
        private string m_sClearanceGroup = "";
        /// <summary>
        /// Stays -1 unless "default_clearance_role" is present; SetSettings resets it to -1
        /// whenever the key is missing.
        /// </summary>
        private int m_iDefaultClearanceRoldID = -1;
        private int m_iDefaultRoleID = -1;

        /// <summary>
        /// Port for the IClientSession endpoint, which is also the URI used for connection checks.
        /// </summary>
        private int m_iServerSessionPort = 8999;
        private int m_iServerStreamPort = 8997;
        /// <summary>
        /// Oldest point, in hours back from now, that a journal pull may start from. With 24, the
        /// pull never starts earlier than 24 hours before the current UTC time.
        /// </summary>
        private int m_iMaxJournalHours = 24;
        /// <summary>
        /// Newest point, in hours back from now, that a pull may start from. Zero turns this limit
        /// off.
        /// </summary>
        private int m_iMinJournalHours = 0;
        private bool m_bTriggerDoorAdmitStatusChanges = false;

        private string m_sAdditionalUDFForBadge = "";
        private bool m_bUseCHUIDBadge = true;

        private bool m_bMapVisitorFields = false;
        private bool m_bUsePersonnelTypeForCompany = true;

        private bool m_bIgnoreDisabledPersonnel = false;
        private bool m_bNoImages = false;

        private bool m_bEnableSQLImport = false;
        /// <summary>
        /// Import id run after a partial sync when SQL imports are enabled; the import runs only
        /// when the id is greater than zero, so -1 skips it.
        /// </summary>
        private int m_iPartialSyncImport = -1;
        private int m_iFullSyncImport = -1;
        private string m_sPelvevelFieldToMap = "Text5";
        /// <summary>
        /// Replaced only when the "customFields" entry is a Hashtable; any other value, or a
        /// missing key, leaves the earlier table in place.
        /// </summary>
        private Hashtable m_CustomUserFields = null;//will be used to pick up custom user fields when accepting settings from import dm

        /// <summary>
        /// When true, group-to-reader links come from UpdateGroupsReaders, using the group list
        /// filled by the groups sync, instead of the generic groups_readers pass.
        /// </summary>
        private bool m_bLoopThroughGroups = false;
        private bool m_bEnablePagination = false;
        private int m_iPaginationSize = 1000;

        private string m_sCCUREPath = "";

        /// <summary>
        /// Point after which journal rows are pulled. SetSettings defaults it to the Unix epoch,
        /// and UpdateActivities moves it forward only after a successful pull that saw a newer
        /// time.
        /// </summary>
        private DateTime m_dtLastActivitySync;

        #endregion

        //Global vars for event subscriptions
        private bool m_bSubscribedToJournalEvents = false;
        /// <summary>
        /// Read from "verbose_journal_log" and reset to false when that key is missing.
        /// </summary>
        private bool m_bVerboseJournalLog = false;



        #region Required Functions
        /// <summary>
        /// Reports this manager as the CUSTOM type.
        /// </summary>
        public override DataManagerBase.modDataManagerEnums.DATAMANAGER_TYPE GetDataManagerType()
        {
            return DataManagerBase.modDataManagerEnums.DATAMANAGER_TYPE.CUSTOM;
        }

        /// <summary>
        /// Set settings when kicked off by our wrapper
        /// </summary>
        /// <param name="ht"></param>
        /// <param name="dbConn"></param>
        public override void SetSettings(Hashtable ht, cDb dbConn)
        {
            // The base class stores the settings first; after that each key below overrides a
            // field. Some fields keep their old value when a key is missing and others are reset
            // to a default, so calling this again with fewer keys does not undo every earlier
            // setting.
            base.SetSettings(ht, dbConn);
            if (ht.ContainsKey("server_ip"))
                m_sServerIP = Conversions.ToString(ht["server_ip"]);


            if (ht.ContainsKey("session_port"))
                m_iServerSessionPort = Conversions.ToInteger(ht["session_port"]);

            if (ht.ContainsKey("stream_port"))
                m_iServerStreamPort = Conversions.ToInteger(ht["stream_port"]);

            if (ht.ContainsKey("journal_hours"))
                m_iMaxJournalHours = Conversions.ToInteger(ht["journal_hours"]);

            if (ht.ContainsKey("min_journal_hours"))
                m_iMinJournalHours = Conversions.ToInteger(ht["min_journal_hours"]);

            if (ht.ContainsKey("trigger_admit_status_changes"))
                m_bTriggerDoorAdmitStatusChanges = Conversions.ToBoolean(ht["trigger_admit_status_changes"]);

            if (ht.ContainsKey("additional_udf_for_badge"))
                m_sAdditionalUDFForBadge = Conversions.ToString(ht["additional_udf_for_badge"]);

            if (ht.ContainsKey("use_chuid_badge"))
                m_bUseCHUIDBadge = Conversions.ToBoolean(ht["use_chuid_badge"]);

            if (ht.ContainsKey("map_visitor_fields"))
                m_bMapVisitorFields = Conversions.ToBoolean(ht["map_visitor_fields"]);

            if (ht.ContainsKey("use_personnel_type_for_company"))
                m_bUsePersonnelTypeForCompany = Conversions.ToBoolean(ht["use_personnel_type_for_company"]);

            if (ht.ContainsKey("set_clearance_group"))
                m_sClearanceGroup = Conversions.ToString(ht["set_clearance_group"]);


            if (ht.ContainsKey("reader_filter"))
                m_sReaderFilter = Conversions.ToString(ht["reader_filter"]);

            if (ht.ContainsKey("door_filter"))
                m_sDoorFilter = Conversions.ToString(ht["door_filter"]);

            // When the key is missing the field is reset to -1, rather than left at an earlier
            // value as the port keys are.
            if (ht.Contains("default_clearance_role"))
                m_iDefaultClearanceRoldID = Conversions.ToInteger(ht["default_clearance_role"]);
            else
                m_iDefaultClearanceRoldID = -1;

            if (ht.Contains("dm_default_role"))
                m_iDefaultRoleID = Conversions.ToInteger(ht["dm_default_role"]);
            else
                m_iDefaultRoleID = -1;

            if (ht.Contains("ignore_disabled_personnel"))
                m_bIgnoreDisabledPersonnel = Conversions.ToBoolean(ht["ignore_disabled_personnel"]);
            else
                m_bIgnoreDisabledPersonnel = false;

            // When no client path is given, the default install folder is used.
            if (ht.ContainsKey("ccure_client_path"))
                m_sCCUREPath = Conversions.ToString(ht["ccure_client_path"]);
            else
                m_sCCUREPath = @"c:\Program Files (x86)\Renvenor\CCURE Client\";
            // The platform client's assemblies that the host does not hold are loaded from that path.
            AppDomain.CurrentDomain.AssemblyResolve -= OnAssemblyResolve;
            // Removing the handler just before adding it keeps repeated SetSettings calls from
            // attaching it more than once.
            AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;


            if (ht.ContainsKey("no_images"))
                m_bNoImages = Conversions.ToBoolean(ht["no_images"]);
            else
                m_bNoImages = false;

            // The older "update_occupancy" key is read only when the newer key is missing. If both
            // are missing, occupancy pulling defaults to true.
            if (ht.ContainsKey("pull_data_manager_occupancy"))
                this.m_bPullOccupancy = Conversions.ToBoolean(ht["pull_data_manager_occupancy"]);
            else
            {
                //For backwards compatibility
                if (ht.ContainsKey("update_occupancy"))
                    this.m_bPullOccupancy = Conversions.ToBoolean(ht["update_occupancy"]);
                else
                    this.m_bPullOccupancy = true;

                // Writes the resolved value back under the new key in the same hashtable, so it
                // sits under the current key name from then on.
                ht["pull_data_manager_occupancy"] = this.m_bPullOccupancy;
            }


            if (ht.ContainsKey("enable_sql_imports"))
                m_bEnableSQLImport = Conversions.ToBoolean(ht["enable_sql_imports"]);
            else
                m_bEnableSQLImport = false;

            if (ht.ContainsKey("partial_sync_import"))
                m_iPartialSyncImport = Conversions.ToInteger(ht["partial_sync_import"]);
            else
                m_iPartialSyncImport = -1;

            if (ht.ContainsKey("full_sync_import"))
                m_iFullSyncImport = Conversions.ToInteger(ht["full_sync_import"]);
            else
                m_iFullSyncImport = -1;

            if (ht.ContainsKey("pelvevel_field"))
                m_sPelvevelFieldToMap = Conversions.ToString(ht["pelvevel_field"]);
            else
                m_sPelvevelFieldToMap = "Text5";

            //Check for custom fields, a mapping of table field names to CCURE column names
            if ((ht.Contains("customFields")) && (ht["customFields"] is Hashtable))
                m_CustomUserFields = (Hashtable)ht["customFields"];

            if (ht.ContainsKey("loop_through_groups"))
                m_bLoopThroughGroups = Conversions.ToBoolean(ht["loop_through_groups"]);
            else
                m_bLoopThroughGroups = false;

            if (ht.ContainsKey("enable_pagination"))
                m_bEnablePagination = Conversions.ToBoolean(ht["enable_pagination"]);
            else
                m_bEnablePagination = false;

            if (ht.ContainsKey("pagination_size"))
                m_iPaginationSize = Conversions.ToInteger(ht["pagination_size"]);
            else
                m_iPaginationSize = 1000;

            // A missing key falls back to the epoch, so the first pull is limited only by the
            // journal-hours window.
            if (ht.ContainsKey("last_activity_sync"))
                m_dtLastActivitySync = modGeneral.NullToDate(ht["last_activity_sync"]);
            else
                m_dtLastActivitySync = new DateTime(1970, 1, 1);

            // Unlike most flags, this one is stored in a field that sits outside the settings
            // region, but it is loaded the same way.
            if (ht.ContainsKey("subscribe_journal"))
                m_bSubscribedToJournalEvents = Conversions.ToBoolean(ht["subscribe_journal"]);
            else
                m_bSubscribedToJournalEvents = false;


            if (ht.ContainsKey("verbose_journal_log"))
                m_bVerboseJournalLog = Conversions.ToBoolean(ht["verbose_journal_log"]);
            else
                m_bVerboseJournalLog = false;
        }

        private Uri BuildSessionURI()
        {
            return new Uri("net.tcp://" + m_sServerIP + ":" + m_iServerSessionPort.ToString() + @"/CrossFire/IClientSession");
        }

        /// <summary>
        /// Same form as the session URI, but uses the stream port and the IClientStream path.
        /// </summary>
        private Uri BuildStreamURI()
        {
            return new Uri("net.tcp://" + m_sServerIP + ":" + m_iServerStreamPort.ToString() + @"/CrossFire/IClientStream");
        }

        /// <summary>
        /// Fetches every Personnel object without a filter and returns its DataTable. It returns
        /// null if the connection check fails or the result is not a collection; a ServerResult
        /// also has its exception logged.
        /// </summary>
        public System.Data.DataTable TestGetPersonnel()
        {
            string Err = "";
            if (!GetStatus(ref Err))
                return null;

            object dacsobject = ClientServerConnection.Instance.FindCollection(typeof(Personnel), null, null);
            if (dacsobject is IDataServiceCollection)
            {
                if (dacsobject != null)
                    return ((IDataServiceCollection)dacsobject).DataTable;
                else
                    return null;
            }
            else if (dacsobject is LanneDex.CrossFire.Common.Core.ServerResult)
            {
                ServerResult l_sr = (ServerResult)dacsobject;
                RaiseLoggedEvent(modGeneral.GetExceptionText(l_sr.Exception, 25), LOG_TYPE.ERROR);
                return null;
            }
            else
                return null;
        }

        /// <summary>
        /// Fetches every Credential. The result is cast directly, so a reply that is not an
        /// IDataServiceCollection throws an InvalidCastException instead of returning null.
        /// </summary>
        public System.Data.DataTable TestGetBadges()
        {
            string Err = "";
            if (!GetStatus(ref Err))
                return null;

            IDataServiceCollection tmpCollection = (IDataServiceCollection)ClientServerConnection.Instance.FindCollection(typeof(Credential), null, null);
            if (tmpCollection != null)
                return tmpCollection.DataTable;
            else
                return null;
        }

        /// <summary>
        /// The settings hashtable is passed by ref, so the form may replace the stored table as
        /// well as change its contents.
        /// </summary>
        public override System.Windows.Forms.DialogResult ShowSettingsForm()
        {
            frmCCURE9000DataManager frm = new frmCCURE9000DataManager();
            return frm.ShowCCURE9000DataSetup(ref m_htSettings, g_dbConn);
        }



        /// <summary>
        /// Tries to connect through the session URI, and makes a second attempt if the first
        /// returns false or throws. When both fail, sErr is set to a message that names the URI.
        /// </summary>
        public override bool GetStatus(ref string sErr)
        {
            Uri sinit = BuildSessionURI();
            bool bret = false;
            try
            {
                this.PingCCUREServerAndEnsureConnected(ref sErr);
            }
            catch
            {
                System.Diagnostics.Debugger.Break();
            }

            if (bret != true)
            {
                try
                {
                    // Exceptions from connecting are discarded; only the boolean result decides
                    // whether the second attempt runs.
                    bret = ClientServerConnection.Instance.ChangeUriAndConnect(sinit);
                }
                catch
                {

                }
                if (bret != true)
                {
                    try
                    {
                        bret = ClientServerConnection.Instance.ChangeUriAndConnect(sinit);
                    }
                    catch
                    {

                    }
                }

                if (bret != true)
                    sErr = "Could not connect to service at " + sinit.ToString();
            }

            return bret;
        }

        /// <summary>
        /// Asks whether the channel for the session URI is wired. The sErr argument is not changed.
        /// </summary>
        public bool PingCCUREServerAndEnsureConnected(ref string sErr)
        {
            bool b_is_wired = true;
            try
            {
                ClientServerConnectedStatus connectionStatus = ClientServerConnection.IsChannelWired(this.BuildSessionURI());
                // Only a connected or primary session counts as wired. Any other status, or
                // an exception, reports false.
                b_is_wired = connectionStatus == ClientServerConnectedStatus.Connected || connectionStatus == ClientServerConnectedStatus.Primary;
                
            }
            catch
            {
                b_is_wired = false;
            }
            return b_is_wired;
        }


        #endregion


        #region Update Activities
        /// <summary>
        /// Pulls the card activities from the CCURE journal into the local db
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        public override bool UpdateActivities(object sender)
        {
            // Stays true unless the journal pull fails or an exception is caught. The final log
            // line and the return value both depend on it.
            bool bRet = true;
            string sErr = "";
            string sWhere = "";
            try
            {
                RaiseLoggedEvent("UpdateActivities Begin", LOG_TYPE.DEBUG);


                if (GetStatus(ref sErr))
                {

                    // Both flags off means there is nothing to sync, so the run returns false
                    // without touching the journal.
                    if (!this.m_bActivitiesFromDM && !this.m_bPullOccupancy)
                    {
                        RaiseLoggedEvent("Must have activities or occupancy updates enabled to run activity sync", LOG_TYPE.DEBUG);
                        return false;
                    }

                    // All window times are in UTC, which the journal filter below compares against
                    // MessageUTC.
                    DateTime dtNow = DateAndTime.Now.ToUniversalTime();
                    DateTime dtSince = m_dtLastActivitySync;
                    DateTime dtMinJournal = dtNow.AddHours(-m_iMinJournalHours);
                    DateTime dtMaxJournal = dtNow.AddHours(-m_iMaxJournalHours);
                    // Clamps the start point into the window. With max 24, min 2 and a current
                    // time of 12:00, a last sync long ago starts at 12:00 the day before. A last
                    // sync at 11:30 is pulled back to 10:00, and one at 08:00 is kept.
                    if (dtSince < dtMaxJournal)
                        dtSince = dtMaxJournal;
                    else if (m_iMinJournalHours > 0 && dtSince > dtMinJournal)
                        dtSince = dtMinJournal;

                    // Builds a filter for Card messages newer than the start point, in yyyy-MM-dd
                    // HH:mm:ss form with zero-padded fields, so month 3 becomes "03".
                    sWhere = "MessageType Like 'Card%' AND MessageUTC > '" + dtSince.Year.ToString() + "-" + dtSince.Month.ToString("D2") + "-" + dtSince.Day.ToString("D2") + " " + dtSince.Hour.ToString("D2") + ":" + dtSince.Minute.ToString("D2") + ":" + dtSince.Second.ToString("D2") + "'";


                    if (bRet)
                    {
                        RaiseLoggedEvent("Attempting to pull activities since " + dtSince.ToLocalTime().ToLongDateString() + " at " + dtSince.ToLocalTime().ToLongTimeString(), LOG_TYPE.DEBUG);
                        // Starts at the saved sync time and is passed by ref into the pull, where
                        // processing rows may move it forward.
                        DateTime pulledTimeOut = m_dtLastActivitySync;
                        bRet = this.HandleJournalPull(sWhere, ref sErr, ref pulledTimeOut);
                        // The saved time only ever moves forward, and only after a successful
                        // pull. It is reported upward so the host can store it as the
                        // "last_activity_sync" setting.
                        if (bRet == true && pulledTimeOut > m_dtLastActivitySync)
                        {
                            m_dtLastActivitySync = pulledTimeOut;
                            this.RaiseTableStateChangedFromDataManager("last_activity_sync", m_dtLastActivitySync);
                        }
                    }

                }
                else
                {
                    RaiseLoggedEvent("Error : " + sErr, LOG_TYPE.ERROR);
                    return false;
                }
            }
            catch (Exception ex)
            {
                bRet = false;
                sErr = modGeneral.GetExceptionText(ex, 25);
            }

            // Interaction.IIf evaluates both branches before it picks one, so the two message
            // strings are always built.
            string sOut = Convert.ToString(Interaction.IIf(bRet, "Finished Successfully", "Failed with error: " + sErr));
            LOG_TYPE lType = (LOG_TYPE)Convert.ToInt32(Interaction.IIf(bRet, LOG_TYPE.DEBUG, LOG_TYPE.ERROR));
            RaiseLoggedEvent("UpdateActivities " + sOut, lType);
            return bRet;

        }

        /// <summary>
        /// Fetches the JournalLog rows that match sWhere and turns each row into an activity
        /// through ProcessJournalEntry. Badge activities and zone changes are collected separately
        /// and raised only when the whole pull succeeded. It returns false when the server returns
        /// nothing, returns a fault, or an exception is thrown.
        /// </summary>
        private bool HandleJournalPull(string sWhere, ref string sErr, ref DateTime dtTimeOut)
        {
            bool bRet = true;
            List<BaseData> lstBadgeActivityData = new List<BaseData>();
            List<BaseData> lstZoneActivityData = new List<BaseData>();

            DataServiceCollection myCollection = null;
            try
            {
                // The result may be null, a DataServiceCollection, or a ServerResult that carries
                // a fault.
                object dacsobject = ClientServerConnection.Instance.FindCollection(typeof(LanneDex.CrossFire.Common.Objects.JournalLog), sWhere, null);

                if (dacsobject == null)
                {
                    bRet = false;
                }
                else if (dacsobject is DataServiceCollection)
                {
                    myCollection = (DataServiceCollection)dacsobject;
                }
                else if (dacsobject is ServerResult)
                {
                    bRet = false;
                    // Reads Fault.Message from the server result through late binding, and logs it
                    // as an error.
                    RaiseLoggedEvent(Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateGet(dacsobject, null, "Fault", new object[0], null, null, null), null, "Message", new object[0], null, null, null)), LOG_TYPE.ERROR);
                }

                if(bRet && dacsobject != null)
                {
                    string sConnErr = "";
                    // A single connection and transaction are shared by every row in this pull and
                    // handed to ProcessJournalEntry.
                    using (DbConnection tmpConn = this.g_dbConn.CreateDbConnection(ref sConnErr))
                    {
                        tmpConn.Open();
                        using (DbTransaction dbTrans = tmpConn.BeginTransaction())
                        {
                            foreach(System.Data.DataRow dr in myCollection.DataTable.Rows)
                            {
                                // A null result means the row produced no activity and is skipped.
                                // dtTimeOut is passed by ref, so the row processing can advance
                                // the sync time.
                                BaseData tmpData = ProcessJournalEntry(dr, tmpConn, dbTrans, ref dtTimeOut);
                                if(tmpData != null)
                                {
                                    // Any non-null result that is not a BadgeActivityData is
                                    // treated as a change of zone.
                                    if (tmpData is BadgeActivityData)
                                    {
                                        lstBadgeActivityData.Add(tmpData);
                                    }
                                    else
                                    {
                                        //People Zone Change
                                        lstZoneActivityData.Add(tmpData);
                                    }
                                }
                            }
                        }
                    }




                }

                // Events are raised only after all rows have been processed, so a failure partway
                // through the loop raises nothing.
                if(bRet)
                {
                    if (lstBadgeActivityData.Count > 0)
                    {
                        RaiseActivitiesAdded(lstBadgeActivityData);
                    }

                    if (lstZoneActivityData.Count > 0)
                    {
                        // The false argument is passed with every zone update from this pull.
                        RaiseUsersLastZoneUpdated(lstZoneActivityData, false);
                    }
                }
                

            }
            catch (Exception ex)
            {
                bRet = false;
                sErr = "Error in pulling activities: " + modGeneral.GetExceptionText(ex, 25);
                return bRet;
            }

            return bRet;


        }


        #endregion

        #region Partial Table Updates
        /// <summary>
        /// Checks the connection, then runs the partial sync with bFullSync false. Start, finish
        /// and errors are logged with the local time of day.
        /// </summary>
        public override bool UpdatePartialTables(object sender)
        {
            bool bRet = false;
            string sErr = "";
            RaiseLoggedEvent("Partial Table Update Begin:  " + DateAndTime.Now.ToLongTimeString(), LOG_TYPE.DEBUG);
            try
            {
                bRet = this.GetStatus(ref sErr);
            }
            catch (Exception ex)
            {
                sErr = modGeneral.GetExceptionText(ex, 25);
                RaiseLoggedEvent("Error In Partial Update:" + sErr, LOG_TYPE.ERROR);
                bRet = false;
            }

            if (bRet)
            {
                // Passed by ref only because the method signature needs it; a partial run leaves
                // it null.
                List<BaseData> lstGroups = null;
                bRet = RunPartialUpdates(ref sErr, false, ref lstGroups);
            }

            //Done
            if (!bRet)
            {
                RaiseLoggedEvent("Partial Table Update Finished with Error\r\n" + sErr + DateAndTime.Now.ToLongTimeString(), LOG_TYPE.ERROR);
            }
            else
            {
                RaiseLoggedEvent("Partial Table Update Finished.  " + DateAndTime.Now.ToLongTimeString(), LOG_TYPE.DEBUG);
            }
            return bRet;
        }

        /// <summary>
        /// Syncs the tables in a fixed order, and each step runs only if every step before it
        /// succeeded. The group list collected by the first step feeds the reader-link step when
        /// group looping is on, and it is handed back to the caller only on a full sync. Any
        /// exception sets the result to false and puts its text in sErr.
        /// </summary>
        private bool RunPartialUpdates(ref string sErr, bool bFullSync, ref List<BaseData> reflstGroups)
        {
            //boolean to return
            bool bRet = true;
            List<BaseData> lstGroups = null;

            try
            {

                if (bRet)
                {
                    // Groups come first, and lstGroups is filled here for the later reader-link
                    // step.
                    bRet = this.UpdateGenericCCURETable(typeof(Clearance), "groups", MapGroupData, null, null, RaiseGroupsUpdated, RaiseGroupsRemoved, "", null, null, null, ref lstGroups);
                }

                if (bRet)
                {
                    List<BaseData> lstUpdated = null;
                    // Each call passes its mapper in the third, fourth or fifth parameter slot
                    // depending on the table; here zones use the third, as groups do.
                    bRet = this.UpdateGenericCCURETable(typeof(Area), "zones", MapZoneData, null, null, RaiseZonesUpdated, RaiseZonesRemoved, "", null, null, null, ref lstUpdated);
                }

                if (bRet)
                {
                    List<BaseData> lstUpdated = null;
                    // The filter puts the setting into name LIKE '%…%' and doubles any single
                    // quote, so Lobby becomes name LIKE '%Lobby%' and O'Neil becomes '%O''Neil%'.
                    bRet = this.UpdateGenericCCURETable(typeof(Reader), "readers", MapReaderData, null, null, RaiseReadersUpdated, RaiseReadersRemoved, (string.IsNullOrWhiteSpace(this.m_sReaderFilter) ? "" : "name LIKE '%" + m_sReaderFilter.Replace("'", "''") + "%'"), null, null, null, ref lstUpdated);
                }


                if (bRet)
                {
                    // Doors use their own update routine rather than the generic table call.
                    bRet = this.UpdateDoorData();
                }


                if (bRet)
                {
                    List<BaseData> lstUpdated = null;
                    bRet = this.UpdateGenericCCURETable(typeof(LanneDex.CrossFire.Common.Objects.ScheduleItem), "timezones", MapTimezoneData, null, null, RaiseTimezonesUpdated, RaiseTimezonesRemoved, "", null, null, null, ref lstUpdated);
                }

                if (bRet)
                {
                    List<BaseData> lstUpdated = null;
                    // Timezone intervals pass their mapper in the fourth slot rather than the
                    // third.
                    bRet = this.UpdateGenericCCURETable(typeof(LanneDex.CrossFire.Common.Objects.TimeInterval), "timezone_intervals", null, MapTimezoneIntervalData, null, RaiseTimezoneIntervalsUpdated, RaiseTimezoneIntervalsRemoved, "", null, null, null, ref lstUpdated);
                }


                if (bRet)
                {
                    List<BaseData> lstUpdated = null;
                    // Group-to-zone links come from ClearanceDoors, with the mapper in the fourth
                    // slot.
                    bRet = this.UpdateGenericCCURETable(typeof(LanneDex.NextGen.Common.SecurityObjects.ClearanceDoors), "groups_zones", null, MapGroupsZonesData, null, RaiseGroupsZonesUpdated, RaiseGroupsZonesRemoved, "", null, null, null, ref lstUpdated);
                }

                if (this.m_bLoopThroughGroups)
                {
                    // Looping needs the groups list from the first step; on this path the
                    // groups_readers generic pass is not run.
                    if (bRet)
                        bRet = this.UpdateGroupsReaders(lstGroups);

                }
                else
                {
                    if (bRet)
                    {
                        List<BaseData> lstUpdated = null;
                        // The same ClearanceDoors type feeds groups_readers, with the mapper in
                        // the fifth slot. The reader filter here applies to readers.name.
                        bRet = this.UpdateGenericCCURETable(typeof(LanneDex.NextGen.Common.SecurityObjects.ClearanceDoors), "groups_readers", null, null, MapGroupsReadersData, RaiseGroupsReadersUpdated, RaiseGroupsReadersRemoved, (string.IsNullOrWhiteSpace(this.m_sReaderFilter) ? "" : "readers.name LIKE '%" + m_sReaderFilter.Replace("'", "''") + "%'"), null, null, null, ref lstUpdated);
                    }
                }


                // A full sync runs the full-sync import and a partial sync runs the partial one.
                // Each runs only when its id is greater than zero, and its result replaces bRet.
                if (this.m_bEnableSQLImport)
                {
                    if (bFullSync && m_iFullSyncImport > 0)
                        bRet = this.RunImportByID(this.m_iFullSyncImport, false);
                    else if (!bFullSync && m_iPartialSyncImport > 0)
                        bRet = this.RunImportByID(this.m_iPartialSyncImport, true);

                }


                // Only a full sync hands the collected group list back to its caller.
                if (bFullSync)
                    reflstGroups = lstGroups;
            }
            catch (Exception ex)
            {
                bRet = false;
                sErr = modGeneral.GetExceptionText(ex, 25);
            }

            return bRet;


        }

        #endregion

    }

}
