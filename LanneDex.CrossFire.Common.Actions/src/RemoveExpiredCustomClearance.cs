/*
 * Deletes custom clearance objects whose expiration has passed, and records each run in the
 * journal log. Execute first writes a diagnostic journal entry and hands it to the client
 * interface engine's Notify request. It then pages through the non-template custom clearances and
 * deletes the expired rows that belong to this server. Finally it writes a second journal entry
 * carrying the deletion count. Everything sits in one try block, so a failure is only traced and
 * the steps after it, including the summary entry, are skipped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

using TORLEVO.Enterprise.Common.Services;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.CrossFire.Common.Actions
{
    /// <summary>
    /// RemoveExpiredCustomClearance -
    /// Server action to remove expired CustomClearance
    /// </summary>
    [Serializable]
    public class RemoveExpiredCustomClearance : IServerAction, IDisposable
    {
        /// <summary>
        /// Type name to use in configuration
        /// </summary>
        private string _configurationType;

        /// <summary>
        /// Default constructor
        /// </summary>
        public RemoveExpiredCustomClearance()
        {
            // Server action type name for configuration            
            ConfigurationType = "LanneDex.CrossFire.Client.Actions.RemoveExpiredCustomClearance";
        }

        /// <summary>
        /// Type name to use in configuration
        /// </summary>
        public string ConfigurationType
        {
            get { return _configurationType; }
            set { _configurationType = value; }
        }

        /// <summary>
        /// Executes the action
        /// </summary>
        public void Execute()
        {
            try
            {
                // The clearance type is looked up by name at run time. It supplies both the
                // query's type name and the type of every ObjectKey passed to DeleteObject.
                Type _customClearanceType = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.CustomClearance"];
                // Captured once, so every row on every page is compared with the same instant. A
                // clearance that expires while the run is in progress is left for a later run.
                DateTime _utcTime = DateTime.Now.ToUniversalTime();

                //create journal log object
                Type _journalLogType = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.JournalLog"];
                IJournalLog _newJournalLogObj = (IJournalLog)ClientServerConnection.Instance.CreateObject(_journalLogType);
                JournalLogSystemActivityCode _activityCode = JournalLogSystemActivityCode.JOURNALLOG_ACTIVITY_SYSTEM_DIAGNOSTIC;

                // The start entry carries the machine name and the diagnostic activity code but no
                // count. It marks that a cleanup began on this machine.
                _newJournalLogObj.MessageType = JournalLogMessageTypes.SystemActivity.ToString();
                _newJournalLogObj.MessageTypeId = (int)JournalLogMessageTypes.SystemActivity;
                _newJournalLogObj.MessageUTC = DateTime.UtcNow;
                _newJournalLogObj.MessageDateTime = DateTime.Now;
                _newJournalLogObj.AddMessageItem(JournalXmlTagSystemActivity.JOURNALLOGXML_MESSAGE_TAG_SYSTEM_COMPUTERNAME.ToString(), Environment.MachineName);
                _newJournalLogObj.SetMessageCode(JournalXmlTagSystemActivity.JOURNALLOGXML_MESSAGE_TAG_SYSTEM_ACTIVITYCODE.ToString(), _activityCode.ToString(), (int)_activityCode);

                //create arguments for notifications and notify
                ObjectCreatedEventArgs _objArgs = new ObjectCreatedEventArgs(_journalLogType, Guid.NewGuid(), "");
                // The entry is published by passing it to Notify together with fresh
                // created-object arguments. The returned result is not inspected.
                ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { _newJournalLogObj, _objArgs, true });

                //start searching and deleting expired custom clearances
                string[] _propetyNames = new string[] { "ObjectID", "PartitionID", "UseExpirationDate", "ExpirationDate" };
                // Only the four columns read below are requested. The filter's single parameter,
                // true, excludes clearances whose Template flag is set.
                string _dispalyFilter = "Template != ?";
                object[] _displayFilterParameters = new object[] { true };

                CollectionCriteria _collectionCriteria = new CollectionCriteria(_customClearanceType.FullName, _dispalyFilter, _displayFilterParameters, _propetyNames);
                // Rows arrive 25000 to a page. With 60000 matching clearances the first page
                // reports 3 pages, and the loop below fetches pages 1, 2 and 3.
                _collectionCriteria.PageSize = 25000;

                DataServiceCollection _returnedCollection;
                DataTable _dataTable;
                int _numberOfRecordsDeleted = 0;
                // Starts at 1 so the loop runs at least once. The real page count is only known
                // after the first page arrives.
                int _totalPages = 1;
                List<Int32> _globalPartitions = new List<Int32>();

                // Global partition ids are gathered only in a multi-server environment, which is
                // the only case that consults them.
                if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                {
                    foreach (Int32 _partitionId in CoreAppServerPartitions.GlobalPartitions)
                        _globalPartitions.Add(_partitionId);
                }

                for (int _i = 1; _i <= _totalPages; _i++)
                {
                    _collectionCriteria.PageNumber = _i;
                    // A null result, or one that is not a DataServiceCollection, ends paging
                    // without an error. Rows already deleted stay deleted, and the summary entry
                    // is still written with the count so far.
                    _returnedCollection = ClientServerConnection.Instance.FindCollection(_collectionCriteria) as DataServiceCollection;

                    if (null == _returnedCollection)
                    {
                        break;
                    }

                    _dataTable = _returnedCollection.DataTable;

                    if (_i == 1)
                    {
                        _totalPages = _returnedCollection.TotalPages;
                    }

                    for (int j = 0; j < _dataTable.Rows.Count; j++)
                    {
                        DataRow _row = _dataTable.Rows[j];
                        // Three cases decide which expired rows this server deletes. A standalone
                        // server deletes every expired row. In a multi-server setup, a non-master
                        // server deletes only rows outside the global partitions and the master
                        // deletes only rows inside them, so the two kinds of server split the rows
                        // between them.
                        if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                        {
                            // The casts expect PartitionID, UseExpirationDate, ExpirationDate and
                            // ObjectID to arrive as int, bool, DateTime and int. A DBNull or other
                            // type throws InvalidCastException, which ends the whole run in the
                            // catch below.
                            Int32 _partitionId = (int)_row["PartitionID"];
                            // A row counts as expired only when UseExpirationDate is true and
                            // ExpirationDate is strictly earlier than the captured UTC time. A row
                            // whose expiration equals that time is kept.
                            if (! ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                            {
                                // If global partition is NOT assigned to this application server, do local objects delete
                                if ((! _globalPartitions.Contains(_partitionId)) && ((bool)_row["UseExpirationDate"] == true && (DateTime)_row["ExpirationDate"] < _utcTime))
                                {
                                    // The counter rises before DeleteObject is called. If that
                                    // call throws, control jumps to the catch and the summary
                                    // entry is never written.
                                    _numberOfRecordsDeleted++;
                                    ObjectKey _objectKey = new ObjectKey(_customClearanceType, (int)_row["ObjectID"]);
                                    ClientServerConnection.Instance.DeleteObject(_objectKey);
                                } 
                            }
                            else
                            {
                                // If global partition is assigned to this application server, do global objects delete
                                if (_globalPartitions.Contains(_partitionId) && ((bool)_row["UseExpirationDate"] == true && (DateTime)_row["ExpirationDate"] < _utcTime))
                                {
                                    _numberOfRecordsDeleted++;
                                    ObjectKey _objectKey = new ObjectKey(_customClearanceType, (int)_row["ObjectID"]);
                                    ClientServerConnection.Instance.DeleteObject(_objectKey);
                                }
                            }
                        }
                        else
                        {
                            // Standalone server
                            if ((bool)_row["UseExpirationDate"] == true && (DateTime)_row["ExpirationDate"] < _utcTime)
                            {
                                _numberOfRecordsDeleted++;
                                ObjectKey _objectKey = new ObjectKey(_customClearanceType, (int)_row["ObjectID"]);
                                ClientServerConnection.Instance.DeleteObject(_objectKey);
                            }
                        }
                    }
                }

                //create journal log object with the number of deleted records
                _newJournalLogObj = (IJournalLog)ClientServerConnection.Instance.CreateObject(_journalLogType);
                // The summary entry repeats the start entry's fields with the object-delete
                // activity code. It adds the number of delete requests made.
                _activityCode = JournalLogSystemActivityCode.JOURNALLOG_ACTIVITYCHECK_CUSTOM_OBJECTDELETE_CUSTOMCLEARANCE;

                _newJournalLogObj.MessageType = JournalLogMessageTypes.SystemActivity.ToString();
                _newJournalLogObj.MessageTypeId = (int)JournalLogMessageTypes.SystemActivity;
                _newJournalLogObj.MessageUTC = DateTime.UtcNow;
                _newJournalLogObj.MessageDateTime = DateTime.Now;
                _newJournalLogObj.AddMessageItem(JournalXmlTagSystemActivity.JOURNALLOGXML_MESSAGE_TAG_SYSTEM_COMPUTERNAME.ToString(), Environment.MachineName);
                _newJournalLogObj.SetMessageCode(JournalXmlTagSystemActivity.JOURNALLOGXML_MESSAGE_TAG_SYSTEM_ACTIVITYCODE.ToString(), _activityCode.ToString(), (int)_activityCode);
                _newJournalLogObj.AddMessageItem(JournalXmlTagSystemActivity.JOURNALLOGXML_MESSAGE_TAG_SYSTEM_ACTIVITYCOUNT.ToString(), _numberOfRecordsDeleted);

                //create arguments for notifications and notify
                _objArgs = new ObjectCreatedEventArgs(_journalLogType, Guid.NewGuid(), "");
                ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { _newJournalLogObj, _objArgs, true });
            }
            catch (Exception ex)
            {
                // Only the exception message is traced, and the caller of Execute sees no failure.
                Trace.WriteLine("RemoveExpiredCustomClearance.Execute got exception as " + ex.Message);
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            // No unmanaged code so no destructor(finalizer) or disposer(dispose(bool) will be included.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
