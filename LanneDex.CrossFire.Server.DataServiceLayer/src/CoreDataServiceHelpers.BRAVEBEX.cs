using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    using TORLEVO.Enterprise.Common.Services;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System.Data.Common;
    using System.Data.SqlClient;

    /// <summary>
    /// Class is used when looking for the UUDF partitions without matching information in the UDFDataType table
    /// </summary>
    internal sealed class SP_GetUnknownUDFPartitions : CFStoredProcedure
    {

        /// <summary>
        /// Lists the ObjectID of partitions that have no matching UDFDataType information.
        /// </summary>
        public SP_GetUnknownUDFPartitions()
        {
            this.ReaderProperties = new List<string>() { "ObjectID" };
        } // SP_GetUnknownUDFPartitions

        public override Type GrammarType
        {
            get
            {
                return typeof(CoreApplicationServer);
            }
        } // GrammarType

        public override string StoredProcedureName
        {
            get
            {
                return "GetUnknownUDFPartitions";
            }
        } // StoredProcedureName
    } // SP_GetUnknownUDFPartitions

    /// <summary>
    /// Class is used when changing BRAVEBEX from Distributed to Standalone
    /// </summary>
    internal sealed class SP_ChangeBRAVEBEXVersionToStandalone : CFStoredProcedure
    {
        public override Type GrammarType
        {
            get
            {
                return typeof(CoreApplicationServer);
            }
        } // GrammarType

        public override string StoredProcedureName
        {
            get
            {
                return "ChangeBRAVEBEXVersionToStandalone";
            }
        } // StoredProcedureName
    } // SP_ChangeBRAVEBEXVersionToStandalone

    /// <summary>
    /// Class is used to clean the DB Queue when removing an SAS
    /// </summary>
    internal sealed class SP_CleanDBQueueForSASRemoval : CFStoredProcedure
    {
        public SP_CleanDBQueueForSASRemoval(string removedAppServerMachineName)
        {
            StoredProcParameters = new DbParameter[]    {
                                                            new SqlParameter("@MachineName", removedAppServerMachineName),
                                                        };
        } // SP_CleanDBQueueForSASRemoval

        public override Type GrammarType
        {
            get
            {
                return typeof(CoreApplicationServer);
            }
        } // GrammarType

        public override string StoredProcedureName
        {
            get
            {
                return "RemoveSASFromDBQueue";
            }
        } // StoredProcedureName
    } // SP_CleanDBQueueForSASRemoval

    /// <summary>
    /// Class is used when removing sync artifacts
    /// </summary>
    internal sealed class SP_RemoveSyncArtifacts : CFStoredProcedure
    {
        public override Type GrammarType
        {
            get
            {
                return typeof(CoreApplicationServer);
            }
        } // GrammarType

        public override string StoredProcedureName
        {
            get
            {
                return "RemoveSyncArtifacts";
            }
        } // StoredProcedureName
    } // SP_RemoveSyncArtifacts

}
