/*
 * Describes a call to GetOperatorByWindowsPrincipalWithVerbType, which takes two inputs, a
 * principal and a verb type, and returns three outputs: the operator's GUID, whether it is enabled
 * and whether it is authorized. ReaderProperties lists those three names in the same order as the
 * output parameters.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace TORLEVO.Enterprise.Common.Services.Authorization
{
    /// <summary>
    /// GetOperatorByWindowsPrincipalWithVerbTypeSP class.
    /// </summary>
    [DataContract(Namespace = " TORLEVO.Enterprise.Common.Services")]
    public class GetOperatorByWindowsPrincipalWithVerbTypeSP : CFStoredProcedure
    {
        #region Constructor_Methods

        /// <summary>
        /// GetOperatorByWindowsPrincipalWithVerbTypeSP constructor.
        /// </summary>
        /// <param name="windowsPrincipal">windowsPrincipal parameter.</param>
        /// <param name="verbType">verbType parameter.</param>
        public GetOperatorByWindowsPrincipalWithVerbTypeSP(string windowsPrincipal, string verbType)
		{
			//
			// Parameters specific to the GetOperatorByWindowsPrincipalWithVerbType stored procedure.
			//
			List<System.Data.Common.DbParameter> parameters = new List<System.Data.Common.DbParameter>();
			// Upper-cased with the invariant culture, as in CheckWindowsPrincipalSP; a null
			// principal throws a NullReferenceException here.
			parameters.Add(new SqlParameter() { ParameterName = "@WindowsPrincipal", Direction=System.Data.ParameterDirection.Input, SqlDbType=System.Data.SqlDbType.NVarChar, Value=windowsPrincipal.ToUpper(System.Globalization.CultureInfo.InvariantCulture) });
			// Unlike the principal, the verb type is passed as given, with no change of case.
			parameters.Add(new SqlParameter() { ParameterName = "@VerbType", Direction = System.Data.ParameterDirection.Input, SqlDbType = System.Data.SqlDbType.NVarChar, Value = verbType });
			// The three output parameters carry no value on the way in and are filled by the
			// procedure.
			parameters.Add(new SqlParameter() { ParameterName = "@OperatorGUID", Direction=System.Data.ParameterDirection.Output, SqlDbType=System.Data.SqlDbType.UniqueIdentifier });
			parameters.Add(new SqlParameter() { ParameterName = "@Enabled", Direction=System.Data.ParameterDirection.Output, SqlDbType=System.Data.SqlDbType.Bit });
			parameters.Add(new SqlParameter() { ParameterName = "@IsAuthorized", Direction = System.Data.ParameterDirection.Output, SqlDbType = System.Data.SqlDbType.Bit });
            // Final array order is the two inputs, then the three outputs.
            StoredProcParameters = parameters.ToArray();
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
                // This is the procedure name handed to the base.
                return "GetOperatorByWindowsPrincipalWithVerbType";
			}
		}
				
		/// <summary>
		/// ReaderProperties overriden property.
		/// </summary>
		public override List<string> ReaderProperties
		{
			get
			{
                // These names match the output parameters without the '@'; a new list is built on
                // each read.
                return new List<string>() { "OperatorGUID", "Enabled", "IsAuthorized" };
			}
			set
			{
				// The value is passed to the base, while reads still come from the getter above.
				base.ReaderProperties = value;
			}
		}
		
		/// <summary>
		/// GrammarType overriden property.
		/// </summary>
		public override Type GrammarType
		{
			get
			{
				// CoreOperator, as for the other operator lookups.
				return typeof(CoreOperator);
			}
		}
		#endregion Properties
	}
}
