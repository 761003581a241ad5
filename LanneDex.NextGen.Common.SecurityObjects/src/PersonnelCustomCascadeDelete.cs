/*
 * Wraps the PersonnelCustomCascadeDelete stored procedure for one personnel record. The
 * constructor binds the personnel ID as input and declares a tinyint @status output. The overrides
 * supply the procedure name, the reader columns PersonnelID, CredentialID and Door, and Personnel
 * as the grammar type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Server.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using System.Data.SqlClient;
using System.Data;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    public class PersonnelCustomCascadeDelete : CFStoredProcedure
    {
        public PersonnelCustomCascadeDelete(int personnelID)
        {
            List<DbParameter> parameters = new List<DbParameter>();

            parameters.Add(new SqlParameter { ParameterName = "@PersonnelID", Direction = ParameterDirection.Input, SqlDbType = SqlDbType.Int, Value = personnelID});
            // No Value is set because @status is an output parameter; as a tinyint it can hold 0
            // to 255.
            parameters.Add(new SqlParameter { ParameterName = "@status", Direction = ParameterDirection.Output, SqlDbType = SqlDbType.TinyInt});
            StoredProcParameters = parameters.ToArray();
        }


        public override List<string> ReaderProperties
        {
            get { return new List<string> { "PersonnelID", "CredentialID", "Door"}; }
            set { base.ReaderProperties = value; }
        }

        public int status
        {
            get
            {
                // Convert.ToInt32 widens the tinyint to int; it gives 0 if the indexer returns
                // null and throws if it returns DBNull.
                return Convert.ToInt32(this["@status"]);
            }
        }
        public override string StoredProcedureName
        {
            get { return "PersonnelCustomCascadeDelete"; }
        }

        public override System.Type GrammarType
        {
            get { return typeof(Personnel); }
        }
    }
}
