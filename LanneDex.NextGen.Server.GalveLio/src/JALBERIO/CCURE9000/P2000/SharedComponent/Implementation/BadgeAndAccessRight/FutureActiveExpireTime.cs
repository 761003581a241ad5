using System;
using LanneDex.CrossFire.Common.Core;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    /// <summary>
    /// Future Active Expire Time
    /// </summary>
    public class FutureActiveExpireTime : IFutureActiveExpireTime, IComparable
    {
        /// <summary>
        /// Object key of ClearanceType,Credential etc 
        /// </summary>
        public ObjectKey ObjectKey { get; set; }

        /// <summary>
        /// StatusChangeType
        /// </summary>
        public ActiveExpireFlag StatusChangeType { get; set; }

        /// <summary>
        /// ActiveExpireDateTime
        /// </summary>
        public DateTime ActiveExpireDateTime { get; set; }

        /// <summary>
        /// SerialNumber
        /// </summary>
        public ulong SerialNumber { get; set; }

        /// <summary>
        /// Override CompareTo to sort the result set according to ExpireDateTime in Asc order.      
        /// </summary>
        /// <param name="obj">Increasingly order the stored procedure result</param>
        /// <returns>Integer value for class order ascending</returns>
        public int CompareTo(object obj)
        {
            // A different type throws InvalidCastException; a null obj throws
            // NullReferenceException on the next line.
            var argument = (FutureActiveExpireTime)obj;

            if (ActiveExpireDateTime == argument.ActiveExpireDateTime)
            {
                // Equal times fall back to SerialNumber, so the order stays total: two entries at
                // the same time with serials 5 and 3 sort 3 first.
                return SerialNumber.CompareTo(argument.SerialNumber);
            }
            else if (ActiveExpireDateTime > argument.ActiveExpireDateTime)
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }
    }
}
