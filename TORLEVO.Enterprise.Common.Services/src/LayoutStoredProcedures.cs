/*
 * Describes three stored procedure calls against application server and edge device data, one
 * class per procedure, each deriving from CFStoredProcedure. Each class builds its input parameter
 * array in its constructor and returns a fixed procedure name, so an instance is fully configured
 * once constructed. Only the lookup class also names the result columns to read and the type to
 * populate from them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.Runtime.CompilerServices;
using LanneDex.CrossFire.Common.Extensions;

namespace TORLEVO.Enterprise.Common.Services 
{
    /// <summary>
    /// Looks up an application server record by name or IP address, passing both as NVarChar
    /// inputs.
    /// </summary>
    [DataContract(Namespace = "TORLEVO.Enterprise.Common.Services")]
    public class GetApplicationServerRecordSP : CFStoredProcedure
    {
        public GetApplicationServerRecordSP(String name, String ipAddress)
        {
            // Both values go into the parameters unchanged; unlike the GUID in
            // FixApplicationServerRecordSP, no argument is remapped here.
            this.StoredProcParameters = new System.Data.Common.DbParameter[] {new SqlParameter(){ ParameterName = "@Name", Direction = ParameterDirection.Input, 
                                                                                SqlDbType = SqlDbType.NVarChar,Value = name},
                                                                              new SqlParameter(){ ParameterName = "@IPAddress", Direction = ParameterDirection.Input, 
                                                                                SqlDbType = SqlDbType.NVarChar,Value = ipAddress}
                                                                              };
        }

        public override String StoredProcedureName
        {
            get
            {
                return "GetApplicationServerByNameOrIP";
            }
        }

        /// <summary>
        /// The getter builds a new list of the twelve result column names on every call, regardless
        /// of any value assigned through the setter.
        /// </summary>
        public override List<string> ReaderProperties
        {

            get
            {
                return new List<string>() { "ObjectID", "SyncProvisionStatus", "DBRestoreFixupNeeded", "Status", "SynchronizationState", 
                                            "RangeStart", "RangeEnd", "Name", "MachineName", "IPAddress", "Uri", "GUID" };
            }
            // An assigned value is stored on the base property but is not returned by this getter.
            set
            {
                base.ReaderProperties = value;
            }
        }

        /// <summary>
        /// Gives the full type name of CoreApplicationServer, matching the Type returned by
        /// GrammarType below.
        /// </summary>
        public override string PopulateClassTypeInDataReturn
        {
            get { return typeof(CoreApplicationServer).FullName; }
        }

        public override Type GrammarType
        {
            get { return typeof(CoreApplicationServer); }
        }

    }

    /// <summary>
    /// Updates an application server record identified by GUID, sending the name, URI and IP
    /// address as the new values.
    /// </summary>
    public class FixApplicationServerRecordSP : CFStoredProcedure
    {
        public FixApplicationServerRecordSP(Guid appServerGUID, String name, String uri, String ipAddress)
        {
            object sqlGuid = appServerGUID;
            // Guid.Empty is sent as a null parameter value, so new Guid() yields Value = null,
            // while any other GUID is sent as given.
            if (appServerGUID.Equals(Guid.Empty))
            {
                sqlGuid = null;
            }
            // The four parameters are @GUID (UniqueIdentifier) followed by @Name, @Uri and
            // @IPAddress (all NVarChar).
            this.StoredProcParameters = new System.Data.Common.DbParameter[] {new SqlParameter(){ ParameterName = "@GUID", Direction = ParameterDirection.Input, 
                                                                                SqlDbType = SqlDbType.UniqueIdentifier,Value = sqlGuid}, 
                                                                              new SqlParameter(){ ParameterName = "@Name", Direction = ParameterDirection.Input, 
                                                                                SqlDbType = SqlDbType.NVarChar,Value = name},
                                                                              new SqlParameter(){ ParameterName = "@Uri", Direction = ParameterDirection.Input, 
                                                                                SqlDbType = SqlDbType.NVarChar,Value = uri},
                                                                              new SqlParameter(){ ParameterName = "@IPAddress", Direction = ParameterDirection.Input, 
                                                                                SqlDbType = SqlDbType.NVarChar,Value = ipAddress}
                                                                              };
        }

        public override String StoredProcedureName
        {
            get
            {
                return "UpdateApplicationServerByGUID";
            }
        }

        /// <summary>
        /// This class overrides neither ReaderProperties nor PopulateClassTypeInDataReturn, only
        /// the procedure name and this type.
        /// </summary>
        public override Type GrammarType
        {
            get { return typeof(CoreApplicationServer); }
        }

    }

    /// <summary>
    /// Sets the discovery status of edge devices through a single integer parameter.
    /// </summary>
    [DataContract(Namespace = "TORLEVO.Enterprise.Common.Services")]
    public class UpdateDiscoveredEdgeDeviceStatusSP : CFStoredProcedure
    {
        public UpdateDiscoveredEdgeDeviceStatusSP(int discoveryStatus)
        {
            // The status is passed as the Int parameter @StatusBit exactly as given, with no range
            // check on the value.
            this.StoredProcParameters = new System.Data.Common.DbParameter[] {
                                                                              new SqlParameter(){ ParameterName = "@StatusBit", Direction = ParameterDirection.Input, 
                                                                                SqlDbType = SqlDbType.Int, Value = discoveryStatus}
                                                                              };
        }

        public override String StoredProcedureName
        {
            get
            {
                return "UpdateDiscoveredEdgeDeviceStatus";
            }
        }

        /// <summary>
        /// Reports CoreApplicationServer as its type, the same type used by the other two classes.
        /// </summary>
        public override Type GrammarType
        {
            get { return typeof(CoreApplicationServer); }
        }

    }


}
