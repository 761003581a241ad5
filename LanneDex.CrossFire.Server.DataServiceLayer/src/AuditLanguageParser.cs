using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;
using TORLEVO.Enterprise.Common.Audit;
using TORLEVO.Enterprise.Common.Services;
using System.Globalization;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    public class AuditLanguageParser : INaturalLanguageParserExtension
    {
        #region Member Variables
        CultureInfo _currentCulture;
        List<TypeTranslation> _auditMessageTypes;
        List<Type> _supportedTypes;
        #endregion

        #region Constructor
        public AuditLanguageParser()
        {
        }
        #endregion

        #region INaturalLanguageParserExtension implementation
        /// <summary>
        /// Must run before any parsing, because the list of audit types is built here and is null
        /// until then.
        /// </summary>
        public void Initialize(CultureInfo cultureInfo)
        {
            _currentCulture = cultureInfo;
            LoadAuditMessageTypes();
        }

        /// <summary>
        /// Each audit type is created through reflection with its non-public constructor, and its
        /// DisplayName is read in the current culture. A type that cannot be created, or has no
        /// such method, is silently left out of matching.
        /// </summary>
        private void LoadAuditMessageTypes()
        {
            _auditMessageTypes = new List<TypeTranslation>();
            Type[] allAuditMessageTypes = TypeManager.Instance.FindTypesByBase(typeof(AuditLogTypeBase));
            foreach (Type type in allAuditMessageTypes)
            {
                //Get translated name.
                try
                {
                    object auditMessageInstance = type.InvokeMember(null, System.Reflection.BindingFlags.CreateInstance |
                                                                          System.Reflection.BindingFlags.Instance |
                                                                          System.Reflection.BindingFlags.Public |
                                                                          System.Reflection.BindingFlags.NonPublic, null,
                                                                          null, null);
                    TypeTranslation tR = new TypeTranslation();
                    tR.type = type;
                    tR.name = (string)auditMessageInstance.GetType().InvokeMember("DisplayName",
                                                                  System.Reflection.BindingFlags.InvokeMethod |
                                                                  System.Reflection.BindingFlags.Instance |
                                                                  System.Reflection.BindingFlags.Public,
                                                                  null,
                                                                  auditMessageInstance,
                                                                  new object[] { _currentCulture });
                    _auditMessageTypes.Add(tR);
                }
                catch (Exception)
                {
                }



            }
        }

        public Type BuildRelationships(List<Type> possibleTypes, ObservableCollectionCriteria criteria)
        {
            //Check to see if the where clause is standard.
            IEnumerable<Type> unknownType = possibleTypes.Where((c) => c.IsAssignableFrom(TypesSupported[0]));

            // A search that names no audit type and is not already an audit search is left to the
            // normal parser. It returns the first possible type unchanged.
            if (unknownType.Count() == 0 && criteria.Location != ObservableCollectionCriteria.SearchType.Audit)
            {
                return possibleTypes[0];
            }

            //Appropriately change the criteria so that it is auditing specific.
            criteria.Location = ObservableCollectionCriteria.SearchType.Audit;
            // CoreAudit is moved to the front of the list. If the user never named it, its
            // translated name is put at the front of the where clause so the later type processing
            // sees it as the root.
            if(possibleTypes.Contains(typeof(CoreAudit)))
            {
                possibleTypes.Remove(typeof(CoreAudit));
            }
            else
            {
                criteria.WhereClause = criteria.WhereClause.Insert(0, string.Format("{0} ", CoreUtilities.GetTranslatedNameFromType(typeof(CoreAudit), _currentCulture).ToUpper(CultureInfo.InvariantCulture)));
            }
            possibleTypes.Insert(0, typeof(CoreAudit));
            Type type = possibleTypes[0];

            criteria.RootType = type;

            //Make sure that all the classes have the correct join foreign keys.
            criteria.PossibleTypes.Add(type);

            // The list is reprocessed after CoreAudit has been placed first. Only the types
            // returned here are given joins below.
            possibleTypes = NaturalLanguage.ProcessTypes(criteria, _currentCulture, false);
        
            ClassInfoHolder auditLogInfo = DataServiceEngine.Instance.GetClassInfo(typeof(CoreAudit));
            criteria.ForeignKeyList = new List<ForeignKey>();
            foreach (Type addtionalType in possibleTypes)
            {
                //Check to make sure this is not the CoreAudit type and that the object has a UUID.
                if (!addtionalType.Equals(typeof(CoreAudit)))
                {
                    //Get additional obects info
                    ClassInfoHolder objectInfo = DataServiceEngine.Instance.GetClassInfo(addtionalType);
                    //Determine if this object has a UUID
                    if (objectInfo.ProperyMap.ContainsKey("GUID"))
                    {
                        //This object has a UUID/GUID, so we can join to it.
                        //Add to possible types to create the proper joins
                        criteria.PossibleTypes.Add(addtionalType);
                        //Add a criteria to CoreAudit so that its relationship to the other object is included in the query.
                        //The second secondary object is actually the primary object.
                        criteria.ForeignKeyCriteria.Add(new CollectionCriteria(addtionalType, null));
                        //Create new foreign key relationship between the audit log and its second object id.
                        ForeignKey secondaryObjectKey = new ForeignKey();
                        secondaryObjectKey.LocalType = addtionalType;
                        secondaryObjectKey.LocalProperty = objectInfo.ProperyMap["GUID"].PropertyName;
                        secondaryObjectKey.LocalTable = objectInfo.Table;
                        secondaryObjectKey.LocalSchema = objectInfo.SchemaName;
                        secondaryObjectKey.LocalColumn = objectInfo.ProperyMap[secondaryObjectKey.LocalProperty].SourceColumn;
                        secondaryObjectKey.ForeignType = typeof(CoreAudit);
                        secondaryObjectKey.ForeignColumn = auditLogInfo.ProperyMap["SecondaryObjectIdentity"].SourceColumn;
                        secondaryObjectKey.ForeignProperty = auditLogInfo.ProperyMap["SecondaryObjectIdentity"].PropertyName;
                        secondaryObjectKey.ForeignTable = auditLogInfo.Table;
                        secondaryObjectKey.ForeignSchema = auditLogInfo.SchemaName;
                        criteria.ForeignKeyList.Add(secondaryObjectKey);
                        //Add a criteria to CoreAudit so that its relationship to the other object is included in the query.
                        //The primary object is actually the secondary object.
                        criteria.ForeignKeyCriteria.Add(new CollectionCriteria(addtionalType, null));
                        //Create new foreign key relationship between the audit log and its first object id.
                        ForeignKey primaryObjectKey = new ForeignKey();
                        primaryObjectKey.LocalType = addtionalType;
                        primaryObjectKey.LocalProperty = objectInfo.ProperyMap["GUID"].PropertyName;
                        primaryObjectKey.LocalTable = objectInfo.Table;
                        primaryObjectKey.LocalSchema = objectInfo.SchemaName;
                        primaryObjectKey.LocalColumn = objectInfo.ProperyMap[primaryObjectKey.LocalProperty].SourceColumn;
                        primaryObjectKey.ForeignType = typeof(CoreAudit);
                        primaryObjectKey.ForeignColumn = auditLogInfo.ProperyMap["PrimaryObjectIdentity"].SourceColumn;
                        primaryObjectKey.ForeignProperty = auditLogInfo.ProperyMap["PrimaryObjectIdentity"].PropertyName;
                        primaryObjectKey.ForeignTable = auditLogInfo.Table;
                        primaryObjectKey.ForeignSchema = auditLogInfo.SchemaName;
                        criteria.ForeignKeyList.Add(primaryObjectKey);
                        //If the given type is an operator also join it to the audit log.
                        if(addtionalType.Equals(typeof(CoreOperator)))
                        {
                            ForeignKey operatorKey = new ForeignKey();
                            operatorKey.LocalType = addtionalType;
                            operatorKey.LocalProperty = objectInfo.ProperyMap["GUID"].PropertyName;
                            operatorKey.LocalTable = objectInfo.Table;
                            operatorKey.LocalSchema = objectInfo.SchemaName;
                            operatorKey.LocalColumn = objectInfo.ProperyMap[secondaryObjectKey.LocalProperty].SourceColumn;
                            operatorKey.ForeignType = typeof(CoreAudit);
                            operatorKey.ForeignColumn = auditLogInfo.ProperyMap["OperatorIdentity"].SourceColumn;
                            operatorKey.ForeignProperty = auditLogInfo.ProperyMap["OperatorIdentity"].PropertyName;
                            operatorKey.ForeignTable = auditLogInfo.Table;
                            operatorKey.ForeignSchema = auditLogInfo.SchemaName;
                            criteria.ForeignKeyList.Add(operatorKey);
                        }
                    }
                }
            }

            //This is a audit search, always sort by date descending then the where clause can narrow the search result.
            criteria.Sort = "ServerUTC DESC";

            return typeof(CoreAudit);
        }

        //Audit language is supported internally so this method never gets called.
        public void ProcessArguments(ObservableCollectionCriteria criteria, List<ExpressionValue> expressionValues)
        {
        }

        /// <summary>
        /// Rewrites the matched audit event names in the where clause into change-type tokens plus
        /// expression values. It then turns date words into ServerUTC comparisons. The clause is
        /// changed as little as possible because the property parser runs on it afterwards.
        /// </summary>
        public void PreProcessArguments(ObservableCollectionCriteria criteria, List<ExpressionValue> expressionValues)
        {
            SortedList typeFullNameIndexes = new SortedList();

            //NOTE: Because this language component is initialized after the property types, it is important to do the least amount of
            //      extranious changes in this method because it could cause the property parser to not correctly process the where clause.
            var typeFullNameResults = _auditMessageTypes.Select(tR => new { tR, indexLocations = NaturalLanguage.AllIndexesOfString(tR.type.FullName.ToUpper(CultureInfo.InvariantCulture), criteria.WhereClause) })
                                                        .SelectMany(a => a.indexLocations, (a, indexLocation) => new { match = a, indexLocation })
                                                        .Where(a => a.match.indexLocations.Count() != 0)
                                                        .OrderByDescending(a => a.match.tR.type.FullName.Length)
                                                        .Select(a => new { typeResult = a.match.tR, nameAsItAppears = a.match.tR.type.FullName.ToUpper(CultureInfo.InvariantCulture), order = a.indexLocation });

            //The results of this query is a sorted list by order of the position in the where clause, if a child exists then
            //there will be duplicate keys where the parent and child are the same.
            var filteredList = typeFullNameResults.Where(item => typeFullNameResults.Where((c) => c.typeResult.type.Equals(item.typeResult.type) == false && c.typeResult.type.FullName.Contains(item.typeResult.type.FullName) && c.order.Equals(item.order)).Count() == 0);

            //Perform a search on the type names as they appear in the user presentable assurance language.
            var results = _auditMessageTypes.Select(tR => new { tR, indexLocations = NaturalLanguage.AllIndexesOfString(tR.name.ToUpper(CultureInfo.InvariantCulture), criteria.WhereClause) })
                                            .SelectMany(a => a.indexLocations, (a, indexLocation) => new { match = a, indexLocation })
                                            .Where(a => a.match.indexLocations.Count() != 0)
                                            .Where(a => filteredList.Where(c => c.typeResult.type.Equals(a.match.tR.type) || (a.indexLocation >= c.order && a.indexLocation < c.order + c.typeResult.type.FullName.Length)).Count() == 0)
                                            .Select(a => new { typeResult = a.match.tR, nameAsItAppears = a.match.tR.name, order = a.indexLocation })
                                            .OrderBy(c => c.order);

            // Full-name matches are merged back in, and the combined list is ordered by position
            // in the where clause. The two filters below compare entries by that position.
            results = results.Concat(typeFullNameResults).OrderBy(c => c.order);

            //Remove matches that are the base types of any of the matches that are left.
            var filteredByDerivation = results.Where((item) => results.Where((c) => item.order == c.order && c.typeResult.type.IsSubclassOf(item.typeResult.type)).Count() == 0);

            //Remove all ambiguous matches between actual type assemably qualified names and their assurance language names.
            //Where there are parts of the actual type assemably qualified name that are part of the assurance language names.
            var unambiguousResults = filteredByDerivation.Where((item) => filteredByDerivation.Where((c) => item.typeResult.type.Equals(c.typeResult.type) == false && (item.order >= c.order && item.order < c.order + c.nameAsItAppears.Length) && item.nameAsItAppears.Length < c.nameAsItAppears.Length).Count() == 0);

            foreach(var result in unambiguousResults)
            {
                // Builds one equality test on CoreAudit.EditOperation per matched event. The
                // event's short type name is parsed as an ObjectEditOperation member, so every
                // audit type must have a same-named enum value or Enum.Parse throws.
                string auditTypeWhereClause = String.Format("{0} = ?", "CoreAudit.EditOperation");
                ExpressionValue auditTypeExpression = new ExpressionValue(auditTypeWhereClause, Enum.Parse(typeof(ObjectEditOperation), result.typeResult.type.Name));
                string tokenTypeString = String.Format("{0} {1}{2}{3}", ChangeToAuditType, "<[EXP]>", auditTypeExpression.Id, "<[\\EXP]>");
                //NOTE the nameAsItAppears.ToUpper(CultureInfo.InvariantCulture). ToUpper in this case is same as the assurance language statement in the where clause. 
                criteria.WhereClause = criteria.WhereClause.Replace(result.nameAsItAppears.ToUpper(CultureInfo.InvariantCulture), tokenTypeString);
                expressionValues.Add(auditTypeExpression);
            }
            //Replace all the date literal terms with appropriate timestamp values.
            NaturalLanguage.ReplaceDateLiterals(criteria, expressionValues, "CoreAudit.ServerUTC", ChangeToAuditType);
        }

        public void ProcessSuggestions(ObservableCollectionCriteria criteria, List<string> tokenWhereClause)
        {
            // With no unknown tokens there is nothing to suggest, so the suggestion text is
            // cleared.
            if (tokenWhereClause.Where(s => s.StartsWith("<[UNKNOWN]>")).Count() == 0)
            {
                criteria.WhereClauseWithSuggestions = string.Empty;
                return;
            }

            for (int i = 0; i < tokenWhereClause.Count; i++ )
            {
                string token = tokenWhereClause[i];
                // Change-type markers are skipped even if they also look unknown, so that
                // generated tokens are never rewritten.
                if(token.StartsWith("<[CHANGE_TYPE]>") == false && token.StartsWith("<[UNKNOWN]>"))
                {
                    string extractedToken = NaturalLanguage.ExtractToken(token);
                    // Only words longer than 4 characters get suggestions.
                    if (extractedToken.Length > 4) //for audit event naming to be the same, they do not have the %/
                    {
                        // Takes the left half of the token, rounded up. For example, a 7-character
                        // token gives its first 4 characters. Names and date literals that start
                        // with this half are offered as suggestions.
                        string subToken = extractedToken.Substring(0, Convert.ToInt32(Math.Ceiling((float)(extractedToken.Length / 2.0f))));

                        //Perform a search on the type names as they appear in the user presentable assurance language.
                        IEnumerable<KeyValuePair<string, string>> typeResults = _auditMessageTypes.Where((key) => key.name.ToUpper(CultureInfo.InvariantCulture).StartsWith(subToken)).OrderBy((key) => key.name.ToUpper(CultureInfo.InvariantCulture).Length).Select((key) => new KeyValuePair<string, string>(extractedToken, key.name.ToUpper(CultureInfo.InvariantCulture)));

                        if (typeResults.Count() == 0) //No match in type names with left side of token
                        {
                            typeResults = NaturalLanguage.DateLiterals.Keys.Where((key) => key.ToUpper(CultureInfo.InvariantCulture).StartsWith(subToken)).OrderBy((key) => key.Length).Select((key) => new KeyValuePair<string, string>(extractedToken, key.ToUpper(CultureInfo.InvariantCulture)));//Search dates for a match.
                        }


                        if (typeResults.Count() > 0) //left match found
                        {
                            KeyValuePair<string, string> firstMatch = typeResults.First();

                            // Finds the first case-insensitive occurrence of the unknown word and
                            // swaps it for the suggestion in <<...>>. If the word appears more
                            // than once, only the first occurrence is changed on this pass.
                            int tokenIndex = criteria.WhereClauseWithSuggestions.ToUpper(CultureInfo.InvariantCulture).IndexOf(firstMatch.Key);
                            //The element to suggest on should be found in the expression value with that id
                            //Remove the old token
                            criteria.WhereClauseWithSuggestions = criteria.WhereClauseWithSuggestions.Remove(tokenIndex, firstMatch.Key.Length);
                            //Insert the suggestion into the right spot in the where clause
                            criteria.WhereClauseWithSuggestions = criteria.WhereClauseWithSuggestions.Insert(tokenIndex, string.Format("<<{0}>>", firstMatch.Value));
                        }
                        else //try right side of token.
                        {
                            // Takes the right half of the token, rounded down at the start, so a
                            // 7-character token gives its last 4 characters. This is used only
                            // when nothing matched on the left half.
                            int startLocation = Convert.ToInt32(Math.Floor((float)(extractedToken.Length / 2.0f)));
                            subToken = extractedToken.Substring(startLocation, extractedToken.Length - startLocation);

                            //Perform a search on the type names as they appear in the user presentable assurance language.
                            typeResults = _auditMessageTypes.Where((key) => key.name.ToUpper(CultureInfo.InvariantCulture).EndsWith(subToken)).OrderBy((key) => key.name.ToUpper(CultureInfo.InvariantCulture).Length).Select((key) => new KeyValuePair<string, string>(extractedToken, key.name.ToUpper(CultureInfo.InvariantCulture)));

                            if (typeResults.Count() == 0)
                            {
                                typeResults = NaturalLanguage.DateLiterals.Keys.Where((key) => key.ToUpper(CultureInfo.InvariantCulture).EndsWith(subToken)).OrderBy((key) => key.Length).Select((key) => new KeyValuePair<string, string>(extractedToken, key.ToUpper(CultureInfo.InvariantCulture)));
                            }

                            if (typeResults.Count() > 0)
                            {
                                KeyValuePair<string, string> lastMatch = typeResults.First();

                                int tokenIndex = criteria.WhereClauseWithSuggestions.ToUpper(CultureInfo.InvariantCulture).IndexOf(lastMatch.Key);
                                //The element to suggest on should be found in the expression value with that id
                                //Remove the old token
                                criteria.WhereClauseWithSuggestions = criteria.WhereClauseWithSuggestions.Remove(tokenIndex, lastMatch.Key.Length);
                                //Insert the suggestion into the right spot in the where clause
                                criteria.WhereClauseWithSuggestions = criteria.WhereClauseWithSuggestions.Insert(tokenIndex, string.Format("<<{0}>>", lastMatch.Value));
                            }
                        }
                    }
                }
            }
        }
    
        public List<Type> TypesSupported
        {
            get
            {
                // Built on first use and then shared. Index 0 must be CoreAudit, because
                // BuildRelationships and ChangeToAuditType read it.
                if (_supportedTypes == null)
                    _supportedTypes = new List<Type> { typeof(CoreAudit) }; //Only support Core Audit type because the ebntire thing is one big query

                return _supportedTypes;
            }
        }

        string ChangeToAuditType
        {
            get
            {
                // Marker text that tells the downstream tokenizer to switch the current type to
                // CoreAudit.
                return string.Concat("<[CHANGE_TYPE]>", TypesSupported[0], "<[\\CHANGE_TYPE]>");
            }
        }

        public ObservableCollectionCriteria.SearchType SearchTypeSupported
        {
            get
            {
                return ObservableCollectionCriteria.SearchType.Audit;
            }
        }
        #endregion
    }
}
