/*
 * Names the CleanSchemaDifferences stored procedure and gives SyncQueueHeader as its grammar type;
 * it sets no parameters or reader properties of its own, so instances carry only this name and
 * type.
 */
using System;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Server.DataServiceLayer.Properties;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    [DataContract(Namespace = "LanneDex.CrossFire.Server.DataServiceLayer")]
    public class SPCleanSchemaDifferences : CFStoredProcedure
    {
        public override string StoredProcedureName
        {
            get { return "CleanSchemaDifferences"; }
        }

        public override Type GrammarType
        {
            get { return typeof(SyncQueueHeader); }
        }
    }
}
