/*
 * Holds the settings for one ODBC import connection and turns them into ADO.NET ODBC objects.
 * CreateConnection builds an OdbcConnection string from the DSN name and credentials.
 * CreateCommand builds a select or delete on the decorated table, adding positional parameters
 * from the XML-encoded query expression and an optional "greater than last seen" filter on the
 * timestamp field. OpenReader runs that command and leaves the reader on its first row, skipping
 * rows that are not newer when the timestamp is a datetime; it closes the reader and returns null
 * when no row qualifies. AliasColumns describes a mapped column and PKValues carries primary key
 * values.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Xml.Serialization;
using System.Data;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.Objects.OdbcImportConfig
{
    /// <summary>
    /// This class will hold the configuration object for an ODBC connection.
    /// </summary>
    [Serializable()]
    public sealed class ConnectionConfiguration
    {
        private string _connectionName;
        private long _connectionId;
        private string _DSNName = "";
        private string _DSNUserName;
        private string _DSNUserPassword;
        private string _searchFilter;
        private string _prefix;
        private string _suffix;
        private string _tableName;
        /// <summary>
        /// Shared by reference with copies made by Clone, and compared by reference in Equals.
        /// </summary>
        private List<string> _primaryKey;
        /// <summary>
        /// Keyed by the source column name as the reader reports it; GetTimeStampFieldIndex looks
        /// up every reader column here, so the dictionary must not be null when OpenReader runs.
        /// </summary>
        private Dictionary<string, AliasColumns> _columnNames;
        private bool _deleteRecordsAfterImport;
        private bool _logErrors;
        private bool _logAll = true;
        /// <summary>
        /// Starts empty, so CreateCommand skips timestamp handling and GetTimeStampFieldType
        /// returns "" until a field is set.
        /// </summary>
        private string _timeStampField = string.Empty;
        /// <summary>
        /// Stored as an object; CreateCommand and OpenReader take the last seen value as a long
        /// argument instead, and only Equals and GetHashCode read this field here.
        /// </summary>
        private object _lastSeenTimeStamp;
        private string _query;
        /// <summary>
        /// XML text that CreateCommand decodes with QueryExpression.XmlDecode to build the where
        /// clauses.
        /// </summary>
        private string _queryExpression;
        private bool _deleteRecordbyRecord;
        private bool _stayConnected;
        private string _OperatorName;       
        private int _partitionID;
        private long _noOfRecordsToImport;
        private bool _hasRows = true;
        private bool _isPersistPrefixAndSuffix = true;
        private string _aliasTableName;
        /// <summary>
        /// Parsed like the timestamp field as name(type), but it has no empty default, so it must
        /// be set before GetImportModeFieldName or GetImportModeFieldType is called.
        /// </summary>
        private string _importModeField;

        /// <summary>
        /// Shallow copy: the PrimaryKey list, the ColumnNames dictionary and the LastSeenTimeStamp
        /// object are shared with the original, so changing their contents affects both.
        /// </summary>
        public ConnectionConfiguration Clone()
        {
            return (ConnectionConfiguration)this.MemberwiseClone();
        }

        public string ConnectionName
        {
            get { return _connectionName; }
            set { _connectionName = value; }
        }
        public long ConnectionId
        {
            get { return _connectionId; }
            set { _connectionId = value; }
        }
        public string DSNName
        {
            get { return _DSNName; }
            set { _DSNName = value; }
        }
        public string DSNUserName
        {
            get { return _DSNUserName; }
            set { _DSNUserName = value; }
        }
        public string DSNUserPassword
        {
            get { return _DSNUserPassword; }
            set { _DSNUserPassword = value; }
        }
        public string SearchFilter
        {
            get { return _searchFilter; }
            set { _searchFilter = value; }
        }
        /// <summary>
        /// Prefix and Suffix decorate table, column and timestamp names in CreateCommand and
        /// GetTimeStampFieldName; a null or empty value adds nothing.
        /// </summary>
        public string Prefix
        {
            get { return _prefix; }
            set { _prefix = value; }
        }
        public string Suffix
        {
            get { return _suffix; }
            set { _suffix = value; }
        }
        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }
        public List<string> PrimaryKey
        {
            get { return _primaryKey; }
            set { _primaryKey = value; }
        }
        public Dictionary<string, AliasColumns> ColumnNames
        {
            get { return _columnNames; }
            set { _columnNames = value; }
        }
        public bool DeleteRecordsAfterImport
        {
            get { return _deleteRecordsAfterImport; }
            set { _deleteRecordsAfterImport = value; }
        }
        public bool LogErrors
        {
            get { return _logErrors; }
            set { _logErrors = value; }
        }
        public bool LogAll
        {
            get { return _logAll; }
            set { _logAll = value; }
        }
        public string TimeStampField
        {
            get { return _timeStampField; }
            set { _timeStampField = value; }
        }
        public object LastSeenTimeStamp
        {
            get { return _lastSeenTimeStamp; }
            set { _lastSeenTimeStamp = value; }
        }
        public string Query
        {
            get { return _query; }
            set { _query = value; }
        }
        public string QueryExpression
        {
            get { return _queryExpression; }
            set { _queryExpression = value; }
        }
        public bool DeleteRecordByRecord
        {
            get { return _deleteRecordbyRecord; }
            set { _deleteRecordbyRecord = value; }
        }

        public bool StayConnected
        {
            get { return _stayConnected; }
            set { _stayConnected = value; }
        }
        public string OperatorName
        {
            get { return _OperatorName; }
            set { _OperatorName = value; }
        }
        public int PartitionID
        {
            get { return _partitionID; }
            set { _partitionID = value; }
        }
        public long NoOfRecordsToImport
        {
            get { return _noOfRecordsToImport; }
            set { _noOfRecordsToImport = value; }
        }
        public bool HasRows
        {
            get { return _hasRows; }
            set { _hasRows = value; }
        }

        public bool IsPersistPrefixAndSuffix
        {
            get { return _isPersistPrefixAndSuffix; }
            set { _isPersistPrefixAndSuffix = value; }
        }
        public string AliasTableName
        {
            get { return _aliasTableName; }
            set { _aliasTableName = value; }
        }
        public string ImportModeField
        {
            get { return _importModeField;}
            set { _importModeField = value;}
        }
        /// <summary>
        /// The timestamp field gets its type at the end of the string Like [LAST UPDATED SYS(DATETIME)]
        /// Return the remainder of the string
        /// </summary>
        /// <returns></returns>
        public string GetTimeStampFieldName(bool decorate)
        {
            string timeStampField = TimeStampField;
            if (!string.IsNullOrEmpty(timeStampField))
            {
                // Keeps the text before the first "(" and trims it, so "UPDATED_AT (datetime)"
                // gives "UPDATED_AT"; a value with no "(" is trimmed whole.
                timeStampField = TimeStampField.Split("(".ToCharArray())[0].ToString().Trim();

                //adding in the prefix and suffix, if it was desired.
                if (decorate)
                {
                    // With Prefix "src_" and Suffix "_v", "UPDATED_AT" becomes "src_UPDATED_AT_v",
                    // which is the name CreateCommand writes into the SQL.
                    if (!string.IsNullOrEmpty(Prefix))
                    {
                        timeStampField = Prefix + timeStampField;
                    }
                    if (!string.IsNullOrEmpty(Suffix))
                    {
                        timeStampField += Suffix;
                    }
                }
            }
            // A null or empty TimeStampField is returned unchanged and is not decorated.
            return timeStampField;
        }
        /// <summary>
        /// Rturns the contents of the string betwee the two parentheses.
        /// </summary>
        /// <returns></returns>
        public string GetTimeStampFieldType()
        {
            //if there was no open parenthesis, then return empty, because the field had a type
            //from before.
            if (TimeStampField.LastIndexOf("(") >= TimeStampField.LastIndexOf(")"))
            {
                // Reached when there is no parenthesis at all (both indexes are -1) or the last
                // "(" comes after the last ")". Otherwise the text between them is lower-cased: in
                // "UPDATED_AT(DateTime)" "(" is at 10 and ")" at 19, so Substring(11, 8) gives
                // "datetime". A null TimeStampField throws.
                return "";
            }
            else
                return TimeStampField.Substring(
                    TimeStampField.LastIndexOf("(") + 1,
                    TimeStampField.LastIndexOf(")") - (TimeStampField.LastIndexOf("(") + 1)).ToLower();
        }

        /// <summary>
        /// The import mode field gets its type at the end of the string Like [IMPORTMODE SYS(INT)]
        /// Return the remainder of the string
        /// </summary>
        /// <returns></returns>
        public string GetImportModeFieldName()
        {
            // Unlike GetTimeStampFieldName, this neither checks for null or empty nor adds Prefix
            // and Suffix; "MODE (int)" gives "MODE".
            return ImportModeField.Split("(".ToCharArray())[0].Trim();
        }
        /// <summary>
        /// Rturns the contents of the string betwee the two parentheses.
        /// </summary>
        /// <returns></returns>
        public string GetImportModeFieldType()
        {
            //if there was no open parenthesis, then return empty, because the field had a type
            //from before.
            if (ImportModeField.LastIndexOf("(") >= ImportModeField.LastIndexOf(")"))
            {
                // Follows the same rule as GetTimeStampFieldType: "MODE(Int)" gives "int".
                return "";
            }
            else
                return ImportModeField.Substring(
                ImportModeField.LastIndexOf("(") + 1,
                ImportModeField.LastIndexOf(")") - (ImportModeField.LastIndexOf("(") + 1)).ToLower();
        }
        /// <summary>
        /// Creates a connection object from the attributes of this
        /// configuration object.
        /// </summary>
        /// <returns></returns>
        public OdbcConnection CreateConnection()
        {
            // With DSNName "Sales", DSNUserName " bob " and password "pw", the string becomes
            // "DSN=Sales;UID=bob;PWD=pw".
            string dataSourceName = "DSN=" + DSNName;    
            // A null or empty user name is skipped. The password is added only when a user name
            // is also present, and it is not trimmed.
            if (!string.IsNullOrEmpty(DSNUserName))
            {
                dataSourceName = dataSourceName + ";UID=" + DSNUserName.Trim();
            }
            // A null password still passes the != "" test, and concatenating null adds nothing, so
            // the string then ends in ";PWD=".
            if (!string.IsNullOrEmpty(DSNUserName) && DSNUserPassword != "")
            {
                dataSourceName = dataSourceName + ";PWD=" + DSNUserPassword;              
            }

            return new OdbcConnection(dataSourceName);
        }

        public OdbcCommand CreateCommand(OdbcConnection connection, long lastSeenTimeStamp, bool deleteRecords)
        {
            // Builds the SQL in stages: verb and table, then one clause per criteria expression,
            // then the timestamp filter and ordering. Parameters are added in the same order as
            // their "?" markers.
            OdbcCommand command = new OdbcCommand(string.Empty, connection);
            // The table name gets Prefix and Suffix through AdjustTableName, and a trailing space
            // follows it before any where clause.
            string tableName = ODBCParseSchema.AdjustTableName(this.TableName, this.Prefix, this.Suffix);
            command.CommandText = deleteRecords ? "delete from " : "select * from ";
            command.CommandText = command.CommandText + tableName + " ";

            // The criteria come from the decoded QueryExpression, and their clauses are appended
            // in the order GetFinalExpression returns them.
            LanneDex.CrossFire.Common.Shared.QueryExpression queryExp = LanneDex.CrossFire.Common.Shared.QueryExpression.XmlDecode(this.QueryExpression);
            WhereClauseBuilder whereClauseBuilder = new WhereClauseBuilder(false, true);
            // Counts parameters across all expressions, giving the names @param0, @param1 and so
            // on; the ODBC provider binds by position, so these names are only labels.
            int pCount = 0;
            foreach (CriteriaExpression expression in queryExp.GetFinalExpression())
            {
                // This first build uses the undecorated expression only to fill WhereClauseArgs;
                // its returned text is not used.
                whereClauseBuilder.BuildWhereClause(expression);
                foreach (object param in whereClauseBuilder.WhereClauseArgs)
                {
                    // The parameter type comes from the name of OperandType's result, for example
                    // an Int32 operand is looked up as "Int32"; StartsWith forces String and the
                    // date-window operators force DateTime.
                    OdbcParameter operand = new OdbcParameter(
                        "@param" + pCount++, ODBCParseSchema.GetOdbcTypes(OperandType(expression.Operand, expression.Operator).Name));
                    if (operand.OdbcType == OdbcType.NVarChar)
                    {
                        operand.Size = 100;
                    }
                    operand.Value = param;
                    if (operand.Value is DateTime)
                    {
                        // Date values get scale 3, the same millisecond precision set on the
                        // timestamp parameter below.
                        operand.Scale = 3;
                    }
                   
                    command.Parameters.Add(operand);
                }
               
                // The adjusted table and field names are set on a new CriteriaExpression built
                // from the original, and the clause text for the command comes from that object.
                CriteriaExpression newExpression = new CriteriaExpression(expression);
                newExpression.TableName = ODBCParseSchema.AdjustTableName(expression.TableName, this.Prefix, this.Suffix);
                newExpression.FieldName = ODBCParseSchema.AdjustColumnName(expression.FieldName, this.Prefix, this.Suffix);
                string whereClause = whereClauseBuilder.BuildWhereClause(newExpression).WhereClause;

                // The first clause is introduced with " where "; each later clause is appended
                // directly, in the form the builder returns it.
                if (command.CommandText.ToLower().Contains("where"))
                {
                    command.CommandText = command.CommandText + whereClause;
                }
                else
                {
                    command.CommandText = command.CommandText + " where " + whereClause;
                }
            }

            OdbcParameter timeStampParam = null;
            // With no timestamp field configured, the command gets no timestamp filter and no
            // ordering.
            if (!string.IsNullOrEmpty(this.TimeStampField))
            {
                string tsType = this.GetTimeStampFieldType();
                string tsName = this.GetTimeStampFieldName(true);                
                // The "> ?" filter is added only when the helper treats lastSeenTimeStamp as set;
                // otherwise every row the where clauses allow is selected or deleted.
                if (InternalSystemVariableHelper.IsTimestampNotNull(lastSeenTimeStamp))
                {
                    // The type comes from the lower-cased text inside the parentheses of
                    // TimeStampField.
                    timeStampParam = new OdbcParameter("@TimeStampField", ODBCParseSchema.GetOdbcTypes(tsType));
                    if (ODBCParseSchema.GetOdbcTypes(tsType) == OdbcType.DateTime || ODBCParseSchema.GetOdbcTypes(tsType) == OdbcType.SmallDateTime)
                    {
                        // The stored timestamp is a tick count when the field type maps to
                        // DateTime or SmallDateTime. For example, 630000000000000000 ticks
                        // becomes a DateTime value. Otherwise the raw long is compared directly.
                        DateTime lastSeenDateTime = new DateTime(lastSeenTimeStamp);
                        timeStampParam.Value = lastSeenDateTime;
                        timeStampParam.Scale = 3;  // In milliseconds
                    }
                    else
                    {
                        timeStampParam.Value = lastSeenTimeStamp;
                    }

                    if (!command.CommandText.ToLower().Contains("where"))
                    {
                        // This marker comes last in the text and its parameter is added after all
                        // where-clause parameters, which keeps the positions in step. Example:
                        // "select * from T  where src_UPDATED_AT_v > ? order by src_UPDATED_AT_v".
                        command.CommandText = command.CommandText + " where " + tsName + " > ?";
                    }
                    else
                    {
                        command.CommandText = command.CommandText + " and " + tsName + " > ?";
                    }

                    command.Parameters.Add(timeStampParam);
                }
                // For selects, the decorated name is used in "order by" even when no filter was added.
                if (!deleteRecords)
                {
                    command.CommandText = command.CommandText + " order by " + tsName;
                }
            }
            
            return command;
        }
        public OdbcDataReader OpenReader(OdbcCommand command, long lastSeenTimeStamp)
        {
            bool result = false;
            // The caller owns the reader that is returned; when null is returned, the reader has
            // already been closed here.
            OdbcDataReader reader = command.ExecuteReader();
            if (reader.HasRows)
            {
                //if the timestamp was coming as datetime, then we need to check, because 
                //sql server can't compare datetime to datetime.
                int tsIndex = GetTimeStampFieldIndex(reader);
                // The row-by-row check is used only when the timestamp type text contains
                // "datetime", a last seen value is set and the column was found; otherwise the
                // reader simply moves to its first row.
                if (!(GetTimeStampFieldType().ToLower().Contains("datetime") &&
                   InternalSystemVariableHelper.IsTimestampNotNull(lastSeenTimeStamp) && tsIndex >= 0 && tsIndex < reader.FieldCount))
                {
                    result = reader.Read();
                }
                else
                {
                    // Reads rows until one has a DateTime timestamp with more ticks than
                    // lastSeenTimeStamp, skipping equal or older values and non-DateTime values
                    // such as DBNull. With the last seen value at 10:00:00.000, a row at
                    // 10:00:00.000 is skipped and a row at 10:00:00.003 stops the loop.
                    do
                    {
                        result = reader.Read();
                        if (result)
                        {
                            var val = reader.GetValue(tsIndex);
                            if (val is DateTime)
                            {
                                if (((DateTime)val).Ticks > lastSeenTimeStamp)
                                {
                                    break;
                                }
                            }
                        }
                    } while (result);
                }
            }
            // If the loop runs out of rows, result is false, so the reader is closed and null is
            // returned even though the reader had rows.
            if (!result)
            {
                reader.Close();
            }
            // A returned reader is already positioned on its first qualifying row, so the caller
            // must process the current row before calling Read again.
            return result ? reader : null;
        }

        public int GetTimeStampFieldIndex(OdbcDataReader reader)
        {
            int retVal = -1;
            // The undecorated name, without Prefix or Suffix, is what the columns are compared
            // against; -1 means no column matched.
            string timeStampColumnName = this.GetTimeStampFieldName(false);
            // Only columns that are keys in ColumnNames with a non-null entry can match; a column
            // missing from the map is never chosen, even if its name equals the timestamp name.
            for (int columnIndex = 0; columnIndex < reader.FieldCount; columnIndex++)
            {
                //facilitate fields with renamed name in data mapping
                if (ColumnNames.ContainsKey(reader.GetName(columnIndex).ToString()) && (ColumnNames[reader.GetName(columnIndex).ToString()] != null))
                {
                    string aliasColumnName = ColumnNames[reader.GetName(columnIndex).ToString()].AliasColumnName;
                    if (string.IsNullOrEmpty(aliasColumnName))
                    {
                        // An empty alias falls back to the reader's column name, and the
                        // comparison is case-sensitive. For example, column "UPD" with alias
                        // "UPDATED_AT" matches TimeStampField "UPDATED_AT(datetime)".
                        aliasColumnName = reader.GetName(columnIndex);
                    }
                    if (aliasColumnName == timeStampColumnName)
                    {
                        retVal = columnIndex;
                        // The first matching column wins.
                        break;
                    }
                }
            }
            return retVal;
        }
        private Type OperandType(object operand, QueryOperator qryOperator)
        {
            // A null operand yields a null type.
            Type returnType = null;
            if (operand != null)
            {
                switch (qryOperator)
                {
                    // StartsWith binds as a string, whatever the operand's own type.
                    case QueryOperator.StartsWith:
                        returnType = typeof(string);
                        break;

                    // These date-window operators bind as DateTime, regardless of the operand's
                    // runtime type.
                    case QueryOperator.DateWithinLast:
                    case QueryOperator.DateNotWithinLast:
                    case QueryOperator.DateWithinNext:
                        returnType = typeof(DateTime);
                        break;

                    default:
                        // In all other cases the operand's runtime type is used.
                        returnType = operand.GetType();
                        break;
                }
            }
            return returnType;
        }

        #region Equals & HashCode methods
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            ConnectionConfiguration objConfig = obj as ConnectionConfiguration;
            if (objConfig == null)
                return false;

            if (object.ReferenceEquals(this, objConfig))
                return true;

            // ColumnNames and the delete, logging, HasRows and IsPersistPrefixAndSuffix flags are
            // not compared. PrimaryKey and LastSeenTimeStamp use reference equality, so two
            // configurations that hold equal but separate lists, or separately boxed timestamps,
            // are unequal.
            return _connectionId == objConfig._connectionId &&
                   _connectionName == objConfig._connectionName &&
                   _DSNName == objConfig._DSNName &&
                   _DSNUserName == objConfig._DSNUserName &&
                   _DSNUserPassword == objConfig._DSNUserPassword &&
                   _searchFilter == objConfig._searchFilter &&
                   _prefix == objConfig._prefix &&
                   _suffix == objConfig._suffix &&
                   _tableName == objConfig._tableName &&
                   _primaryKey == objConfig._primaryKey &&
                   _timeStampField == objConfig._timeStampField &&
                   _lastSeenTimeStamp == objConfig._lastSeenTimeStamp &&
                   _query == objConfig._query &&
                   _queryExpression == objConfig._queryExpression &&
                   _stayConnected == objConfig.StayConnected &&
                   _OperatorName == objConfig._OperatorName &&
                   _partitionID == objConfig._partitionID &&
                   _noOfRecordsToImport == objConfig._noOfRecordsToImport &&
                   _aliasTableName == objConfig._aliasTableName &&
                   _importModeField == objConfig._importModeField;
                
        }

        public override int GetHashCode()
        {
            // Hashes the concatenated string forms of the fields. Lists and dictionaries
            // contribute their type name rather than their contents, and null fields contribute
            // nothing.
            return (_connectionId.ToString() +
                    _connectionName +
                    _DSNName +
                    _DSNUserName +
                    _DSNUserPassword +
                    _searchFilter +
                    _prefix +
                    _suffix +
                    _tableName +
                    _primaryKey +
                    _columnNames +
                    _timeStampField +
                    _lastSeenTimeStamp +
                    _query +
                    _queryExpression +
                    _stayConnected +
                    _OperatorName +
                    _partitionID +
                    _noOfRecordsToImport +
                    _aliasTableName +
                    _importModeField
                    ).GetHashCode();
        }
        #endregion
    }

    //Columns are saved in ODBC.xml with Inconsistent names where as the ColumnMapping UI provides aliasColumnName & DataType only.
    [Serializable()]
    [DataContract]
    public sealed class AliasColumns
    {
        /// <summary>
        /// The DataMember attributes sit on the private fields, so data-contract serialization
        /// reads and writes the fields directly rather than through the properties.
        /// </summary>
        [DataMember]
        private string _dataType;
        [DataMember]
        private string _aliasColumnName;
        /// <summary>
        /// IsRequired=false lets serialized data without this member load; EmitDefaultValue=false
        /// omits it only when it holds DbType's zero value (AnsiString), not the DbType.Object it
        /// starts with.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue=false)]
        private System.Data.DbType _aliasColumnDbType = DbType.Object;

        public string DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }
        /// <summary>
        /// GetTimeStampFieldIndex compares this value with the timestamp name; when it is null or
        /// empty, the source column name is used instead.
        /// </summary>
        public string AliasColumnName
        {
            get { return _aliasColumnName; }
            set { _aliasColumnName = value; }
        }
        public DbType AliasColumnDbType
        {
            get { return _aliasColumnDbType; }
            set { _aliasColumnDbType = value; }
        }
    }

    /// <summary>
    /// Key values mapepd to their respective primary key field. eg: AID = 101, SID = 1122.
    /// </summary>
    [Serializable()]
    public sealed class PKValues
    {
        /// <summary>
        /// Null until assigned; no list is created by default.
        /// </summary>
        private List<object> _keyValue;

        public List<object> KeyValue
        {
            get { return _keyValue; }
            set { _keyValue = value; }
        }
    }
}
