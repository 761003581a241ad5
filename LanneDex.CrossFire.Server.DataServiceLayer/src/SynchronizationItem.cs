/*
 * Holds one queued change: a DSO snapshot, its changed and deleted properties, the persistence
 * action and a transaction id. GetSyncEventArgs turns the item into created, changed or deleted
 * notification args by action. A PartitionID move from a partition this server does not own is
 * reported as a creation. GetSynchronizationTasks maps the DSO's type through class info to sync
 * scopes and builds one task per distinct scope. The task list is ordered for saves and reversed
 * for deletes. The non-contract properties hold local bookkeeping that data-contract serialization
 * does not carry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Transactions;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;
using TORLEVO.Enterprise.Common.Audit;
using Microsoft.Synchronization;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.SqlServer;
using PropertyChangedEventArgs = LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs;
using PropertyDeletedEventArgs = LanneDex.CrossFire.Common.Core.PropertyDeletedEventArgs;
namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// This object represents a synchronization item that is queued for processing
    /// It contains a DSO and operation to be done on this DSO.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Server.DataServiceLayer")]
    [Serializable()]
    public class SynchronizationItem
    {
        #region non-contract for caching
        /// <summary>
        /// None of the properties in this region are data members, so a copy received from another
        /// server starts with defaults here.
        /// </summary>
        public int RetryCount { get; set; }
        public int ChangesApplied { get; set; }

        public bool SkipSynchronization { get; set; }

        public bool SkipNotification { get; set; }

        public DateTime ArrivalTime { get; set; }
        #endregion
        #region contract properties
        [DataMember]
        public CoreDSO DSO { get; private set; }

        [DataMember]
        public ObjectKey ParentKey { get; private set; }

        [DataMember]
        public PropertyChangedEventArgs[] ChangedProperties { get; set; }
        
        [DataMember]
        public PropertyDeletedEventArgs[] DeletedProperties { get; set; }
        
        [DataMember]
        public PersistenceActions PersistenceAction { get; set; }
                
        [DataMember]
        public string TransactionId { get; set; }
        #endregion

        #region constructors

        public SynchronizationItem()
        {
        }

        /// <summary>
        /// Simple constructor without ClassInfo
        /// </summary>
        /// <param name="dso"></param>
        /// <param name="changedProperties"></param>
        /// <param name="deletedProperties"></param>
        public SynchronizationItem(CoreDSO dso, PropertyChangedEventArgs[] changedProperties, PropertyDeletedEventArgs[] deletedProperties)
            : this()
        {
            DSO = dso;
            ParentKey = null;
            ChangedProperties = changedProperties;
            DeletedProperties = deletedProperties;
            SkipSynchronization = false;
        }

        public SynchronizationItem(DataServiceObject dso, PropertyChangedEventArgs[] changedProperties, PropertyDeletedEventArgs[] deletedProperties, PersistenceActions action, string transId)
        {
            DSO = new CoreDSO(dso);
            // Null when the DSO has no aggregate; otherwise the aggregate is cast to
            // DataServiceObject to read its key.
            ParentKey = dso.Aggregate == null ? null : ((DataServiceObject)dso.Aggregate).ObjectKey;
            // Null arrays become empty ones, so these items never carry null property lists.
            ChangedProperties = changedProperties ?? new PropertyChangedEventArgs[] { };
            DeletedProperties = deletedProperties ?? new PropertyDeletedEventArgs[] { };
            PersistenceAction = action;
            TransactionId = transId;
            SkipSynchronization = false;
        }
        /// <summary>
        /// Builds an item from a type name only, with Updated as the action and null property
        /// arrays. The event-arg methods below treat those null arrays as empty.
        /// </summary>
        internal SynchronizationItem(ClassInfoHolder classInfo)
        {
            DSO = new CoreDSO(classInfo.ObjectType.FullName);
            ParentKey = null;
            ChangedProperties = null;
            DeletedProperties = null;
            PersistenceAction = PersistenceActions.Updated;
            SkipSynchronization = false;
        }
        #endregion

        #region Synchronization scope identification
        /// <summary>
        /// Gets the EventArgs required for synchronization on this item's DSO
        /// </summary>
        /// <param name="cih"></param>
        /// <returns></returns>
        internal EventArgs GetSyncEventArgs(ClassInfoHolder cih)
        {
            EventArgs args = null;
            // Any action other than these three leaves args null.
            switch (PersistenceAction)
            {
                case PersistenceActions.Deleted:
                    args = GetSyncObjectDeletedEventArgs();
                    break;
                case PersistenceActions.Inserted:
                    args = GetSyncObjectCreatedEventArgs();
                    break;
                case PersistenceActions.Updated:
                    if (ChangedProperties != null)
                    {
                        // The property name match ignores case. For example, if PartitionID
                        // changed with OldValue 3 and this server has no responsibility for
                        // partition 3, a created event is raised instead of a changed one. A
                        // non-int OldValue, such as null, falls through to a changed event.
                        if (ChangedProperties.Where(changedProperty => changedProperty.Property.Equals("PartitionID", StringComparison.OrdinalIgnoreCase)).Any(changedProperty => (changedProperty.OldValue is int) && !ApplicationServerClient.Instance.ApplicationServer.HasPartitionResponsibility((int)changedProperty.OldValue)))
                        {
                            args = GetSyncObjectCreatedEventArgs();
                        }
                    }
                    if (args == null)
                    {
                        args = GetSyncObjectChangedEventArgs(cih);
                    }
                    break;
            }
            return args;
        }

        /// <summary>
        /// Gets the EventArgs required for synchronization on this item's DSO
        /// </summary>
        /// <param name="cih"></param>
        /// <returns></returns>
        internal ObjectChangedEventArgs GetSyncObjectChangedEventArgs(ClassInfoHolder cih)
        {
            // Returns null without a DSO or identifier, and GetSyncEventArgs passes that null on.
            if (DSO == null || DSO.ObjectIdentifier == null)
                return null;

            // The fallback is written back into the item, so later calls, including the created
            // and deleted args, reuse this transaction id.
            if (string.IsNullOrEmpty(TransactionId))                
                TransactionId = DSO.ContextId.ToString();

            // Properties listed in the class's notification suppressions are dropped. For example,
            // changes {Name, Modified} with Modified suppressed yield args for Name only.
            PropertyChangedEventArgs[] args = ChangedProperties == null ?
                                                  new PropertyChangedEventArgs[] { } :
                                                  ChangedProperties.Where(c => !cih.NotificationSuppresions.Contains(c.Property)).ToArray();
            return new ObjectChangedEventArgs(DSO.ContextId, TransactionId, args);
        }

        internal ObjectDeletedEventArgs GetSyncObjectDeletedEventArgs()
        {
            ObjectDeletedEventArgs args = null;

            if (DSO == null)
                return null;
            PropertyDeletedEventArgs[] deletedProps = DeletedProperties ?? new PropertyDeletedEventArgs[0];
            // The type is resolved from the stored type name. Unlike the changed args,
            // TransactionId is passed as it stands and may still be null.
            args = new ObjectDeletedEventArgs(DataServiceEngine.Instance.FindTypeWithUDF(DSO.TypeFullName), ParentKey, DSO.ContextId, TransactionId, deletedProps);

            return args;
        }

        internal ObjectCreatedEventArgs GetSyncObjectCreatedEventArgs()
        {
            ObjectCreatedEventArgs args = null;

            if (DSO != null)
            {
                // Created args carry no property lists, only the type, context id and transaction
                // id.
                args = new ObjectCreatedEventArgs(DataServiceEngine.Instance.FindTypeWithUDF(DSO.TypeFullName), DSO.ContextId, TransactionId);
            }

            return args;
        }
        public string PrimaryScopeName
        {
            get
            {
                // An empty string is returned when the type has no class info or no scope
                // represents it.
                string scopeName = string.Empty;

                ClassInfoHolder cih = SqlScopeUtilities.GetClassInfoForNamedType(DSO.TypeFullName);
                if (cih == null)
                    return scopeName;

                SynchronizationScope scope = SqlSynchronizationServices.GetScopeRepresentingType(cih);
                if (scope != null)
                {
                    scopeName = scope.ScopeName;
                }
                
                return scopeName; 
            }
        }

        /// <summary>
        /// Sort by type derivations 
        /// This will garantee that base objects are saved on the DB first
        /// and delete in the reverse order to delete the specilized 
        /// items first
        /// </summary>
        /// <returns></returns>
        
        internal SynchronizationTasks GetSynchronizationTasks()
        {
            // Scope names already given a task, used to add at most one task per scope.
            SynchronizationTasks synchronizationList = null;
            List<string> scopeNames = new List<string>();
            try
            {
                ClassInfoHolder cih = SqlScopeUtilities.GetClassInfoForNamedType(DSO.TypeFullName);

                // A single-table class yields just its own type. A multi-table class yields its
                // derivation list in the order that list gives.
                List<Type> objectTypes = !cih.IsMultiTable ? new List<Type>() { cih.ObjectType } : cih.OrderedDerivationList;

                List<ClassInfoHolder> mainClassInfoHolders = new List<ClassInfoHolder>();
                List<ClassInfoHolder> udfClassInfoHolders = new List<ClassInfoHolder>();
                foreach (var type in objectTypes)
                {
                    var type_cih = DataServiceEngine.Instance.GetClassInfo(type);
                    // Types without class info are traced and skipped rather than failing the
                    // whole list.
                    if (type_cih == null)
                    {
                        if (SynchronizationQueueSupport.TraceSwitch.TraceWarning) Trace.WriteLine(string.Format("Synchronization: table {0} can not be synchronized because there is no related scope for it.", type.Name));
                        continue;
                    }

                    (type_cih.isUDF ? udfClassInfoHolders : mainClassInfoHolders).Add(type_cih);
                }
                //Process UDF classes at the end
                mainClassInfoHolders.AddRange(udfClassInfoHolders);

                // Reversing happens after the UDF classes are appended, so for a delete they come
                // first. For example, [Base, Derived, U] becomes [U, Derived, Base].
                if (PersistenceAction == PersistenceActions.Deleted)
                    mainClassInfoHolders.Reverse();
                
                synchronizationList = new SynchronizationTasks();

                foreach (var type_cih in mainClassInfoHolders)
                {
                    SynchronizationScope scope = SqlSynchronizationServices.GetScopeRepresentingType(type_cih);
                    if (scope == null)
                    {
                        if (SynchronizationQueueSupport.TraceSwitch.TraceWarning) Trace.WriteLine(string.Format("Synchronization: table {0} can not be synchronized because there is no related scope for it.", type_cih.SyncTable));
                        continue;
                    }

                    // Several classes can map to one scope, and only the first one met adds a task
                    // for it.
                    if (scopeNames.Contains(scope.ScopeName))
                        continue;

                    scopeNames.Add(scope.ScopeName);

                    // The connection string comes from the scope's first class info, which need
                    // not be type_cih.
                    ClassInfoHolder SelectedclassInfoHolder = SqlScopeUtilities.GetFirstClassInfoHolder(scope);
                    if (SelectedclassInfoHolder == null)
                    {
                        if (SynchronizationQueueSupport.TraceSwitch.TraceError) Trace.WriteLine(string.Format("Synchronization failed because no class for for scope {0} could not be loaded", scope.ScopeName));
                        continue;
                    }


                    // Every task uses the connection string of the class info selected for the
                    // scope.
                    synchronizationList.AddTask(SelectedclassInfoHolder.ConnectionString, scope);
                }
            }
            catch (Exception ex)
            {
                // Any exception is traced and swallowed. This includes a null class info at the
                // top, which throws when IsMultiTable is read. A failure partway through the loop
                // keeps the tasks already added.
                if (SynchronizationQueueSupport.TraceSwitch.TraceError)
                {
                    Trace.WriteLine(string.Format("Synchronization failed : {0}", ex.ToString()));
                }
            }

            // An empty list becomes null, so callers get null both when there is nothing to
            // synchronize and when the method failed before any list was built.
            if (synchronizationList != null && synchronizationList.Count() == 0) synchronizationList = null;

            // Each returned list records the item it was built from.
            if (synchronizationList != null) synchronizationList.TaskOwner = this;

            return synchronizationList;
        }
        #endregion
    }
}
