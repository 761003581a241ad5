/*
 * Describes a call to the GetSchemaDifferences stored procedure, which is given no parameters. The
 * five reader columns follow the values SPAddSchemaDifference sends, SchemaDiffKey, ColumnName,
 * DataType and DefaultValue, except that the difference kind is read as DifferenceType where it is
 * sent as @DiffType.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Server.DataServiceLayer.Properties;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    [DataContract(Namespace = "LanneDex.CrossFire.Server.DataServiceLayer")]
    public sealed class SPGetSchemaDifferences : CFStoredProcedure
    {
        #region Constructors

        public SPGetSchemaDifferences()
        {
            ReaderProperties = new List<string>(new[]
                                                {
                                                    "SchemaDiffKey",
                                                    "ColumnName",
                                                    "DifferenceType",
                                                    "DataType",
                                                    "DefaultValue"
                                                });
        }

        #endregion

        #region Overridden implementation

        /// <summary>
        /// Defines the stored procedure name in the database
        /// </summary>
        public override string StoredProcedureName
        {
            get { return "GetSchemaDifferences"; }
        }

        public override Type GrammarType
        {
            get { return typeof (SyncQueueHeader); }
        }

        #endregion
    }
}
