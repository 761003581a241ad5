/*
 * Event data for Forecast.Modified; Deleted is true only when ForecastDeleted raises the event.
 */
using System;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.WeeklyForecaster
{
    public class ForecastModifiedEventArgs : EventArgs
    {
        public bool Deleted { get; }

        public ForecastModifiedEventArgs(bool deleted)
        {
            this.Deleted = deleted;
        }
    }
}
