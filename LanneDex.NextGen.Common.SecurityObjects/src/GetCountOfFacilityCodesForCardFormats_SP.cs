using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Counts the number of facility codes per card format
    /// </summary>
    [DataContract(Name = "GetCountOfFacilityCodesForCardFormats_SP", Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    public class GetCountOfFacilityCodesForCardFormats_SP : CFStoredProcedure
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public GetCountOfFacilityCodesForCardFormats_SP()
        {
            // Column names the reader maps from each result row, one row per card format: its
            // ObjectID and the count of its facility codes. The order and spelling must match what
            // the stored procedure returns.
            this.ReaderProperties = new List<string>(new string[] { "ObjectID", "fmtCount" });
        }

        /// <summary>
        /// Stored procedure name
        /// </summary>
        public override string StoredProcedureName
        {
            // Must match the database procedure name exactly, since the base class runs it by this
            // name.
            get { return "GetCountOfFacilityCodesForCardFormats"; }
        }

        /// <summary>
        /// Object name
        /// </summary>
        public override Type GrammarType
        {
            get { return typeof(CardFormat); }
        }
    }
}
