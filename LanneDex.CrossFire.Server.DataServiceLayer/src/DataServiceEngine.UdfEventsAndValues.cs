namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    using System;    
    using System.IO;
    using System.Data;
    using System.Data.Common;
    using System.Text;
    using System.Globalization;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Security.Principal;
    using System.Threading;
    using System.Runtime.Serialization.Json;
    using Microsoft.Synchronization;
    using Microsoft.Synchronization.Data;
    using Microsoft.Synchronization.Data.SqlServer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Server.ClientInterfaceLayer;
    using System.Transactions;
    using LanneDex.SqlTools.SqlSyncProvisionHelper;
    using LanneDex.CrossFire.Common.Extensions;
    using System.ServiceModel.Channels;
    using System.Runtime.CompilerServices;
    using TORLEVO.Enterprise.Common.Services;
    using System.Reflection;
    using TORLEVO.Enterprise.Common.Journal;
    using TORLEVO.Enterprise.Common.Audit;

   

    public sealed partial class DataServiceEngine: IDataServiceEngine, IPlatformComponent, IAuditServiceProvider, IRelationalProvider
    {
        private UDFSupport GetSupport(int id)
        {
            // Double-checked lookup: the first test avoids taking the lock on the common path, and
            // the second, inside the lock, stops two threads building the same entry.
            if (!_UDFSupportMap.ContainsKey(id))
            {
                lock (this._UDFSupportMap)
                {
                    if (!_UDFSupportMap.ContainsKey(id))
                    {
                        try
                        {
                            // Find the UDF support type
                            CoreUdfSupportedType sType = DataServiceEngine.Instance.FindSupportedType(id);

                            // Find support type
                            Type sClassType = TypeManager.Instance[sType.RelatedObjectType];
                            // If the related type is not loaded, null is returned and nothing is
                            // cached, so a later call tries the lookup again.
                            if (sClassType == null)
                            {
                                if (DataServiceEngineTrace.TraceWarning)
                                {
                                    Trace.WriteLine("DataServiceEngine: UDF Error: Missing Base Type: " + sType.RelatedObjectType);
                                }
                                return null;
                            }
                            // ReLoad the class info for the data.
                            ReloadUDFClassInfo(sClassType);
                            // Get the new UDF info
                            ClassInfoHolder newCIH = Instance.GetClassInfo(sClassType);

                            // Checked a third time because ReloadUDFClassInfo and GetClassInfo run
                            // under this same lock and may have added the entry for this id
                            // already. Add would throw on a duplicate key.
                            if (!_UDFSupportMap.ContainsKey(id))
                            {
                                UDFSupport support = new UDFSupport();
                                support.SupportedType = sClassType;
                                support.UdfSuportedType = sType;
                                // The entry is added before UpdateUDFSupport runs, so
                                // UpdateUDFSupport works on a support object already in the map.
                                _UDFSupportMap.Add(id, support);

                                // Update the support object
                                this.UpdateUDFSupport(newCIH);
                            }

                        }
                        catch 
                        {
                            // Any failure in the lookup, including one from FindSupportedType, is
                            // replaced with this message. The original exception is not kept as
                            // the inner exception.
                            Exception ex = new Exception(string.Format(
                                "Could not find UDFSupporting info for ID {0}", id));
                            throw new DataServiceException("DATA_SERVICE_EXCEPTION", ex);
                        }
                    }
                }
            }

            // If the type was missing, no entry was added and the indexer throws
            // KeyNotFoundException here, not null. Callers that test for null never see that case.
            return _UDFSupportMap[id];
        }

        /// <summary>
        /// Event Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void UDFObjectCreated(DataServiceObject sender, ObjectCreatedEventArgs e)
        {
            // Field-definition events are rejected unless they carry the expected context GUID, so
            // only callers holding that GUID can trigger column changes.
            if (e.ContextId != udfMagicGuid)
            {
                throw new DataServiceException("UDF ObjectCreated unauthorized GUID");
            }
            try
            {
                // The class-info lock is always taken before the support-map lock. Any other code
                // that takes both must use the same order, or the two can deadlock.
                lock (_classInfoAccessLock)
                {
                    lock (_UDFSupportMap)
                    {
                        CoreUdfFieldDef field = sender as CoreUdfFieldDef;

                        // Templates have no database column, so no schema change or resync is
                        // queued for them.
                        if (field.Template)
                        {
                            // udf template, we don't need to update any tables
                            return;
                        }
                        if (DataServiceEngineTrace.TraceVerbose)
                        {
                            StringBuilder sb = new StringBuilder("DataServiceEngine: UDF Object Created:").AppendLine();
                            sb.Append("Udf Field Def: ").Append(field.ToString()).AppendLine();
                            Trace.WriteLine(sb.ToString());
                        }

                        // Get the supported type
                        UDFSupport support = GetSupport(field.UdfSupportedTypeID);

                        if (support != null)
                        {
                            // ReLoad the class info for the data.
                            ReloadUDFClassInfo(support.SupportedType);

                            // Clear the ObjectCache
                            ObjectCache.ClearCache();
                            

                            string defaultValue = field.DefaultValue;
                            // A default of "NOW", in any letter case, is turned into the current
                            // local date or time when the column is created, formatted with the
                            // invariant culture. The column default is therefore fixed at creation
                            // time and does not change as time passes.
                            if (field.DBType == DbType.Date || field.DBType == DbType.Time || field.DBType == DbType.DateTime)
                            {
                                // Set the date or time appropriatly from Now. 
                                if (field.DefaultValue != null && field.DefaultValue.ToUpper(CultureInfo.InvariantCulture).Equals("NOW"))
                                {
                                    defaultValue = CoreUdfFieldDef.GetNow(field.FieldType, TimeZoneInfo.Local).ToString(CultureInfo.InvariantCulture);
                                }
                            }

                            // If it's still empty, then fall back to the DBDefault.  This is always safe 
                            // because the DB Default was determined to be safe long ago.
                            if (string.IsNullOrEmpty(defaultValue))
                            {
                                // Null or empty defaults fall back to DBDefault, which may itself
                                // be empty.
                                defaultValue = field.DBDefault;
                            }

                            int fieldDetails = field.FieldDetails;
                            // For reference fields the FieldDetails value is replaced by
                            // IdentityAuthority.MinRange before it is passed as the identity-range
                            // argument.
                            if (field.FieldType == UdfFieldType.RelatedObjectReferenceAggregation)
                            {
                                // Reference fields need to have IdentityRange set to the minimum range.
                                fieldDetails = IdentityAuthority.MinRange;
                            }

                            // Update the DB
                            var commands = support.Grammar.ColumnCreateCommand(support.UdfSuportedType.TableName,
                                field.DatabaseFieldName, field.DBType, field.MaxLength, fieldDetails, defaultValue, support._extendedTableCIH);
                            var fact = DbProviderFactories.GetFactory(support.Grammar.ProviderName);
                            // The column is changed before the table is queued for resync, so the
                            // sync schema sees the new column.
                            ExecuteCommands(fact, support.Connection, commands);
                            // Shall we reprovision all databases.
                            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                            {
                                // For now simply queue up the.  This fixes the issue of doing a re-provision synch inside the same 
                                // transaction as we are creating an attribute
                                lock (_reprovisionClasses)
                                {
                                    // Only the type's full name is queued, at most once. The sync
                                    // runs later in UDFReprovisionSync and not inside the current
                                    // transaction.
                                    if (!_reprovisionClasses.Contains(support._extendedTableCIH.ObjectType.FullName))
                                    {
                                        _reprovisionClasses.Add(support._extendedTableCIH.ObjectType.FullName);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Class doesn't support UDF attributes.
                            // Don't need to do any update.
                        }
                    }
                }
            }
            catch (DbException ex)
            {
                throw DatabaseExceptionOccured(typeof(CoreUdfFieldDef), ex, null);
            }
            catch (Exception ex)
            {
                if (DataServiceEngineTrace.TraceError)
                {
                    StringBuilder sb = new StringBuilder("\n\nDataServiceEngine: UDF created Error:");
                    sb.Append("\nException Message: ")
                        .Append(ex.Message);
                    Trace.WriteLine(sb.ToString());
                }
                // The exception is rethrown whether or not error tracing is on.
                throw;
            }
        }

        /// <summary>
        /// Event Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void UDFObjectDeleted(DataServiceObject sender, ObjectDeletedEventArgs e)
        {
            if (e.ContextId != udfMagicGuid)
            {
                throw new DataServiceException("UDF ObjectCreated unauthorized GUID");
            }
            try
            {
                lock (_classInfoAccessLock)
                {
                    lock (_UDFSupportMap)
                    {
                        CoreUdfFieldDef field = sender as CoreUdfFieldDef;

                        if (field.Template)
                        {
                            // udf template, we don't need to update any tables
                            return;
                        }
                        if (DataServiceEngineTrace.TraceVerbose)
                        {
                            StringBuilder sb = new StringBuilder("DataServiceEngine: UDF Object Deleted:").AppendLine();
                            sb.Append("Udf Field Def: ").Append(field.ToString()).AppendLine();
                            Trace.WriteLine(sb.ToString());
                        }

                        // Get the supported type
                        UDFSupport support = GetSupport(field.UdfSupportedTypeID);

                        if (support != null)
                        {
                            // ReLoad the class info for the data.
                            ReloadUDFClassInfo(support.SupportedType);

                            // Clear the ObjectCache
                            ObjectCache.ClearCache();

                            // Update the DB
                            var commands = support.Grammar.ColumnDeleteCommand(support.UdfSuportedType.TableName, 
                                field.DatabaseFieldName, support._extendedTableCIH);
                            var fact = DbProviderFactories.GetFactory(support.Grammar.ProviderName);
                            ExecuteCommands(fact, support.Connection, commands);
                            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                            {
                                // For now simply queue up the.  This fixes the issue of doing a re-provision synch inside the same 
                                // transaction as we are creating an attribute
                                lock (_reprovisionClasses)
                                {
                                    if (!_reprovisionClasses.Contains(support._extendedTableCIH.ObjectType.FullName))
                                    {
                                        _reprovisionClasses.Add(support._extendedTableCIH.ObjectType.FullName);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Class doesn't support UDF attributes.
                            // Don't need to do any update.
                        }
                    }
                }
            }
            catch (DbException ex)
            {
                throw DatabaseExceptionOccured(typeof(CoreUdfFieldDef), ex, null);
            }
            catch (Exception ex)
            {
                // Delete failures other than DbException are traced when error tracing is on,
                // then rethrown.
                if (DataServiceEngineTrace.TraceError)
                {
                    StringBuilder sb = new StringBuilder("\n\nDataServiceEngine: UDF deleted Error:");
                    sb.Append("\nException Message: ")
                        .Append(ex.Message);
                    Trace.WriteLine(sb.ToString());
                }
                throw;
            }
        }

        /// <summary>
        /// Event Handler
        /// </summary>
        /// <param name="ContextId"></param>
        public void UDFReprovisionSync(Guid ContextId)
        {
            // Nothing runs unless the caller passes the same context GUID used by the field
            // events.
            if (ContextId != udfMagicGuid)
            {
                throw new DataServiceException("UDF ObjectCreated unauthorized GUID");
            }
            // Shall we reprovision all databases.
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                lock (_reprovisionClasses)
                {
                    // Holding the queue lock for the whole loop stops any field event from adding
                    // a name while the loop is running.
                    foreach (var fullName in _reprovisionClasses)
                    {
                        ClassInfoHolder cih = GetClassInfo(DataServiceEngine.Instance.FindUDFType(
                            fullName));
                        // Names whose class info can no longer be resolved are skipped. They are
                        // still cleared below, so they are never retried.
                        if (cih != null)
                        {
                            // Re-provison the table.
                            SynchronizationServices.SyncProvider.ReProvisionUDFClass(cih);
                        }
                    }
                    // The queue is emptied even when no class info was found, so each queued name
                    // is processed once.
                    _reprovisionClasses.Clear();
                }
            }
        }

        /// <summary>
        /// Event Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void UDFObjectChanged(DataServiceObject sender, ObjectChangedEventArgs e)
        {
            if (e.ContextId != udfMagicGuid)
            {
                throw new DataServiceException("UDF ObjectCreated unauthorized GUID");
            }
            try
            {
                lock (_classInfoAccessLock)
                {
                    lock (_UDFSupportMap)
                    {
                        CoreUdfFieldDef field = sender as CoreUdfFieldDef;
                        if (field.Template)
                        {
                            // udf template, we don't need to update any tables
                            return;
                        }
                        if (DataServiceEngineTrace.TraceVerbose)
                        {
                            StringBuilder sb = new StringBuilder("DataServiceEngine: UDF Object Changed:").AppendLine();
                            sb.Append("Udf Field Def: ").Append(field.ToString()).AppendLine();
                            Trace.WriteLine(sb.ToString());
                        }
                        

                        // Get the supported type
                        UDFSupport support = GetSupport(field.UdfSupportedTypeID);

                        if (support != null)
                        {
                            ReloadUDFClassInfo(support.SupportedType);

                            ObjectChangedEventArgs ea = e;
                            // Only widening a string column changes the database. A shrink, or a
                            // change to any other property, leaves the column as it is but still
                            // queues a resync.
                            if (field.DBType == DbType.String && ea.Contains("MaxLength"))
                            {
                                // Both values are unboxed as int. A MaxLength change entry without
                                // int old and new values throws InvalidCastException, and that
                                // exception is traced and rethrown by the handler below.
                                if ((int)ea["MaxLength"].NewValue > (int)ea["MaxLength"].OldValue)
                                {
                                    // If changing the maxlength of a ntext field, update the DB.
                                    var commands = support.Grammar.ColumnAlterCommand(support.UdfSuportedType.TableName,
                                        field.DatabaseFieldName, field.DBType, field.MaxLength, field.FieldDetails, support._extendedTableCIH);
                                    var fact = DbProviderFactories.GetFactory(support.Grammar.ProviderName);
                                    ExecuteCommands(fact, support.Connection, commands);
                                }
                            }
                            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                            {
                                // For now simply queue up the.  This fixes the issue of doing a re-provision synch inside the same 
                                // transaction as we are creating an attribute
                                lock (_reprovisionClasses)
                                {
                                    if (!_reprovisionClasses.Contains(support._extendedTableCIH.ObjectType.FullName))
                                    {
                                        _reprovisionClasses.Add(support._extendedTableCIH.ObjectType.FullName);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (DbException ex)
            {
                throw DatabaseExceptionOccured(typeof(CoreUdfFieldDef), ex, null);
            }
            catch (Exception ex)
            {
                if (DataServiceEngineTrace.TraceError)
                {
                    StringBuilder sb = new StringBuilder("\n\nDataServiceEngine: UDF changed Error:");
                    sb.Append("\nException Message: ")
                        .Append(ex.Message);
                    Trace.WriteLine(sb.ToString());
                }
                throw;
            }
        }

        #region Private Methods





        private CoreUdfSupportedType GetUDFSupportedType(string typeName, bool callReconcileUDFTables = true)
        {
            // The map is built once, lazily. If loading fails partway, the map keeps whatever was
            // added before the failure and is never rebuilt.
            if (_supportedUDFMap == null)
            {
                // First see if we can actually access the information 
                if (this._classInfoManager[typeof(CoreUdfSupportedType)] == null)
                {
                    // The CoreInfo assemblies are not partitioned and 
                    // there might be very obscure problems so we shall abandon this
                    // at this point.  This should only really happen when the system 
                    // is not provisioned at all.
                    return null;
                }


                // The field-type-to-SQL-type table is refilled each time the map is built. Date,
                // Time and DateTime all map to "datetime". Reference maps to "int", the same as
                // Integer.
                _fieldtypeToxtype.Clear();
                _fieldtypeToxtype.Add(UdfFieldType.Character, "nvarchar");
                _fieldtypeToxtype.Add(UdfFieldType.Integer, "int");
                _fieldtypeToxtype.Add(UdfFieldType.Logical, "bit");
                _fieldtypeToxtype.Add(UdfFieldType.Date, "datetime");
                _fieldtypeToxtype.Add(UdfFieldType.Time, "datetime");
                _fieldtypeToxtype.Add(UdfFieldType.DateTime, "datetime");
                _fieldtypeToxtype.Add(UdfFieldType.Enumerated, "nvarchar");
                _fieldtypeToxtype.Add(UdfFieldType.MultiList, "nvarchar");
                _fieldtypeToxtype.Add(UdfFieldType.Decimal, "decimal");
                _fieldtypeToxtype.Add(UdfFieldType.RelatedObjectReferenceAggregation, "int");
                _fieldtypeToxtype.Add(UdfFieldType.Picture, "varbinary");

                _supportedUDFMap = new Dictionary<string, CoreUdfSupportedType>();

                // The principal is temporarily replaced with one holding the process identity and
                // no roles, so the lookup does not run as the calling user. The finally block
                // always puts the old principal back.
                IPrincipal oldPrincipal = System.Threading.Thread.CurrentPrincipal;
                try
                {
                    // Unauthorized 
                    System.Threading.Thread.CurrentPrincipal = new GenericPrincipal(WindowsIdentity.GetCurrent(), null);
                    DataServiceCollection col = DataServiceEngine.Instance.FindCollection(typeof(CoreUdfSupportedType).FullName, null);
                    ObservableDSOCollection ocol = CorePersistenceEngine.ConvertDataServiceCollectionToObservableDSOCollection(col);
                    foreach (CoreDSO tdso in ocol)
                    {
                        CoreUdfSupportedType udfSupportedType = (CoreUdfSupportedType)tdso.ToDataServiceObject();
                        // Add throws if two supported-type rows share a RelatedObjectType. The
                        // catch below then leaves the map only partly filled.
                        _supportedUDFMap.Add(udfSupportedType.RelatedObjectType, udfSupportedType);

                        // Add the additional values.
                        Type type = TypeManager.Instance[udfSupportedType.RelatedObjectType];
                        if (type != null)
                        {
                            ClassInfoHolder cih = _classInfoManager[type];
                            if (cih != null)
                            {
                                udfSupportedType.SchemaName = cih.SchemaName;
                                // Derived types are stored so that a lookup by a subclass name
                                // matches its base supported type.
                                udfSupportedType.RelatedObjectDerivedTypes = (from c in cih.DerrivedTypes select c.FullName).ToArray();
                            }
                        }
                    }
                    if (callReconcileUDFTables)
                    {
                        // Reconcile anything that has changed during the startup process
                        ReconcileUDFTables(false);
                    }
                }
                catch (Exception ex)
                {
                    TraceAndLogException(ex, "\nDataServiceEngine: Get UDF supported types Error:");
                }
                finally
                {
                    System.Threading.Thread.CurrentPrincipal = oldPrincipal;
                }
            }

            // Exact matches are tried before derived-type matches only within each entry. The
            // first entry in dictionary order that matches either way wins.
            foreach (var kvp in _supportedUDFMap.Values)
            {
                if (kvp.RelatedObjectType == typeName)
                {
                    return kvp;
                }
                if (kvp.RelatedObjectDerivedTypes != null && kvp.RelatedObjectDerivedTypes.Contains(typeName))
                {
                    return kvp;
                }
            }

            return null;
        }

        private void TraceAndLogException(Exception ex, string prefix)
        {
            if (DataServiceEngineTrace.TraceError)
            {
                StringBuilder sb = new StringBuilder(prefix);
                sb.Append("\nException Message: ")
                    .Append(ex.Message);
                if (ex.InnerException != null && ex.InnerException.Message != null)
                {
                    sb.Append("\n Inner Exception Message: ").Append(ex.InnerException.Message);
                }
                Trace.WriteLine(sb.ToString());

                // The event-log entry is written only when error tracing is enabled, the same as
                // the trace line.
                var logger = new ErrorLogger();
                try
                {
                    logger.WriteLogEntry(sb.ToString(),
                    System.Diagnostics.EventLogEntryType.Error, false);
                }
                finally
                {
                    logger.Dispose();
                }
            }
        }

        private void AddUDFProperties(DataServiceObject dso)
        {
            Type t = this.GetClassInfo(dso.ClassType).ObjectType;
            // Only a class whose class info points to a different, UDF-extended type gets the
            // extra properties added.
            if (t != dso.ClassType)
            {
                dso.ExtendedType = t;
                PropertyIndexer pi = dso.Property;
                // Add all the new properties that came from the UDFObject.
                foreach (var p in t.GetProperties())
                {
                    pi.AddProperty(p);
                }
            }
        }

        private void ClearUDFIdentityPropertiesAndEnums(DataServiceObject dso)
        {
            // Remove all Identity & Enum data.  this is just to be nice to the end user and
            // fail with support messages if we hit this line through mysterious means.
            Type t = this.GetClassInfo(dso.ClassType).ObjectType;
            foreach (var p in t.GetProperties())
            {
                // Determine if this is UDF related
                if (typeof(UDFPropertyInfo).IsInstanceOfType(p))
                {
                    var prop = (UDFPropertyInfo)p;
                    // Is this a reference and/or enumeration
                    if (prop.udfFieldType == UdfFieldType.RelatedObjectReferenceAggregation)
                    {
                        // Reference values are nulled and List values are turned into their string
                        // form.
                        dso.SetNull(p.Name);
                    }
                    else if (prop.udfFieldType == UdfFieldType.Enumerated)
                    {
                        // Is the value already a string
                        var val = dso[p.Name];
                        // A null List value reaches val.ToString() and throws
                        // NullReferenceException.
                        if (!typeof(string).IsInstanceOfType(val))
                        {
                            // Attempt to set the string value.
                            dso.InternalIndexSetter(p.Name, val.ToString());
                        }
                    }
                }
            }
        }

        public static List<string> GetUDFNoAccessProperties(string className)
        {
            List<string> noAccess = new List<string>();
            Type t;
            PropertyInfo[] properties;
            try
            {
                t = DataServiceEngine.Instance.GetClassInfo(TypeManager.Instance[className]).ObjectType;
                // IsInstanceOfType checks the runtime Type object itself, so this is true only
                // when the class info's ObjectType is a UDFExtendedType instance.
                if (!typeof(UDFExtendedType).IsInstanceOfType(t))
                {
                    return noAccess;
                }
                properties = t.GetProperties();
            }
            catch
            {
                // Type lookup failed.  No UDF properties are known for it.
                return noAccess;
            }

            Int32[] allPartition = null;
            try
            {
                allPartition = TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.AllPartitions;
            }
            catch
            {
                // Partitions unavailable.  Every UDF property is treated as not accessible below.
            }

            // Add all the new properties that came from the UDFObject.
            foreach (var p in properties)
            {
                // Determine if this is UDF related
                if (typeof(UDFPropertyInfo).IsInstanceOfType(p))
                {
                    var prop = (UDFPropertyInfo)p;
                    try
                    {
                        // A property is hidden when its partition is not among those available to
                        // the user. This also applies when partitions could not be read at all.
                        if (allPartition == null || !allPartition.Contains(prop.coreFieldDef.PartitionID))
                        {
                            // Access is non existent.  Don't do a check
                            noAccess.Add(prop.Name);
                            continue;
                        }
                        // Perform the permissions checking 
                        if (DataServiceEngine.HasVerb(verb: typeof(DenyRead).FullName, permissionKeys: prop.coreFieldDef.PermissionKeys))
                        {
                            noAccess.Add(prop.Name);
                            continue;
                        }
                    }
                    catch
                    {
                        // Check failed.  The property is treated as not accessible.
                        noAccess.Add(prop.Name);
                    }
                }
            }
            return noAccess;
        }

        private static void UDFFixDSOPropertyAccess(DataServiceObject dso)
        {
            List<string> noAccess = GetUDFNoAccessProperties(dso.ClassType.FullName);
            string nopriv = LanneDex.CrossFire.Common.DataServiceLayer.Properties.Resources.ResourceManager.
                GetString("NoPrivilege", CultureInfo.CurrentCulture);
            foreach (var s in noAccess)
            {
                // Hidden properties are overwritten with the localized "no privilege" text, so
                // their real values never reach the caller.
                dso[s] = nopriv;
            }
        }

        internal static void ValidateUDFValues(IDataServiceObject currentOperator, DataServiceObject dso)
        {
            // Determine if this is a udf extended type
            Type t = DataServiceEngine.Instance.GetClassInfo(dso.ClassType).ObjectType;
            if (typeof(UDFExtendedType).IsInstanceOfType(t))
            {
                // Deleted and unchanged objects are not validated here. Any bad reference is left
                // to the database foreign-key constraint.
                if (dso.State == ObjectState.MarkedForDeletion || dso.State == ObjectState.Unchanged)
                {
                    // For these states, only the partitionId is available to us
                    // We will let it fail from an FK constraint instead.
                    return;
                }
                List<string> noAccess = GetUDFNoAccessProperties(dso.ClassType.FullName);
                DataServiceObject diff = null;

                bool hasPartionChange = dso.ChangedPropertyDictionary.ContainsKey("PartitionID");
                bool isNew = (dso.State == ObjectState.New);
                // Add all the new properties that came from the UDFObject.
                foreach (var p in t.GetProperties())
                {
                    // Determine if this is UDF related
                    if (typeof(UDFPropertyInfo).IsInstanceOfType(p))
                    {
                        var prop = (UDFPropertyInfo)p;
                        bool propChanged = dso.ChangedPropertyDictionary.ContainsKey(p.Name);
                        // Every UDF property is checked when the partition changes or the object
                        // is updated. Otherwise only the properties that changed are checked.
                        if (hasPartionChange ||
                            (!isNew && dso.State == ObjectState.Modified) || propChanged)
                        {
                            // Only look at supported types
                            if (noAccess.Contains(p.Name))
                            {
                                bool isDifferent = false;
                                if (isNew && propChanged)
                                {
                                    // Only perform this check if a value is set.
                                    // Is the value changed?
                                    isDifferent = true;
                                }
                                else if (dso.State == ObjectState.Modified)
                                {
                                    // Must grab the original value for this.
                                    // check to see if this is a datetime field, and 'NOW' is the default.  If 
                                    // this is the case then skip it.  It's date will by definition be different.
                                    if ((p as UDFPropertyInfo).PropertyType == typeof(DateTime) &&
                                    string.Compare((p as UDFPropertyInfo).coreFieldDef.DefaultValue, "Now", true) == 0)
                                    {
                                        continue;
                                    }
                                    // A newly created object of the class, built once and shared
                                    // across properties, provides the value to compare with. A
                                    // hidden field counts as changed when its value differs from
                                    // that object's, not from the stored row.
                                    diff = diff ?? DataServiceEngine.Instance.Create(dso.ClassType.FullName);
                                    if (diff != null)
                                    {
                                        var newval = dso[p.Name];
                                        var oldval = diff[p.Name];
                                        if (newval == null)
                                        {
                                            if (oldval != null)
                                            {
                                                isDifferent = true;
                                            }
                                        }
                                        else if (!newval.Equals(oldval))
                                        {
                                            isDifferent = true;
                                        }
                                    }
                                }
                                // Only perform this check if the value has been changed from original
                                if (isDifferent)
                                {
                                    // Insufficient privileges
                                    if (DataServiceEngineTrace.TraceWarning)
                                    {
                                        Trace.WriteLine(String.Format(CultureInfo.CurrentCulture,
                                            "Permission Check Failed for: \n{0}\n{1}",
                                            CurrentPrincipal, dso.GetType().FullName));
                                    }
                                    // Writing to a hidden field ends the whole save. The exception
                                    // is kept out of the event log because it is expected
                                    // behaviour.
                                    var dse = new DataServiceException(_pcf, CurrentPrincipal);
                                    dse.WriteExceptionToEventLog = false; // Not an error
                                    throw dse;
                                }
                            }

                            // Retrive the UUDFPropertyInfo Object
                            UDFPropertyInfo udfProj = (UDFPropertyInfo)p;
                            // Determine the value
                            object val = p.GetValue(dso, null);
                            // Validate the value contained in the CoreUdfFieldDef.
                            udfProj.coreFieldDef.ValidateValue(currentOperator, val, dso, udfProj);
                        }
                    }
                }
            }
        }

        #region UDF Fix methods

        private object FixUDFDefault(CoreUdfFieldDef coreFieldDef, 
            bool fixMandatory, object oldValue,
            List<string> noaccessProperties, int objectPartition, TimeZoneInfo tzInfo)
        {

            #region defaults

            // A "Now" default wins over every other rule, so it replaces the value whether or not
            // one was already set.
            if (coreFieldDef.PropertyType == typeof(DateTime) &&
                !string.IsNullOrEmpty(coreFieldDef.DefaultValue) &&
                coreFieldDef.DefaultValue.ToUpper(CultureInfo.InvariantCulture).Equals("NOW"))
            {
                return CoreUdfFieldDef.GetNow(coreFieldDef.FieldType, tzInfo);
            }

            #endregion

            #region mandatory
            if (fixMandatory)
            {
                // Check fails
                if (coreFieldDef.Mandatory == UdfMandatory.MandatoryInSystem ||
                        (coreFieldDef.Mandatory == UdfMandatory.MandatoryInPartition && coreFieldDef.PartitionID == objectPartition))
                {
                    // Mandatory placeholders are not written into fields the user cannot see. The
                    // check compares against DatabaseFieldName, while the no-access list holds
                    // property names.
                    if (!noaccessProperties.Contains(coreFieldDef.DatabaseFieldName))
                    {
                        // Set the Mandatory Default
                        switch (coreFieldDef.DBType)
                        {
                            case DbType.String: return string.Empty;
                            // -1 and 1753-01-01 UTC act as the "empty" values for mandatory
                            // fields. 1753-01-01 is the earliest date SQL datetime can store.
                            case DbType.Int32: return -1;
                            // Int16, Guid and Double have no placeholder and fall through to the
                            // conversions below.
                            case DbType.Int16: break;
                            // Note the funkiness of these time and Dates are due to the databases representation of the dates when in a null state.
                            case DbType.Time: return CoreUdfFieldDef.LocalTimeOnly(new DateTime(1753, 1, 1, 0, 0, 0, DateTimeKind.Utc));
                            case DbType.Date: return CoreUdfFieldDef.LocalDateOnly(new DateTime(1753, 1, 1, 0, 0, 0, DateTimeKind.Utc));
                            case DbType.DateTime: return new DateTime(1753, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                            case DbType.Guid: break;
                            case DbType.Decimal: return -1;
                            case DbType.Double: break;
                        }
                    }
                }
            }
            #endregion

            #region conversions

            // This code has been added for Time/Date conversion.
            if (coreFieldDef.FieldType == UdfFieldType.Time)
            {
                // The value is cast straight to DateTime. A null value here throws
                // NullReferenceException.
                return CoreUdfFieldDef.LocalTimeOnly((DateTime)oldValue);
            }
            if (coreFieldDef.FieldType == UdfFieldType.Date)
            {
                return CoreUdfFieldDef.LocalDateOnly((DateTime)oldValue);
            }

            #endregion

            // Null means "leave the value as it is". FixDefaults writes back only non-null
            // results.
            return null;
        }


        private void FixDefaults(DataServiceObject dso)
        {
            // Determine if this is a udf extended type
            Type t = this.GetClassInfo(dso.ClassType).ObjectType;
            if (typeof(UDFExtendedType).IsInstanceOfType(t))
            {
                PropertyIndexer pi = dso.Property;

                List<string> noaccessProperties = GetUDFNoAccessProperties(dso.ClassType.FullName);

                // Get the partition
                int objectPartition = 0;
                if (pi.Contains("PartitionID"))
                {
                    // Objects without a PartitionID use partition 0 for the System-mandatory
                    // comparison.
                    objectPartition = (int)pi["PartitionID"];
                }

                TimeZoneInfo tzInfo = null;

                // When there is no active client, a null time zone is passed to GetNow.
                if (CallerContext.ActiveClientInfo != null)
                {
                    tzInfo = CallerContext.ActiveClientInfo.TimeZone;
                }

                foreach (var p in t.GetProperties())
                {
                    // Determine if this is UDF related
                    if (typeof(UDFPropertyInfo).IsInstanceOfType(p))
                    {
                        var prop = (UDFPropertyInfo)p;

                        // Determine the value
                        object val = p.GetValue(dso, null);
                        object newVal = FixUDFDefault(prop.coreFieldDef, true, val, noaccessProperties, objectPartition, tzInfo);
                        if (newVal != null)
                        {
                            p.SetValue(dso, newVal,null);
                        }
                    }
                }
            }
        }

        #endregion

        #endregion

        #region Public Methods
        /// <summary>
        /// Reconciles the UDF tables with the stored field definitions.
        /// </summary>
        public void ReconcileUDFTables()
        {
            // The public entry point passes true to the private overload, while startup loading
            // passes false.
            ReconcileUDFTables(true);
        }
        #endregion
    }
}
