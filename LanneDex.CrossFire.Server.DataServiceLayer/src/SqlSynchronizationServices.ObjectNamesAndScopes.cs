using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    internal partial class SqlSynchronizationServices : ISynchronizationAbstraction, IDisposable
    {
        /// <summary>
        /// Given a row from the dataset, try to return the full DSO back.
        /// </summary>
        private static DataServiceObject GetDSOFromDataRow(DataRow row, IDbTransaction transaction)
        {
            // Returns null when the row cannot be mapped to a known class, and the whole rebuild
            // stops there.
            var cih = GetClassInfoHolderFromDataRow(row, transaction);
            if (cih == null)
                return null;

            var targetType = cih.ObjectType;
            // Collects the columns marked "CachedProperty" so their values can be taken from the
            // object's getters once ObjectData is set.
            var propertiesCachedFromTheDatauBase = new List<string>();

            // Try to instantiate a DSO for this row
            DataServiceObject dso;
            try
            {
                // CreateInstance with NonPublic finds a non-public parameterless constructor too;
                // a type lacking one lands in the catch and the row yields null.
                dso = targetType.InvokeMember
                    (null,
                     BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic |
                     BindingFlags.CreateInstance,
                     null, null, null, CultureInfo.InvariantCulture) as DataServiceObject;
            }
            catch (Exception e)
            {
                if (SynchronizationServices.TraceSwitch.TraceError)
                {
                    Trace.WriteLine(string.Format("GetDSOfromDataRow failed while trying to create the row type:  {0}", e));
                }
                return null;
            }
            // The created instance may not derive from DataServiceObject, in which case the "as"
            // cast gives null.
            if (dso == null)
                return null;

            // Get the DataTable which the DataRow belongs to.
            var dt = row.Table;

            // Run through the columns in the DataTable and get the corresponding
            // value from the DataRow and set it in the new DSO 
            var props = new Dictionary<string, object>(dt.Columns.Count);

            for (var i = 0; i < dt.Columns.Count; i++)
            {
                var value = row[dt.Columns[i].ColumnName];
                // DBNull becomes null so ObjectData never holds DBNull and callers test one empty
                // value only.
                if (DBNull.Value.Equals(value))
                    value = null;

                props.Add(dt.Columns[i].ColumnName, value);

                // Do we have extended data on the row, which tells us this is a cached property?  If it is
                // add it to our list of cachable properties.
                if (dt.Columns[i].ExtendedProperties.Contains("CachedProperty"))
                {
                    propertiesCachedFromTheDatauBase.Add(dt.Columns[i].ColumnName);
                }
            }

            // Cached-property getters below read from ObjectData, so it has to be assigned before
            // that loop runs.
            dso.ObjectData = props;

            // If we have a list of properties which should load the value from the database
            // we read each one through its property getter and set the Property property.
            if (propertiesCachedFromTheDatauBase.Count > 0)
            {
                // Run though all the properties we identified 
                foreach (var s in propertiesCachedFromTheDatauBase)
                {
                    // And use an InvokeMember to get the value.
                    try
                    {
                        // The getter is what loads the database-held value; writing it back
                        // through Property stores it under the column name. Any single failure
                        // discards the whole object rather than returning it partly filled.
                        dso.Property[s] = dso.GetType().InvokeMember(
                            s,
                            BindingFlags.Instance | BindingFlags.Public |
                                  BindingFlags.GetProperty, null, dso, null);
                    }
                    catch (Exception e)
                    {
                        if (SynchronizationServices.TraceSwitch.TraceError)
                        {
                            Trace.WriteLine(string.Format("GetDSOfromDataRow failed while trying to set a property in the type instance:  {0}", e));
                        }
                        return null;
                    }
                }

                // Reset the ChangedPropertyDictionary (Which is set by the calls into the Property property).
                dso.ChangedPropertyDictionary = null;
            }
            // And set the primary keys of the source type
            dso.PrimaryKeyProperties = cih.PrimaryKeys;

            // Fix for UDF types.
            if (cih.isUDF)
            {
                // Mark the new DSO as a UDF type
                (dso.Tag).Add(DSOUDFMARKER, true);

                // Get the ClassInfo for the base object.
                var cihBasetype = DataServiceEngine.Instance.GetUDFObjectInfo(cih.ObjectType.FullName);
                if (cihBasetype != null)
                {
                    // Shim the ClassType property.
                    if (!row.Table.Columns.Contains("ClassType"))
                        row.Table.Columns.Add("ClassType", typeof(string));
                    // The row's own table gains the column, so every other row in that table gets
                    // ClassType too, left null unless set elsewhere.
                    row["ClassType"] = cihBasetype.ObjectType.FullName;

                    // Shim the Name Property if we have an object id present.
                    if (row.Table.Columns.Contains("ObjectID") && (!row.Table.Columns.Contains("Name") || (row.IsNull("Name") && !cih.ProperyMap.ContainsKey("Name"))))
                    {
                        if (!row.Table.Columns.Contains("Name"))
                            row.Table.Columns.Add("Name", typeof(string));
                        // Placeholder stays if the lookup below fails or returns no row, so
                        // callers always see a Name for UDF rows that carry an ObjectID.
                        row["Name"] = "Name (UDF) unavailable";

                        try
                        {
                            // And try to load the name from the source UDF Table.
                            using (var cmd = new SqlCommand())
                            {
                                var sql = new StringBuilder("select name");
                                sql.AppendFormat
                                    (" from {2}.{0} with (readuncommitted) where ObjectID={1}",
                                     cihBasetype.SyncTable, (int)row["ObjectID"], cihBasetype.SchemaName);

                                // The lookup runs on the caller's connection and transaction so it
                                // sees rows written earlier in the same transaction; a plain cast
                                // gives null when the transaction is not SQL Server's.
                                cmd.Connection = transaction.Connection as SqlConnection;
                                cmd.Transaction = transaction as SqlTransaction;
                                cmd.CommandText = sql.ToString();
                                cmd.CommandType = CommandType.Text;

                                // We terminate on the first one we find, so read up to on.
                                using (var dr = cmd.ExecuteReader())
                                {
                                    if (dr.Read())
                                    {
                                        row["Name"] = string.Concat(dr.GetValue(0), " (UDF)");
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // Swallow this.  Name(UDF) unavailble may not be ideal,
                            // but it is more reasonable than a hard exception.
                        }
                    }
                }
            }

            // Set last, after every assignment above, so none of them leave the object marked as
            // changed.
            dso.State = ObjectState.Unchanged;
            return dso;
        }

        /// <summary>
        /// Fetch the name of a cachable type.  (Fast)
        /// </summary>
        /// <param name="typeName">Fully qualified type name to query the Name property</param>
        /// <param name="id">ObjectID which identifies the item</param>
        public string FetchObjectName(string typeName, int id)
        {
            // Ids of zero or below are never looked up and give null straight away.
            if (string.IsNullOrEmpty(typeName) || id <= 0)
                return null;

            try
            {

                var type = TypeManager.Instance[typeName];

                if (type == null)
                    return null;

                var cih = DataServiceEngine.Instance.GetClassInfo(type);
                if
                    (cih == null ||
                    !cih.ProperyMap.ContainsKey("Name"))
                    return null;

                // If this is actually inherited from another type,
                // use that types class info instead. 
                if (cih.ProperyMap["Name"].TypeOwner != null)
                {
                    cih = DataServiceEngine.Instance.GetClassInfo(cih.ProperyMap["Name"].TypeOwner);
                    if (cih == null)
                        return null;
                }

                var sql = new StringBuilder("select name");
                sql.AppendFormat
                    (" from {0}.{1} with (readuncommitted) where ObjectID={2}",
                     cih.SchemaName, cih.SyncTable, id);

                // A fresh connection outside any caller transaction; together with readuncommitted
                // it may return a name not yet committed.
                using (var conn = new SqlConnection(cih.ConnectionString))
                {
                    conn.Open();
                    using (var cmd = new SqlCommand())
                    {
                        cmd.Connection = conn;
                        cmd.CommandText = sql.ToString();
                        cmd.CommandType = CommandType.Text;

                        // We terminate on the first one we find, so read up to on.
                        using (var dr = cmd.ExecuteReader())
                        {
                            if (dr.Read())
                            {
                                var name = dr.GetValue(0);
                                // A NULL name and a missing row both end as null, the same as any
                                // failure caught below.
                                if (DBNull.Value != name)
                                    return name as string;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (SynchronizationServices.TraceSwitch.TraceError)
                {
                    Trace.WriteLine(string.Format("FetchName exception: {0} on {1} {2}", e, typeName, id.ToString()));
                }
            }

            return null;
        }

        /// <summary>
        /// Fetch the name of a cachable type.  (Fast)
        /// </summary>
        /// <param name="typeName">Fully qualified type name to query the Name property</param>
        /// <param name="GUID">GUID which identifies the item</param>
        public string FetchObjectName(string typeName, Guid GUID)
        {
            // An empty GUID counts as no id and returns null without a query.
            if (string.IsNullOrEmpty(typeName) || Guid.Empty == GUID)
                return null;

            try
            {

                var type = TypeManager.Instance[typeName];

                if (type == null)
                    return null;

                var cih = DataServiceEngine.Instance.GetClassInfo(type);
                // Both Name and GUID must be mapped properties, since the query filters on the
                // GUID column.
                if
                    (cih == null ||
                    !cih.ProperyMap.ContainsKey("Name") ||
                    !cih.ProperyMap.ContainsKey("GUID"))
                    return null;

                // If this is actually inherited from another type,
                // use that types class info instead. 
                if (cih.ProperyMap["Name"].TypeOwner != null)
                {
                    cih = DataServiceEngine.Instance.GetClassInfo(cih.ProperyMap["Name"].TypeOwner);
                    if (cih == null)
                        return null;
                }

                var sql = new StringBuilder("select name");
                sql.AppendFormat
                    (" from {0}.{1} with (readuncommitted) where GUID='{2}'",
                     cih.SchemaName, cih.SyncTable, GUID.ToString());

                using (var conn = new SqlConnection(cih.ConnectionString))
                {
                    conn.Open();
                    using (var cmd = new SqlCommand())
                    {
                        cmd.Connection = conn;
                        cmd.CommandText = sql.ToString();
                        cmd.CommandType = CommandType.Text;

                        // We terminate on the first one we find, so read up to on.
                        using (var dr = cmd.ExecuteReader())
                        {
                            if (dr.Read())
                            {
                                var name = dr.GetValue(0);
                                if (DBNull.Value != name)
                                    return name as string;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (SynchronizationServices.TraceSwitch.TraceError)
                {
                    Trace.WriteLine(string.Format("FetchName exception: {0} on {1} {2}", e, typeName, GUID.ToString()));
                }
            }

            return null;
        }

        /// <summary>
        /// Get the scope for the passed in classinfoholder.
        /// </summary>
        public SynchronizationScope GetScopeForClass(ClassInfoHolder cih)
        {
            return GetScopeRepresentingType(cih);
        }

        /// <summary>
        /// Get the scope matching the passed in information.
        /// </summary>
        public SynchronizationScope GetScopeByScopeName(string schemaName, string scopeName)
        {
            return ScopeContents.GetScopeForScopeName(schemaName, scopeName);
        }

        /// <summary>
        /// Get the associated scope for the supplied class.
        /// </summary>
        private SynchronizationScope GetScope(Dictionary<string, SynchronizationScope> scopes, ClassInfoHolder cih, string scopeName)
        {
            // Any scope already in the dictionary is returned whatever its key; the scopeName
            // argument only matters when a new one is created.
            var scope = scopes.Values.FirstOrDefault();
            if (scope == null)
            {
                // A new scope is named either from the class alone or from the class's schema plus
                // the given name, then stored under that name so later calls find it.
                scope = DataServiceEngine.Instance.Create(typeof(SynchronizationScope).FullName) as SynchronizationScope;
                scope.ScopeName = string.IsNullOrEmpty(scopeName) ? SqlScopeUtilities.CreateScopeName(cih) : SqlScopeUtilities.CreateScopeName(cih.SchemaName, scopeName);
                scopes.Add(scope.ScopeName, scope);
            }
            return scope;
        }
    }
}
