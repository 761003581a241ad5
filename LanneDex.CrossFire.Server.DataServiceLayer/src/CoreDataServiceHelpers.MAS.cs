using System;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    using System.Collections.Generic;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using TORLEVO.Enterprise.Common.Services;
    using System.Data.Common;

    /// <summary>
    /// Describes the parameterless GetUsedMASLocalObjectIDs procedure for CoreOperator. Each
    /// returned row is read through its RangeStart and RangeEnd columns.
    /// </summary>
    public sealed class GetUsedMASLocalObjectIDs : CFStoredProcedure
    {
        public GetUsedMASLocalObjectIDs() : base()
        {
            // The column list is assigned once, in the constructor, rather than through an
            // overridden getter.
            ReaderProperties = new List<string>(new string[] { "RangeStart", "RangeEnd" });
        }

        /// <summary>
        /// Name of stored proceadure
        /// </summary>
        public override string StoredProcedureName
        {
            get
            {
                return "GetUsedMASLocalObjectIDs";
            }
        } // Override StoredProceadureName

        /// <summary>
        /// property Grammar
        /// </summary>
        public override Type GrammarType
        {
            get
            {
                return typeof(CoreOperator);
            }
        } // Override GrammarType
    }
}
