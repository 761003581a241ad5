/*
 * Query is a persisted data-service object that keeps its search criteria as XML text in
 * XmlEncodedCriteria and decodes it on demand into a QueryExpression, held in _expression.
 * deserializeQuery decides when to decode again, by comparing LastModifiedTime with the moment of
 * the last decode, and after each successful decode it copies the expression's target type and
 * fetcher fields back onto the object. Read-only views such as WhereClause, WhereArgs, Content,
 * QueryTypes and IsPromptRequired all go through that cache. The QueryExpression setter and the
 * Change* methods write edits back by encoding the expression to XML again. Validate checks the
 * name, timeout, target type and criteria layout, and Delete first clears references from dynamic
 * views, exports and reports. The static CreateQuery methods build a new, unsaved Query from any
 * data fetcher reference.
 */
using System;
using System.Text;
using System.Collections;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml;
using System.Drawing;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Objects.Properties;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.LogMessageFormats;

namespace LanneDex.CrossFire.Common.Objects
{
    [
    PredefinedIdImportHelper,
    ClassDescription(typeof(Query), "QueryDescription"),
    PersistentClass("Query", false),
    Guid("70c94ee8-4a3e-4fb5-8a74-cf52b39a2fa4"),
    LookUpID("QueryTargetTypeObject", "QueryTargetType", false),
    UserSelectable(UserSelectableParams.False),
    DefaultSelectionColumns("Name,QueryTargetTypeObject,Description", "QueryTargetTypeObject"),
    DataContract(Namespace = "LanneDex.CrossFire.Common.Objects"),
    LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name"),
    ]
    public class Query : DataServiceObject, IDataFetcherReference, IQuery   
    {
        /// <summary>
        /// Decoded form of XmlEncodedCriteria. It is null until the first decode, and it is reset
        /// to null by the QueryExpression setter so that the next read decodes the newly stored
        /// XML.
        /// </summary>
        private QueryExpression _expression;
        /// <summary>
        /// A data-contract field rather than a persistent property, so its value goes with the
        /// serialized object but is not stored through the property indexer like the other fields.
        /// </summary>
        [DataMember]
        private bool _promptForQuery;

        /// <summary>
        /// Builds a name by filling the QueryInstantName resource format with two values: the
        /// translated name of the reference's primary object type, and the label the query service
        /// gives the fetcher.
        /// </summary>
        public static string DefaultQueryName(IDataFetcherReference fetcherReference)
        {
            IDataQueryService qs = new DataQueryService();
            // The type is looked up by name in TypeManager, so PrimaryObjectType must be a name
            // that TypeManager knows.
            Type t = TypeManager.Instance[fetcherReference.PrimaryObjectType];
            string format = Resources.QueryInstantName;
            string name = String.Format(format,
                                        CoreUtilities.GetTranslatedNameFromType(t),
                                        qs.GetFetcherLabel(fetcherReference));
            return name;
        }

        public static IQuery CreateQuery(IDataFetcherReference fetcherReference)
        {
            // Uses the generated default name. A reference that is already a query is passed
            // through by the overload below.
            return CreateQuery(DefaultQueryName(fetcherReference), fetcherReference);
        }

        public static IQuery CreateQuery(string queryName,
                                         IDataFetcherReference fetcherReference)
        {
            // A reference that is already an IQuery is returned as it is. In that case queryName
            // is ignored and nothing on the query is changed.
            IQuery query = fetcherReference as IQuery;
            if (query == null)
            {
                // Creation goes through the client/server connection, so the object starts as a
                // new, unsaved Query. When the result is not an IQuery, null is returned.
                query = ClientServerConnection.Instance.CreateObject(typeof(Query)) as IQuery;
                if (query != null)
                {
                    query.Name = queryName;
                    
                    // setup reference for this query
                    query.QueryTargetType = fetcherReference.PrimaryObjectType;
                    query.DataFetcherType = fetcherReference.DataFetcherType;
                    // The tag is copied only when it is a string. For any other tag type the `as`
                    // cast gives null.
                    query.DataFetcherTag  = fetcherReference.DataFetcherTag as string;
                    query.AllowEditAtRuntime = true;
                    // New queries are editable at runtime and prompt for input by default.
                    query.PromptForQuery = true;
                    
                    if (fetcherReference is QueryExpression)
                    {
                        // Assigning the expression also overwrites QueryTargetType,
                        // DataFetcherType and DataFetcherTag with the expression's own values,
                        // replacing the three set just above.
                        query.QueryExpression = (QueryExpression)fetcherReference;
                    }

                    // Every query created here is placed in the proxy application server's default
                    // partition.
                    query.PartitionID = RouterUtilities.ProxyApplicationServer.DefaultPartitionId;
                }
            }
            return query;
        }

        [
        Configurable(ConfigurableParams.Export),
        Configurable(ConfigurableParams.ExportEnumsAsExternalIdString),
        ToolTipText(typeof(Query), "QueryEncodedCriteriaToolTipText"),
        NoAuditDetail(NoAuditDetailAttributeOptions.Post),
        ]
        public virtual byte[] EncodedCriteria
        {
            // Write-only entry point for criteria given as bytes. The bytes are read as UTF-8 XML
            // text.
            set
            {
                // A null array, or one of seven bytes or fewer, is ignored and leaves the current
                // criteria unchanged. For example, an 8-byte array is decoded, while a 7-byte
                // array is dropped.
                if (value != null && value.Length > 7)
                {
                    this.XmlEncodedCriteria = Encoding.UTF8.GetString(value);
                }
            }
        }

