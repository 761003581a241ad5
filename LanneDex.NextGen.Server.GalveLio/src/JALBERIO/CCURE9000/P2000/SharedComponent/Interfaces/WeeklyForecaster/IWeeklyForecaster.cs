/*
 * Gives a schedule's seven-day forecast and the forecasts changed since a time; Initialize takes
 * an ILog and returns a bool.
 */
using System;
using System.Collections.Generic;
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using LanneDex.CrossFire.Common.Core;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.WeeklyForecaster
{
    public interface IWeeklyForecaster
    {
        IForecast GetSevenDayForecastByScheduleObjectKey(ObjectKey scheduleObjectKey);
        IEnumerable<IForecast> ForecastsChangedSince(DateTime lastChanged);
        bool Initialize(ILog log);
    }
}
