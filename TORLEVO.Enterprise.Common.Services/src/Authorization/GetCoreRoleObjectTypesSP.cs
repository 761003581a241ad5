/*
 * Describes a call to the GetCoreRoleObjectTypes stored procedure, which takes no parameters and
 * reads back an objectType column, with CoreRole as the grammar type.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;
using System.Collections.Generic;

namespace TORLEVO.Enterprise.Common.Services.Authorization
{
    /// <summary>
    /// GetCoreRoleObjectTypesSP class.
    /// </summary>
    public class GetCoreRoleObjectTypesSP : CFStoredProcedure
    {
        #region Constructor_Methods

        /// <summary>
        /// GetCoreRoleObjectTypesSP constructor.
        /// </summary>
        public GetCoreRoleObjectTypesSP()
        {
            //
            // Parameters specific to the GetCoreRoleObjectTypes stored procedure.
            //
            List<System.Data.Common.DbParameter> parameters = new List<System.Data.Common.DbParameter>();
            // No parameters are added, so the base receives an empty array rather than null.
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
                return "GetCoreRoleObjectTypes";
            }
        }

        /// <summary>
        /// ReaderProperties overriden property.
        /// </summary>
        public override List<string> ReaderProperties
        {
            get
            {
                // The column name is written 'objectType' in lower camel case, unlike the
                // 'ObjectID' style of the other procedure classes; a fresh list is built on every
                // read.
                return new List<string>() { "objectType" };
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
                return typeof(CoreRole);
            }
        }
        #endregion Properties
    }
}
