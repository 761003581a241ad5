/*
 * Holds one schedule's per-day interval lists together with its key, name and last-change time.
 * UpdateTimePairs swaps in new lists, stamps the local time and raises Modified with Deleted
 * false. ForecastDeleted raises Modified with Deleted true and changes no data.
 */
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.WeeklyForecaster;
using LanneDex.CrossFire.Common.Core;
using System;
using System.Collections.Generic;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.WeeklyForecaster
{
    public class Forecast : IForecast
    {
        public ObjectKey ForeCastObjectKey { get; }
        public IEnumerable<ITimePair>[] TimePairs { get; private set; }
        public DateTime LastChanged { get; private set; }
        public event EventHandler<ForecastModifiedEventArgs> Modified;

        // These are for internal use of caching mechanism, no need to expose them in interface
        internal void UpdateTimePairs(IEnumerable<ITimePair>[] updatedTimeTimePairs)
        {
            TimePairs = updatedTimeTimePairs;
            LastChanged = System.DateTime.Now;
            // Handlers run synchronously on the caller's thread; the ?. operator skips the call
            // when no handler is attached.
            Modified?.Invoke(this, new ForecastModifiedEventArgs(false));
        }

        internal void ForecastDeleted()
        {
            Modified?.Invoke(this, new ForecastModifiedEventArgs(true));
        }

        public Forecast(ObjectKey objectKey, IEnumerable<ITimePair>[] timePair, string scheduleName)
        {
            ForeCastObjectKey = objectKey;
            TimePairs = timePair;
            LastChanged = System.DateTime.Now;
            Name = scheduleName;
        }
        
        public string Name { get;}
    }
}
