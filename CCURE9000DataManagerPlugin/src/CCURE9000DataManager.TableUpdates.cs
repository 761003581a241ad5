/*
 * Keeps the plugin's data in step with the CCURE server. Each sync asks
 * ClientServerConnection.Instance for a collection of server objects, turns each returned row into
 * a BaseData record and raises updated or removed events for the rest of the data manager.
 * UpdateGenericCCURETable is the shared engine: the per-group reader and user syncs call it once
 * for each group with a ClearanceID filter, gather the results and raise their own events
 * afterwards. The door, UDF and occupancy syncs repeat the same query, map and raise steps with
 * their own error handling. Local database connections from g_dbConn are opened only when row
 * mapping needs them and are closed in finally blocks.
 */
using DataManagerBase;
using Microsoft.VisualBasic.CompilerServices;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjects;
using SQLImportDataManagerPlugin;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Ralvaria.Models;
using Ralvaria.Utilities;
using Ralvaria.Utilities.Logging;

namespace CCURE9000DataManagerPlugin
{
  public partial class CCURE9000DataManager : SQLImportDataManager
  {
        // Set this up so we can use it to stop watching, and also on the event that fires when the DataManager host application closes
        public override void StopWatchingTables()
        {
            // Failures while unregistering are logged and swallowed, so base.StopWatchingTables
            // below still runs.
            try
            {
                // Removes SoftwareEventHandler from object-created events for the eight listed
                // object types; the next two calls do the same for changed and deleted events with
                // an identical list.
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectCreatedEventArgs), new string[8]
                                                                            {
                                                                                typeof(Personnel).FullName,
                                                                                typeof(Images).FullName,
                                                                                typeof(Area).FullName,
                                                                                typeof(Credential).FullName,
                                                                                typeof(Clearance).FullName,
                                                                                typeof(PersonnelClearancePair).FullName,
                                                                                typeof(PersonnelBadgeData).FullName,
                                                                                typeof(TimeInterval).FullName
                                                                            }, new EventHandler(SoftwareEventHandler));
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), new string[8]
                                                                            {
                                                                                typeof(Personnel).FullName,
                                                                                typeof(Images).FullName,
                                                                                typeof(Area).FullName,
                                                                                typeof(Credential).FullName,
                                                                                typeof(Clearance).FullName,
                                                                                typeof(PersonnelClearancePair).FullName,
                                                                                typeof(PersonnelBadgeData).FullName,
                                                                                typeof(TimeInterval).FullName
                                                                            }, new EventHandler(SoftwareEventHandler));
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectDeletedEventArgs), new string[8]
                                                                            {
                                                                                typeof(Personnel).FullName,
                                                                                typeof(Images).FullName,
                                                                                typeof(Area).FullName,
                                                                                typeof(Credential).FullName,
                                                                                typeof(Clearance).FullName,
                                                                                typeof(PersonnelClearancePair).FullName,
                                                                                typeof(PersonnelBadgeData).FullName,
                                                                                typeof(TimeInterval).FullName
                                                                            }, new EventHandler(SoftwareEventHandler));
                // Journal messages go through a separate handler and are unregistered without a
                // type list.
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(MessageProxyEventArgs), new EventHandler(JournalEventHandler));
              } catch (Exception ex)
              {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                this.RaiseLoggedEvent("Error in StopWatchingTables: " + modGeneral.GetExceptionText(exception), LOG_TYPE.ERROR);
                ProjectData.ClearProjectError();
              }
              // Runs whether or not the unregister calls above succeeded.
              base.StopWatchingTables();
            }

            /// <summary>
            /// Runs one table sync and returns true only if the query, every row mapping and the
            /// commit succeeded. Only one mapping delegate is used for all rows, chosen in this
            /// order: mapRelatedDataFunction, then mapDualDataFunction, then mapDataFunction.
            /// Passing null for updatedFunction and deletedFunction makes it only fill
            /// lstAllRecords, which is how the per-group syncs use it.
            /// </summary>
            private bool UpdateGenericCCURETable(Type tCCURE9000Type, string sXPETableName, BaseDataDelegateMapData mapDataFunction, BaseDataLookupTableDelegateMapData mapRelatedDataFunction, BaseDataLookupTableTwoResultsDelegateMapData mapDualDataFunction, DelegateRecordsUpdated updatedFunction, DelegateRecordDeleted deletedFunction, string sWhere, string[] aArgs, List<BaseData> lstUDFBadges, List<BaseData> lstUDFBadgesRemoved, ref List<BaseData> lstAllRecords)
    {
      bool bSuccess = true;
      // A caller may pass null and then gets a fresh list back through the ref parameter.
      if (lstAllRecords == null)
        lstAllRecords = new List<BaseData>();
      List<BaseData> lstDeleted = new List<BaseData>();
      DbConnection dbConnection = null;
      DbTransaction dbTransaction = null;
      // Deletions are worked out below only when the server marks the collection as complete.
      bool bCompleteCollection = false;
      try
      {
        this.RaiseLoggedEvent("Starting " + sXPETableName + " Sync", LOG_TYPE.SYSTEM);
        IDataServiceCollection dataServiceCollection = null;
        // FindCollection returns an untyped object. A DataServiceCollection is used, while a
        // ServerResult or null marks failure. Any other type leaves dataServiceCollection null,
        // which the else branch further down also treats as failure.
        object objectValue = RuntimeHelpers.GetObjectValue(ClientServerConnection.Instance.FindCollection(tCCURE9000Type, sWhere, aArgs));
        if (objectValue == null)
          bSuccess = false;
        else if (objectValue is DataServiceCollection)
          dataServiceCollection = (IDataServiceCollection) objectValue;
        else if (objectValue is ServerResult)
        {
          bSuccess = false;
          // Reads Fault.Message from the ServerResult by late binding and logs it as an error.
          this.RaiseLoggedEvent(Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateGet(objectValue, null, "Fault", new object[0], null, null, (bool[]) null), (Type) null, "Message", new object[0], (string[]) null, (Type[]) null, (bool[]) null)), LOG_TYPE.ERROR);
        }
        if (bSuccess)
        {
          if (dataServiceCollection != null)
          {
            bCompleteCollection = dataServiceCollection.CompleteCollection;
            // Only the lookup-style mappers get a local connection and transaction. Both are
            // opened only when there is at least one row, so plain mappers and empty results never
            // touch the local database and receive null for both.
            if (mapRelatedDataFunction != null || mapDualDataFunction != null)
            {
              if (dataServiceCollection.DataTable.Rows.Count > 0)
              {
                string sErr = "";
                dbConnection = this.g_dbConn.CreateDbConnection(ref sErr);
                dbConnection.Open();
                // One transaction spans the lookups for every row, so they are committed or rolled
                // back together in the block below.
                dbTransaction = dbConnection.BeginTransaction();
              }
            }
            foreach (DataRow row in (InternalDataCollectionBase) dataServiceCollection.DataTable.Rows)
            {
              BaseData mapData = null;
              if (mapRelatedDataFunction != null)
              {
                mapData = mapRelatedDataFunction(row, dbConnection, dbTransaction);
              }
              else if (mapDualDataFunction != null)
              {
                BaseData secondMapData = null;
                // A dual mapper can return two records for one row through its ref arguments. The
                // second record is added first, so for such a row lstAllRecords holds the second
                // record before the primary one.
                mapDualDataFunction(row, dbConnection, dbTransaction, ref mapData, ref secondMapData);
                if (secondMapData != null)
                  lstAllRecords.Add(secondMapData);
              }
              else
                mapData = mapDataFunction(row);
              // Mappers return null to skip a row.
              if (mapData != null)
                lstAllRecords.Add(mapData);
            }
          }
          else
            bSuccess = false;
        }
        // Commits only on success and rolls back otherwise. An exception thrown inside the row
        // loop jumps past this block to the catch.
        if (dbTransaction != null)
        {
          if (bSuccess)
            dbTransaction.Commit();
          else
            dbTransaction.Rollback();
          dbTransaction = null;
        }
      }
      catch (Exception ex)
      {
        ProjectData.SetProjectError(ex);
        Exception exception = ex;
        // An exception makes the whole sync a failure, so no events are raised below. Records
        // mapped before the failure stay in lstAllRecords and are still handed back through the
        // ref parameter.
        bSuccess = false;
        this.RaiseLoggedEvent("Error in UpdateGenericTable: \r\n" + modGeneral.GetExceptionText(exception), LOG_TYPE.ERROR);
        ProjectData.ClearProjectError();
      }
      finally
      {
        // Runs on every path, including after an exception, so the connection opened for lookups
        // is always released.
        if (dbConnection != null)
        {
          if (dbConnection.State == System.Data.ConnectionState.Open)
            dbConnection.Close();
          dbConnection.Dispose();
          dbConnection = null;
        }
      }
      // Update and delete events are raised only after a fully successful pass.
      if (bSuccess)
      {
        // For the badges table, UDF badge records supplied by the caller join the mapped list.
        // They therefore count as present in the deletion check and are included in the update
        // event. The comparison is case-sensitive.
        if (Operators.CompareString(sXPETableName, "badges", false) == 0 && lstUDFBadges != null)
        {
          foreach (BaseData baseData in lstUDFBadges)
            lstAllRecords.Add(baseData);
        }
        // Deletions are computed only for a complete collection that has a delete callback, and
        // only when the query was unfiltered or used a name LIKE filter. For example, null or an
        // empty sWhere passes, while "(ClearanceID = 42)" does not.
        if (bCompleteCollection && deletedFunction != null && (string.IsNullOrEmpty(sWhere) || sWhere.Contains("name LIKE")))
        {
          // Passes the full mapped list for this table, including any added UDF badges, to
          // GetDeletedRecords.
          lstDeleted = this.GetDeletedRecords(sXPETableName, lstAllRecords, true);
          if (Operators.CompareString(sXPETableName, "badges", false) == 0)
          {
            if (lstDeleted == null)
              lstDeleted = new List<BaseData>();
            // Badges the caller reports as removed UDF badges are added to the deletions found for
            // the table.
            if (lstUDFBadgesRemoved != null)
            {
              foreach (BaseData baseData in lstUDFBadgesRemoved)
                lstDeleted.Add(baseData);
            }
          }
          if (lstDeleted.Count > 0)
            deletedFunction(lstDeleted);
        }
        // The update callback gets the whole list, including secondary records from a dual mapper
        // and any appended UDF badges.
        if (updatedFunction != null && lstAllRecords.Count > 0)
          updatedFunction(lstAllRecords);
      }
      this.RaiseLoggedEvent("Finishing " + sXPETableName + " Sync. Success:" + Conversions.ToString(bSuccess), LOG_TYPE.SYSTEM);
      return bSuccess;
    }

    /// <summary>
    /// Syncs doors, optionally filtered by name, and then attaches their areas through
    /// DoorAreaLink. Unlike the generic sync, updates are raised even when the query failed.
    /// Removals are raised only when the whole pass succeeded.
    /// </summary>
    private bool UpdateDoorData()
    {
      bool bSuccess = true;
      List<BaseData> lstDoors = new List<BaseData>();
      List<BaseData> lstRemovedDoors = new List<BaseData>();
      DbConnection dbConnection = null;
      try
      {
        IDataServiceCollection dataServiceCollection = null;
        object objectValue;
        if (!string.IsNullOrEmpty(this.m_sDoorFilter))
        {
          // Doubling single quotes keeps the filter text inside the SQL literal. For example, a
          // filter of O'Brien becomes "name Like '%O''Brien%'", a contains match on the door name.
          string sFilter = "name Like '%" + this.m_sDoorFilter.Replace("'", "''") + "%'";
          objectValue = RuntimeHelpers.GetObjectValue(ClientServerConnection.Instance.FindCollection(typeof (Door), sFilter, null));
        }
        else
          objectValue = RuntimeHelpers.GetObjectValue(ClientServerConnection.Instance.FindCollection(typeof (Door), null, null));
        // Builds one error message from every part of the ServerResult that is present. Missing
        // parts stay as empty strings in the logged text.
        if (objectValue is ServerResult)
        {
          string sOperationResult = "";
          string sException = "";
          string sFault = "";
          ServerResult serverResult = (ServerResult) objectValue;
          if (serverResult.OperationResult != null)
            sOperationResult = serverResult.OperationResult.ToString();
          if (serverResult.Exception != null)
          {
            sException = serverResult.Exception.Message;
            if (serverResult.Exception.InnerException != null)
              sException = sException + "\r\nInner Exception: " + serverResult.Exception.InnerException.Message;
          }
          if (serverResult.Fault != null)
          {
            sFault = "Fault Message: " + serverResult.Fault.Message + "\r\n";
            string sFaultWithCode = sFault + "Fault Code" + Conversions.ToString(serverResult.Fault.FaultCode) + "\r\n";
            string sFaultWithResource = sFaultWithCode + "Resource id" + serverResult.Fault.ResourceId + "\r\n";
            if (serverResult.Fault.ResourceFullNameForArgs != null && serverResult.Fault.ResourceFullNameForArgs.Count<string>() > 0)
            {
              string sFaultWithNames = sFaultWithResource + "Resource Full Name for Args: ";
              foreach (string sResourceName in serverResult.Fault.ResourceFullNameForArgs)
                sFaultWithNames = sFaultWithNames + sResourceName + ", ";
              sFaultWithResource = sFaultWithNames + "\r\n";
            }
            sFault = sFaultWithResource;
          }
          this.RaiseLoggedEvent("Door data returned Server Result. \r\n" + sOperationResult + "\r\n" + sException + "\r\n" + sFault, LOG_TYPE.ERROR);
          bSuccess = false;
        }
        else
          dataServiceCollection = (IDataServiceCollection) objectValue;
        if (dataServiceCollection != null)
        {
          // The connection is opened only when there are rows, and no transaction is used here,
          // unlike the generic sync. Because the loop below runs only when rows exist, MapDoorData
          // always gets the open connection.
          if (dataServiceCollection.DataTable.Rows.Count > 0)
          {
            string sErr = "";
            dbConnection = this.g_dbConn.CreateDbConnection(ref sErr);
            dbConnection.Open();
          }
          foreach (DataRow row in (InternalDataCollectionBase) dataServiceCollection.DataTable.Rows)
          {
            BaseData baseData = MapDoorData(row, dbConnection);
            if (baseData != null)
              lstDoors.Add(baseData);
          }
          IDataServiceCollection doorAreaLinks = null;
          // A failure to fetch DoorAreaLink data is logged but leaves bSuccess unchanged, so the
          // doors are still reported, just without their area links.
          try
          {
            doorAreaLinks = (IDataServiceCollection) ClientServerConnection.Instance.FindCollection(typeof (DoorAreaLink), null, null);
          }
          catch (Exception ex)
          {
            ProjectData.SetProjectError(ex);
            Exception exception = ex;
            this.RaiseLoggedEvent("Failed to get Door Area Link Data: " + exception.Message, LOG_TYPE.DATABASE);
            doorAreaLinks = null;
            ProjectData.ClearProjectError();
          }
          if (doorAreaLinks != null && doorAreaLinks.DataTable.Rows.Count > 0)
          {
            // Each link row is applied to the already mapped doors through the ref list. If no
            // doors were returned, dbConnection is null here.
            foreach (DataRow row in (InternalDataCollectionBase) doorAreaLinks.DataTable.Rows)
              MapDoorAreaData(row, dbConnection, ref lstDoors);
          }
        }
        else
          bSuccess = false;
      }
      catch (Exception ex)
      {
        ProjectData.SetProjectError(ex);
        Exception exception = ex;
        bSuccess = false;
        this.RaiseLoggedEvent("Error in UpdateDoorData: " + modGeneral.GetExceptionText(exception), LOG_TYPE.ERROR);
        ProjectData.ClearProjectError();
      }
      finally
      {
        if (dbConnection != null)
        {
          if (dbConnection.State == System.Data.ConnectionState.Open)
            dbConnection.Close();
          dbConnection.Dispose();
          dbConnection = null;
        }
      }
      // Removals are worked out only after a successful pass. Updates run outside the try block,
      // so they still run after an exception, using whatever doors were mapped before the failure.
      if (bSuccess)
      {
        // Compares the mapped doors with the stored "doors" table.
        lstRemovedDoors = this.GetDeletedRecords("doors", lstDoors, true);
        if (lstRemovedDoors.Count > 0)
          this.RaiseDoorsRemoved(lstRemovedDoors);
      }
      if (lstDoors.Count > 0)
        this.RaiseDoorsUpdated(lstDoors);
      return bSuccess;
    }

        // Do specific readers to anticipated node/clearance lookup since this doesn't have a direct join.
        private bool UpdateGroupsReaders(List<BaseData> lsGroups)
        {
            // Queries the reader links one group at a time, using each group's external_id as the
            // ClearanceID filter, and merges the results so that deletions are judged against
            // every group together.
            bool success = true;
            List<BaseData> allRecords = new List<BaseData>();
            {
                foreach (BaseData g in lsGroups)
                {
                    // ClearanceID = Clearance Object ID
                    string where = $"(ClearanceID = {g.external_id})";
                    var tablerecords = new List<BaseData>();
                    RaiseLoggedEvent($"Updating groups readers Groups ID: {g.external_id}", LOG_TYPE.DATABASE);
                    // Called with no update or delete callback, so the generic sync only collects
                    // this group's records. Its own deletion step is skipped, and events are
                    // raised once below for all groups.
                    success = UpdateGenericCCURETable(typeof(ClearanceDoors), "groups_readers", null, null, MapGroupsReadersData, null, null, string.IsNullOrWhiteSpace(where) == true ? "" : where, null, null, null, ref tablerecords);
                    allRecords.AddRange(tablerecords);
                    RaiseLoggedEvent($"Added groups readers Groups ID: {g.external_id} Size:{tablerecords.Count}", LOG_TYPE.DATABASE);

                    // Stops at the first failed group. success is then false, so neither removals
                    // nor updates are raised and a partial set never drives deletions.
                    if (success == false) { break; }
                }
            }
            RaiseLoggedEvent($"Groups Readers Query Complete", LOG_TYPE.DATABASE);
            if (success == true)
            {
                // With an empty lsGroups, success stays true and GetDeletedRecords is called with
                // an empty list.
                List<BaseData> deletedrecords = GetDeletedRecords("groups_readers", allRecords, true);
                if (deletedrecords.Count > 0)
                {
                    RaiseGroupsReadersRemoved(deletedrecords);
                }
                if (allRecords.Count > 0)
                {
                    RaiseGroupsReadersUpdated(allRecords);
                }
            }
            return success;
        }

        private bool UpdateGroupsUsersPagination(List<BaseData> lsGroups)
        {
            // Follows the same per-group pattern as UpdateGroupsReaders, but for
            // personnel-clearance pairs.
            bool success = true;
            List<BaseData> allRecords = new List<BaseData>();
            {
                foreach (BaseData g in lsGroups)
                {
                    // ClearanceID = Clearance Object ID
                    string where = $"(ClearanceID = {g.external_id} )";
                    var tablerecords = new List<BaseData>();
                    RaiseLoggedEvent($"Updating groups users Groups ID: {g.external_id}", LOG_TYPE.DATABASE);
                    // Uses the lookup-style mapper, so a local connection and transaction are
                    // opened only for groups that return rows.
                    success = UpdateGenericCCURETable(typeof(PersonnelClearancePair), "groups_users", null, MapGroupsUsersData, null, null, null, where, null, null, null, ref tablerecords);
                    allRecords.AddRange(tablerecords);
                    RaiseLoggedEvent($"Added groups readers Users ID: {g.external_id} Size:{tablerecords.Count}", LOG_TYPE.DATABASE);

                    // The first failed group ends the loop and suppresses all events below.
                    if (success == false) { break; }
                }
            }
            RaiseLoggedEvent($"Groups Users Query Complete", LOG_TYPE.DATABASE);
            if (success == true)
            {
                // Deletions are judged against the users merged from every queried group.
                List<BaseData> deletedrecords = GetDeletedRecords("groups_users", allRecords, true);
                if (deletedrecords.Count > 0)
                {
                    RaiseGroupsUsersRemoved(deletedrecords);
                }
                if (allRecords.Count > 0)
                {
                    RaiseGroupsUsersUpdated(allRecords);
                }
            }
            return success;
        }

        /// <summary>
        /// Returns the Personnel fields flagged as user-defined. Errors are logged rather than
        /// written to sErr, and whatever was gathered before an exception is returned.
        /// </summary>
        private List<BaseData> GetExtraUDFs(ref string sErr)
        {
            var lstUDFs = new List<BaseData>();
            try
            {

                // Get the schema, find Tagged Schema.
                LanneDex.CrossFire.Common.DataServiceLayer.ObservableDSOCollection schemacol = null;
                // Requests the Personnel field descriptors in the current culture. The result may
                // be a collection or a ServerResult.
                object oschemacol = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.GetSchemaCollection(
                    typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel).FullName,
                    typeof(LanneDex.CrossFire.Common.Objects.FieldDescriptor).FullName,
                    System.Globalization.CultureInfo.CurrentCulture.Name);
                if (oschemacol != null)
                {
                    if (oschemacol is LanneDex.CrossFire.Common.DataServiceLayer.ObservableDSOCollection)
                    {
                        schemacol = (LanneDex.CrossFire.Common.DataServiceLayer.ObservableDSOCollection)oschemacol;
                    }
                    else if (oschemacol is LanneDex.CrossFire.Common.Core.ServerResult)
                    {
                        // Reads Fault.Message from the ServerResult by reflection so it can be
                        // logged.
                        object test = oschemacol.GetType().GetProperty("Fault").GetValue(oschemacol);
                        string xx = test.GetType().GetProperty("Message").GetValue(test).ToString();
                        RaiseLoggedEvent(xx, Ralvaria.Utilities.Logging.LOG_TYPE.ERROR);
                    }
                }
                if (schemacol != null)
                {
                    foreach (LanneDex.CrossFire.Common.DataServiceLayer.CoreDSO cl in schemacol)
                    {
                        // Only descriptors that have an IsUdf key set to true are mapped.
                        // Descriptors without the key are skipped.
                        if (cl.ContainsKey("IsUdf") && Conversions.ToBoolean(cl["IsUdf"]) == true)
                        {
                            BaseData temp = MapUDFData(cl);
                            if (temp != null) { lstUDFs.Add(temp); }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged, and the list built so far is still returned below.
                RaiseLoggedEvent("Error in UpdateUDFs: " + modGeneral.GetExceptionText(ex), Ralvaria.Utilities.Logging.LOG_TYPE.ERROR);
            }
            return lstUDFs;
        }

        private bool UpdateUDFsCCure()
        {
            bool retVal = false;
            string err = "";
            var fields = new List<string>();
            // Builds the single extra field name from the external ID prefix and a fixed suffix.
            fields.Add($"{GetExternalIDPrefix()}PelvevelFieldToMap");
            // Hands GetExtraUDFs to UpdateUDFs as a delegate, and err receives any message
            // UpdateUDFs reports.
            retVal = UpdateUDFs(ref err, fields, null, null, GetExtraUDFs);
            if (retVal == false) { RaiseLoggedEvent($"Failed to update UDFs: {err}", Ralvaria.Utilities.Logging.LOG_TYPE.ERROR); }
            return retVal;

        }

        public override bool UpdateOccupancy(object sender)
        {
            // Always reports success. Occupancy errors are logged inside UpdateUserOccupancy and
            // are never passed to the caller.
            UpdateUserOccupancy();
            return true;
        }

        private void UpdateUserOccupancy()
        {
            try
            {
                // Nothing is queried or raised unless occupancy pulling is switched on.
                if (m_bPullOccupancy == true)
                {
                    var usersOccupancy = new List<BaseData>();
                    // Only the object ID, area and area access time columns are requested for each
                    // Personnel record.
                    string[] selectColumns = { "ObjectID", "AreaID", "AreaAccessTime" };
                    var criteria = new LanneDex.CrossFire.Common.Core.CollectionCriteria(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel), null, null, selectColumns);
                    object res = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(criteria);
                    int count = 0;
                    // A null result or an unexpected type leaves count at 0, so nothing is mapped
                    // and the log below reports 0 records.
                    if (res is LanneDex.CrossFire.Common.DataServiceLayer.DataServiceCollection)
                    {
                        count = Convert.ToInt32(((LanneDex.CrossFire.Common.DataServiceLayer.DataServiceCollection)res).Count);
                        RaiseLoggedEvent("Occupancy Records Queried: " + Convert.ToString(count), Ralvaria.Utilities.Logging.LOG_TYPE.INFORMATION);
                    }
                    else if (res is LanneDex.CrossFire.Common.Core.ServerResult)
                    {
                        object test = res.GetType().GetProperty("Fault").GetValue(res);
                        RaiseLoggedEvent(test.GetType().GetProperty("Message").GetValue(test).ToString(), Ralvaria.Utilities.Logging.LOG_TYPE.ERROR);
                        // After a ServerResult fault, the method returns without raising any
                        // occupancy events.
                        return;
                    }

                    if (count > 0)
                    {
                        DbConnection db = null;
                        try
                        {
                            string sErr = "";
                            db = g_dbConn.CreateDbConnection(ref sErr);
                            // The connection is opened only when there are records to map, and
                            // MapUserLastZoneData gets it for each row.
                            db.Open();

                            var occupancyDataService = (LanneDex.CrossFire.Common.DataServiceLayer.DataServiceCollection)res;
                            foreach (System.Data.DataRow d in occupancyDataService.DataTable.Rows)
                            {
                                UserLastZoneData occupancy = MapUserLastZoneData(d, db);
                                if (occupancy != null) { usersOccupancy.Add(occupancy); }

                            }
                        }
                        catch (Exception ex)
                        {
                            // A mapping error stops the loop, but the records mapped before it are
                            // still raised below.
                            RaiseLoggedEvent("Error in CCURE Getting Occupancy Data: " + modGeneral.GetExceptionText(ex), Ralvaria.Utilities.Logging.LOG_TYPE.ERROR);
                        }
                        finally
                        {
                            if (db != null)
                            {
                                // The connection is closed and released even when mapping fails.
                                if (db.State == System.Data.ConnectionState.Open) { db.Close(); }
                                db.Dispose();
                                db = null;
                            }
                        }
                    }
                    RaiseLoggedEvent("Occupancy Records Updating: " + Convert.ToString(usersOccupancy.Count), Ralvaria.Utilities.Logging.LOG_TYPE.INFORMATION);
                    // The update event is raised only when at least one row mapped to occupancy
                    // data.
                    if (usersOccupancy.Count > 0)
                    {
                        RaiseUsersLastZoneUpdated(usersOccupancy);
                    }
                }
            }
            catch (Exception ex)
            {
                // The outer catch logs anything thrown outside the mapping block, such as the
                // query or the event raise.
                RaiseLoggedEvent("Error in CCURE Getting Occupancy Sync: " + modGeneral.GetExceptionText(ex), Ralvaria.Utilities.Logging.LOG_TYPE.ERROR);
            }
        }
    }
}
