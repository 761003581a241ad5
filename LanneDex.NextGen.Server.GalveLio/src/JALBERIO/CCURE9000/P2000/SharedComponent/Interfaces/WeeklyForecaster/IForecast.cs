/*
 * A named forecast keyed by ObjectKey: an array of time-pair sequences, a last-changed time and a
 * Modified event.
 */
using System;
using System.Collections.Generic;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.WeeklyForecaster;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.WeeklyForecaster
{
    public interface IForecast 
    {
        ObjectKey ForeCastObjectKey { get;}
        /// <summary>
        /// Same shape as what IScheduleHelper.GetSevenDaysActiveTimePairs returns.
        /// </summary>
        IEnumerable<ITimePair>[] TimePairs { get; }
        DateTime LastChanged { get; }
        event EventHandler<ForecastModifiedEventArgs> Modified;
        string Name { get; }
    }
}
