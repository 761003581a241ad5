/*
 * Describes the CreateTORLEVOJournalStageSchema stored procedure for CoreOperator. Its one input
 * is the SAS name given to the constructor, sent as NVarChar.
 */
using System;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    using System.Data.Common;
    using System.Data.SqlClient;
    using TORLEVO.Enterprise.Common.Services;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    public class CreateTORLEVOJournalStageSchemaSP : CFStoredProcedure
    {
        public CreateTORLEVOJournalStageSchemaSP(string SASName)
        {
            // The parameter array is built once, so each instance is tied to one SAS name; a
            // different name needs a new instance.
            StoredProcParameters = new DbParameter[]  
				{ 
					new SqlParameter() 
					{ 
						ParameterName = "@SASName", 
						Direction = System.Data.ParameterDirection.Input, 
						SqlDbType = System.Data.SqlDbType.NVarChar, 
						Value = SASName,
					}
				};
        }

        /// <summary>
        /// Name of Stored Procedure
        /// </summary>
        public override string StoredProcedureName
        {
            get
            {
                return "CreateTORLEVOJournalStageSchema";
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
