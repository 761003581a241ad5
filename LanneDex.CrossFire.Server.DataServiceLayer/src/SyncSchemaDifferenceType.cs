/*
 * Names the two kinds of column mismatch a schema comparison can report, with MissingColumn fixed
 * at 0 and ExtraColumn at 1.
 */
using System.Data.SqlClient;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using Microsoft.Synchronization.Data.SqlServer;
using Microsoft.Synchronization;
using Microsoft.Synchronization.Data;
using LanneDex.CrossFire.Common.PerformanceCounterHelper;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    public enum SyncSchemaDifferenceType
    {
        MissingColumn = 0,
        ExtraColumn
    }
}