        /// <summary>
        /// An object with no stored name shows as the empty string, because Name never returns
        /// null.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Copies the query definition fields to another IQuery and then lets the base class copy
        /// the rest. The target must be an IQuery, or a validation-failure exception is thrown.
        /// </summary>
        public override void CopyTo(IDataServiceObject newObject)
        {
            IQuery queryObject = newObject as IQuery;
            if (queryObject == null)
            {
                DataServiceException e = new DataServiceException("InvalidCopyToObject", typeof(DynamicView));
                e.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                throw e;
            }
            // The criteria are copied as XML text, not as the decoded expression. The target
            // decodes its own copy the first time it is read.
            queryObject.XmlEncodedCriteria = this.XmlEncodedCriteria;
            queryObject.QueryTargetType = this.QueryTargetType;
            queryObject.Description = this.Description;
            queryObject.DataFetcherTag = this.DataFetcherTag;
            queryObject.DataFetcherType = this.DataFetcherType;
            queryObject.QueryTimeout = this.QueryTimeout;
            queryObject.AllowEditAtRuntime = this.AllowEditAtRuntime;
            queryObject.ApplyCriteriaToChildTables = this.ApplyCriteriaToChildTables;
            base.CopyTo(newObject);
        }

        /// <summary>
        /// Runs the checks below in order, and the first one that fails throws a
        /// DataServiceException with reason ValidationFailure. A negative timeout is the only value
        /// that is corrected rather than rejected.
        /// </summary>
        protected override void Validate()
        {
            string errCode;
            if (string.IsNullOrEmpty(Name))
            {
                DataServiceException e = new DataServiceException("BlankNameField", typeof(DynamicView));
                e.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                throw e;
            }

            //ensure that if the query is LocalOnly, the server doesn't overwrite it on the next sync.
            AppServerValidationHelper.ValidateLocalOnlyObject(this);

            // An unset timeout reads as Int32.MinValue, so this check also turns it into 0. The
            // allowed range is 0 to 60, matching the range attribute on QueryTimeout.
            if (this.QueryTimeout < 0)
            {
                this.QueryTimeout = 0;
            }
            else if (this.QueryTimeout > 60)
            {
                DataServiceException e = new DataServiceException("InvalidQueryTimeout", typeof(DynamicView));
                e.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                throw e;
            }
            
            // The target type is checked before the criteria are decoded. What is checked is the
            // stored type name, which must resolve in TypeManager.
            string qt = this.QueryTargetType;
            if (string.IsNullOrEmpty(qt) ||
                TypeManager.Instance[qt] == null)
            {
                DataServiceException e = new DataServiceException("InvalidQueryTargetType", typeof(DynamicView));
                e.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                throw e;
            }
            
            // Decoding here may overwrite QueryTargetType and the fetcher fields with the values
            // carried in the XML.
            this.deserializeQuery();

            // A query must carry at least one criterion. Empty XML, XML that cannot be decoded, or
            // an empty expression all fail here.
            if (this._expression == null || this._expression.IsEmpty)
            {
                DataServiceException e = new DataServiceException("NoQueryCriteria", typeof(DynamicView));
                e.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                throw e;
            }
            
            // valueNeeded is true at the start and again after each group begin. It marks the
            // point where a criterion may leave its connecting CriteriaOperator as None.
            bool valueNeeded = true;
            // Example trace. [A(None), B(And)] passes: A clears valueNeeded and B has a connector.
            // [A(None), B(None)] fails: B has no connector while valueNeeded is false, so errCode
            // becomes "CriteriaOp", and because B is a plain criterion the check below throws.
            foreach (CriteriaExpression ce in this._expression.Criteria)
            {
                errCode = "";
                if (ce.CriteriaOperator == CriteriaOperator.None)
                {
                    // A group end may have no connector at any point. A group begin that gets
                    // "CriteriaOp" is not rejected, because the throw only happens in the
                    // plain-criterion branch.
                    if (!valueNeeded &&
                         !ce.GroupEnd)
                    {
                        errCode = "CriteriaOp";
                    }
                    else
                    {
                        valueNeeded = false;
                    }
                }
                // Only plain criteria, those that neither begin nor end a group, must name a
                // table, a field and an operator.
                if (!ce.GroupBegin && !ce.GroupEnd)
                {
                    if (ce.TableName == null)
                    {
                        errCode = "Table";
                    }
                    else if (ce.FieldName == null)
                    {
                        errCode = "Field";
                    }
                    else if (ce.Operator == QueryOperator.Undefined)
                    {
                        errCode = "Operator";
                    }
                    else if (ce.Operand == null &&
                        !ce.Required)
                    {
                        errCode = "Operand";
                    }
                    // Also throws when the only problem found was the "CriteriaOp" error set
                    // above. The error codes themselves are not placed in the exception.
                    if (errCode.Length > 0)
                    {
                        DataServiceException e = new DataServiceException("InvalidQueryCriteria", typeof(DynamicView));
                        e.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                        throw e;
                    }
                }
                else if (ce.GroupBegin)
                {
                    valueNeeded = true;
                }
            }
        }
        /// <summary>
        /// Before the query itself is deleted, every dynamic view, export and report that points at
        /// this query's ObjectID has its link set to 0. Each of those objects is added to this
        /// object's Container, and only then does base.Delete run.
        /// </summary>
        protected override void Delete()
        {
            string whereClause = "DataQualifier = ? ";
            // whereArgs is reused by all three lookups. whereClause is reused by the export lookup
            // and the report lookup.
            object[] whereArgs = { this.ObjectID };
            IDataServiceCollection col;
            col = ClientServerConnection.Instance.FindCollection(typeof(DynamicView), whereClause, whereArgs) as IDataServiceCollection;
            if (col != null)
            {
                foreach (DynamicView dv in col)
                {
                    dv.DataQualifier = 0;
                    this.Container.Add(dv);
                }
                // Each collection is disposed once its items have been handled. A lookup that
                // returns null is skipped.
                col.Dispose();
            }

            whereClause = "PredefinedQueryID = ?";
            col = ClientServerConnection.Instance.FindCollection(typeof(Export), whereClause, whereArgs) as IDataServiceCollection;
            if (col != null)
            {
                foreach (Export export in col)
                {
                    export.PredefinedQueryID = 0;
                    this.Container.Add(export);
                }
                col.Dispose();
            }

            IDataServiceCollection report;
            report = ClientServerConnection.Instance.FindCollection(typeof(Report), whereClause, whereArgs) as IDataServiceCollection;
            if (report != null)
            {
                foreach (Report rep in report)
                {
                    rep.PredefinedQueryID = 0;
                    this.Container.Add(rep);
                }
                report.Dispose();
            }
            base.Delete();
        }

