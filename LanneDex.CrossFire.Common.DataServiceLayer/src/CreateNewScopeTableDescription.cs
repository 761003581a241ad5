/*
 * Bundles the inputs for one table in a new sync scope: a type name, its DbSyncTableDescription, a
 * filter string with its columns, and the columns and properties to sync. All are unchecked
 * settable properties, so any may be null.
 */
using System.Data.Common;
using Microsoft.Synchronization.Data;

using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{   
    public class CreateNewScopeTableDescription
    {
        public string TypeName
        {
            get;

            set;
        }

        public DbSyncTableDescription TableDescription
        {
            get;

            set;
        }

        public string Filter
        {
            get;

            set;
        }

        public string[] FilterColumns
        {
            get;

            set;
        }

        public string[] SyncColumns
        {
            get;

            set;
        }

        public string[] SyncProperties
        {
            get;

            set;
        }

    }
}
