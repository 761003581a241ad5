/*
 * Describes the stored procedure usp_getCredentialClearancesForAssaAbloy to the CFStoredProcedure
 * base. The constructor sets the single ObjectID input parameter and the one column to read, and
 * the overrides give the procedure name and Clearance as the grammar type.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Common.AssaAbloyObjects.StoredProcedures
{
    [DataContract(Namespace = "LanneDex.NextGen.Common.AssaAbloyObjects.StoredProcedures")]
    public class USP_getCredentialClearancesForAssaAbloy : CFStoredProcedure
    {
        public USP_getCredentialClearancesForAssaAbloy(int ObjectID)
        {

            // The rows are read only for the AssaAbloyDoorsAffected column.
            this.ReaderProperties = new List<string>(new string[]{"AssaAbloyDoorsAffected"});
            // The procedure's @ObjectID is always sent as an input int holding the constructor
            // argument.
            this.StoredProcParameters = new DbParameter[1]{new SqlParameter() {
					ParameterName = "@ObjectID",
					Direction = ParameterDirection.Input,
					SqlDbType = SqlDbType.Int,
					Value = ObjectID
				}};
        }

        public override Type GrammarType
        {
            get
            {
                return typeof(Clearance);
            }
        }

        public override string StoredProcedureName
        {
            get
            {
                return "usp_getCredentialClearancesForAssaAbloy";
            }
        }
    }
}
