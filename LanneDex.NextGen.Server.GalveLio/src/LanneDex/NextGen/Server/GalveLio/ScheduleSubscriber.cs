/*
 * Tracks schedules in the schedule cache and ties each to a seven-day forecast from a
 * WeeklyForecaster. Start initializes the forecaster, hooks the Modified event of every cached
 * schedule's forecast, then subscribes to DSR availability. A forecast change or a new schedule
 * sends the forecast to every cached DSR as a download-required change. A deleted schedule sends
 * the schedule object itself instead. A newly created DSR receives the forecast of every cached
 * schedule.
 */
using System;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.WeeklyForecaster;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.WeeklyForecaster;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class ScheduleSubscriber : Subscriber
    {
        private readonly IChangeNotifier _changeNotifier;
        public ScheduleSubscriber(IChangeNotifier changeNotifier)
        {
            _changeNotifier = changeNotifier;
            Forecaster = new WeeklyForecaster();
        }

        public IWeeklyForecaster Forecaster { get; }

        public override Type ObjectType => typeof(TimeSpec);

        // Changes to a schedule are not taken from the changed event;
        // they arrive through the forecaster's modified event instead
        public override bool SubscribeToChangedEvent => false;

        public override void ObjectCreated(DataServiceObject dso, ObjectCreatedEventArgs e)
        {
            var schedule = dso as ScheduleItem;
                
                if (schedule == null)
                {
                    return;
                }
                CacheManager.Schedule.AddOrUpdate(schedule);

                // The new forecast is hooked and then pushed at once through the same handler a
                // Modified event uses, with Deleted false, so every DSR gets it immediately. If
                // the schedule has no ObjectKey, the forecast is null and the handler sends
                // nothing.
                var oldForecast = RegisterForecastForSchedule(schedule.ObjectKey);
                ScheduleForecastModified(oldForecast, new ForecastModifiedEventArgs(false));
        }

        public override void ObjectDeleted(DataServiceObject dso, ObjectDeletedEventArgs e)
        {
            var schedule = dso as ScheduleItem;
            if (schedule == null)
            {
                return;
            }

            // Deletion sends the schedule rather than a forecast to every cached DSR.
            CacheManager.Schedule.Remove(schedule.GUID);

            foreach (var dsr in CacheManager.Dsr.GetAll())
            {
                _changeNotifier.OnDownloadRequiredChange(dsr, schedule, e, null);
            }
        }

        public void Start()
        {
            // The forecaster must be initialized before any forecast is requested from it below.
            Forecaster.Initialize(Loggers.WeeklyForecaster);
            foreach (var scheduleInfo in CacheManager.Schedule.GetAll())
            {
                RegisterForecastForSchedule(scheduleInfo.ObjectKey);
            }
            _changeNotifier.DsrAvailabilityChanged += DsrAvailabilityChanged;
        }

        public void Stop()
        {
            // Nothing to do here.
        }

        private void DsrAvailabilityChanged(object sender, DsrAvailabilityEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            // Only Created matters here, because a new DSR has no schedules yet. Enabled, Disabled
            // and Deleted are ignored.
            if(e.AvailabilityStatus != DsrAvailabilityStatus.Created)
            {
                return;
            }

            var dsr = CacheManager.Dsr.Get(e.DsrGuid);
            if (dsr == null)
            {
                return;
            }

            foreach (var cachedSchedule in CacheManager.Schedule.GetAll())
            {
                var forecast = Forecaster.GetSevenDayForecastByScheduleObjectKey(cachedSchedule.ObjectKey);
                _changeNotifier.OnDownloadRequiredChange(dsr, forecast, new ForecastModifiedEventArgs(false), null);
            }
        }

        private IForecast RegisterForecastForSchedule(ObjectKey scheduleKey)
        {
            if (scheduleKey == null)
            {
                return null;
            }

            var forecast = Forecaster.GetSevenDayForecastByScheduleObjectKey(scheduleKey);
            // Removing before adding leaves exactly one handler on a given forecast, so
            // registering the same forecast again cannot double the download requests.
            forecast.Modified -= ScheduleForecastModified;
            forecast.Modified += ScheduleForecastModified;
            return forecast;
        }
        private void ScheduleForecastModified(object sender, ForecastModifiedEventArgs e)
        {
            if (Loggers.Driver.IsDebug)
            {
                Loggers.Driver.Debug("Received schedule modified event from forecaster.");
            }
            // Deleted forecasts are skipped; schedule deletion is handled in ObjectDeleted.
            if (e?.Deleted == true)
            {
                return;
            }

            // A sender that is not a forecast, such as the null passed for a schedule without an
            // ObjectKey, sends nothing.
            if (!(sender is IForecast forecast))
            {
                return;
            }

            foreach (var dsr in CacheManager.Dsr.GetAll())
            {
                _changeNotifier.OnDownloadRequiredChange(dsr, forecast, e, null);
            }
        }
    }
}
