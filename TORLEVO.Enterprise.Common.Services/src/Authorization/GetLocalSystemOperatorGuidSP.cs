/*
 * Describes a call to GetLocalSystemOperatorGUID, which takes no inputs and returns values only
 * through two output parameters, @GUID and @ObjectID. The class is sealed and, unlike the other
 * procedure classes in this folder, does not override ReaderProperties, so the base's handling of
 * that property applies.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace TORLEVO.Enterprise.Common.Services.Authorization
{
    /// <summary>
    /// GetLocalSystemOperatorGuidSP class.
    /// </summary>
    [DataContract(Namespace = "TORLEVO.Enterprise.Common.Services")]
    public sealed class GetLocalSystemOperatorGuidSP : CFStoredProcedure
    {
        #region Constructor_Methods

        /// <summary>
        /// GetLocalSystemOperatorGuidSP constructor.
        /// </summary>
        public GetLocalSystemOperatorGuidSP()
        {
            //
            // Parameters specific to the GetLocalSystemOperatorGUID stored procedure.
            //
            StoredProcParameters = new System.Data.Common.DbParameter[] 
            {
				new SqlParameter("@GUID", System.Data.SqlDbType.UniqueIdentifier){Direction = System.Data.ParameterDirection.Output},
                new SqlParameter("@ObjectID", System.Data.SqlDbType.Int){Direction = System.Data.ParameterDirection.Output}
            };
        }
        #endregion Constructor_Methods

        #region Properties

        /// <summary>
        /// StoredProcedureName overriden property.
        /// </summary>
        public override string StoredProcedureName
        {
            get
            {
                // Spelled with an upper-case 'GUID', unlike the 'Guid' in the class name.
                return "GetLocalSystemOperatorGUID";
            }
        }

        /// <summary>
        /// GrammarType overriden property.
        /// </summary>
        public override Type GrammarType
        {
            get
            {
                // Same grammar type as the other operator procedures in this folder.
                return typeof(CoreOperator);
            }
        }
        #endregion Properties
    }
}
