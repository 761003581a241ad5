/*
 * Builds the SqlClient parameters for the GetAuditLogByFilter stored procedure from a positional
 * object array, and declares the reader columns to read and the CoreAudit type that result rows
 * populate. The constructor reads PageNumber and PageSize from the base class, then maps
 * parameters[0] to parameters[9] in order. It resolves the edit-operation filter through
 * TypeManager and writes the result back into the caller's array. Operator GUIDs go through an XML
 * helper; object name, GUID and type pass through unchanged. A finally block stores whatever was
 * added as StoredProcParameters, even when the array is short or a step throws.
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
    public class AuditQuerySP : CFStoredProcedure
    {
        #region members and properties

        public override string StoredProcedureName
        {
            get
            {
                return "GetAuditLogByFilter";
            }
        }

        /// <summary>
        /// The getter builds a new list on every call and does not read the base value, so a list
        /// assigned through the setter is not what this getter returns.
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
                    "OperatorIdentity"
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

        /// <summary>
        /// Gives the full name of CoreAudit as a string, rather than the Type, as the class each
        /// returned row fills.
        /// </summary>
        public override string PopulateClassTypeInDataReturn
        {
            get { return typeof(CoreAudit).FullName; }
        }

        #endregion

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AuditQuerySP"/> class.
        /// </summary>
        /// <param name="parameters"> The sp parameters. </param>
        public AuditQuerySP(object[] parameters)
        {
            // Parameters collect here in the order they are added and become StoredProcParameters
            // only in the finally block.
            var spParameters = new List<DbParameter>();

            try
            {
                
                // PageNumber and PageSize come from inherited properties as they stand while the
                // constructor runs.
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

                // parameters[0] may be a string or a string[], and only the first element of an
                // array is used; for example, {"A","B"} resolves "A" alone.
                object filterParam = parameters[0];
                string param = null;

                if (parameters[0] != null)
                {

                    // filterParam is reused to hold the string cast, so null here means the
                    // element was not a string.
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
                        // The resolved type's Name must equal an ObjectEditOperation member, or
                        // Enum.Parse throws. Its int value then replaces parameters[0] in the
                        // caller's own array.
                        type = TypeManager.Instance[param];
                        if (type != null)
                            parameters[0] = (int)System.Enum.Parse(typeof(ObjectEditOperation), type.Name);
                    }

                    // Any value that cannot be resolved becomes null, including null, empty,
                    // non-string input or an unknown name. SqlClient then sends the parameter as
                    // DEFAULT rather than as DBNull.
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

                // parameters[1] and parameters[2] go in unconverted, so they must be
                // DateTime-compatible or null.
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

                // The cast throws InvalidCastException if parameters[3] is neither a string nor
                // null; an empty string is sent as null.
                spParameters.Add(new SqlParameter
                {
                    ParameterName = "@OperatorName",
                    Direction = ParameterDirection.Input,
                    SqlDbType = SqlDbType.NVarChar,
                    Value = string.IsNullOrEmpty((string)parameters[3]) ? null : parameters[3]
                });

                // A string[] passes the object[] test through array covariance, but a Guid[] does
                // not, so it becomes null and the filter is dropped.
                spParameters.Add(new SqlParameter
                {
                    ParameterName = "@OperatorGUID",
                    Direction = ParameterDirection.Input,
                    SqlDbType = SqlDbType.NVarChar,
                    Value = ConvertOperatorGuidsToXml(parameters[4] as object[])
                });

                // parameters[5] to parameters[7] are passed as given, with no XML conversion or
                // escaping.
                spParameters.Add(new SqlParameter
                {
                    ParameterName = "@ObjectName",
                    Direction = ParameterDirection.Input,
                    SqlDbType = SqlDbType.NVarChar,
                    Value = parameters[5]
                });
                spParameters.Add(new SqlParameter
                {
                    ParameterName = "@ObjectGUID",
                    Direction = ParameterDirection.Input,
                    SqlDbType = SqlDbType.NVarChar,
                    Value = parameters[6]
                });
                spParameters.Add(new SqlParameter
                {
                    ParameterName = "@ObjectType",
                    Direction = ParameterDirection.Input,
                    SqlDbType = SqlDbType.NVarChar,
                    Value = parameters[7]
                });
                
                // Check the if the sort direction has been set.
                if (parameters.Length == 8)
                {
                    // The return still runs the finally block, so an 8-element array yields 10
                    // parameters and no sort direction. An array shorter than 8 throws at its
                    // first missing index after the earlier parameters are kept.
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

                // parameters[9] is sent as a Bit, and any elements past index 9 are ignored.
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
                // The list is stored on a normal finish, on either early return and on an
                // exception.
                StoredProcParameters = spParameters.ToArray();
            }
        }

        #endregion

        #region helper methods

        /// <summary>
        /// Null or empty input returns null so the parameter is omitted. Each element's ToString is
        /// inserted unescaped, and a null element throws. For example, two GUIDs give
        /// &lt;data&gt;&lt;object OperatorGUID="g1"/&gt;&lt;object
        /// OperatorGUID="g2"/&gt;&lt;/data&gt;.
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
        /// Works like ConvertOperatorGuidsToXml but emits an ObjectGUID attribute for each element.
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
        /// The foreach casts each element to string, so a non-string element throws
        /// InvalidCastException. Each name expands through FindDerivationTree, and a name already
        /// emitted is skipped. If the inputs A and B both yield C, C appears once, at the position
        /// where it was first seen.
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
            
            // A non-empty input whose trees yield no names returns <data></data>, not null.
            return string.Format(SPFormatString, strResult);
        }

        #endregion

        /// <summary>
        /// Wraps the concatenated object elements in one root element.
        /// </summary>
        private const string SPFormatString = "<data>{0}</data>";

        private const string ObjectGuidFormatString = "<object ObjectGUID=\"{0}\"/>";

        private const string ObjectTypeFormatString = "<object ObjectType=\"{0}\"/>";

        private const string OperatorGuidFormatString = "<object OperatorGUID=\"{0}\"/>";
        
    }
}
