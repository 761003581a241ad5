/*
 * A start and end time, both as ints.
 */
using LanneDex.CrossFire.Common.Core;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.WeeklyForecaster
{
    public interface ITimePair
    {
        int StartTime { get; }
        int EndTime { get; }
    }
}
