/*
 * Describes a call to the CredentialsPerController stored procedure for one controller. The
 * constructor binds the controller ID as the only input parameter. The overridden properties give
 * the base stored-procedure class the procedure name, the four reader column names and Personnel
 * as the grammar type.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Server.DataServiceLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using static LanneDex.CrossFire.Common.Shared.Utilities;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// This class overrides the default SP, it will generate a grid of all credentials assocaiated to controller
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    public class CredentialsPerController : CFStoredProcedure
    {
        public CredentialsPerController(int controllerObjectID)
        {
            List<DbParameter> parameters = new List<DbParameter>();

            // The ID goes in as an SQL int input named @ControllerID, and the list is then turned
            // into the array that StoredProcParameters holds.
            parameters.Add(new SqlParameter {ParameterName = "@ControllerID", Direction = ParameterDirection.Input, SqlDbType = SqlDbType.Int, Value = controllerObjectID});
            StoredProcParameters = parameters.ToArray();
        }

        [DataMember]
        public override List<string> ReaderProperties { 
            // A new list is built on every read, so a caller that changes the returned list
            // doesn't change what later reads return.
            get {return new List<string>{"PersonnelID" , "CardNumber" , "LastModifiedTime" , "CHUID"};}
            set {base.ReaderProperties = value;}
        }

        [DataMember]
        public override string StoredProcedureName { get { return "CredentialsPerController"; } }

        [DataMember]
        public override System.Type GrammarType { get{return typeof (Personnel);}}
    }
}