        /// <summary>
        /// Field-level audit entries for a change replace ID values with readable names before the
        /// base class builds the audit record. Any other message type goes to the base unchanged.
        /// </summary>
        protected override object[] ObjectAuditInfo(
            string messageType,
            PropertyChangedEventArgs[] args,
            Hashtable             noAuditDetailList,
            Hashtable             auditProperties,
            bool enableFieldAudit,
            bool enableNoDetailAudit,
            object reserved)
        {
            if (enableFieldAudit)
            {
                // Conversion needs both the changed-property arguments and the audit property
                // table. args is passed by ref, so the converted array replaces the caller's
                // array.
                if (messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
                {
                    LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
                }
            }
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }

        /// <summary>
        /// Specify that input is required for evaluating an instance of this Query object
        /// </summary>
        public bool PromptForQuery
        {
            get
            {
                // Not connected to the criteria: the flag is only stored and returned.
                // IsPromptRequired works it out from the expression instead.
                return this._promptForQuery;
            }
            set
            {
                this._promptForQuery = value;
            }
        }
        /// <summary>
        /// Get a "(Field Displayname Operator Operand)" form of the criteria string.
        /// </summary>
        public string WhereClause
        {
            get
            {
                // When decoding does not produce an expression, the empty string is returned
                // instead of a clause.
                if (!this.deserializeQuery())
                {
                    return "";
                }
                return this._expression.WhereClause;
            }
        }

        /// <summary>
        /// Get a list of values that will be used in the query operation when this object
        /// is used by a data fetcher.
        /// </summary>
        public ArrayList WhereArgs
        {
            get
            {
                // Returns null when decoding does not produce an expression, so callers must
                // handle a null list.
                if (!this.deserializeQuery())
                {
                    return null;
                }
                return this._expression.WhereArgs;
            }
        }
        
        /// <summary>
        /// Get a string representation of the criteria.
        /// </summary>
        public string Content
        {
            // Replaces each '?' placeholder in WhereClause with the matching argument's text, in
            // order. Example: "(Name = ?) AND (Age > ?)" with arguments ["x", 5] becomes "(Name =
            // x) AND (Age > 5)".
            get
            {
                string result = this.WhereClause;
                ArrayList args = this.WhereArgs;
                int argIndex = 0;
                int replaceIndex;
                // The loop runs only while a '?' is found at a position above zero. When decoding
                // fails, WhereClause is "", IndexOf returns -1, and the loop stops before the null
                // args is read. Extra placeholders beyond the number of arguments are left as they
                // are.
                while ((replaceIndex = result.IndexOf('?')) > 0 && argIndex < args.Count)
                {
                    object arg = args[argIndex++];

                    if (arg is DateTime)
                    {
                        DateTime dt = (DateTime)arg;
                        // UTC arguments are shown in local time. Other DateTime kinds are shown as
                        // they are.
                        if (dt.Kind == DateTimeKind.Utc)
                        {
                            arg = dt.ToLocalTime();
                        }
                    }
                    
                    result = result.Remove(replaceIndex, 1);
                    // A null argument leaves an empty gap where the '?' was.
                    result = result.Insert(replaceIndex, arg != null ? arg.ToString() : "");
                }
                return result;
            }
        }

        public QueryExpression QueryExpression
        {
            get
            {
                // Decodes again if the stored XML is newer than the cache. The value returned can
                // be null when there is no criteria XML or it cannot be decoded.
                this.deserializeQuery();
                return this._expression;
            }
            set
            {
                // Clearing the cache forces the next read to decode the XML written on the next
                // line, rather than returning the object that was passed in.
                this._expression = null;
                this.XmlEncodedCriteria = QueryExpression.XmlEncode(value);
                // value is dereferenced here, so it must not be null. Setting the expression also
                // moves its target type and fetcher fields onto the query.
                this.QueryTargetType = value.PrimaryQueryType;
                this.DataFetcherType = value.DataFetcherType;
                this.DataFetcherTag = value.DataFetcherTag as string;
            }
        }

        /// <summary>
        /// Check if query has intrinsic "holes" for users to specify values
        /// </summary>
        public bool IsPromptRequired()
        {
            // Works out whether the user must supply values. A saved, unchanged query with empty
            // criteria needs prompting. So does any query whose expression reports one or more
            // criteria counted by GetCriteriaCount(true). Example: a modified query with an empty
            // expression gives false.
            bool prompt = this.State == ObjectState.Unchanged;
            this.deserializeQuery();
            // With no decoded expression, the answer depends only on whether the object is
            // unchanged.
            if (this._expression != null)
            {
                prompt = (prompt && this._expression.IsEmpty) ||
                          this._expression.GetCriteriaCount(true) > 0;
            }
            return prompt;
        }

        /// <summary>
        /// Get data fetchers that require type to construct a data query result
        /// </summary>
        public Type[] QueryTypes
        {
            get
            {
                // Null is returned when there is no decoded expression.
                Type[] types = null;
                this.deserializeQuery();
                if (this._expression != null)
                {
                    types = this._expression.QueryTypes;
                }
                return types;
            }
        }

