/*
 * Event data that carries one ServerResult, fixed at construction because its setter is private.
 */
using System;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    public class DataServiceCollectionEventArgs : EventArgs
    {
        public ServerResult serverResult { get; private set; }

        public DataServiceCollectionEventArgs(ServerResult sr)
        {
            serverResult = sr;
        }
    }
}
