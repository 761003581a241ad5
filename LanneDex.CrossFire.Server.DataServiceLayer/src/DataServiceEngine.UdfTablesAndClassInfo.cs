/*
 * Part of the DataServiceEngine partial class. It holds the engine's trace switches and static
 * settings, reconciles each UDF extension table's columns with the CoreUdfFieldDef records stored
 * for it, and maps UDF extension class names, tables and types back to their types and class info.
 * ReconcileUDFTables reads each extension table's schema and field definitions, then raises
 * synthetic created, deleted and changed events through UDFObjectCreated, UDFObjectDeleted and
 * UDFObjectChanged to add, drop or lengthen columns. The sync scope callback reruns it with
 * reprovisioning. GetClassInfo builds ClassInfoHolder objects on first use under
 * _classInfoAccessLock and caches them in a ClassInfoManager, which records the order they were
 * added.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Data;
using System.Diagnostics;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;


namespace LanneDex.CrossFire.Server.DataServiceLayer
{

    public sealed partial class DataServiceEngine : IDataServiceEngine, IPlatformComponent, IAuditServiceProvider, IRelationalProvider
    {
        #region Constants
        static readonly Guid SASinatorGUID = new Guid("F337BBC4-B1F4-4E6F-BCD2-963D9376333C");
        /// <summary>
        /// Guid.NewGuid runs once, when the type is initialized, so each process run gets a
        /// different value.
        /// </summary>
        internal static readonly Guid PrivilegedGUID = Guid.NewGuid();
        internal static readonly string ByPassRulesForSepSAS = "ByPassRulesForSepSAS";
        #endregion
        #region Trace Switches
        /// <summary>
        /// ReconcileUDFTables uses this switch to trace each loaded field definition at Verbose and
        /// each definition that fails to load at Error.
        /// </summary>
        internal static TraceSwitch DataServiceEngineTrace = new TraceSwitch("DataServiceEngine", "Engine for processing all DataServiceObject/DataServiceCollection requests.");

        /// <summary>
        /// Controls the caching of DataServiceObject's to some in-memory cache.
        /// Warning: Level allows logging of automatic deletion of objects re-created during the same time instance.
        /// </summary>
        internal static TraceSwitch CacheTrace = new TraceSwitch("DataServiceObjectCache", "DataServiceLayer caches DataServiceObjects in memory for faster retrieval.");

        /// <summary>
        /// Controls management of Integer Object Identity associated with IdentityManagement interface.
        /// Trace information is written when cached reserved slots for new objects are no longer needed and
        /// are released back to the identity store and also used to trace cache hits when new objects are acquired from the cache.
        /// </summary>
        internal static TraceSwitch IdentityManagementTrace = new TraceSwitch("IdentityManagementTrace", "DataServiceLayer manages unique identity integer fields in the database that allow for re-use of open id slots.");

        /// <summary>
        /// Used to output all SQL statements issued to the Database when calls to FindCollection and FindObject are made.
        /// Use to profile read operations in the database.
        /// </summary>
        internal static TraceSwitch SQLReadsProfilerTrace = new TraceSwitch("SQLReadsProfilerTrace", "Output all SQL statements sent to the database for calls to FindCollection and FindObject.\nVerbose is the only logging level. ");

        /// <summary>
        /// Used to output all SQL statements issued to the Database when calls to Insert, Update, or Delete are made.
        /// Use to profile write operations in the database.
        /// </summary>
        internal static TraceSwitch SQLWritesProfilerTrace = new TraceSwitch("SQLWritesProfilerTrace", "Output all SQL statements sent to the database for calls to Insert, Update, or Delete.\nVerbose is the only logging level. ");

        /// <summary>
        /// Used to profile how the grammar is built at runtime and if the database and class attributes are in sync.
        /// Warning Level output descrepencies between the attributes in the class and the actual database.
        /// </summary>
        internal static TraceSwitch ClassInfoTrace = new TraceSwitch("ClassInfoTrace", "ClassInfoHolders contain all the information about the type.\nWarning Level: Shows discrepencies between PersistentPropertyAttributes and Schema in the database.");

        /// <summary>
        /// When in Verbose it will Trace the size of any objects returned by the server.  Size is approximated based on .NET Reflection
        /// of the in-memory structures.
        /// </summary>
        internal static TraceSwitch DataServiceEngineObjectSize = new TraceSwitch("DataServiceEngineObjectSize", "Trace the size of objects returned by the DataServiceEngine.\nVerbose is the only logging level.");

        #endregion

        #region Singleton Pattern

        private static object _instanceLock = new object();

        private static Dictionary<int, string> _proxyUsers = new Dictionary<int, string>();

        #endregion Singleton Pattern

        #region Sync and BO module support

        /// <summary>
        /// Fixed column name lists for the app server, partition, app-server partition and operator
        /// tables. The fields are readonly, but the array elements can still be assigned.
        /// </summary>
        private static readonly string[] requiredDBOAppServerColumns = { "ObjectID", "Name", "Description", "GUID", "ClassType", "LastModifiedByID",
																		   "Priority", "Uri", "IPAddress", "Isolated", "RangeStart", "RangeEnd" };
        private static readonly string[] requiredDBOPartitionColumns = { "ObjectID", "Name", "Description", "GUID", "ClassType", "LastModifiedByID" };
        private static readonly string[] requiredDBOASPartitionColumns = {	"ObjectID", "ClassType", "AppServerID", "PartitionOwnedID", "IsDefaultPartition", "IsGlobalPartition" };
        private static readonly string[] requiredDBOOperatorColumns = { "ObjectID", "Name", "Description", "GUID", "ClassType",
																			"LastModifiedByID", "PartitionID",
																			"WindowsPrincipal", "Enabled", "Signature" };
        /// <summary>
        /// Static and mutable, so a single list is shared by every engine instance.
        /// </summary>
        internal static List<string> _overrideAuditTypes = new List<string>();

        #endregion

        #region service operator detection

        private static bool _serviceOperatorCheck = false;

        #endregion

        /// <summary>
        /// Criteria built from a Type instead of a type name; only the type's FullName is passed to
        /// the base constructor.
        /// </summary>
        internal class SingleRecordCriteria : CollectionCriteria
        {
            public SingleRecordCriteria(Type type, string whereClause, object[] args)
                : base(type.FullName, whereClause, args)
            {
            }
        }

        /// <summary>
        /// Copies the given criteria and keeps its where clause and a reference to it, so both stay
        /// available even if this copy's where clause is later rewritten.
        /// </summary>
        internal class PrivilegesAppliedCriteria : CollectionCriteria
        {
            public PrivilegesAppliedCriteria(CollectionCriteria criteria)
                : base(criteria)
            {
                // OriginalWhereClause stays null when the source where clause is null or empty;
                // otherwise string.Copy gives it a separate string instance.
                if (!string.IsNullOrEmpty(criteria.WhereClause))
                    OriginalWhereClause = string.Copy(criteria.WhereClause);
                OriginalCriteria = criteria;
            }

            public string OriginalWhereClause { get; set; }
            /// <summary>
            /// The copy constructor returns an object whose type is plain CollectionCriteria, so
            /// OriginalWhereClause and OriginalCriteria do not go with it.
            /// </summary>
            public CollectionCriteria ToBaseClass()
            {
                return new CollectionCriteria(this);
            }
            public CollectionCriteria OriginalCriteria { get; private set; }
        }


        /// <summary>
        /// Set to the local time at which the type was initialized, not to the time of any failure.
        /// </summary>
        private static DateTime LastDatabaseFailure = DateTime.Now;

        #region Sync Providers and Global Scopes & Filters

        private static object _numLockObject = new object();
        /// <summary>
        /// The counter starts at zero and the root name at null; _numLockObject above is the lock
        /// object named for them.
        /// </summary>
        private static int _tempTableNum = 0;
        private static string _tempTableRoot = null;


        #endregion


        #region Complex query support

        private static TraceSwitch traceComplex = new TraceSwitch("DataServiceEngineComplex", "Complex Collection engine of the DataServiceLayer handles building/processing of the ComplexDataServiceCollection class.");


        #endregion



        /// <summary>
        /// ReconcileUDFTables passes this fixed value as the identifier in every synthetic created,
        /// deleted and changed event it raises, and also to UDFReprovisionSync.
        /// </summary>
        static Guid udfMagicGuid = new Guid("308A3ACA-5DB8-44b3-9A0A-4876B43C3C83");

        /// <summary>
        /// Brings the columns of every UDF extension table in line with its field definitions.
        /// Columns with no definition are dropped, missing columns are added, columns whose type
        /// has changed or whose length is too long are dropped and re-added, and short nvarchar
        /// columns are lengthened. The whole body is inside a single try, so an exception on one
        /// type ends the loop for all remaining types and skips the sync registration.
        /// </summary>
        private void ReconcileUDFTables(bool reprovision)
        {
            try
            {
                // The return value is discarded; the call is made before _supportedUDFMap is
                // enumerated.
                GetUDFSupportedType(string.Empty, false);
                // This lock is held for the whole loop, including the database reads and the wait
                // for the synchronization partner, so any other code that locks _fieldtypeToxtype
                // waits until reconciliation ends.
                lock (_fieldtypeToxtype)
                {
                    foreach (CoreUdfSupportedType cust in _supportedUDFMap.Values)
                    {
                        // A supported type with no UDFSupport entry, or one whose extension class
                        // info is not yet set, is traced and skipped.
                        UDFSupport support = GetSupport(cust.ObjectID);
                        if (support == null || support._extendedTableCIH == null)
                        {
                            System.Diagnostics.Trace.WriteLine(string.Format("Could not find UDF support for {0}", cust.RelatedObjectType));
                            continue;
                        }

                        // One row per existing column of the extension table; the loops below read
                        // its ColumnName, TypeName and Precision cells.
                        DataTable schemaTable = support._extendedTableCIH.ProviderGrammar.TableSchema(support._extendedTableCIH.ProviderGrammar.SchemaCommandText);

                        Dictionary<string, CoreUdfFieldDef> udfTableColumns = new Dictionary<string, CoreUdfFieldDef>();

                        // The IgnorePriv flag is pushed onto the thread's data and popped in the
                        // finally block, so it cannot affect later calls on this thread even if
                        // FindCollection throws.
                        ThreadData.SetValue("IgnorePriv", true, true);
                        DataServiceCollection csusUDFFields = null;
                        try
                        {
                            csusUDFFields = FindCollection(typeof(CoreUdfFieldDef).FullName, "UDFSupportedTypeID = ?", new object[] { support.UdfSuportedType.ObjectID });
                        }
                        finally
                        {
                            ThreadData.Pop("IgnorePriv");
                        }

                        // The same definitions are read a second time with NoPriviledges and
                        // ReadOnly options; the two counts are compared below.
                        DataServiceCollection fieldlist = FindCollection(typeof(CoreUdfFieldDef).FullName, "UDFSupportedTypeID = ?", new object[] { support.UdfSuportedType.ObjectID }, null, CollectionOptions.NoPriviledges | CollectionOptions.ReadOnly, null, null);


                        // Without the full set of definitions, any column whose definition was not
                        // read would be treated as having no definition and dropped, so this type
                        // is skipped instead.
                        if (csusUDFFields == null || fieldlist == null || csusUDFFields.Count != fieldlist.Count)
                        {
                            System.Diagnostics.Trace.WriteLine(string.Format("Did not get all UDF definitions for {0}, reconciliation skipped", cust.RelatedObjectType));
                            continue;
                        }
                        csusUDFFields.LoadContainerOnEnumeration = false;

                        for (int i = 0; i < csusUDFFields.Count; ++i)
                        {
                            try
                            {
                                DataServiceObject dso = csusUDFFields[i];
                                if (dso != null)
                                {
                                    CoreUdfFieldDef fieldDef = dso as CoreUdfFieldDef;
                                    if (fieldDef != null)
                                    {
                                        // Keys are upper-cased database field names. A second
                                        // definition with the same name throws ArgumentException,
                                        // which the catch below traces, so the first definition
                                        // wins.
                                        udfTableColumns.Add(fieldDef.DatabaseFieldName.ToUpperInvariant(), fieldDef);
                                        if (DataServiceEngineTrace.TraceVerbose)
                                        {
                                            StringBuilder tr = new StringBuilder("DataServiceEngine: ReconcileUDFTables:").AppendLine();
                                            tr.Append("Udf Field Def: ").Append(fieldDef.ToString()).AppendLine();
                                            System.Diagnostics.Trace.WriteLine(tr.ToString());
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure on one definition is only traced at Error; the
                                // remaining definitions are still loaded.
                                if (DataServiceEngineTrace.TraceError)
                                {
                                    StringBuilder tr = new StringBuilder("\n\nDataServiceEngine: Reconcile UDF created Error:");
                                    tr.Append("\nException Message: ").Append(ex.Message);
                                    System.Diagnostics.Trace.WriteLine(tr.ToString());
                                }
                            }
                        }

                        // A Special definition named __UDF__ is added, so the table's __UDF__
                        // column is never dropped and is created if it is missing. Its name is
                        // already upper case, so the key lookup in the first loop matches it.
                        CoreUdfFieldDef magicField = new CoreUdfFieldDef();
                        magicField.FieldType = UdfFieldType.Special;
                        magicField.DatabaseFieldName = "__UDF__";
                        magicField.UdfSupportedTypeID = support.UdfSuportedType.ObjectID;
                        magicField.Name = "__UDF__";
                        udfTableColumns.Add(magicField.Name, magicField);


                        // All column changes run inside the scope returned by WaitForPartner,
                        // which is disposed when the block ends, even if an exception is thrown.
                        using (SynchronizationServices.WaitForPartner())
                        {
                            // The key on ColumnName lets Rows.Find look columns up by name in the
                            // second loop. Find matches names according to the table's
                            // CaseSensitive setting.
                            schemaTable.PrimaryKey = new DataColumn[] { schemaTable.Columns["ColumnName"] };
                            foreach (DataRow dr in schemaTable.Rows)
                            {
                                // Names are upper-cased to match the dictionary keys. A null
                                // ColumnName throws here, which ends reconciliation through the
                                // outer catch.
                                string ColumnName = dr["ColumnName"] as string;
                                if (!udfTableColumns.ContainsKey(ColumnName.ToUpperInvariant()))
                                {
                                    System.Diagnostics.Trace.WriteLine(string.Format("schema column '{0}' in table '{1}' will be removed", ColumnName, support._extendedTableCIH.ProviderGrammar.TableAlias));
                                    // A throwaway definition that carries only the type ID and the
                                    // column name, so the drop runs through the same handler as a
                                    // real deletion.
                                    CoreUdfFieldDef toremove = new CoreUdfFieldDef();

                                    toremove.UdfSupportedTypeID = support.UdfSuportedType.ObjectID;
                                    toremove.DatabaseFieldName = ColumnName;
                                    // Fake deleted for it to issue sync operations.
                                    UDFObjectDeleted(toremove,
                                        new ObjectDeletedEventArgs(null, null, udfMagicGuid, null, null) { });
                                }
                            }
                            // Every definition, including __UDF__, is checked against the schema.
                            // A missing column is created. A type name that differs from the one
                            // mapped for the field type causes a drop and a re-add. For nvarchar
                            // columns, the defined MaxLength is compared with the column's
                            // Precision.
                            foreach (CoreUdfFieldDef field in udfTableColumns.Values)
                            {
                                string ColumnName = field.DatabaseFieldName;
                                DataRow dr = schemaTable.Rows.Find(ColumnName);
                                if (dr == null)
                                {
                                    System.Diagnostics.Trace.WriteLine(string.Format("schema column '{0}' in table '{1}' will be added", ColumnName, support._extendedTableCIH.ProviderGrammar.TableAlias));
                                    UDFObjectCreated(field, new ObjectCreatedEventArgs(null, udfMagicGuid, null) { });
                                }
                                else
                                {
                                    string typeName = dr["TypeName"] as string;
                                    // A FieldType with no entry in _fieldtypeToxtype makes the
                                    // indexer throw KeyNotFoundException, which ends
                                    // reconciliation through the outer catch.
                                    if (typeName != _fieldtypeToxtype[field.FieldType])
                                    {
                                        System.Diagnostics.Trace.WriteLine(string.Format("schema column '{0}' in table '{1}' type has changed. will be dropped an re-added", ColumnName, support._extendedTableCIH.ProviderGrammar.TableAlias));

                                        UDFObjectDeleted(field, new ObjectDeletedEventArgs(null, null, udfMagicGuid, null, null) { });
                                        UDFObjectCreated(field, new ObjectCreatedEventArgs(null, udfMagicGuid, null) { });
                                    }
                                    else if (typeName == "nvarchar")
                                    {
                                        int newMaxLength = field.MaxLength;
                                        // The Precision cell is unboxed as a short; any other
                                        // boxed type throws InvalidCastException. For example,
                                        // with MaxLength 200 and Precision 100, a MaxLength change
                                        // from 100 to 200 is raised. With MaxLength 50 and
                                        // Precision 100, the column is dropped and re-added. When
                                        // the two are equal, nothing happens.
                                        int colMaxLength = (short)dr["Precision"];
                                        if (newMaxLength > colMaxLength)
                                        {
                                            System.Diagnostics.Trace.WriteLine(string.Format("schema column '{0}' in table '{1}' will be lengthened", ColumnName, support._extendedTableCIH.ProviderGrammar.TableAlias));
                                            ObjectChangedEventArgs ocea = new ObjectChangedEventArgs(
                                                udfMagicGuid,
                                                null,
                                                new[] { new PropertyChangedEventArgs("MaxLength", colMaxLength, newMaxLength) });
                                            UDFObjectChanged(field,
                                                ocea);
                                        }
                                        else if (colMaxLength > newMaxLength)
                                        {
                                            System.Diagnostics.Trace.WriteLine(string.Format("schema column '{0}' in table '{1}' length too long. will be dropped and re-added", ColumnName, support._extendedTableCIH.ProviderGrammar.TableAlias));
                                            UDFObjectDeleted(field, new ObjectDeletedEventArgs(null, null, udfMagicGuid, null, null) { });
                                            UDFObjectCreated(field, new ObjectCreatedEventArgs(null, udfMagicGuid, null) { });
                                        }
                                    }
                                }
                            }
                        }

                        // Only in an authorized multi-server environment. When the type schema's
                        // row count differs from the column schema's row count by anything other
                        // than 4, the extension type's full name is added, once, to
                        // _reprovisionClasses under that list's own lock.
                        if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                        {
                            DataTable schemaTypeTable = support._extendedTableCIH.ProviderGrammar.TableSchema(support._extendedTableCIH.ProviderGrammar.SchemaTypeCommandText);

                            if (schemaTypeTable.Rows.Count - schemaTable.Rows.Count != 4)
                            {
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
                // Runs once, after every type has been reconciled; the sync scope callback passes
                // true.
                if (reprovision)
                {
                    UDFReprovisionSync(udfMagicGuid);
                }
                // Registered only after the first successful pass. The flag keeps this instance
                // from registering the callback more than once.
                if (!_registeredWithSync)
                {
                    ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(SyncScopeActionEventArgs).FullName,
                          new string[] { typeof(CoreApplicationServer).FullName }, SyncProvider_ScopeAction);
                    _registeredWithSync = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure is written with the full exception text and then swallowed, so
                // callers never see it.
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        #region Query Grammar registration for UDF support
        /// <summary>
        /// Takes the full name of an extension class and returns the class info of the supported
        /// type it extends, not of the extension class itself. Top-level supports are checked
        /// first, then their derived supports. If GetClassInfo throws for a top-level match, the
        /// search moves on to the next support and skips that support's derived entries. Returns
        /// null when nothing matches.
        /// </summary>
        internal ClassInfoHolder GetUDFObjectInfo(string udfClassName)
        {
            foreach (UDFSupport support in _UDFSupportMap.Values)
            {
                if (support._extendedTableCIH != null && support._extendedTableCIH.ObjectType.FullName == udfClassName)
                {
                    try
                    {
                        return GetClassInfo(support.SupportedType);
                    }
                    catch { continue; }
                }
                foreach (UDFSupport derivedSupport in support.derivedSupports.Values)
                {
                    if (derivedSupport._extendedTableCIH != null && derivedSupport._extendedTableCIH.ObjectType.FullName == udfClassName)
                    {
                        try
                        {
                            return GetClassInfo(derivedSupport.SupportedType);
                        }
                        catch { }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Builds "schema.table", for example "dbo.Items" from ("Items", "dbo"), and compares it
        /// case-insensitively with each extension table name. Only top-level supports are searched,
        /// not derived supports.
        /// </summary>
        internal Type FindTypeWithUDFTableName(string tableName, string schemaName)
        {
            string st = string.Format("{0}.{1}", schemaName, tableName);
            foreach (UDFSupport support in _UDFSupportMap.Values)
            {
                if (
                    support._extendedTableCIH != null &&
                    (support._extendedTableCIH.SchemaTableName.Equals(st, StringComparison.OrdinalIgnoreCase)))
                {
                    return support._extendedTableCIH.ObjectType;
                }
            }
            return null;
        }

        /// <summary>
        /// IsInstanceOfType is applied to the Type object itself, so this succeeds only when
        /// udfType is a UDFExtendedType instance. In that case its UnderlyingSystemType is
        /// returned; otherwise the result is null.
        /// </summary>
        internal static Type FindTypeWithUDFType(Type udfType)
        {
            if (typeof(UDFExtendedType).IsInstanceOfType(udfType))
            {
                return udfType.UnderlyingSystemType;
            }
            return null;
        }

        /// <summary>
        /// Matches supports by type full name. For every UDFExtendedType in the derivation list,
        /// the support's extension class info is set from its UdfExtension, so the last such entry
        /// wins. Derived supports are searched only under a top-level support whose own type does
        /// not match.
        /// </summary>
        void UpdateUDFSupport(ClassInfoHolder cih)
        {
            foreach (UDFSupport support in _UDFSupportMap.Values)
            {
                if (support.SupportedType.FullName == cih.ObjectType.FullName)
                {
                    foreach (Type t in cih.OrderedDerivationList)
                    {
                        if (typeof(UDFExtendedType).IsInstanceOfType(t))
                        {
                            support._extendedTableCIH = GetClassInfo(((UDFExtendedType)t).UdfExtension);
                        }
                    }
                }
                else
                    foreach (UDFSupport derivedSupport in support.derivedSupports.Values)
                    {
                        if (derivedSupport.SupportedType.FullName == cih.ObjectType.FullName)
                        {
                            foreach (Type t in cih.OrderedDerivationList)
                            {
                                if (typeof(UDFExtendedType).IsInstanceOfType(t))
                                {
                                    derivedSupport._extendedTableCIH = GetClassInfo(((UDFExtendedType)t).UdfExtension);
                                }
                            }
                        }
                    }
            }
        }

        /// <summary>
        /// The type manager is tried first; only names it does not know fall back to the UDF
        /// extension types.
        /// </summary>
        internal Type FindTypeWithUDF(string typeName)
        {
            //Already loaded?
            Type objectType = TypeManager.Instance[typeName];

            if (objectType == null)
            {
                objectType = FindUDFType(typeName);
            }
            return objectType;
        }

        /// <summary>
        /// Returns the first extension type whose full name matches, checking each support before
        /// its derived supports; null if there is none.
        /// </summary>
        private Type FindUDFType(string typeName)
        {
            foreach (UDFSupport support in _UDFSupportMap.Values)
            {
                if (support._extendedTableCIH != null && typeName == support._extendedTableCIH.ObjectType.FullName)
                {
                    return support._extendedTableCIH.ObjectType;
                }
                else
                    foreach (UDFSupport derivedSupport in support.derivedSupports.Values)
                    {
                        if (derivedSupport._extendedTableCIH != null && typeName == derivedSupport._extendedTableCIH.ObjectType.FullName)
                        {
                            return derivedSupport._extendedTableCIH.ObjectType;
                        }
                    }
            }
            return null;
        }

        /// <summary>
        /// Types are matched by reference, not by name. The result is null when no support matches,
        /// or when the matching support's extension class info is not yet set.
        /// </summary>
        private ClassInfoHolder FindUDFExtensionInfo(Type t)
        {
            foreach (UDFSupport support in _UDFSupportMap.Values)
            {
                if (support.SupportedType == t)
                {
                    return support._extendedTableCIH;
                }
                else if (support.derivedSupports.ContainsKey(t))
                {
                    return support.derivedSupports[t]._extendedTableCIH;
                }
            }
            return null;
        }
        #endregion
        /// <summary>
        /// There is one entry for each supported type, and derived types are kept in
        /// derivedSupports. Grammar and Connection return null until _extendedTableCIH is set, for
        /// example by UpdateUDFSupport.
        /// </summary>
        private class UDFSupport
        {
            public Type SupportedType;
            public CoreUdfSupportedType UdfSuportedType;
            public ClassInfoHolder _extendedTableCIH;
            public Dictionary<Type, UDFSupport> derivedSupports = new Dictionary<Type, UDFSupport>();

            public ProviderGrammar Grammar
            {
                get
                {
                    if (_extendedTableCIH == null)
                    {
                        return null;
                    }
                    return _extendedTableCIH.ProviderGrammar;
                }
            }
            public string Connection
            {
                get
                {
                    if (_extendedTableCIH == null)
                    {
                        return null;
                    }
                    return _extendedTableCIH.ConnectionString;
                }
            }
        }

        #region UDF sync support.
        /// <summary>
        /// The UDF scope name is resolved on first use. Events of any other type are ignored. A
        /// reconciliation with reprovisioning runs only when the event's scope list contains that
        /// name.
        /// </summary>
        void SyncProvider_ScopeAction(object sender, EventArgs e)
        {
            if (_udfScopeName == null)
            {
                _udfScopeName = FindSyncScopeForType(typeof(CoreUdfFieldDef));
            }

            SyncScopeActionEventArgs actionArgs = e as SyncScopeActionEventArgs;
            if (actionArgs == null) return;
            List<string> args = actionArgs.Scopes;
            if (args != null)
            {
                if (args.Contains(_udfScopeName))
                {
                    ReconcileUDFTables(true);
                }
            }
        }
        #endregion

        /// <summary>
        /// The class info of every persistent type met so far, in the order they were registered.
        /// </summary>
        internal IEnumerable<ClassInfoHolder> ClassInfoMap
        {
            // Each read builds a new sorted copy, so types registered later do not show up in a
            // list already returned.
            get { return _classInfoManager.ClassInfoList; }
        }

        /// <summary>
        /// The class info of a persistent type, built on first use: the type's PersistentClass and
        /// PersistentProperty attributes are parsed, the names are matched with the database's casing
        /// and the grammar's SQL statements are built. Null for a type that is not persistent.
        /// </summary>
        internal ClassInfoHolder GetClassInfo(Type type)
        {
            if (type == null)
            {
                return null;
            }
            // Monitor locks are re-entrant, so the nested call for CoreOperator, and any class
            // info requested on the same thread while parsing, do not deadlock.
            lock (_classInfoAccessLock)
            {
                ClassInfoHolder cih = _classInfoManager[type];
                if (cih != null)
                {
                    return cih;
                }
                // table and column names are matched through the operator's store, so its class info comes first
                if (ClassInfoHolder.CoreOperatorCI == null && type != typeof(CoreOperator))
                {
                    GetClassInfo(typeof(CoreOperator));
                }
                cih = new ClassInfoHolder(type);
                // Invalid class info is not cached, so it is rebuilt and rejected again on every
                // call for that type.
                if (cih.InvalidClassInfo)
                {
                    return null;
                }
                // registered before parsing, so that base and derived types met while parsing find it
                _classInfoManager.AddClassInfo(type, cih, false);
                try
                {
                    cih.ValidateType();
                    cih.ParseObject();
                    cih.fixTableNames();
                    cih.BuildORMDataStructures();
                }
                catch
                {
                    // The partly built holder is removed, so a later call for the type tries
                    // again; the exception is rethrown with its original stack.
                    _classInfoManager.RemoveClassInfo(type);
                    throw;
                }
                return cih;
            }
        }

        /// <summary>
        /// Builds the class info of every persistent type the loaded assemblies hold, so that the first
        /// requests do not pay for it.
        /// </summary>
        public void PreLoadTypes()
        {
            // Abstract types and open generic definitions are excluded. A failure for one type is
            // traced at Error and the remaining types still load. A type whose class info is
            // invalid is skipped without a trace.
            foreach (Type type in TypeManager.Instance.FindTypesByAttribute(typeof(PersistentClassAttribute), true).Where(t => !t.IsAbstract && !t.IsGenericTypeDefinition))
            {
                try
                {
                    GetClassInfo(type);
                }
                catch (Exception ex)
                {
                    if (ClassInfoTrace.TraceError)
                    {
                        Trace.WriteLine(string.Format("PreLoadTypes: class info of {0} failed: {1}", type.FullName, ex.Message));
                    }
                }
            }
        }

        /// <summary>
        /// Maps each Type to its holder together with an ever-increasing index, so listings can
        /// return holders in the order they were first added. It does no locking itself;
        /// GetClassInfo calls it while holding _classInfoAccessLock.
        /// </summary>
        internal class ClassInfoManager
        {
            private class ClassInfoToIndexMap
            {
                public ClassInfoHolder ClassInfoHolderObject { get; set; }
                public int ClassInfoHolderIndex { get; set; }

                public ClassInfoToIndexMap(ClassInfoHolder cih, int idx)
                {
                    ClassInfoHolderObject = cih;
                    ClassInfoHolderIndex = idx;
                }
            }

            Dictionary<Type, ClassInfoToIndexMap> _classInfoMap = new Dictionary<Type, ClassInfoToIndexMap>();
            /// <summary>
            /// Pre-incremented, so the first entry gets index 1. Indexes are never reused after a
            /// removal, so the sequence can have gaps.
            /// </summary>
            int _index;

            public void AddClassInfo(Type objectType, ClassInfoHolder cih, bool replace)
            {
                // An already registered type is left unchanged unless replace is true.
                if (!_classInfoMap.ContainsKey(objectType))
                {
                    if (cih.isUDF)
                    {
                        // For a UDF holder, an entry whose type has the same full name, compared
                        // case-insensitively, but is a different Type object is removed first, so
                        // only one entry per name remains. FirstOrDefault finishes enumerating
                        // before Remove runs.
                        Type sys = _classInfoMap.Where(c => string.Compare(c.Key.FullName, objectType.FullName, true) == 0).Select(p => p.Key).FirstOrDefault<Type>();
                        if (sys != null)
                        {
                            // HA! We did not initial this. Let's remove it from the cache and add it again.
                            _classInfoMap.Remove(sys);
                            if (ClassInfoTrace.TraceVerbose)
                            {
                                try
                                {
                                    Trace.WriteLine(string.Format("ClassInfoManager: AddClassInfo: Removing badly initialized ClassInfoHolder type={0}", objectType.FullName));
                                }
                                catch (Exception) { }
                            }
                        }
                    }
                    // A re-added entry gets a new, higher index, so it sorts after everything
                    // registered before it.
                    _classInfoMap.Add(objectType, new ClassInfoToIndexMap(cih, ++_index));
                    if (ClassInfoTrace.TraceVerbose)
                    {
                        try
                        {
                            Trace.WriteLine(string.Format("ClassInfoManager: AddClassInfo: Adding type={0} to Index={1}", cih.ObjectType.FullName, _index));
                        }
                        catch (Exception) { }
                    }
                }
                else if (replace)
                {
                    ReplaceClassInfo(objectType, cih);
                }
            }

            /// <summary>
            /// The existing index is kept, so the entry's position in the ordered listings does not
            /// change. A type that is not registered is ignored.
            /// </summary>
            public void ReplaceClassInfo(Type objectType, ClassInfoHolder cih)
            {
                ClassInfoToIndexMap ciim = null;
                if (_classInfoMap.TryGetValue(objectType, out ciim))
                {
                    ciim.ClassInfoHolderObject = cih;
                    if (ClassInfoTrace.TraceVerbose)
                    {
                        try
                        {
                            Trace.WriteLine(string.Format("ClassInfoManager: ReplaceClassInfo: Replacing type={0} with type={1} at Index={2}",
                            ciim.ClassInfoHolderObject.ObjectType.FullName, cih.ObjectType.FullName, ciim.ClassInfoHolderIndex));
                        }
                        catch (Exception) { }
                    }
                }
            }

            /// <summary>
            /// Returns true only when the type was registered and has been removed.
            /// </summary>
            public bool RemoveClassInfo(Type objectType)
            {
                bool ret = false;
                ClassInfoToIndexMap ciim = null;
                if (_classInfoMap.TryGetValue(objectType, out ciim))
                {
                    ret = _classInfoMap.Remove(objectType);
                    if (ClassInfoTrace.TraceVerbose)
                    {
                        try
                        {
                            Trace.WriteLine(string.Format("ClassInfoManager: RemoveClassInfo: Removing type={0} with ClassInfoHolder={1} from Index={2}",
                                objectType.FullName, ciim.ClassInfoHolderObject.ObjectType.FullName, ciim.ClassInfoHolderIndex));
                        }
                        catch (Exception) { }
                    }
                }
                return ret;
            }

            /// <summary>
            /// Returns null for an unregistered type instead of throwing; a null key would throw
            /// from the dictionary, which is why GetClassInfo checks for null first.
            /// </summary>
            public ClassInfoHolder this[Type objectType]
            {
                get
                {
                    ClassInfoToIndexMap ciim = null;
                    ClassInfoHolder cih = null;
                    if (_classInfoMap.TryGetValue(objectType, out ciim))
                    {
                        cih = ciim.ClassInfoHolderObject;
                        if (ClassInfoTrace.TraceVerbose)
                        {
                            try
                            {
                                Trace.WriteLine(string.Format("ClassInfoManager: Indexer: Retrieving type={0} with ClassInfoHolder={1} from Index={2}",
                                    objectType.FullName, ciim.ClassInfoHolderObject.ObjectType.FullName, ciim.ClassInfoHolderIndex));
                            }
                            catch (Exception) { }
                        }
                    }
                    return cih;
                }
            }

            public IEnumerable<Type> Types
            {
                get
                {
                    // Returns a new list sorted by index, so changes made to the map later do not
                    // affect it.
                    return (from k in _classInfoMap.Keys orderby _classInfoMap[k].ClassInfoHolderIndex /*ascending*/ select k).ToList<Type>();
                }
            }

            public IList<ClassInfoHolder> ClassInfoList
            {
                get
                {
                    // A read-only wrapper around a new list sorted by index; callers cannot change
                    // the map through it.
                    return new System.Collections.ObjectModel.ReadOnlyCollection<ClassInfoHolder>(
                        (from ccim in _classInfoMap.Values orderby ccim.ClassInfoHolderIndex /*ascending*/ select ccim.ClassInfoHolderObject).ToList<ClassInfoHolder>());
                }
            }

            public int Count
            {
                get { return _classInfoMap.Count; }
            }
        }

    }
}
