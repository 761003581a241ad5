#define TRACE

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    using TORLEVO.Enterprise.Common.Journal;
    using TORLEVO.Enterprise.Common.Services;
    using Microsoft.Synchronization;
    using Microsoft.Synchronization.Data;
    using Microsoft.Synchronization.Data.SqlServer;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Extensions;
    using LanneDex.CrossFire.Server.ClientInterfaceLayer;
    using LanneDex.SqlTools.SqlSyncProvisionHelper;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.Data.Odbc;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;
    using System.ServiceProcess;
    using System.Threading;
    using System.Transactions;

    /// <summary>
    /// DataServiceEngine class to perform all Database and DataService related functions
    /// </summary>
    public sealed partial class DataServiceEngine : IDataServiceEngine, IPlatformComponent, IAuditServiceProvider, IRelationalProvider
    {
        /// <summary>
        /// This method returns a data table filled of data 
        /// using the passed in criteria. This datatable refer to this collection derived from the databasetable.
        /// </summary>
        /// <param name="criteria">Options with which the collection collection needs to be built</param>
        /// <param name="ccm">calling class context</param>
        /// <param name="joinInfo">cached joinInfo</param>
        /// <returns>dataTable of objects (complextypes)</returns>
        private DataTable BuildDataTable(ref CollectionCriteria criteria, ComplexCollectionManager ccm, JoinInfo joinInfo)
        {
            Type type = TypeManager.Instance[criteria.TypeFullName];
            ClassInfoHolder cih = GetClassInfo(type);

            
            if (cih == null)
            {
                if (DataServiceEngineTrace.TraceError)
                {
                    Trace.WriteLine(string.Format(CultureInfo.CurrentCulture,
                                    "Error: Unsupported Type On BuildDataTable:{0})", type), "Method");
                }

                throw new ArgumentException("Invalid CollectionType:" + criteria.TypeFullName);
            }

            ProviderGrammar grammar = cih.ProviderGrammar;
            string connectionString = cih.ConnectionString;
            DbProviderFactory factory = DbProviderFactories.GetFactory(cih.ProviderName);
            DbDataAdapter da = factory.CreateDataAdapter();
            da.TableMappings.Add(cih.DataTableMapping);
            DbCommand selectCommand = factory.CreateCommand();
            // A positive criteria.TransactionTimeout is in minutes and becomes seconds here, so 2
            // gives a 120 second command timeout. Zero or a negative value falls back to
            // TransactionTimeoutInSeconds.
            selectCommand.CommandTimeout = criteria.TransactionTimeout > 0 ? criteria.TransactionTimeout * 60 : TransactionTimeoutInSeconds;
            List<string> requiredProperties = new List<string>(criteria.Properties);

            // Fields the caller may not see are taken out of the requested list before the SQL is
            // built, so they are never selected. They are also removed from the cached table
            // further down.
            List<string> udfNoAccessProperties = GetUDFNoAccessProperties(type.FullName);

            foreach (string udfNoAccessProperty in udfNoAccessProperties)
            {
                if (requiredProperties.Contains(udfNoAccessProperty))
                {
                    requiredProperties.Remove(udfNoAccessProperty);
                }
            }

            // remember tranaction timeout as it will be overwritten
            var timeout = criteria.TransactionTimeout;

            // ParseOPathSql returns the criteria that BuildDataTable keeps using and may overwrite
            // TransactionTimeout, so the caller's value is saved just above and written back right
            // after.
            criteria = grammar.ParseOPathSql(criteria, selectCommand, ref requiredProperties, joinInfo);

            // restore transaction timeout
            criteria.TransactionTimeout = timeout;
            
            // This is the table cached on the class info, not a fresh copy. Every column removal
            // and sort change below alters the shared table, which is why fills on a shared
            // connection lock it.
            DataTable dataTable = cih.DataTable;

            List<string> criteriaSortColumns = new List<string>();

            if (string.IsNullOrEmpty(criteria.Sort))
            {
                if (cih.PrimaryKeys != null && cih.PrimaryKeys.Length > 0 && string.IsNullOrEmpty(dataTable.DefaultView.Sort))
                {
                    dataTable.DefaultView.Sort = string.Join(",", cih.PrimaryKeys);
                }
                criteriaSortColumns = ParseSortColumns(dataTable.DefaultView.Sort);
            }
            else
            {
                try
                {
                    criteriaSortColumns = ParseSortColumns(criteria.Sort);
                    // make sure that partial queries have their sort columns (orderby) included
                    if (requiredProperties != null && requiredProperties.Count > 0 && criteriaSortColumns.Any(c => !requiredProperties.Contains(c, StringComparer.InvariantCultureIgnoreCase)))
                    {
                        // if any of the sorting columns is not on the required properties revert to PK sort
                        if ( cih.PrimaryKeys != null && cih.PrimaryKeys.Length > 0)
                        {
                            criteria.Sort = string.Join(",", cih.PrimaryKeys);
                            criteriaSortColumns = ParseSortColumns(criteria.Sort);
                        }
                    }
                    dataTable.DefaultView.Sort = criteria.Sort;
                }
                catch (Exception)
                {
                    // failed to parse the order by, so remember to set a default sort.
                    if (cih.PrimaryKeys != null && cih.PrimaryKeys.Length > 0 && string.IsNullOrEmpty(dataTable.DefaultView.Sort))
                    {
                        dataTable.DefaultView.Sort = string.Join(",", cih.PrimaryKeys);
                    }
                    criteriaSortColumns = ParseSortColumns(dataTable.DefaultView.Sort);
                }
            }

            if (requiredProperties != null && requiredProperties.Count > 0)
            {
                // ClassType is removed only when the caller asked for specific columns and did not
                // ask for it.
                if (!requiredProperties.Contains("ClassType") && dataTable.Columns.Contains("ClassType"))
                {
                    dataTable.Columns.Remove("ClassType");
                }

                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    var col = dataTable.Columns[i];
                    // A column stays if it was requested or is used for sorting. Removing a sort
                    // column would break DefaultView.Sort.
                    if (!requiredProperties.Contains(col.ColumnName) && !criteriaSortColumns.Contains(col.ColumnName))
                    {
                        dataTable.Columns.RemoveAt(i);
                        // RemoveAt shifts the later columns down one place, so the index is
                        // stepped back to check the column that now sits here.
                        i--; // remember to check the new column on this index.
                    }
                }
            }

            if (criteria.CollectionOptions.HasFlag(CollectionOptions.DoNotReturnInternalProperties))
            {
                // The status last modified column is taken out of the internal list below, so it
                // is still returned when internal fields are hidden.
                string statusLastModifiedColumn = cih.ProperyMap.Values.Where(c => !string.IsNullOrEmpty(c.StatusLastModifiedColumn)).Select(t => t.StatusLastModifiedColumn).FirstOrDefault();
                List<string> syncProps = cih.AuditProperties.Keys.Cast<string>().ToList();
                syncProps.AddRange(SynchronizationServices.GetSyncProperties(cih, null).Where(c => !syncProps.Contains(c)));
                // These columns are always kept, even though they may be audit or sync properties.
                string[] includeProps = new[] { "LastModifiedTime", "LastModifiedByID", "ClassType", "GUID", "ObjectID" };
                if (!string.IsNullOrEmpty(statusLastModifiedColumn) && syncProps.Contains(statusLastModifiedColumn))
                {
                    syncProps.Remove(statusLastModifiedColumn);
                }

                // do not removed any property used by the sort options.
                syncProps = syncProps.Where(c => !includeProps.Contains(c) && !criteriaSortColumns.Contains(c)).ToList();

                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    var col = dataTable.Columns[i];
                    if (syncProps.Contains(col.ColumnName))
                    {
                        dataTable.Columns.RemoveAt(i);
                        i--; // remember to check the new column on this index.
                    }
                }
            }

            // This repeats the block above, but tests the sort columns by substring match on
            // DefaultView.Sort rather than by parsed column name. A property whose name appears
            // inside the sort text is therefore kept.
            if (criteria.CollectionOptions.HasFlag(CollectionOptions.DoNotReturnInternalProperties))
            {
                string statusLastModifiedColumn = cih.ProperyMap.Values.Where(c => !string.IsNullOrEmpty(c.StatusLastModifiedColumn)).Select(t => t.StatusLastModifiedColumn).FirstOrDefault();
                List<string> syncProps = cih.AuditProperties.Keys.Cast<string>().ToList();
                syncProps.AddRange(SynchronizationServices.GetSyncProperties(cih, null).Where(c => !syncProps.Contains(c)));
                string[] includeProps = new[] { "LastModifiedTime", "LastModifiedByID", "ClassType", "GUID", "ObjectID" };
                if (!string.IsNullOrEmpty(statusLastModifiedColumn) && syncProps.Contains(statusLastModifiedColumn))
                {
                    syncProps.Remove(statusLastModifiedColumn);
                }

                // do not removed any property used by the sort options.
                syncProps = syncProps.Where(c => !includeProps.Contains(c) && !dataTable.DefaultView.Sort.Contains(c)).ToList();

                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    var col = dataTable.Columns[i];
                    if (syncProps.Contains(col.ColumnName))
                    {
                        dataTable.Columns.RemoveAt(i);
                        i--; // remember to check the new column on this index.
                    }
                }
            }

            if (udfNoAccessProperties.Count > 0)
            {
                // Note, the property is in the class info data table, hence remove it now!
                foreach (string udfNoAccessProperty in udfNoAccessProperties)
                {
                    if (dataTable.Columns.Contains(udfNoAccessProperty))
                    {
                        dataTable.Columns.Remove(udfNoAccessProperty);
                    }
                }
            }

            da.SelectCommand = selectCommand;
            DbConnection conn = null;
            // Inside an ambient transaction, the connection already registered for it is reused,
            // so the read runs on that transaction's connection.
            if (Transaction.Current != null)
            {
                PersistenceServiceObject.TransactionManager manager = PersistenceServiceObject.GetTransactionManager(Transaction.Current.TransactionInformation.LocalIdentifier);
                if (manager != null)
                {
                    conn = manager.Connection;
                }
            }

            // The command text is rewritten to target another database only after ParseOPathSql
            // has produced it.
            if (!string.IsNullOrEmpty(criteria.CustomDatabase))
            {
                da.SelectCommand.CommandText = grammar.ConvertCommandTextToUseDifferentDatabase(da.SelectCommand.CommandText, criteria.CustomDatabase);
            }

            // If no transaction connection was found, the caller's connection, when given, is used
            // instead.
            if (conn == null && ccm != null)
            {
                conn = ccm.Connection;
            }

            DatabaseAccessPerformanceCounters.DataAccessCounters.DefaultInstance.Increment(DataServiceCounters.totalDatabaseReads);
            DatabaseAccessPerformanceCounters.DataAccessCounters[type.Name].Increment(DataServiceCounters.totalDatabaseReads);

            // This is decided once before the retry loop. Without a borrowed connection, each
            // attempt opens and disposes its own connection, and conn is set to null again
            // afterwards.
            bool hasConnection = conn != null;

            // Up to 15 attempts are made. Only exceptions that the grammar says are worth retrying
            // loop again, and any other DbException is rethrown at once.
            for (int j = 1; j <= 15; j++)
            {
                Stopwatch sw = new Stopwatch();
                try
                {
                    if (!hasConnection)
                    {
                        using (conn = factory.CreateConnection())
                        {
                            conn.ConnectionString = connectionString;
                            conn.Open();
                            da.SelectCommand.Connection = conn;

                            try
                            {
                                sw.Restart();
                                da.Fill(dataTable);
                                sw.Stop();
                            }
                            finally
                            {
                                // The timing is traced in a finally block, so a failed fill is
                                // still profiled with whatever time had elapsed.
                                SqlReadsProfileTrace(sw.ElapsedMilliseconds, false, dataTable.Rows.Count, da.SelectCommand, null);
                            }

                            conn.Close();
                        }

                        conn = null;
                    }
                    else
                    {
                        // A borrowed connection and the cached table can be shared with other
                        // threads, so the fill is serialised on the table.
                        lock (dataTable)
                        {
                            da.SelectCommand.Connection = conn;

                            // It's important to note that empty questions will result in empty DataTable. But be aware that this DataTable is a cached DataTable,
                            // meaning that it will be reset in the case that the column(List<string> columns) isn't passed correctly to the method BuildSelectStatement in the Grammar class.
                            try
                            {
                                sw.Restart();
                                da.Fill(dataTable);
                                sw.Stop();
                            }
                            finally
                            {
                                SqlReadsProfileTrace(sw.ElapsedMilliseconds, false, dataTable.Rows.Count, da.SelectCommand, null);
                            }
                        }
                    }

                    DatabaseSuccess();
                }
                catch (DbException ex)
                {
                    // DatabaseExceptionOccured wraps the provider error so that the grammar can
                    // decide whether it is retryable, for example a deadlock.
                    var dsEx = DatabaseExceptionOccured(cih.ObjectType, ex, null);

                    if (cih.ProviderGrammar.ShouldRetryOnException(dsEx) && j < 15)
                    {
                        if (DataServiceEngineTrace.TraceWarning)
                        {
                            Trace.WriteLine(string.Format(CultureInfo.CurrentCulture,
                                            "Attempting retry #{0} on BuildDataTable for deadlocked type: {1}", j, cih.ObjectType.FullName), "Method");
                        }

                        // Wait from .5 to 1 sec on Deadlock.
                        Thread.Sleep(new Random().Next(500, 1000));
                        continue;
                    }

                    // When verbose profiling is on, the finally block has already traced this
                    // failure, so it is traced here only when verbose profiling is off.
                    if (!SQLReadsProfilerTrace.TraceVerbose)
                    {
                        SqlReadsProfileTrace(sw.ElapsedMilliseconds, true, 0, da.SelectCommand, null);
                    }

                    throw ex;
                }

                // The loop is left after the first attempt that did not hit a retryable error.
                break;
            }

            grammar.FormatDataTable(ref dataTable);

            if (requiredProperties != null && requiredProperties.Count > 0)
            {
                // The requested columns are moved to the front in the order asked for, and any
                // that are missing are skipped. For example, with requested [B, A] and columns A,
                // B, C, the result is B, A, C.
                for (int i = 0, count = 0; i < requiredProperties.Count; i++)
                {
                    string reqProp = requiredProperties[i];
                    if (dataTable.Columns.Contains(reqProp))
                    {
                        dataTable.Columns[reqProp].SetOrdinal(count);
                        count++;
                    }
                }
            }

            // This code is executed when we execute a Query in the Client or query on the server 

            if ((criteria.CollectionOptions & CollectionOptions.ByPassSasCompile) != CollectionOptions.ByPassSasCompile
                && ApplicationServerClient.Instance.Initialized
                && ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized
                && CoreEnvironment.AcceptExternalConnections
                && ApplicationServerClient.IsMaster) // this is important!
            {
                // Merging results from other servers runs only on the master. Any failure there is
                // swallowed, so the local rows are still returned.
                try
                {
                    object forceSASProxyFlag = ThreadData.GetValue("ForceSASProxy");
                    object bypassSASProxyFlag = null;
                    if (forceSASProxyFlag == null)
                    {
                        bypassSASProxyFlag = ThreadData.GetValue("BypassSASProxy");
                    }

                    // ForceSASProxy takes precedence. When it is set, BypassSASProxy is never read
                    // and the merge always runs.
                    if (bypassSASProxyFlag == null || (bool)bypassSASProxyFlag == false)
                    {
                        // proxy the partial objects from the remote Sas
                        CompileSASResults(dataTable, criteria, conn);
                    }
                }
                catch (Exception)
                {
                    // swallow it.
                }
            }


            return dataTable;
        }

        /// <summary>
        /// Converts the column data in the uniqueifiedTables into managed type data and into columns that 
        /// are left as the names specified
        /// </summary>
        /// <param name="dataTable">One of the tables in the original dataset, modified here</param>
        /// <param name="propertyConversions">Target types to convert the columns of a given type to</param>
        /// <param name="requestedProperties">A set of column names that refer to the columns to convert into managed types, converted columns are NULL otherwise</param>
        /// <param name="translateEnumValues">Whether enum values are translated into localized strings</param>
        /// <param name="localizationInfo">Localization Information</param>
        private string[] ConvertCollectionData(ref DataTable dataTable, Dictionary<Type, Type> propertyConversions, List<string> requestedProperties, bool translateEnumValues, LocalizationInfo localizationInfo)
        {
            // ConvertCollectionData adds a converted column beside each chosen column, renames the
            // source column with a GUID suffix, and fills the new column row by row. It returns
            // the converted column names, or null when the table name does not map to a class
            // info.
            bool hasEnumTypeConversion = false;

            // if enumToStringConversion is used, check if the propertyConversions contains this key
            if (propertyConversions != null && propertyConversions.ContainsKey(typeof(Enum)))
            {
                hasEnumTypeConversion = true;
            }

            // One GUID per call keeps the renamed source columns unique. For example, Status
            // becomes Status followed by the 36-character GUID text.
            Guid convertedColumnGuid = Guid.NewGuid();

            List<DataColumn> convertedColumns = new List<DataColumn>();
            List<string> convertedColumnsNames = new List<string>();

            Hashtable translatedStringsPerEnum = new Hashtable();

            Type dataTableType = TypeManager.Instance[dataTable.TableName];
            ClassInfoHolder cih = GetClassInfo(dataTableType);
            if (cih == null)
            {
                return null;
            }

            int columnsCount;
            if (requestedProperties == null)
            {
                columnsCount = dataTable.Columns.Count;
            }
            else
            {
                columnsCount = requestedProperties.Count;
            }

            for (int columnIndex = 0; columnIndex < columnsCount; ++columnIndex)
            {
                DataColumn column;
                if (requestedProperties == null)
                {
                    column = dataTable.Columns[columnIndex];
                }
                else
                {
                    if (!dataTable.Columns.Contains(requestedProperties[columnIndex]))
                    {
                        continue;
                    }

                    column = dataTable.Columns[requestedProperties[columnIndex]];
                }

                // always use this if enumToStringConversion is requested and column has an EnumType, 
                // regardless that eventual propertyConversion for column.DataType provide something different
                // at the moment it will replace the applied propertyConversion for Enum.
                // The result will be a virtual enum column with String type.            
                DataColumn convertedColumn;
                // The Enum conversion wins over any conversion for the column's own type, so an
                // enum column is always turned into the Enum target type.
                if (hasEnumTypeConversion && column.ExtendedProperties["EnumType"] != null)
                {
                    convertedColumn = new DataColumn(column.ColumnName);
                    convertedColumn.DataType = propertyConversions[typeof(Enum)];
                }
                // check if the requested column is already part of the propertyConversions list.
                // Here the result will be a virtual column with target type based on conversion list
                else if (propertyConversions != null && propertyConversions.ContainsKey(column.DataType))
                {
                    convertedColumn = new DataColumn(column.ColumnName);
                    convertedColumn.DataType = propertyConversions[column.DataType];
                }
                // If none of above request applies, check if we have an unsupported C# (not managed type) the result will be virtual column
                // with the type pre-defined in the DbTypeConversion extended property. Check DbTypeUtilities.ConvertMapper for supported types
                else if (column.ExtendedProperties.ContainsKey("DbTypeConversion"))
                {
                    convertedColumn = new DataColumn(column.ColumnName);
                    convertedColumn.DataType = (Type)column.ExtendedProperties["DbTypeConversion"];
                }
                else
                {
                    // If the DataTable doesn't have any other type of special column conversions, go ahead
                    // and return to get loop.
                    continue;
                }

                if (column.ExtendedProperties.Count > 0)
                {
                    foreach (string propertyName in column.ExtendedProperties.Keys)
                    {
                        // The extended properties are copied, including EnumType and
                        // DbTypeConversion, which the row loop reads from the converted column.
                        convertedColumn.ExtendedProperties.Add(propertyName, column.ExtendedProperties[propertyName]);
                    }
                }

                // move the data over
                string newColumnName = column.ColumnName + convertedColumnGuid.ToString();

                convertedColumn.ExtendedProperties.Add("OriginalColumnData", newColumnName);

                // remove extended properties that are not needed
                column.ExtendedProperties.Remove("DelayEvaluate");
                column.ExtendedProperties.Remove("CachedProperty");

                // change column name
                column.ColumnName = newColumnName;

                // add the new column to the table
                dataTable.Columns.Add(convertedColumn);

                // swap the ordinals
                int oldOrdinal = convertedColumn.Ordinal;
                // The ordinals are swapped so the converted column sits where the original one
                // was, and the renamed source column moves to the end.
                convertedColumn.SetOrdinal(column.Ordinal);
                column.SetOrdinal(oldOrdinal);

                // keep track of the converted columns
                convertedColumns.Add(convertedColumn);
                convertedColumnsNames.Add(convertedColumn.ColumnName);
            }

            for (int rowIndex = 0; rowIndex < dataTable.Rows.Count; ++rowIndex)
            {
                DataRow row = dataTable.Rows[rowIndex];

                for (int convertedColumnsIndex = 0; convertedColumnsIndex < convertedColumns.Count; ++convertedColumnsIndex)
                {
                    string convertedColName = convertedColumns[convertedColumnsIndex].ColumnName;
                    string originalColName = (string)convertedColumns[convertedColumnsIndex].ExtendedProperties["OriginalColumnData"];

                    try
                    {
                        // DBNull is written directly so that nothing is cast through the column's
                        // own type, which matters for enum and similar types.
                        if (row[originalColName] == DBNull.Value)
                        {
                            // NOTE:: When you cast a DB null to null, it would cast for implicit  type of the row. To avoid this for other related types such as enum, 
                            // we set the value directly with DBNull.Value
                            row[convertedColName] = DBNull.Value;
                        }
                        else if (convertedColumns[convertedColumnsIndex].ExtendedProperties.ContainsKey("DbTypeConversion"))
                        {
                            row[convertedColName] = cih.ProviderGrammar.DataConverter.ConvertFromUnsupportedType(
                                                                                            row[originalColName],
                                                                                            (Type)convertedColumns[convertedColumnsIndex].ExtendedProperties["DbTypeConversion"]);
                            // Only the unsupported type path uses DbTypeConversion. Its source
                            // columns are dropped after all rows are filled.
                            continue;
                        }
                        else
                        {
                            Type enumType = null;

                            // only try to get the type when the enum has some type (otherwise it would raise "member variable does not contain a string representation of the enum name" when converting to string);
                            if (convertedColumns[convertedColumnsIndex].ExtendedProperties["EnumType"] is string)
                            {
                                enumType = Type.GetType(convertedColumns[convertedColumnsIndex].ExtendedProperties["EnumType"] as string);
                            }

                            if (enumType == null)
                            {
                                // Primitive values go through Convert.ChangeType. Object values
                                // try the source TypeConverter first, then the target
                                // TypeConverter, then ToString when the target is string.
                                if (Type.GetTypeCode(row[originalColName].GetType()) != TypeCode.Object)
                                {
                                    row[convertedColName] = Convert.ChangeType(row[originalColName], dataTable.Columns[convertedColName].DataType);
                                }
                                else
                                {
                                    // try the TypeConverters next
                                    TypeConverter tc = TypeDescriptor.GetConverter(row[originalColName].GetType());
                                    if (tc.CanConvertTo(dataTable.Columns[convertedColName].DataType))
                                    {
                                        row[convertedColName] = tc.ConvertTo(row[originalColName], dataTable.Columns[convertedColName].DataType);
                                    }
                                    else
                                    {
                                        tc = TypeDescriptor.GetConverter(dataTable.Columns[convertedColName].DataType);
                                        if (tc.CanConvertFrom(row[originalColName].GetType()))
                                        {
                                            row[convertedColName] = tc.ConvertFrom(row[originalColName]);
                                        }
                                        else if (dataTable.Columns[convertedColName].DataType == typeof(string))
                                        {
                                            row[convertedColName] = row[originalColName].ToString();
                                        }
                                        else
                                        {
                                            throw new InvalidCastException(string.Format("Column {2} Cannot convert {0} to {1}", row[originalColName].GetType().ToString(), dataTable.Columns[convertedColName].DataType.ToString(), convertedColName));
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A UDF enum stores its key as a string. Other enums map the
                                // stored value to a member name, which may be null if the value is
                                // not a defined member.
                                string key = enumType == typeof(UDFType.UDFEnumMarker) ? (string)row[originalColName] : Enum.GetName(enumType, row[originalColName]);
                                object translatedValue = null;
                                if (translateEnumValues)
                                {
                                    if (enumType == typeof(UDFType.UDFEnumMarker))
                                    {
                                        if (cih.ObjectType.GetProperty(convertedColName) is UDFPropertyInfo pi)
                                        {
                                            translatedValue = pi.coreFieldDef.TranslateEnum(key, localizationInfo.Culture);
                                        }
                                    }
                                    else
                                    {
                                        // Translations are cached per call under the enum name
                                        // plus the key, so each distinct value is looked up only
                                        // once per table.
                                        string hashKey = enumType.Name + "_" + key;
                                        translatedValue = translatedStringsPerEnum[hashKey];
                                        if (translatedValue == null)
                                        {
                                            if (enumType != null && CoreUtilities.TranslatedNameExists(enumType, hashKey, CultureInfo.CurrentCulture))
                                            {
                                                translatedValue = CoreUtilities.GetTranslatedStringFromResourceId(enumType, hashKey, localizationInfo.Culture);
                                            }
                                            else
                                            {
                                                translatedValue = CoreUtilities.GetTranslatedStringFromResourceId(dataTableType, hashKey, localizationInfo.Culture);
                                            }

                                            translatedStringsPerEnum[hashKey] = translatedValue;
                                        }
                                    }
                                }
                                else
                                {
                                    translatedValue = key;
                                }

                                row[convertedColName] = translatedValue;
                            }
                        }
                    }
                    catch (InvalidCastException)
                    {
                        // If we can't cast this column, remove it and put the original column back in its place.
                        convertedColumns.RemoveAt(convertedColumnsIndex);
                        int convertedOrdinal = dataTable.Columns[convertedColName].Ordinal;
                        dataTable.Columns.Remove(convertedColName);
                        dataTable.Columns[originalColName].ColumnName = convertedColName;
                        dataTable.Columns[convertedColName].SetOrdinal(convertedOrdinal);
                        convertedColumnsNames.Remove(convertedColName);
                        convertedColumnsIndex--;
                    }
                    catch (ArgumentNullException)
                    {
                    }
                }
            }

            for (int columnIndex = 0; columnIndex < convertedColumns.Count; ++columnIndex)
            {
                // The source column is removed only for unsupported type conversions. Other
                // converted columns keep their GUID-named source column in the table.
                if (convertedColumns[columnIndex].ExtendedProperties.ContainsKey("DbTypeConversion"))
                {
                    dataTable.Columns.Remove((string)convertedColumns[columnIndex].ExtendedProperties["OriginalColumnData"]);
                }
            }

            return convertedColumnsNames.ToArray();
        }
    }
}
