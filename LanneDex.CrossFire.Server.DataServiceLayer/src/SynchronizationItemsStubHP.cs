/*
 * Derives from SynchronizationItemsStub without adding members. Its constructor goes through the
 * base copy constructor, so it shares the source's SyncItems and IsBeingProcessed.
 */
using System.Transactions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using TORLEVO.Enterprise.Common.Services;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    internal class SynchronizationItemsStubHP : SynchronizationItemsStub
    {
        #region constructor
        // methods
        internal SynchronizationItemsStubHP(SynchronizationItemsStub stub)
            : base(stub)
        {            
        }
        #endregion
    }
}
