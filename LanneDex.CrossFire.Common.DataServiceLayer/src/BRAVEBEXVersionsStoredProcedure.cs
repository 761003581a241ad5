/*
 * Describes a call to the GetSchemaVersions stored procedure for the CorePartition grammar type.
 * It passes no parameters and lists, through ReaderProperties, the result columns to read from
 * each row returned.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// Stored procedure class for list of BRAVEBEX versions.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public class BRAVEBEXVersionsStoredProcedure : CFStoredProcedure
    {
        public override Type GrammarType { get { return typeof(CorePartition); } }
        public override string StoredProcedureName { get { return "GetSchemaVersions"; } }

        /// <summary>
        /// Constructor.
        /// </summary>
        public BRAVEBEXVersionsStoredProcedure()
        {
            // These names follow the procedure's result columns, so the list uses Type rather than
            // a C# property name such as BRAVEBEXType.
            ReaderProperties = new List<string>()
            {
                "SchemaName",
                "MajorVersion",
                "MinorVersion",
                "Revision",
                "Type"
            };
        }
    }

}
