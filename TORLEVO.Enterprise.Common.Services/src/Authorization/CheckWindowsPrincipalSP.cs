/*
 * Describes one call to the CheckWindowsPrincipal stored procedure for the CFStoredProcedure base.
 * The constructor builds the parameter set once, and the overridden properties supply the
 * procedure name, the one column read back and CoreOperator as the grammar type. The principal
 * goes in as input, and the matching ObjectID comes back through an output parameter.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace TORLEVO.Enterprise.Common.Services.Authorization
{
    /// <summary>
    /// CheckWindowsPrincipalSP class.
    /// </summary>
    [DataContract(Namespace = " TORLEVO.Enterprise.Common.Services")]
    public class CheckWindowsPrincipalSP : CFStoredProcedure
    {
        #region Constructor_Methods

        /// <summary>
        /// CheckWindowsPrincipalSP constructor.
        /// </summary>
        /// <param name="windowsPrincipal">windowsPrincipal parameter.</param>
        public CheckWindowsPrincipalSP(string windowsPrincipal)
        {
            //
            // Parameters specific to the CheckWindowsPrincipal stored procedure.
            //
            List<System.Data.Common.DbParameter> parameters = new List<System.Data.Common.DbParameter>();
            parameters.Add(new SqlParameter()
            {
                ParameterName = "@WindowsPrincipal",
                Direction = System.Data.ParameterDirection.Input,
                SqlDbType = System.Data.SqlDbType.NVarChar,
                Value = windowsPrincipal.ToUpper(System.Globalization.CultureInfo.InvariantCulture)
            });
            // Output parameter with no value set; it gets its value from the procedure once the
            // call has run.
            parameters.Add(new SqlParameter()
            {
                ParameterName = "@ObjectID",
                Direction = System.Data.ParameterDirection.Output,
                SqlDbType = System.Data.SqlDbType.Int
            });
            // The final array holds exactly two parameters, the input first and the output second.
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
                return "CheckWindowsPrincipal";
            }
        }

        /// <summary>
        /// ReaderProperties overriden property.
        /// </summary>
        public override List<string> ReaderProperties
        {
            get
            {
                // Each read builds a new list holding only ObjectID, so a caller that edits the
                // returned list does not change what later reads return.
                return new List<string>() { "ObjectID" };

            }
            set
            {
                // The value is passed to the base, while reads of this property still come from
                // the getter above.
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
                return typeof(CoreOperator);
            }
        }
        #endregion Properties
    }
}