        [
        NoAuditDetail(NoAuditDetailAttributeOptions.Delete | NoAuditDetailAttributeOptions.Put),
        PropertyCacheEnabled("QueryTargetType"),
        ToolTipText(typeof(Query), "QueryQueryTargetTypeToolTipText"),
        UserSelectable(UserSelectableParams.ReadOnly),
        UserInterfaceProperty(QuickSearch=false, ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl"),
        Configurable(ConfigurableParams.ExportAsInternalString),    // Link type must be interpreted by client
        ]
        public ObjectKey QueryTargetTypeObject
        {
            // Stores the key's class type as its full type name. A null key, or a key with no
            // class type, clears the target type to "".
            set
            {
                if (value != null && value.ClassType != null)
                {
                    this.QueryTargetType = value.ClassType.FullName;
                }
                else
                {
                    this.QueryTargetType = "";
                }
            }
            get
            {
                // No key is produced while no target type is stored. Otherwise the key holds the
                // type looked up in TypeManager, which may be null for an unknown name, with a
                // value of 0.
                if (string.IsNullOrEmpty(this.QueryTargetType))
                {
                    return null;
                }
                return new ObjectKey(TypeManager.Instance[this.QueryTargetType], 0);
            }
        }
        /// <summary>
        /// Sets or returns a PartitionId as an ObjectKey.
        /// </summary>
        [
        UserSelectable(UserSelectableParams.ReadOnly),
        UserInterfaceProperty(QuickSearch=false, ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl"),
        NoAuditDetail(NoAuditDetailAttributeOptions.Delete | NoAuditDetailAttributeOptions.Put),
        ToolTipText(typeof(Query), "PartitionToolTipText"),
        PropertyCacheEnabled("PartitionID"),
        Configurable(ConfigurableParams.ImportRequired),
        ]
        public ObjectKey PartitionKey
        {
            get
            {
                // Any id below 1, including the Int32.MinValue that an unset field reads as, is
                // shown as a partition key with value 0.
                if (this.PartitionID < 1)
                {
                    return new ObjectKey(typeof(Partition), 0);
                }
                return new ObjectKey(typeof(Partition), this.PartitionID);
            }
            set
            {
                // A null key, or one with no first value, falls back to the application server's
                // default partition id. Otherwise the first key value must be an int, because of
                // the cast.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    this.PartitionID = TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                    return;
                }
                this.PartitionID = (int)value.Values[0];
            }
        }

        /// <summary>
        /// Keeps _expression in step with XmlEncodedCriteria. The XML is decoded again when nothing
        /// has been decoded yet, or when LastModifiedTime (stored in UTC, compared in local time)
        /// is later than the moment of the last decode. The method returns true when the cache is
        /// current or a new decode succeeded, and false when the XML is empty or decodes to null.
        /// </summary>
        private bool deserializeQuery()
        {
            bool cacheHit = true;
            if (this._expression == null || this._lastModified < this.LastModifiedTime.ToLocalTime())
            {
                cacheHit = false;
                // The timestamp is recorded before decoding. A failed decode is therefore not
                // retried until LastModifiedTime moves forward again.
                this._lastModified = this.LastModifiedTime.ToLocalTime();
                // With empty XML the previous _expression is left in place, and the method reports
                // false.
                if (this.XmlEncodedCriteria != null &&
                    this.XmlEncodedCriteria.Length > 0)
                {
                    this._expression = QueryExpression.XmlDecode(this.XmlEncodedCriteria);
                    if (this._expression != null)
                    {
                        // A decoded expression is authoritative for the target type and fetcher
                        // fields. Those are overwritten on every successful decode.
                        this.QueryTargetType = this._expression.PrimaryQueryType;
                        this.DataFetcherType = this._expression.DataFetcherType;
                        this.DataFetcherTag = this._expression.DataFetcherTag as string;
                        cacheHit = true;
                    }
                }
            }
            return cacheHit;
        }
        #region IFetcherReference Members

        /// <summary>
        /// The fetcher-reference view of a query is its persisted target type and fetcher fields,
        /// so a Query can be passed wherever a data fetcher reference is expected.
        /// </summary>
        string IDataFetcherReference.PrimaryObjectType
        {
            get { return this.QueryTargetType; }
        }

        string IDataFetcherReference.DataFetcherType
        {
            get { return this.DataFetcherType; }
        }

        object IDataFetcherReference.DataFetcherTag
        {
            get { return this.DataFetcherTag; }
        }

        #endregion
        /// <summary>
        /// Starts at the time the object is constructed. A stored LastModifiedTime later than that
        /// triggers a decode even when an expression is already cached.
        /// </summary>
        private DateTime _lastModified = DateTime.Now;
        /// <summary>
        /// Moves the query to a new target type. Criteria whose CriteriaType equals the old target
        /// type name get both TableName and CriteriaType set to the new full type name, and the
        /// result is written back as XML. It needs criteria that can be decoded, because
        /// query.Criteria is read without a null check, and it always returns true.
        /// </summary>
        public bool ChangeQueryTargetType(System.Type newType)
        {
            string old_type = this.QueryTargetType;
            // QueryTargetType is set before QueryExpression is read. A decode triggered by that
            // read copies PrimaryQueryType back over it, which is why it is set again, and
            // PrimaryQueryType is also set on the expression, below.
            this.QueryTargetType = newType.FullName;

            LanneDex.CrossFire.Common.Shared.QueryExpression query = this.QueryExpression;
            LanneDex.CrossFire.Common.Shared.CriteriaExpression[] criteria = query.Criteria;

            string name_space = newType.FullName;
            query.PrimaryQueryType = newType.FullName;
            this.QueryTargetType = newType.FullName;
            // Only plain criteria are rewritten. Group markers carry no type, and criteria of
            // other types keep their table and type.
            foreach (LanneDex.CrossFire.Common.Shared.CriteriaExpression ce in criteria)
            {
                if (!ce.GroupBegin && !ce.GroupEnd)
                {
                    //user may have increased the lenght of the tablename description which wont match with the criteriatype because of appended action id
                    if (ce.CriteriaType == old_type)
                    {
                        ce.TableName = name_space;
                        ce.CriteriaType = name_space; 
                    }
                }
            }
            
            // Writing the XML back is what makes the change persist. Editing the decoded criteria
            // alone would be lost at the next decode.
            this.XmlEncodedCriteria = QueryExpression.XmlEncode(query);
            return true;
        }

        /// <summary>
        /// Does the same as ChangeQueryTargetType, but for DataFetcherTag. The old tag is read
        /// before it is replaced, and criteria typed with that old tag are moved to the new type
        /// name. Always returns true.
        /// </summary>
        public bool ChangeQuerySubType(Type newType)
        {
            string old_type = this.DataFetcherTag;//query is been saved as xml qtype so if we have change qttype name we have to reflect that.

            this.DataFetcherTag = newType.FullName;
            // Reading QueryExpression may decode the XML and copy the stored tag back over the
            // value just set. The tag is assigned again below, after the expression has been
            // updated, so the new value stays.
            LanneDex.CrossFire.Common.Shared.QueryExpression query = this.QueryExpression;
            LanneDex.CrossFire.Common.Shared.CriteriaExpression[] criteria = query.Criteria;

            string name_space = newType.FullName;
            query.DataFetcherTag = newType.FullName;
            this.DataFetcherTag = newType.FullName;

            foreach (LanneDex.CrossFire.Common.Shared.CriteriaExpression ce in criteria)
            {
                if (!ce.GroupBegin && !ce.GroupEnd)
                {
                    //user may have increased the lenght of the tablename description which wont match with the criteriatype because of appended action id
                    if (ce.CriteriaType == old_type)
                    {
                        ce.TableName = name_space;
                        ce.CriteriaType = name_space;
                    }
                }
            }

            this.XmlEncodedCriteria = QueryExpression.XmlEncode(query);
            return true;
        }

        /// <summary>
        /// Moves criteria from oldType to newType. A criterion whose table name is just its type is
        /// renamed outright. A table name in the form "Type*Suffix" takes the new type and keeps
        /// the "*Suffix" part only when keepPostFix is true. Returns true when any criterion had
        /// the old type.
        /// </summary>
        public bool ChangeCriteriaType(System.Type oldType, System.Type newType, bool keepPostFix)
        {
            bool result = false;
            LanneDex.CrossFire.Common.Shared.QueryExpression query = this.QueryExpression;
            LanneDex.CrossFire.Common.Shared.CriteriaExpression[] criteria = query.Criteria;

            string old_type = oldType.FullName;
            string new_type = newType.FullName;

            foreach (LanneDex.CrossFire.Common.Shared.CriteriaExpression ce in criteria)
            {
                if (!ce.GroupBegin && !ce.GroupEnd)
                {       
                    if (ce.CriteriaType == old_type)
                    {                       
                        result = true;

                        // Example: with old "A.Old" and new "A.New", a table "A.Old" becomes
                        // "A.New", and a table "A.Old*Notes" becomes "A.New*Notes" when
                        // keepPostFix is true, or "A.New" when it is false.
                        if(ce.TableName == ce.CriteriaType)
                        { 
                            ce.CriteriaType = new_type;
                            ce.TableName = new_type;
                        }//custom column are created with with <typenamespace>*datadescriptorname
                        else
                        {                                                       
                            int index = ce.TableName.IndexOf('*');
                            string rest = "";

                            // When the table name differs from the type and contains no '*', the
                            // criterion is left unchanged, but it still counts toward the true
                            // result.
                            if (index > -1)
                            {
                                rest= ce.TableName.Substring(index);

                                if (keepPostFix)
                                {                        
                                    ce.TableName = new_type + rest;
                                }
                                else
                                {
                                    ce.TableName = new_type;                                
                                }
                                ce.CriteriaType = new_type;                         
                            }
                        }
                    }
                }
            }

            // The XML is written again only when something matched, so an unmatched call does not
            // touch XmlEncodedCriteria.
            if (result)
            {
                this.XmlEncodedCriteria = QueryExpression.XmlEncode(query);
            }
            return result;
        }

        /// <summary>
        /// Returns false at the first plain criterion typed as baseType whose field has no column
        /// under the classType table in this query's data descriptor. Returns true when every such
        /// field resolves. The descriptor is built from this query acting as its own fetcher
        /// reference.
        /// </summary>
        public bool CheckTypeForInvalidProperties(Type baseType, Type classType)
        {
            LanneDex.CrossFire.Common.Shared.QueryExpression query = this.QueryExpression;
            LanneDex.CrossFire.Common.Shared.CriteriaExpression[] criteria = query.Criteria;

            DataQueryService qs = new DataQueryService();
            LanneDex.CrossFire.Common.Shared.DataDescriptor typeDs = qs.CreateDescriptor(this);                   
            foreach (LanneDex.CrossFire.Common.Shared.CriteriaExpression ce in criteria)
            {

                if (!ce.GroupBegin && !ce.GroupEnd)
                {
                    if (ce.CriteriaType == baseType.FullName)
                    {
                        string val = ce.FieldName;
                        LanneDex.CrossFire.Common.Shared.ExtendedDataColumn edc = typeDs.GetColumn(classType.FullName, val);  
                        
                        if (edc == null)
                        {
                            return false;
                        }
                    }
                }
            }                        
            return true;
        }

        /// <summary>
        /// Builds a readable report of criteria that no longer resolve. Fields are listed by
        /// translated name, and tables by translated display name wrapped in the InvalidTables
        /// resource format. When both kinds exist the result is "fields -- tables", for example
        /// "Status, Owner -- &lt;formatted tables&gt;". Returns null when nothing is invalid, or
        /// when the target type or the expression is missing.
        /// </summary>
        public string GetInvalidProperties()
        {
            string properties = null;
            string tables = null;
            int propCounter = 0; int tableCounter = 0;
            Type qttype = TypeManager.Instance[this.QueryTargetType];

            DataQueryService qs = new DataQueryService();

            LanneDex.CrossFire.Common.Shared.DataDescriptor childDs = null;
            LanneDex.CrossFire.Common.Shared.DataDescriptor typeDs = qs.CreateDescriptor(this);

            LanneDex.CrossFire.Common.Shared.QueryExpression query = this.QueryExpression;
            if (qttype != null && query != null)
            {
                LanneDex.CrossFire.Common.Shared.CriteriaExpression[] criteria = query.Criteria;

                foreach (LanneDex.CrossFire.Common.Shared.CriteriaExpression ce in criteria)
                {
                    if (!ce.GroupBegin && !ce.GroupEnd)
                    {
                        Type ct = TypeManager.Instance[ce.CriteriaType];                            
                        string displayName = null;

                        // The table is looked up first by TableName in the query's own descriptor.
                        // If that fails, it is looked up by CriteriaType in a default descriptor
                        // for the sub-table type derived from DataFetcherTag.
                        LanneDex.CrossFire.Common.Shared.ExtendedDataTable table = typeDs.GetTable(ce.TableName);
                        if (table == null)
                        {
                            Type subTableType = this.GetSubTable();
                            if (subTableType != null)
                            {
                                childDs = qs.CreateDefaultDescriptor(subTableType);
                                table = childDs.GetTable(ce.CriteriaType);
                            }
                        }
                        else
                        {
                            // childDs carries over between loop passes. It is set here, or in the
                            // sub-table branch, before it is used for the column lookup below.
                            childDs = typeDs;
                        }

                        // A table that cannot be found in either descriptor is reported by the
                        // criterion type's short name. If that type is unknown, the raw table name
                        // is used instead.
                        if (table == null)
                        {
                           if (ct != null)
                           {
                                displayName = ct.Name;
                           }
                           else
                           {
                                displayName = ce.TableName;
                           }

                            string displayStr = CoreUtilities.GetTranslatedStringFromResourceId(ct, displayName);

                            // The first table name starts the list, and every later one is
                            // appended after a comma.
                            if (tableCounter++ == 0)
                            {
                                tables = displayStr;                                
                            }
                            else  //add another table name to the list
                            {
                                tables = String.Format("{0}, {1}", tables, displayStr);
                            }       
                        }

                        if (table != null)
                        {
                            string fnStr = ce.FieldName;

                            if (childDs == null)
                            {
                                childDs = qs.CreateDefaultDescriptor(ct);
                            }

                            LanneDex.CrossFire.Common.Shared.ExtendedDataColumn edc = 
                                childDs.GetColumn(table.Table.TableName, fnStr);

                            if (edc != null)
                            {
                                // if has special char then the field was looked up, but do nothing
                                if (edc.Column.ColumnName != fnStr)
                                {
                                    edc = null;
                                }
                            }

                            if (edc == null)
                            {
                                string translatedStr = CoreUtilities.GetTranslatedStringFromResourceId(ct, fnStr);
                                string qualifiedTranslatedStr = fnStr;
                                
                                if (ce.CriteriaType != qttype.FullName) //fully qualify the field name
                                {
                                    qualifiedTranslatedStr = ct.Name + "." + translatedStr;
                                }

                                // The first property name starts the list, and every later one is
                                // appended after a comma.
                                if (propCounter++ == 0)
                                {
                                    properties = translatedStr;                                
                                }
                                else  //add another property name to the list
                                {
                                    properties = String.Format("{0}, {1}", properties, translatedStr);
                                }
                            }
                        }
                    }
                }
            }
            // Only the table list is wrapped in the resource format. The property list is returned
            // as plain comma-separated text.
            if (tables != null)
            {
                string format = Resources.InvalidTables;
                tables = String.Format(format, tables);
            }
            
            if (tables == null)
                return properties;
            else if (properties == null)
                return tables;
            else
				properties = properties + " -- " + tables;

            return properties;
        }

        /// <summary>
        /// Returns false when any criterion refers to a column that the target type's default
        /// descriptor marks as no-access. When removeEmptyPropmpts is true, plain no-access
        /// criteria with no operand are removed first and the trimmed expression is stored, so only
        /// filled-in no-access criteria then cause false. With no expression it returns true.
        /// </summary>
        public bool CheckNoAccessUdfFileds(bool removeEmptyPropmpts)
        {
            bool allVisible = true;

            LanneDex.CrossFire.Common.Shared.QueryExpression query = this.QueryExpression;

            if (query == null)
            {
                return allVisible;
            }

            LanneDex.CrossFire.Common.Shared.CriteriaExpression[] criteria = query.Criteria;
            Type type = TypeManager.Instance[this.QueryTargetType];

            DataQueryService qs = new DataQueryService();
            LanneDex.CrossFire.Common.Shared.DataDescriptor queryTypeDescriptor = qs.CreateDefaultDescriptor(type);

            if (removeEmptyPropmpts)
            {
                // The predicate picks which criteria RemoveCriteria drops. Group markers and
                // criteria that already hold an operand are kept.
                query.Criteria = LanneDex.CrossFire.Common.Shared.QueryExpression.RemoveCriteria(query.Criteria, ce =>
                {
                    var edc = queryTypeDescriptor.GetColumn(ce.TableName, ce.FieldName);

                    return
                        !ce.GroupBegin &&
                        !ce.GroupEnd &&
                        ce.Operand == null &&
                        edc != null &&
                        edc.IsNoAccess;
                })
                .ToArray();

                // Stored through the QueryExpression setter, which encodes the trimmed criteria
                // back to XML and resets the cache.
                this.QueryExpression = query;
            }

            // Group markers are also looked up here. Normally they resolve to no column and do not
            // affect the result.
            foreach (LanneDex.CrossFire.Common.Shared.CriteriaExpression ce in query.Criteria)
            {
                LanneDex.CrossFire.Common.Shared.ExtendedDataColumn edc = queryTypeDescriptor.GetColumn(ce.TableName, ce.FieldName);

                if (edc != null && queryTypeDescriptor.GetColumn(ce.TableName, ce.FieldName).IsNoAccess)
                {
                    allVisible = false;
                    break;
                }
            }

            return allVisible;
        }

        /// <summary>
        /// Resolves DataFetcherTag to a type, and maps Group to GroupMember, so that
        /// GetInvalidProperties looks for the child table in the member type's descriptor. Returns
        /// null when no tag is stored.
        /// </summary>
        private Type GetSubTable()
        {
            if (string.IsNullOrEmpty(this.DataFetcherTag))
            {
                return null;
            }
            Type t = TypeManager.Instance[this.DataFetcherTag];
            if (t == typeof(Group))
            {
                t = typeof(GroupMember);
            }
            return t;
        }

        #region Implementation
        /// <summary>
        ///<para>Represents a Query object.</para>
        /// </summary>
        public Query() : base()
        {
        }


        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true,
            AutoGenerated = true, IsIndex = true),
        ControlIntegerRangeValidation(1,
        (long)Int32.MaxValue),
        ToolTipText(typeof(Query), "QueryObjectIDToolTipText")
        ]
        public virtual int ObjectID
        {
            // Read-only from this class. An unsaved object, with no stored id, reads as
            // Int32.MinValue.
            get
            {
                object val;
                val = this["ObjectID"];
                if ( val != null )
                {
                    return (Int32)val;
                }
                else
                {
                    return Int32.MinValue;
                }
            }
        }

