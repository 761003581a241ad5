/*
 * Names the ClearNeedsResyncFlags stored procedure, whose name differs from the class name, and
 * gives SyncQueueHeader as its grammar type; it sets no parameters or reader properties of its
 * own.
 */
using System;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Server.DataServiceLayer.Properties;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    [DataContract(Namespace = "LanneDex.CrossFire.Server.DataServiceLayer")]
    public class SPClearNeedsReSync : CFStoredProcedure
    {
        public override string StoredProcedureName
        {
            get { return "ClearNeedsResyncFlags"; }
        }

        public override Type GrammarType
        {
            get { return typeof (SyncQueueHeader); }
        }

    }
}
