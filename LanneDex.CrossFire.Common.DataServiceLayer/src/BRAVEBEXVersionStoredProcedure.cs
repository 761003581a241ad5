using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// Stored procedure class for BRAVEBEX version.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public class BRAVEBEXVersionStoredProcedure : CFStoredProcedure
    {
        public override Type GrammarType { get { return typeof(CorePartition); } }
        public override string StoredProcedureName { get { return "GetSchemaVersion"; } }

        /// <summary>
        ///     Major BRAVEBEX version.
        /// </summary>
        public int MajorVersion { get { return Convert.ToInt32(this["@MajorVersion"]); } }

        /// <summary>
        ///     Minor BRAVEBEX version.
        /// </summary>
        public int MinorVersion { get { return Convert.ToInt32(this["@MinorVersion"]); } }

        /// <summary>
        ///     Revision.
        /// </summary>
        public int Revision { get { return Convert.ToInt32(this["@Revision"]); } }

        /// <summary>
        ///     BRAVEBEX type.
        /// </summary>
        public string BRAVEBEXType { get { return this["@Type"].ToString(); } }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="schemaName">Schema name; TDB or TCMS.</param>
        public BRAVEBEXVersionStoredProcedure(string schemaName)
        {
            // The output parameters must use the names the MajorVersion, MinorVersion, Revision
            // and BRAVEBEXType getters look up, since those getters read the values back by name after
            // execution.
            StoredProcParameters = new DbParameter[]                                     
            {
                new SqlParameter("@SchemaName", schemaName),
                new SqlParameter("@MajorVersion", SqlDbType.SmallInt) { Direction = ParameterDirection.Output },
                new SqlParameter("@MinorVersion", SqlDbType.SmallInt) { Direction = ParameterDirection.Output },
                new SqlParameter("@Revision", SqlDbType.SmallInt) { Direction = ParameterDirection.Output },
                new SqlParameter("@Type", SqlDbType.NVarChar, 20) { Direction = ParameterDirection.Output },
            };
        }
    }

}
