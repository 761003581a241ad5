/*
 * Event data listing the cached future activation or expiry entries that have come due. The
 * internal constructor limits creation to this assembly.
 */
using System;
using System.Collections.Generic;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.Core;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    public class ActiveExpireEventArgs : EventArgs
    {
        public IEnumerable<IFutureActiveExpireTime> ActiveExpireObjectList { get; }

        internal ActiveExpireEventArgs(IEnumerable<IFutureActiveExpireTime> activeExpireObjectList)
        {
            ActiveExpireObjectList = activeExpireObjectList;
        }
    }
}
