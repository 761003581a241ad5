/*
 * Builds the SqlClient parameters for the schema-qualified Access.GetAuditLogByFilter procedure
 * from the same positional array layout. The result class is named as a string, and three columns
 * are added to the reader list. Unlike the plain filter query, the object-name, object-GUID and
 * object-type filters are each turned into a <data> XML fragment. The edit-operation filter is
 * still resolved through TypeManager and written back into parameters[0]. The finally block stores
 * the collected parameters however the constructor exits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Audit
{
    public class CCureAuditQuerySP : CFStoredProcedure
    {
        #region members and properties

        public override string StoredProcedureName
        {
            get
            {
                return "Access.GetAuditLogByFilter";
            }
        }

        /// <summary>
        /// Each get returns a new list that ignores anything assigned through the setter. Its last
        /// three columns, MessageDetails, MessageText and FormatterID, are read on top of the
        /// common audit columns.
        /// </summary>
        public override List<string> ReaderProperties
        {
            get
            {
                return new List<string>
                {
                    "GUID",
                    "ServerName",
                    "PrimaryObjectName",
                    "PrimaryObjectType",
                    "PrimaryObjectIdentity",
                    "PrimaryPartitionID",
                    "SecondaryObjectName",
                    "SecondaryObjectType",
                    "SecondaryObjectIdentity",
                    "SecondaryPartitionID",
                    "ServerUTC",
                    "ServerLocaleOffset",
                    "XmlMessage",
                    "EditOperation",
                    "TransactionSequence",
                    "OperatorName",
                    "OperatorIdentity",
                    "MessageDetails",
                    "MessageText",
                    "FormatterID"
                };
            }
            set
            {
                base.ReaderProperties = value;
            }
        }

        public override Type GrammarType
        {
            get { return typeof(CoreDevice); }
        }

        public override string PopulateClassTypeInDataReturn
        {
            // The result class is named by a string literal, so a renamed or moved AuditLog type
            // is not caught at compile time.
            get { return "LanneDex.CrossFire.Common.Objects.AuditLog"; }
        }

        #endregion

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CCureAuditQuerySP"/> class.
        /// </summary>
        /// <param name="parameters"> The sp parameters. </param>
        public CCureAuditQuerySP(object[] parameters)
        {
            // Parameters are added in order and copied to StoredProcParameters in the finally
            // block.
            var spParameters = new List<DbParameter>();

            try
            {
                
                spParameters.Add(new SqlParameter
                {
                    ParameterName = "@PageNumber",
                    Direction = ParameterDirection.Input,
                    SqlDbType = SqlDbType.Int,
                    Value = PageNumber
                });
                spParameters.Add(new SqlParameter
                {
                    ParameterName = "@PageSize",
                    Direction = ParameterDirection.Input,
                    SqlDbType = SqlDbType.Int,
                    Value = PageSize
                });

                // Accepts a string or a string[] whose first element is used. A TypeManager type
                // whose Name parses as an ObjectEditOperation member replaces parameters[0] with
                // its int value.
                object filterParam = parameters[0];
                string param = null;

                if (parameters[0] != null)
                {

                    filterParam = parameters[0] as string;

                    if (filterParam == null)
                    {
                        string[] paramArray = parameters[0] as string[];
                        if (paramArray != null)
                        {
                            param = paramArray.FirstOrDefault();
                        }
                    }
                    else //parameters are string
                    {
                        param = (string)filterParam;
                    }

                    Type type = null;
                    if (!string.IsNullOrEmpty(param))
                    {
                        type = TypeManager.Instance[param];
                        if (type != null)
                            parameters[0] = (int)System.Enum.Parse(typeof(ObjectEditOperation), type.Name);
                    }

                    // Null, empty, non-string or unresolvable values become null, so
                    // @EditOperation is sent as DEFAULT.
                    if (type == null)
                        parameters[0] = null;
                }

                spParameters.Add(new SqlParameter
                {
                    ParameterName = "@EditOperation",
                    Direction = ParameterDirection.Input,
                    SqlDbType = SqlDbType.Int,
                    Value = parameters[0]
                });

                spParameters.Add(new SqlParameter
                {
                    ParameterName = "@ServerUTCFrom",
                    Direction = ParameterDirection.Input,
                    SqlDbType = SqlDbType.DateTime,
                    Value = parameters[1]
                });

                spParameters.Add(new SqlParameter
                {
                    ParameterName = "@ServerUTCTo",
                    Direction = ParameterDirection.Input,
                    SqlDbType = SqlDbType.DateTime,
                    Value = parameters[2]
                });

                // A non-string parameters[3] throws InvalidCastException on this cast; an empty
                // name is sent as null.
                spParameters.Add(new SqlParameter
                {
                    ParameterName = "@OperatorName",
                    Direction = ParameterDirection.Input,
                    SqlDbType = SqlDbType.NVarChar,
                    Value = string.IsNullOrEmpty((string)parameters[3]) ? null : parameters[3]
                });

                // Only a reference-type array passes the object[] test, so a Guid[] is turned into
                // null and its filter is lost.
                spParameters.Add(new SqlParameter
                {
                    ParameterName = "@OperatorGUID",
                    Direction = ParameterDirection.Input,
                    SqlDbType = SqlDbType.NVarChar,
                    Value = ConvertOperatorGuidsToXml(parameters[4] as object[])
                });

                // The names are XML-escaped, so a value such as A&B reaches the procedure as
                // A&amp;B inside the fragment.
                spParameters.Add(new SqlParameter
                {
                    ParameterName = "@ObjectName",
                    Direction = ParameterDirection.Input,
                    SqlDbType = SqlDbType.NVarChar,
                    Value = ConvertObjectNamesToXml(parameters[5] as object[])
                });
                // GUIDs are inserted as ToString output without escaping. Null or empty input
                // gives null, which drops the filter.
                spParameters.Add(new SqlParameter
                {
                    ParameterName = "@ObjectGUID",
                    Direction = ParameterDirection.Input,
                    SqlDbType = SqlDbType.NVarChar,
                    Value = ConvertGuidsToXml(parameters[6] as object[])
                });
                // Each type name is expanded into its derivation tree, with duplicates removed,
                // before being sent.
                spParameters.Add(new SqlParameter
                {
                    ParameterName = "@ObjectType",
                    Direction = ParameterDirection.Input,
                    SqlDbType = SqlDbType.NVarChar,
                    Value = ConvertTypesToXml(parameters[7] as object[])
                });

                // Check the if the sort direction has been set.
                if (parameters.Length == 8)
                {
                    // The finally block still runs on this return, so a 9-element array adds
                    // @SortDirection but not @CompareObjectNameAsLike.
                    return;
                }

                spParameters.Add(new SqlParameter
                {
                    ParameterName = "@SortDirection",
                    Direction = ParameterDirection.Input,
                    SqlDbType = SqlDbType.NVarChar,
                    Value = parameters[8]
                });

                // Check the if the CompareObjectNameAsLike has been set.
                if (parameters.Length == 9)
                {
                    return;
                }

                // Only ten positions are read, so extra elements are ignored.
                spParameters.Add(new SqlParameter
                {
                    ParameterName = "@CompareObjectNameAsLike",
                    Direction = ParameterDirection.Input,
                    SqlDbType = SqlDbType.Bit,
                    Value = parameters[9]
                });
            }
            finally
            {
                // Also runs when an index or a cast fails, which keeps every parameter added
                // before the failure.
                StoredProcParameters = spParameters.ToArray();
            }
        }

        #endregion

        #region helper methods

        /// <summary>
        /// Null or empty input returns null. SecurityElement.Escape replaces &lt;, &gt;, &amp;, "
        /// and ' with entities, so a quote in a name cannot end the attribute. A null element
        /// throws on ToString.
        /// </summary>
        private static string ConvertObjectNamesToXml(object[] objectNames)
        {
            if ((objectNames == null) || (objectNames.Length == 0))
            {
                return null;
            }

            var strResult = string.Empty;

            foreach (var objName in objectNames)
            {
                strResult += string.Format(ObjectNameFormatString, System.Security.SecurityElement.Escape(objName.ToString()));
            }

            return string.Format(SPFormatString, strResult);
        }

        /// <summary>
        /// Each element's ToString is put into an OperatorGUID attribute without escaping, and the
        /// whole is wrapped in &lt;data&gt;.
        /// </summary>
        private static string ConvertOperatorGuidsToXml(object[] opGuids)
        {
            if ((opGuids == null) || (opGuids.Length == 0))
            {
                return null;
            }

            var strResult = string.Empty;

            foreach (var guid in opGuids)
            {
                strResult += string.Format(OperatorGuidFormatString, guid.ToString());
            }

            return string.Format(SPFormatString, strResult);
        }
        
        /// <summary>
        /// Builds one ObjectGUID element for each array entry, in input order, and returns null for
        /// null or empty input.
        /// </summary>
        private static string ConvertGuidsToXml(object[] searchGuids)
        {            
            if ((searchGuids == null) || (searchGuids.Length == 0))
            {
                return null;
            }

            var strResult = string.Empty;

            foreach (var guid in searchGuids)
            {
                strResult += string.Format(ObjectGuidFormatString, guid.ToString());
            }

            return string.Format(SPFormatString, strResult);
        }

        /// <summary>
        /// Each element is cast to string, and a non-string throws. The linear Contains check keeps
        /// the first occurrence of each derived name. If input types T1 and T2 both yield the name
        /// X, X is emitted once.
        /// </summary>
        private static string ConvertTypesToXml(object[] searchTypes)
        {
            if ((searchTypes == null) || (searchTypes.Length == 0))
            {
                return null;
            }

            var alreadyIncludedTypes = new List<string>();
            var strResult = string.Empty;

            foreach (string type in searchTypes)
            {
                foreach (var typeName in TypeManager.Instance.FindDerivationTree(type, false, true, true))
                {
                    if (!alreadyIncludedTypes.Contains(typeName))
                    {
                        alreadyIncludedTypes.Add(typeName);
                        strResult += string.Format(ObjectTypeFormatString, typeName);
                    }
                }
            }
            
            // Returns <data></data> rather than null when every derivation tree is empty.
            return string.Format(SPFormatString, strResult);
        }

        #endregion

        /// <summary>
        /// SPFormatString is the root wrapper, and each element string below supplies one
        /// attribute-only child.
        /// </summary>
        private const string SPFormatString = "<data>{0}</data>";
        private const string ObjectNameFormatString = "<object ObjectName=\"{0}\"/>";
        private const string ObjectGuidFormatString = "<object ObjectGUID=\"{0}\"/>";

        private const string ObjectTypeFormatString = "<object ObjectType=\"{0}\"/>";

        private const string OperatorGuidFormatString = "<object OperatorGUID=\"{0}\"/>";
        
    }
}