        [PersistentProperty("Name", DbType.String, Nullable = false, Size = 200, IsIndex = true),
        UserSelectable(UserSelectableParams.False),
        UserInterfaceProperty(QuickSearch = true, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox"),
        ToolTipText(typeof(Query), "QueryNameToolTipText")
        ]
        public virtual string Name
        {
           // An unset name reads as "", which is what Validate rejects as a blank name.
           get 
           { 
              object val;
              val = this["Name"];
              if ( val != null )
              { 
                 return (string) val;
              }
              else 
              {
                 return "";
              }
           }
           set { this["Name"] = value; }
        }


        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false),
        UserSelectable(UserSelectableParams.False),
        UserInterfaceProperty(QuickSearch = false, ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBoxMultiLine"),
        ToolTipText(typeof(Query), "QueryDescriptionToolTipText")
        ]
        public virtual string Description
        {
           get 
           { 
              object val;
              val = this["Description"];
              if ( val != null )
              { 
                 return (string) val;
              }
              else 
              {
                 return "";
              }
           }
           set { this["Description"] = value; }
        }


        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = false),
        ToolTipText(typeof(Query), "QueryGUIDToolTipText")
        ]
        public virtual Guid GUID
        {
           // When no value has been stored, a fixed default Guid is returned instead of null.
           get 
           { 
              object val;
              val = this["GUID"];
              if ( val != null )
              { 
                 return (Guid) val;
              }
              else 
              {
                 return new Guid("00000000000000000000000000000000");
              }
           }
           set { this["GUID"] = value; }
        }


        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false),
        ControlIntegerRangeValidation(1,
        (long)Int32.MaxValue),
        Configurable(ConfigurableParams.NoAssociation),
        NoAuditDetail(NoAuditDetailAttributeOptions.Delete |
        NoAuditDetailAttributeOptions.Put),
        ToolTipText(typeof(Query), "QueryLastModifiedByIDToolTipText")
        ]
        public virtual int LastModifiedByID
        {
           // An unset value reads as Int32.MinValue.
           get 
           { 
              object val;
              val = this["LastModifiedByID"];
              if ( val != null )
              { 
                 return (Int32) val;
              }
              else 
              {
                  return Int32.MinValue;
              }
           }
           set { this["LastModifiedByID"] = value; }
        }


        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc),
        DynamicView(typeof(Query), DynamicViewColumnType.Searchable, DateTimeKind = DateTimeKind.Local),
        NoAuditDetail(NoAuditDetailAttributeOptions.Delete |
        NoAuditDetailAttributeOptions.Put),
        Configurable(ConfigurableParams.NoAssociation),
        ToolTipText(typeof(Query), "QueryLastModifiedTimeToolTipText")
        ]
        public virtual DateTime LastModifiedTime
        {
           // An unset value reads as the platform's minimum date. That value is also what
           // deserializeQuery compares against when nothing has been stored.
           get 
           { 
              object val;
              val = this["LastModifiedTime"];
              if ( val != null )
              { 
                 return (DateTime) val;
              }
              else 
              {
                  return ObjectDefinitions.PlatformValues.MinDate;
              }
           }
           set 
           {
               // Every value is converted to UTC before it is stored, so readers get UTC back.
               // deserializeQuery converts it to local time before comparing.
               value = value.ToUniversalTime();    // Always load and save this datettime as universal
               this["LastModifiedTime"] = value; 
           }
        }


        [PersistentProperty("QueryTargetType", DbType.String, Nullable = false, Size = 300, IsIndex = false),
        ToolTipText(typeof(Query), "QueryQueryTargetTypeToolTipText")
        ]
        public virtual string QueryTargetType
        {
           // An unset target type reads as "". QueryTargetTypeObject then returns null, and
           // Validate rejects it.
           get 
           { 
              object val;
              val = this["QueryTargetType"];
              if ( val != null )
              { 
                 return (string) val;
              }
              else 
              {
                 return "";
              }
           }
           set { this["QueryTargetType"] = value; }
        }

        [PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false),
        UserSelectable(UserSelectableParams.ReadOnly),
        UserInterfaceProperty(QuickSearch = true, ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox"),
        ToolTipText(typeof(Query), "QueryTemplateToolTipText")
        ]
        public virtual bool Template
        {
           get 
           { 
              object val;
              val = this["Template"];
              if ( val != null )
              { 
                 return (bool) val;
              }
              else 
              {
                  return false;
              }
           }
           set { this["Template"] = value; }
        }


        [PersistentProperty("DataFetcherTag", DbType.String, Size = 300, Nullable = true, IsIndex = false),
        ToolTipText(typeof(Query), "QueryDataFetcherTagToolTipText")
        ]
        public virtual string DataFetcherTag
        {
           // An unset tag reads as "", so GetSubTable finds no sub-table type.
           get 
           { 
              object val;
              val = this["DataFetcherTag"];
              if ( val != null )
              { 
                 return (string) val;
              }
              else 
              {
                 return "";
              }
           }
           set { this["DataFetcherTag"] = value; }
        }


        [PersistentProperty("DataFetcherType", DbType.String, Size = 300, Nullable = true, IsIndex = false),
        ToolTipText(typeof(Query), "QueryDataFetcherTypeToolTipText")
        ]
        public virtual string DataFetcherType
        {
           get 
           { 
              object val;
              val = this["DataFetcherType"];
              if ( val != null )
              { 
                 return (string) val;
              }
              else 
              {
                 return "";
              }
           }
           set { this["DataFetcherType"] = value; }
        }

        [PersistentProperty("AllowEditAtRuntime", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false),
        UserSelectable(UserSelectableParams.False),
        UserInterfaceProperty(QuickSearch = false, ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox"),
        ToolTipText(typeof(Query), "QueryAllowEditAtRuntimeToolTipText")
        ]
        public virtual bool AllowEditAtRuntime
        {
           get 
           { 
              object val;
              val = this["AllowEditAtRuntime"];
              if ( val != null )
              { 
                 return (bool) val;
              }
              else 
              {
                  return false;
              }
           }
           set { this["AllowEditAtRuntime"] = value; }
        }


        [PersistentProperty("Protected", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = 0),
        ToolTipText(typeof(Query), "QueryProtectedToolTipText")
        ]
        public virtual bool Protected
        {
           get 
           { 
              object val;
              val = this["Protected"];
              if ( val != null )
              { 
                 return (bool) val;
              }
              else 
              {
                  return false;
              }
           }
           set { this["Protected"] = value; }
        }


        [PersistentProperty("PartitionID", DbType.Int32, Nullable = false, IsIndex = false),
        ControlIntegerRangeValidation(Int32.MinValue,
        (long)Int32.MaxValue),
        Configurable(ConfigurableParams.NoAssociation),
        ToolTipText(typeof(Query), "QueryPartitionIDToolTipText")
        ]
        public virtual int PartitionID
        {
           // An unset partition reads as Int32.MinValue. PartitionKey shows any value below 1 as
           // 0.
           get 
           { 
              object val;
              val = this["PartitionID"];
              if ( val != null )
              { 
                 return (Int32) val;
              }
              else 
              {
                     return Int32.MinValue;
              }
           }
           set { this["PartitionID"] = value; }
        }


        [PersistentProperty("XMLEncodedCriteria", DbType.Xml, Nullable = true, IsIndex = false),
        NoAuditDetail(NoAuditDetailAttributeOptions.Post),
        ToolTipText(typeof(Query), "QueryXmlEncodedCriteriaToolTipText")
        ]
        public virtual string XmlEncodedCriteria
        {
           // Never returns null. An unset value reads as "", which deserializeQuery treats as
           // having no criteria.
           get 
           { 
              object val;
              val = this["XmlEncodedCriteria"];
              if ( val != null )
              { 
                 return (string) val;
              }
              else 
              {
                 return "";
              }
           }
           set { this["XmlEncodedCriteria"] = value; }
        }


        [PersistentProperty("SpecialEditingRequired", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = 0),
        ToolTipText(typeof(Query), "QuerySpecialEditingRequiredToolTipText")
        ]
        public virtual bool SpecialEditingRequired
        {
           get 
           { 
              object val;
              val = this["SpecialEditingRequired"];
              if ( val != null )
              { 
                 return (bool) val;
              }
              else 
              {
                  return false;
              }
           }
           set { this["SpecialEditingRequired"] = value; }
        }

        [PersistentProperty("QueryTimeout", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0),
        UserSelectable(UserSelectableParams.False),
        UserInterfaceProperty(QuickSearch = false, ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox"), 
        ControlIntegerRangeValidation(0,
        (long)60),
        ToolTipText(typeof(Query), "QueryQueryTimeoutToolTipText")
        ]
        public virtual int QueryTimeout
        {
           // An unset timeout reads as Int32.MinValue. Validate turns that, and any other negative
           // value, into 0.
           get 
           { 
              object val;
              val = this["QueryTimeout"];
              if ( val != null )
              { 
                 return (Int32) val;
              }
              else 
              {
                  return Int32.MinValue;
              }
           }
           set { this["QueryTimeout"] = value; }
        }
        [PersistentProperty("ApplyCriteriaToChildTables", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false),
        UserSelectable(UserSelectableParams.ReadOnly),
        UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox"),
        ToolTipText(typeof(Query), "QueryApplyCriteriaToChildTablesToolTipText")
        ]
        public virtual bool ApplyCriteriaToChildTables
        {
            // An unset value reads as false. CopyTo carries this flag over to copied queries.
            get
            {
                object val;
                val = this["ApplyCriteriaToChildTables"];
                if (val != null)
                {
                    return (bool)val;
                }
                else
                {
                    return false;
                }
            }
            set { this["ApplyCriteriaToChildTables"] = value; }
        }
        #endregion
    }

  
}
