/*
 * Pairs an object key with a time and an ActiveExpireFlag status; all three are settable.
 */
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.Core;
using System;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight
{
    public interface IFutureActiveExpireTime
    {
        ObjectKey ObjectKey { get; set; }
        DateTime ActiveExpireDateTime { get; set; }
        ActiveExpireFlag StatusChangeType { get; set; }
    }
}
