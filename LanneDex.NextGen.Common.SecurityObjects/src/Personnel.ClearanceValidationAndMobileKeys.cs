/*
 * Validates a person's pending clearance changes before they are saved, and exposes mobile-key
 * door and mobile enrollment status properties on Personnel. ValidateClearances walks the object
 * Container once to check privileges, duplicate and custom-clearance rules and the per-person
 * clearance limit. If anything was added or deleted, it walks the Container again to stamp each
 * changed clearance pair with a processing order, a change count and a transaction identifier. On
 * a master server whose person is in a global partition, numbering and identifiers are kept per
 * responsible application server; otherwise one sequence covers the whole transaction. The door
 * properties never hand out null keys, and the status properties turn two cloud registration dates
 * into display text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Workflow;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjects.Properties;
using CCUREIDBadgeData;
 

namespace LanneDex.NextGen.Common.SecurityObjects
{
    public partial class Personnel : DataServiceObject, IProcessActionable, IPersonnel
    {
        /// <summary>
        /// Stops at the first broken rule by throwing a DataServiceException or
        /// DataServiceObjectValidationException with ReasonCode Validation. Pairs visited before
        /// the throw keep the IsValidated flag and ProcessingOrder already set on them.
        /// canRemoveClearance is only consulted for pairs marked for deletion, and
        /// canAssignClearance only for new pairs.
        /// </summary>
        public void ValidateClearances(bool canAssignClearance, bool canRemoveClearance)
        {
            // Master Servers should use a variable that will be pulled from the security controller.
            // This is done to avoid a number of possible looks into the dvar file.
            
            if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
            {
                //Equipment (appserver and partition)
                _maxClearPerPerson = CCureSystemVariables.GetSystemVariableInt("Personnel", "MaxClearPerPerson", Personnel.MAX_IMAGES_PER_PERSON, AppServerID);
            }
            else
            {
                // Other servers read the same variable without the AppServerID argument; in both
                // cases Personnel.MAX_IMAGES_PER_PERSON is passed as the default value.
                _maxClearPerPerson = CCureSystemVariables.GetSystemVariableInt("Personnel", "MaxClearPerPerson", Personnel.MAX_IMAGES_PER_PERSON);
            }

            // if we are in the global partition, then we need to do a custom count validation 
            bool validateByAppServer = false;
            // in the global partition tree
            if(CoreAppServerPartitions.GlobalPartitions.Contains(PartitionID))
                validateByAppServer = true;
            
            int working = 0;

            // Keyed by ClearanceID so the same clearance assigned twice among non-expiring pairs
            // is caught.
            Hashtable clearances = new Hashtable();

            // count total changes and processing order
            int numberDeletes = 0;
            // Despite its name, numberDeletes counts new pairs as well as deletions, so it is the
            // total number of changes. processingOrder is shared by both passes, so on the
            // single-sequence path deletions are numbered before additions.
            int processingOrder = 0;

            // Receives only pairs marked for deletion that passed the privilege check; the list is
            // handed to the per-server limit check.
            List<PersonnelClearancePairTimed> allNew = new List<PersonnelClearancePairTimed>();
            int numberInGlobal = 0;
            Dictionary<int, int> numberPerAppServer = new Dictionary<int, int>();
            // Holds the active custom clearances seen so far that have a clearance item key, for
            // the same-item-and-schedule rule.
            List<PersonnelCustomClearance> custShortCut = new List<PersonnelCustomClearance>();
            // Every known server starts at zero so later increments through the indexer never hit
            // a missing key.
            foreach (ApplicationServer appServer in ApplicationServerClient.Instance.ApplicationServerObjectArray)
                numberPerAppServer[appServer.ObjectID] = 0;

            // The loop adds 1 to working for every clearance pair not marked for deletion and
            // does not count deletions. So the limit check sees the net count the person will
            // hold after saving. For example, 4 kept or new pairs and 1 deletion give working = 4.
            foreach (object o in Container)
            {
                // The personnel is masked off for the current lockout by type, so pending Deletes are not in the container
                // for them.  There is no need to check to see if this is a valid type to be creating or deleting clearances and 
                // customClearances.
                if (o is PersonnelCustomClearance)
                {
                    // Custom clearances marked for deletion are prepared here; the next block
                    // skips them because it only looks at active records.
                    PersonnelCustomClearance cust = o as PersonnelCustomClearance;
                    if (cust != null && cust.MarkForDeletion)
                        cust.PrepareForDelete();
                }
                if (o is PersonnelCustomClearance)
                {
                    PersonnelCustomClearance pcc = o as PersonnelCustomClearance;

                    // Only do validation for active records - skip marked for deletion
                    if (pcc != null && !pcc.MarkForDeletion)
                    {
                        if (pcc.ClearanceItemObjectKey != null)
                        {
                            if (custShortCut.Count > 0)
                            {
                                // A second custom clearance for the same clearance item and
                                // schedule is allowed only if both it and the earlier one use both
                                // activation and expiration dates. For example, two entries for
                                // item A on schedule S where either lacks an expiration date throw
                                // MustHaveAllActivationExpiration. The first entry of each pair is
                                // just added, never checked on its own.
                                PersonnelCustomClearance ci = custShortCut.Find(x => x.ClearanceItemObjectKey == pcc.ClearanceItemObjectKey && x.ScheduleKey == pcc.ScheduleKey);
                                if (ci != null)
                                {
                                    if (!ci.UseActivationDate || !ci.UseExpirationDate || !pcc.UseActivationDate || !pcc.UseExpirationDate)
                                    {
                                        DataServiceException ex = new DataServiceException("MustHaveAllActivationExpiration", typeof(Personnel));
                                        ex.ReasonCode = DataServiceLayerExceptionCode.Validation;
                                        throw ex;
                                    }
                                }
                            }
                            custShortCut.Add(pcc);
                        }
                    }
                }
                if (o is PersonnelClearancePairTimed)
                {
                    PersonnelClearancePairTimed p = o as PersonnelClearancePairTimed;
                    // clearance needing deletion
                    if (p.MarkForDeletion)
                    {
                        // Without canRemoveClearance, any pending deletion aborts the whole
                        // validation.
                        if (canRemoveClearance)
                        {
                            bool requestIsForGlobalPartition = CoreAppServerPartitions.GlobalPartitions.Contains(PartitionID);

                            // Per-server tallies are kept only on an authorized multi-server
                            // master handling a person in a global partition. Clearances with a
                            // PartitionID of 0 or less are never tallied.
                            if ((ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer) && requestIsForGlobalPartition)
                            {
                                if (p.Clearance.PartitionID > 0)
                                {
                                    // if one of the clearances is in the global partition, flag it for writing to the NonCachedData file
                                    if (CoreAppServerPartitions.GlobalPartitions.Contains(p.Clearance.PartitionID))
                                        numberInGlobal++;

                                    // The tally goes to the server responsible for the clearance's
                                    // partition, not the person's; if no server is found, the
                                    // clearance is left out.
                                    CoreApplicationServer appServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(p.Clearance.PartitionID);

                                    if (appServer != null)
                                    {
                                        numberPerAppServer[appServer.ObjectID] = numberPerAppServer[appServer.ObjectID] + 1;
                                    }
                                }
                            }

                            // count number of deletes

                            numberDeletes++;

                            // set the index for this transaction

                            p.ProcessingOrder = ++processingOrder;

                            // The pair already took its ProcessingOrder from the running counter
                            // above, so deletions are numbered 1..n in container order before any
                            // new pair is numbered.
                            allNew.Add(p);
                        }
                        else
                        {
                            DataServiceException ex = new DataServiceException("NoPrivilegeForAssignClearances", typeof(Personnel));
                            ex.ReasonCode = DataServiceLayerExceptionCode.Validation;
                            throw ex;
                        }
                    }
                    else
                    {
                        // clearances only - new item
                        if (p.State == ObjectState.New)
                        {
                            // New pairs need canAssignClearance. They are added to the same change
                            // total as deletions, but get their ProcessingOrder only in the second
                            // pass.
                            if (canAssignClearance)
                            {
                                bool requestIsForGlobalPartition = CoreAppServerPartitions.GlobalPartitions.Contains(PartitionID);

                                if ((ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer) && requestIsForGlobalPartition)
                                {
                                    if (p.Clearance.PartitionID > 0)
                                    {
                                        // if one of the clearances is in the global partition, flag it for writing to the NonCachedData file
                                        if (CoreAppServerPartitions.GlobalPartitions.Contains(p.Clearance.PartitionID))
                                            numberInGlobal++;

                                        CoreApplicationServer appServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(p.Clearance.PartitionID);

                                        if (appServer != null)
                                        {
                                            numberPerAppServer[appServer.ObjectID] = numberPerAppServer[appServer.ObjectID] + 1;
                                        }
                                    }
                                }

                                // count them

                                ++numberDeletes;
                            }
                            else
                            {
                                DataServiceException ex = new DataServiceException("NoPrivilegeForAssignClearances", typeof(Personnel));
                                ex.ReasonCode = DataServiceLayerExceptionCode.Validation;
                                throw ex;
                            }
                        }

                        // check duplicate clearance
                        if (!p.IsExpiring())
                        {
                            // Only non-expiring pairs take part, so an expiring pair may share a
                            // ClearanceID with an active one. A second non-expiring pair with the
                            // same ID throws ClearanceIDDup, passing the ID as its argument.
                            if (clearances.Contains(p.ClearanceID))
                            {
                                object[] objargs = new object[] { p.ClearanceID };
                                DataServiceObjectValidationException ex = new DataServiceObjectValidationException("ClearanceIDDup", typeof(Personnel), objargs);
                                ex.ReasonCode = DataServiceLayerExceptionCode.Validation;
                                throw ex;
                            }

                            // The Contains check must come first because Hashtable.Add throws
                            // ArgumentException on an existing key.
                            clearances.Add(p.ClearanceID, o);
                        }
                        // Every pair not marked for deletion is flagged and counted here,
                        // unchanged ones included, so working is the full count the person will
                        // hold.
                        p.IsValidated = true;

                        ++working;
                    }
                }
                else if (validateByAppServer && ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                {
                    // Container objects that are not timed pairs but are
                    // PersonnelClearancePairBase are checked with CheckValidForDelete, only on a
                    // master server in a global partition.
                    PersonnelClearancePairBase ppb = o as PersonnelClearancePairBase;

                    if (ppb != null)
                        ppb.CheckValidForDelete();
                }
            }

            // if more than max clearances, we are a bit in trouble
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer && validateByAppServer)
            {
                // custom validation: make sure no app server exceeds the limit
                ValidateClearanceCountPerAppServer_V2(this.PartitionID, allNew);
            }
            else
            {
                // normal validation logic if we are in local partitions
                if (working > _maxClearPerPerson)
                {
                    // The test is strict, so a person may hold exactly _maxClearPerPerson. With a
                    // limit of 5, a working count of 5 passes and 6 throws TooManyClearances with
                    // the limit as its argument. This check is skipped when the per-server check
                    // above runs instead.
                    object[] objargs = new object[] { _maxClearPerPerson };
                    DataServiceObjectValidationException ex = new DataServiceObjectValidationException("TooManyClearances", typeof(Personnel), objargs);
                    ex.ReasonCode = DataServiceLayerExceptionCode.Validation;
                    throw ex;
                }
            }


            // do we have any processing orders?

            if (numberDeletes > 0)
            {
                // New Transaction Identifier
                string transactionId = Guid.NewGuid().ToString();

                // Per-server numbering: deletions first, then new pairs, each sequence counted for
                // its responsible server. For example, server 5 with one deletion and two new
                // pairs gets orders 1, 2 and 3. Each of those pairs gets
                // NumberOfChangesThisTransaction 3 and an identifier made of the GUID followed by
                // "_5".
                if (validateByAppServer && ApplicationServerClient.IsMaster)
                {
                    // now we need to count numbers per app server
                    int[] appSrvIDs = numberPerAppServer.Keys.ToArray();

                    foreach (int id in appSrvIDs)
                    {
                        // Resetting discards the tallies made during validation, so orders restart
                        // at 1 for each server.
                        numberPerAppServer[id] = 0;
                    }

                    foreach (object o in Container)
                    {
                        PersonnelClearancePairTimed p = o as PersonnelClearancePairTimed;
                        if (p != null && p.MarkForDeletion)
                        {
                            // A pair whose responsible server is null keeps the ProcessingOrder
                            // given in the first loop and is skipped when identifiers are stamped
                            // below.
                            CoreApplicationServer appServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(p.Clearance.PartitionID);
                            if (appServer != null)
                                p.ProcessingOrder = ++numberPerAppServer[appServer.ObjectID];
                        }
                    }

                    foreach (object o in Container)
                    {
                        PersonnelClearancePairTimed p = o as PersonnelClearancePairTimed;

                        if (p != null && p.State == ObjectState.New)
                        {
                            CoreApplicationServer appServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(p.Clearance.PartitionID);
                            if (appServer != null)
                                p.ProcessingOrder = ++numberPerAppServer[appServer.ObjectID];
                        }
                    }

                    // also update the changes per application server
                    foreach (object o in Container)
                    {
                        PersonnelClearancePairTimed p = o as PersonnelClearancePairTimed;

                        if (p != null)
                        {
                            if (p.State == ObjectState.New || p.MarkForDeletion)
                            {
                                CoreApplicationServer appServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(p.Clearance.PartitionID);
                                if (appServer == null)
                                    continue;
                                // Runs after both numbering loops, so every pair on a server sees
                                // that server's final count rather than a partial one.
                                p.NumberOfChangesThisTransaction = numberPerAppServer[appServer.ObjectID];
                                p.TransactionIdentifier = transactionId + "_" + appServer.ObjectID;
                                if (_traceSwitch.TraceVerbose)
                                    Trace.WriteLine(String.Format("{4}: {0},  processingOrder = {1}   NumberChanges={2} Transaction = {3}", p.ClearanceName, p.ProcessingOrder, p.NumberOfChangesThisTransaction, p.TransactionIdentifier, p.MarkForDeletion ? "Deleted" : "Added"));
                            }
                        }
                    }
                }
                else
                {
                    // Single-sequence path: every changed pair gets the one transaction identifier
                    // and the total change count. For example, two deletions and one new pair give
                    // orders 1, 2 and 3, each with NumberOfChangesThisTransaction 3.
                    foreach (object o in Container)
                    {
                        PersonnelClearancePairTimed p = o as PersonnelClearancePairTimed;

                        // we dont want to do anything if the PCPT isn't for this container
                        if (p != null)
                        {
                            // if this thing is marked for deletion
                            if (p.MarkForDeletion)
                            {
                                // Deletions keep the order assigned in the first loop; only the
                                // count and identifier are set here.
                                p.NumberOfChangesThisTransaction = numberDeletes;
                                p.TransactionIdentifier = transactionId;

                                // need to update the Tags
                                if (p.ObjectKey != null && p.ObjectKey.Tag != null)
                                {
                                    // Only entries already present in the key's Tag are refreshed,
                                    // while TransactionIdentifier is always written. Only pairs
                                    // marked for deletion have their tags touched.
                                    if (p.ObjectKey.Tag.ContainsKey("ProcessingOrder"))
                                        p.ObjectKey.Tag["ProcessingOrder"] = p.ProcessingOrder;

                                    if (p.ObjectKey.Tag.ContainsKey("NumberOfChangesThisTransaction"))
                                        p.ObjectKey.Tag["NumberOfChangesThisTransaction"] = p.NumberOfChangesThisTransaction;

                                    if (p.ObjectKey.Tag.ContainsKey("StartDateTime"))
                                        p.ObjectKey.Tag["StartDateTime"] = p.StartDateTime;

                                    if (p.ObjectKey.Tag.ContainsKey("EndDateTime"))
                                        p.ObjectKey.Tag["EndDateTime"] = p.EndDateTime;

                                    p.ObjectKey.Tag["TransactionIdentifier"] = transactionId;
                                }

                                if (_traceSwitch.TraceVerbose)
                                    Trace.WriteLine(String.Format("Deleted: {0},  processingOrder = {1}   NumberChanges={2}", p.ClearanceName, p.ProcessingOrder, p.NumberOfChangesThisTransaction));
                            }
                            // otherwise set the processing order
                            else if (p.State == ObjectState.New)
                            {
                                p.NumberOfChangesThisTransaction = numberDeletes;
                                // Continues from the counter value left after the deletions were
                                // numbered.
                                p.ProcessingOrder = ++processingOrder;
                                p.TransactionIdentifier = transactionId;
                                if (_traceSwitch.TraceVerbose)
                                    Trace.WriteLine(String.Format("New: {0},  processingOrder = {1}   NumberChanges={2}", p.ClearanceName, p.ProcessingOrder, p.NumberOfChangesThisTransaction));
                            }
                        }
                    }
                }
            }
        }

        [ToolTipText(typeof(Personnel), "PersonnelMobileKeyDoor1ToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CrudOperations | NoAuditDetailAttributeOptions.AuditTrail)]
        [UserSelectable(UserSelectableParams.UserSelectableInstanceData)]
        [PropertyCacheEnabled("MobileDoor1")]
        [UserInterfaceProperty
        (
            ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl",
            QuickSearch = false
        )] 

        public ObjectKey MobileKeyDoor1
        {
            get
            {
                // Readers never get null: an unset door reads as a newly created iStarDoor key
                // with ID 0. The setter stores the value as given, including null, into
                // MobileDoor1.
                if (this.MobileDoor1 == null)
                    return new ObjectKey(typeof(iStarDoor), 0);

                return this.MobileDoor1;
            }
            set { this.MobileDoor1 = value; }
        }


        /// <summary>
        /// Gets or sets the mobile key door1.
        /// </summary>
        public ObjectKey MobileDoor1 { get; set; }


        [ToolTipText(typeof(Personnel), "PersonnelMobileKeyDoor2ToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CrudOperations | NoAuditDetailAttributeOptions.AuditTrail)]
        [UserSelectable(UserSelectableParams.UserSelectableInstanceData)]
        [PropertyCacheEnabled("MobileDoor2")]
        [UserInterfaceProperty
        (
            ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl",
            QuickSearch = false
        )]
        public ObjectKey MobileKeyDoor2
        {
            get
            {
                // Same rule as MobileKeyDoor1; each read of an unset value creates a new key
                // object.
                if (this.MobileDoor2 == null)
                    return new ObjectKey(typeof(iStarDoor), 0);

                return this.MobileDoor2;
            }
            set 
            { 
                this.MobileDoor2 = value;
            }
        }


        /// <summary>
        /// Gets or sets the mobile key door2.
        /// </summary>
        public ObjectKey MobileDoor2 { get; set; }

        [ToolTipText(typeof(Personnel), "PersonnelMobileEnrollmentStatusToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CrudOperations | NoAuditDetailAttributeOptions.AuditTrail)]
        [UserSelectable(UserSelectableParams.UserSelectableReadOnlyData)]
        [Configurable(ConfigurableParams.TaskStripOnly)]
        [PropertyCacheEnabled("CloudRegistrationInitiated,CloudRegistrationCompleted")]
        public string MobileEnrollmentStatus        
        {
            get
            {
                // DateTime.MinValue marks an unset date, and the completed date takes precedence
                // over the initiated one. With both dates set, the completed text is returned;
                // with neither set, MobileStatusNotRegistered is returned.
                if (CloudRegistrationCompleted > DateTime.MinValue)
                    return string.Format(Resources.RegistrationCompleted, CloudRegistrationCompleted);
                
                if (CloudRegistrationInitiated > DateTime.MinValue)
                    return string.Format(Resources.RegistrationInitiated, CloudRegistrationInitiated);

                return Resources.MobileStatusNotRegistered;
            }
        }

        [ToolTipText(typeof(Personnel), "PersonnelMobileEnrollmentStatusWithDateToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CrudOperations | NoAuditDetailAttributeOptions.AuditTrail)]
        [UserSelectable(UserSelectableParams.UserSelectableReadOnlyData)]
        [Configurable(ConfigurableParams.TaskStripOnly)]
        [PropertyCacheEnabled("CloudRegistrationInitiated,CloudRegistrationCompleted")]
        public string MobileEnrollmentStatusWithDate
        {
            get
            {
                // Same precedence as MobileEnrollmentStatus, but formatted with the WithDate
                // resource strings.
                if (CloudRegistrationCompleted > DateTime.MinValue)
                    return string.Format(Resources.RegistrationCompletedWithDate, CloudRegistrationCompleted);

                if (CloudRegistrationInitiated > DateTime.MinValue)
                    return string.Format(Resources.RegistrationInitiatedWithDate, CloudRegistrationInitiated);

                return Resources.MobileStatusNotRegistered;
            }
        }
    }
}
