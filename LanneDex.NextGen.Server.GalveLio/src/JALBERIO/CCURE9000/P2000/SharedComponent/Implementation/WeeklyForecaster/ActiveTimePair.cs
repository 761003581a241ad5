/*
 * An immutable interval held as seconds since midnight. The constructor throws
 * InvalidDataException for values outside 0 to 86400 inclusive. It does not require the end to
 * come after the start.
 */
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.WeeklyForecaster;
using System.IO;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.WeeklyForecaster
{
    public class ActiveTimePair : ITimePair
    {
        /// <summary>
        /// Because the range check uses a strict greater-than, 86400 itself is accepted for either
        /// bound.
        /// </summary>
        private const int TotalSecondsInADay = 86400;

        public ActiveTimePair(int startTime, int endTime)
        {
            if (startTime < 0 || startTime > TotalSecondsInADay || endTime < 0 || endTime > TotalSecondsInADay)
            {
                throw new InvalidDataException(" Incorrect time format");
            }

            this.StartTime = startTime;
            this.EndTime = endTime;
        }

        public int StartTime { get; }
        public int EndTime { get; }
    }
}
