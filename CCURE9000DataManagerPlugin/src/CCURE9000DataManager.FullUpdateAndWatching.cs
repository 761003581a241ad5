/*
 * Runs a full synchronisation from the source system into the base importer's records, and sets up
 * live change watching afterwards. UpdateTables runs fixed steps in order: connection check, UDF
 * refresh, optional companies, users and pictures, badges, a pass that sets or clears badge
 * invalid reasons from each user's active state, clearance pairs and group membership, then
 * clearance roles. A shared success flag gates each step, so the first failure skips the gated
 * steps after it. StartWatchingTables registers queued created, changed and deleted callbacks per
 * object type, all routed to SoftwareEventHandler. ProcessMessageQueueSoftwareEventList later
 * deserializes each queued event and passes it to ProcessCCURESoftwareEvent.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Reflection;
using System.Text;
using Ralvaria.Models;
using Ralvaria.Utilities;
using Ralvaria.Utilities.Logging;

namespace CCURE9000DataManagerPlugin
{
    public partial class CCURE9000DataManager : SQLImportDataManagerPlugin.SQLImportDataManager
    {
        /// <summary>
        /// This is the main updating routine.
        /// </summary>
        public override bool UpdateTables(object sender)
        {
            // Start and finish messages carry the local time, so the log shows how long a full
            // update took.
            RaiseLoggedEvent("Full Table Update Begin:  " + DateAndTime.Now.ToLongTimeString(), LOG_TYPE.INFORMATION);
            // bDone is both the gate for every later step and the return value. Once a step sets
            // it false, each following "if (bDone == true)" block is skipped.
            bool bDone = true;
            string sErr = "";

            try
            {
                // GetStatus writes its failure text into sErr. That text is logged here and again
                // in the final error message.
                bDone = GetStatus(ref sErr);
                if (bDone == false)
                {
                    RaiseLoggedEvent("Error Connecting " + sErr, LOG_TYPE.ERROR);
                }

                // check for updates in UDFs, columns might have been added
                if (bDone == true)
                {
                    // Runs only after a successful status check, and its result replaces the gate.
                    // A failed UDF refresh therefore stops users, badges and groups from being
                    // processed.
                    bDone = UpdateUDFsCCure();
                }

                if (m_bUsePersonnelTypeForCompany == true)
                {
                    if (bDone == true)
                    {
                        List<BaseData> lstRet = null;
                        // Companies are taken from PersonnelType records only when this option is
                        // on. MapCompanyData maps each record, and RaiseCompaniesUpdated and
                        // RaiseCompaniesRemoved publish changes. The returned list is not used
                        // afterwards.
                        bDone = UpdateGenericCCURETable(typeof(PersonnelType), "companies", new BaseDataDelegateMapData(MapCompanyData), null, null, new DelegateRecordsUpdated(RaiseCompaniesUpdated), new DelegateRecordDeleted(RaiseCompaniesRemoved), "", null, null, null, ref lstRet);
                    }
                }

                // Begin Personnel and Picture Update Code
                List<BaseData> lstPersonnelUpdated = null, lstPictureKeys = null;
                // This list is created non-null because the badge loop below walks it even when
                // the user step is skipped. The personnel and picture lists stay null in that
                // case.
                var lstUsersUpdated = new List<BaseData>();

                if (bDone == true)
                {
                    // Fills all three lists by reference. lstPersonnelUpdated and lstPictureKeys
                    // are passed straight into the badge mapping next, so users must be processed
                    // before badges.
                    bDone = UpdateUsersAndPictures(ref lstUsersUpdated, ref lstPersonnelUpdated, ref lstPictureKeys);
                }
                // End Personnel and Picture Update Code

                // Begin Credential Update Code
                var lstBadgesUpdated = new List<BaseData>();
                if (bDone == true)
                {
                    // No records-updated delegate is passed for badges, so updated badges are only
                    // collected into lstBadgesUpdated. They are raised once below, after their
                    // invalid reasons are adjusted. Removals go out at once through
                    // RaiseBadgesRemoved.
                    bDone = UpdateGenericCCURETable(typeof(Credential),"badges", null, new BaseDataLookupTableDelegateMapData(MapBadgeData), null, null, new DelegateRecordDeleted(RaiseBadgesRemoved), "", null, lstPersonnelUpdated, lstPictureKeys, ref lstBadgesUpdated);
                }
                // End Credential Update Code

                #region User Disabled and Badges

                // need to find if user is disabled and then set the badges invalid reason so the badges can be deactivated as well.

                // first lets create a hash of the users list that we updated
                Hashtable hshUserLU = new Hashtable();
                // This block and the badge raise below are not gated by bDone. They operate on
                // whatever the user and badge steps collected.
                RaiseLoggedEvent("Badge User Lookup Processing", LOG_TYPE.DIAGNOSTIC);
                foreach (UserData ud in lstUsersUpdated)
                {
                    // Users are indexed by external_id, and a duplicate external_id keeps the last
                    // user seen. The foreach casts each entry to UserData.
                    hshUserLU[ud.external_id] = ud;
                }
                RaiseLoggedEvent("Badge User Lookup Finished", LOG_TYPE.DIAGNOSTIC);

                // now we check through the badge list and see if any user is disabled
                RaiseLoggedEvent("Checking For User Disabled Badges", LOG_TYPE.DIAGNOSTIC);
                // A badge's external_data holds the owning user's external_id, which is the key
                // used for the lookup.
                foreach (BadgeData bdgUpdated in lstBadgesUpdated)
                {
                    try
                    {
                        // The Hashtable indexer returns null for a missing key. u is therefore
                        // null when the badge's user was not among the users updated in this pass.
                        UserData u = (UserData)hshUserLU[bdgUpdated.external_data];
                        // if the badge is inactive and the user is not then do nothing.
                        if (bdgUpdated != null && u != null)
                        {
                            // Example: user active = false and badge invalid = "" gives invalid
                            // "User Disabled". A badge that already has another invalid reason
                            // keeps it unchanged.
                            if (u.active == false && string.IsNullOrEmpty(bdgUpdated.invalid))
                            {
                                // we have a disabled user so the badge can be made invalid.
                                bdgUpdated.invalid = "User Disabled";
                            }
                            else if (u.active == true && bdgUpdated.invalid == "User Disabled")
                            {
                                // we have to make the badge not have the user disabled code set which could cause it to get stuck in the disabled state otherwise.
                                bdgUpdated.invalid = "";
                            }
                        }
                        else
                        {
                            // Reached when no updated user matches the badge. The badge is still
                            // raised below with its invalid reason untouched.
                            RaiseLoggedEvent("Error Checking for User Disabled Badges. Badge External_Data ID: " + bdgUpdated.external_data, LOG_TYPE.ERROR);
                        }
                    }
                    catch (Exception e)
                    {
                        // Each badge has its own catch, so an error on one badge is logged and the
                        // loop continues with the rest.
                        RaiseLoggedEvent("Error Checking for User Disabled Badges. Badge External_Data ID: " + bdgUpdated.external_data, LOG_TYPE.ERROR);
                    }
                }
                RaiseLoggedEvent("Finish For User Disabled Badges", LOG_TYPE.DIAGNOSTIC);

                // finally lets update the badge list again with any of the users that were disabled as we want to de-activate those badges in the receiver system.
                if (lstBadgesUpdated.Count > 0)
                {
                    RaiseLoggedEvent("Starting Badges Updated", LOG_TYPE.DIAGNOSTIC);
                    // This is the single update notification for badges. It is skipped when the
                    // list is empty, for example when the badge step did not run.
                    RaiseBadgesUpdated(lstBadgesUpdated);
                    RaiseLoggedEvent("Finished Badges Updated", LOG_TYPE.DIAGNOSTIC);
                }
                #endregion User Disabled and Badges

                // Begin PersonnelClearancePair and Users Update Code
                List<BaseData> lstPersonnelClearancePair = null;
                if (bDone == true)
                {
                    // The true argument and the ref list make RunPartialUpdates return the
                    // personnel–clearance pairs used by the group step. It may also write sErr.
                    bDone = RunPartialUpdates(ref sErr, true, ref lstPersonnelClearancePair);
                }

                // Pagination is used only when the option is on and pairs were actually returned.
                // When the option is on but the list is null, the generic groups_users update
                // below runs instead.
                if (m_bLoopThroughGroups == true && lstPersonnelClearancePair != null)
                {
                    if (bDone == true)
                    {
                        bDone = UpdateGroupsUsersPagination(lstPersonnelClearancePair);
                    }
                }
                else
                {
                    if (bDone == true)
                    {
                        List<BaseData> lstRet = null;
                        // Here group membership has both an updated and a removed delegate, so
                        // changes are raised inside the call rather than collected.
                        bDone = UpdateGenericCCURETable(typeof(PersonnelClearancePair), "groups_users", null, new BaseDataLookupTableDelegateMapData(MapGroupsUsersData), null, new DelegateRecordsUpdated(RaiseGroupsUsersUpdated), new DelegateRecordDeleted(RaiseGroupsUsersRemoved), "", null, null, null, ref lstRet);
                    }
                }
                // End PersonnelClearancePair and Users Update Code

                if (bDone == true)
                {
                    // Clearance roles come last and run only if every gated step before them
                    // succeeded.
                    bDone = UpdateClearanceRoles();
                }
            }
            catch (Exception ex)
            {
                // Any exception outside the per-badge catch ends the whole update as failed. Its
                // text replaces sErr for the log.
                bDone = false;
                sErr = modGeneral.GetExceptionText(ex, 25);
            }
            if (bDone == false)
            {
                // The error text and the time are appended with no separator between them.
                RaiseLoggedEvent("Full Table Update Finished with Error" + ("\r\n" + sErr) + DateAndTime.Now.ToLongTimeString(), LOG_TYPE.ERROR);
            }
            else
            {
                RaiseLoggedEvent("Full Table Update Finished:  " + DateAndTime.Now.ToLongTimeString(), LOG_TYPE.INFORMATION);
            }

            // True only when no gated step returned false and no exception escaped.
            return bDone;
        }

        /// <summary>
        /// Has the signature of a ResolveEventHandler and probes only m_sCCUREPath. Returning null
        /// leaves the load to fail as it would without this handler.
        /// </summary>
        private System.Reflection.Assembly OnAssemblyResolve(object sender, System.ResolveEventArgs args)
        {
            System.Reflection.Assembly functionReturnValue;
            System.Reflection.Assembly assemblyTemp = null;
            // Parses the requested display name. For example, "Abc, Culture=neutral" gives Name
            // "Abc", which is the only part used below.
            System.Reflection.AssemblyName assemblyName = new System.Reflection.AssemblyName(args.Name);
            // no path, no handling
            if (string.IsNullOrEmpty(m_sCCUREPath) || assemblyName.Name.ToLower().EndsWith(".resources") || assemblyName.Name.ToLower().EndsWith(".xmlserializers" ))
            {
                // Requests are declined when no path is set. Satellite ".resources" and
                // ".xmlserializers" assemblies are declined too, whatever the path.
                functionReturnValue = null;
            }
            else
            {
                // Only a ".dll" file directly in the configured folder is tried. Name "Abc"
                // becomes Path.Combine(m_sCCUREPath, "Abc.dll").
                string sAssemblyLocation = Path.Combine(m_sCCUREPath, assemblyName.Name + ".dll");
                try
                {
                    if (!string.IsNullOrEmpty(sAssemblyLocation))
                    {
                        // LoadFrom is attempted only when the file exists, so a missing file gives
                        // null and a console message instead of an exception.
                        assemblyTemp = File.Exists(sAssemblyLocation) ? Assembly.LoadFrom(sAssemblyLocation) : null;
                        if (assemblyTemp == null)
                        {
                            Console.WriteLine(string.Format("The assembly resolver was unable to locate the specified assembly: {0} in the location: {1}", sAssemblyLocation, m_sCCUREPath));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A load failure is reported to the console, and the handler returns null
                    // rather than throwing.
                    Console.WriteLine("An exception was caught trying to locate a specified assembly: {0}. Description {1}", args.Name, ex.Message);
                    assemblyTemp = null;
                }
                // One return point for both the declined case and the probing case.
                functionReturnValue = assemblyTemp;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// The base registrations happen first. Each object type then gets its own try block, so a
        /// failed registration for one type is logged and the others are still registered.
        /// </summary>
        public override void StartWatchingTables()
        {
            base.StartWatchingTables();

            RaiseLoggedEvent("Adding handlers for PersonnelClearancePair", LOG_TYPE.DIAGNOSTIC);
            try
            {
                // Three registrations per type, one each for changed, created and deleted events.
                // Each is filtered by the type's full name and delivered queued to the same
                // SoftwareEventHandler.
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { typeof(PersonnelClearancePair).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new string[] { typeof(PersonnelClearancePair).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new string[] { typeof(PersonnelClearancePair).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
            }
            catch (System.Exception ex)
            {
                RaiseLoggedEvent("Error Adding handlers for PersonnelClearancePair" + ("\r\n" + modGeneral.GetExceptionText(ex, 25)), LOG_TYPE.ERROR);
            }

            RaiseLoggedEvent("Adding handlers for Personnel", LOG_TYPE.DIAGNOSTIC);
            try
            {
                // Personnel changes are watched like clearance pairs, so user edits arrive as live
                // events instead of waiting for the next full update.
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { typeof(Personnel).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new string[] { typeof(Personnel).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new string[] { typeof(Personnel).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
            }
            catch (System.Exception ex)
            {
                RaiseLoggedEvent("Error Adding handlers for Personnel" + ("\r\n" + modGeneral.GetExceptionText(ex, 25)), LOG_TYPE.ERROR);
            }

            RaiseLoggedEvent("Adding handlers Personnel Images", LOG_TYPE.DIAGNOSTIC);
            try
            {
                // Image events are watched separately from Personnel, because pictures are tracked
                // apart from the person record.
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { typeof(Images).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new string[] { typeof(Images).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new string[] { typeof(Images).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
            }
            catch (System.Exception ex)
            {
                RaiseLoggedEvent("Error Adding handlers for Images" + ("\r\n" + modGeneral.GetExceptionText(ex, 25)), LOG_TYPE.ERROR);
            }

            RaiseLoggedEvent("Adding handlers for PersonnelBadgeData", LOG_TYPE.DIAGNOSTIC);
            try
            {
                // PersonnelBadgeData is registered in addition to Credential below, through the
                // same shared handler.
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { typeof(PersonnelBadgeData).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new string[] { typeof(PersonnelBadgeData).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new string[] { typeof(PersonnelBadgeData).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
            }
            catch (System.Exception ex)
            {
                RaiseLoggedEvent("Error Adding handlers for PersonnelBadgeData" + ("\r\n" + modGeneral.GetExceptionText(ex, 25)), LOG_TYPE.ERROR);
            }

            RaiseLoggedEvent("Adding handlers for Area", LOG_TYPE.DIAGNOSTIC);
            try
            {
                // Area events use the same shared handler as every other object type here.
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { typeof(Area).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new string[] { typeof(Area).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new string[] { typeof(Area).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
            }
            catch (System.Exception ex)
            {
                RaiseLoggedEvent("Error Adding handlers for Area" + ("\r\n" + modGeneral.GetExceptionText(ex, 25)), LOG_TYPE.ERROR);
            }

            RaiseLoggedEvent("Adding handlers for Credential", LOG_TYPE.DIAGNOSTIC);
            try
            {
                // Credential events cover the badge records processed by the full update.
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { typeof(Credential).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new string[] { typeof(Credential).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new string[] { typeof(Credential).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
            }
            catch (System.Exception ex)
            {
                RaiseLoggedEvent("Error Adding handlers for Credential" + ("\r\n" + modGeneral.GetExceptionText(ex, 25)), LOG_TYPE.ERROR);
            }

            RaiseLoggedEvent("Adding handlers for Clearance", LOG_TYPE.DIAGNOSTIC);
            try
            {
                // Clearance events reach SoftwareEventHandler like the others.
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { typeof(Clearance).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new string[] { typeof(Clearance).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new string[] { typeof(Clearance).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
            }
            catch (System.Exception ex)
            {
                RaiseLoggedEvent("Error Adding handlers for Clearance" + ("\r\n" + modGeneral.GetExceptionText(ex, 25)), LOG_TYPE.ERROR);
            }

            // PersonnelType is watched only under the same option that makes UpdateTables build
            // companies from it.
            if (m_bUsePersonnelTypeForCompany == true)
            {
                RaiseLoggedEvent("Adding handlers for PersonnelType", LOG_TYPE.DIAGNOSTIC);
                try
                {
                    ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { typeof(PersonnelType).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
                    ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new string[] { typeof(PersonnelType).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
                    ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new string[] { typeof(PersonnelType).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
                }
                catch (System.Exception ex)
                {
                    RaiseLoggedEvent("Error Adding handlers for PersonnelType" + ("\r\n" + modGeneral.GetExceptionText(ex, 25)), LOG_TYPE.ERROR);
                }
            }

            RaiseLoggedEvent("Adding handlers for TimeInterval", LOG_TYPE.DIAGNOSTIC);
            try
            {
                // TimeInterval events are registered unconditionally, like the types before
                // PersonnelType.
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { typeof(TimeInterval).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new string[] { typeof(TimeInterval).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new string[] { typeof(TimeInterval).FullName }, new EventHandler(SoftwareEventHandler), NotificationReturn.Queued);
            }
            catch (System.Exception ex)
            {
                RaiseLoggedEvent("Error Adding handlers for TimeInterval" + ("\r\n" + modGeneral.GetExceptionText(ex, 25)), LOG_TYPE.ERROR);
            }

            // Journal messages are registered with a null type filter and go to
            // JournalEventHandler instead of SoftwareEventHandler.
            if (m_bSubscribedToJournalEvents == true)
            {
                RaiseLoggedEvent("Adding handlers for Journal", LOG_TYPE.DIAGNOSTIC);
                try
                {
                    ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(MessageProxyEventArgs), null, new EventHandler(JournalEventHandler), NotificationReturn.Queued);
                }
                catch (System.Exception ex)
                {
                    RaiseLoggedEvent("Error Adding handlers for Journal" + ("\r\n" + modGeneral.GetExceptionText(ex, 25)), LOG_TYPE.ERROR);
                }
            }
            // Logged even when some registrations failed, because each failure was already logged
            // on its own.
            RaiseLoggedEvent("Done Adding handlers", LOG_TYPE.DIAGNOSTIC);
        }

        /// <summary>
        /// Builds diagnostic text with one line per key. For example, a key "Photo" holding 2048
        /// bytes gives "Photo: Byte Array of size 2048", and a DBNull value gives "Key: DBNULL".
        /// </summary>
        private string PrintDSOObject(CoreDSO dso)
        {
            var txt = new StringBuilder();

            foreach (string sKey in dso.Keys)
            {
                try
                {
                    // A real null and DBNull.Value are checked first and reported apart, so a
                    // database null stays distinct from a missing value.
                    if (dso[sKey] == null)
                    {
                        txt.AppendLine(sKey + ": NULL");
                    }
                    else if (dso[sKey] == DBNull.Value)
                    {
                        txt.AppendLine(sKey + ": DBNULL");
                    }
                    else if (dso[sKey].GetType() == typeof(byte[]))
                    {
                        // Reads Length late-bound. For a byte array this is its element count, and
                        // the contents are never written out.
                        txt.AppendLine(sKey + ": Byte Array of size " + NewLateBinding.LateGet(dso[sKey], null, "Length", new object[] { }, null, null, null));
                    }
                    else
                    {
                        // Any other value is written through string concatenation, which uses its
                        // ToString text.
                        txt.AppendLine(sKey + ": " + dso[sKey]);
                    }
                }
                catch (Exception ex)
                {
                    // Each key has its own catch, so one unreadable value adds an error line and
                    // the remaining keys are still printed.
                    txt.AppendLine("Error with Key:" + sKey + " " + ex.Message);
                }
            }
            return txt.ToString();
        }

        public override bool ProcessMessageQueueSoftwareEventList(object obj, ref List<BaseData> lst, DbConnection conn, DbTransaction trans, ref string sErr)
        {
            // The queued object is turned into a string and deserialized. The cast to CC9KSWEvent
            // throws if the stored event is of another type.
            var dObj = (CC9KSWEvent)DeserializeSoftwareEventObject(Conversions.ToString(obj));
            object dso = dObj.dso;
            // The event args tell ProcessCCURESoftwareEvent whether the object was created,
            // changed or deleted. It adds the resulting records to lst within the given connection
            // and transaction.
            EventArgs e = dObj.e;

            // process the changes and put them in the message queue
            return ProcessCCURESoftwareEvent((CoreDSO)dso, e, lst, conn, trans, ref sErr);
        }
    }
}
