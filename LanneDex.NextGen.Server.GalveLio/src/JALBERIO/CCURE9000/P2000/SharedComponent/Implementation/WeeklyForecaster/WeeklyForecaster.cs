/*
 * Keeps a cache of seven-day schedule forecasts and keeps them current as schedule data changes.
 * Initialize(ILog) must run first: it creates the cache, subscribes handlers for time interval,
 * schedule, holiday and holiday group events on the client-server connection, and starts a
 * periodic timer. GetSevenDayForecastByScheduleObjectKey returns a cached forecast or builds and
 * caches a new one. Change events and the timer callback all lead to UpdateForecastOnChange, which
 * rebuilds time pairs from schedule data under a lock and changes a forecast only when its time
 * pairs differ. CleanUp unsubscribes the handlers and stops the timer, and Dispose also releases
 * the cache.
 */
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.WeeklyForecaster;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.WeeklyForecaster
{
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Objects;

    public class WeeklyForecaster : IWeeklyForecaster, IDisposable
    {

        /// <summary>
        /// Created in Initialize and null before it, so every public member except CleanUp depends
        /// on Initialize having run.
        /// </summary>
        private WeeklyForecasterCache _cache;
        private readonly IScheduleHelper _scheduleHelper;
        private readonly IScheduleDataProvider _scheduleDataProvider;
        private bool _cleanedUp;
        /// <summary>
        /// Counts time interval events in the current transaction so that only the first one
        /// triggers a refresh. It returns to 0 when it reaches the transaction's change count, on
        /// an invalid or uncached event, and in CleanUp.
        /// </summary>
        private int _scheduleEventCounter;
        /// <summary>
        /// Static, so the date of the last periodic refresh is shared by every instance in the
        /// process.
        /// </summary>
        private static DateTime lastForecastUpdateaDateTime = DateTime.MinValue;
        private ILog _log;
        /// <summary>
        /// Lets only one thread at a time run UpdateForecastOnChange, whether the call comes from
        /// an event handler or from the timer callback.
        /// </summary>
        private readonly object _lockObject = new object();

        //MAC34410 - Using zero parameter constructor
        public WeeklyForecaster()
            : this(new ScheduleHelper(), new ScheduleDataProvider())
        {
        }
        /// <summary>
        /// Takes the helper and data provider used to build time pairs; the public constructor
        /// supplies the default implementations.
        /// </summary>
        private WeeklyForecaster(IScheduleHelper scheduleHelper, IScheduleDataProvider scheduleDataProvider)
        {
            _scheduleHelper = scheduleHelper;
            _scheduleDataProvider = scheduleDataProvider;
        }

        /// <summary>
        /// Gets the seven day forecast by schedule object key.
        /// </summary>
        /// <param name="scheduleObjectKey">The schedule object key.</param>
        /// <returns>Forecast object</returns>
        public IForecast GetSevenDayForecastByScheduleObjectKey(ObjectKey scheduleObjectKey)
        {
            // Any exception, including a bad key or a cache that was never created, is logged and
            // returned to the caller as null.
            try
            {
                //MAC39301 - Null reference Exception
                if (scheduleObjectKey.ObjectIdentifier.Values == null)
                {
                    throw new InvalidDataException("ObjectID is empty inside schedule ObjectKey");
                }

                // Only the first identifier value is used. An empty collection gives null through
                // FirstOrDefault and ?., so TryParse fails and the catch returns null. For
                // example, the values {"42"} give schedule ID 42.
                if (!int.TryParse(scheduleObjectKey.ObjectIdentifier.Values.FirstOrDefault()?.ToString(), out int scheduleObjectID))
                {
                    throw new InvalidDataException("Invalid ObjectID ");
                }

                // The cache is keyed by that integer ID, and a hit skips all schedule data access.
                IForecast forecastFromCache = _cache.GetForecastFromCache(scheduleObjectID);
                if (forecastFromCache != null)
                {
                    return forecastFromCache;
                }

                // CreateNewForecast can also return null when the schedule data cannot be found.
                return CreateNewForecast(scheduleObjectKey, scheduleObjectID);
            }
            catch (Exception ex)
            {
                _log.Error("SCL-E8074 : " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Forecastses the changed since.
        /// </summary>
        /// <param name="lastChanged">The last changed.</param>
        /// <returns>List of forecast</returns>
        public IEnumerable<IForecast> ForecastsChangedSince(DateTime lastChanged)
        {
            // Includes forecasts whose LastChanged equals lastChanged exactly.
            return _cache.GetForecastSinceSpecifiedTime(lastChanged);
        }

        /// <summary>
        /// Initializes the specified log.
        /// </summary>
        /// <param name="log">The log.</param>
        /// <returns>Status of Initialization true-success/false-failed</returns>
        public bool Initialize(ILog log)
        {
            _log = log;
            // The log is assigned first because the private Initialize reports its failures
            // through _log.
            return Initialize();
        }

        private bool Initialize()
        {
            try
            {
                //Should not dispose cache when initializing task is restarted from reset button on interface management page
                _cache = WeeklyForecasterCache.GetNewInstance();

                //register event handler to MASC client
                //TimeInterval
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new[] { typeof(TimeInterval).FullName }, TimePairsAddedChangedDeletedEventHandler);

                // Created, changed and deleted time interval events all go to the same handler.
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new[] { typeof(TimeInterval).FullName }, TimePairsAddedChangedDeletedEventHandler);
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new[] { typeof(TimeInterval).FullName }, TimePairsAddedChangedDeletedEventHandler);

                //Schedule
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new[] { typeof(TimeSpec).FullName }, ScheduleDeletedEventHandler);

                //Holiday
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new[] { typeof(Holiday).FullName }, HolidayChangedORDeletedEventHandler);
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new[] { typeof(Holiday).FullName }, HolidayChangedORDeletedEventHandler);

                //Holiday Group
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new[] { typeof(Group).FullName }, HolidayGroupChangedEventHandler);

                //MAC34410 - Starting Periodic Timer
                PeriodicUpdateSender.Instance.StartPeriodicTimer(SendUpdate);

                // Returns true only if every registration and the timer start succeed; any
                // exception gives false.
                return true;
            }
            catch (Exception ex)
            {
                _log.Error("SCL-E9349 : " + ex.Message);
                return false;
            }
        }

        #region IDisposable
        /// <summary>
        /// Skips CleanUp if it has already run, but disposes the cache on every call.
        /// </summary>
        public void Dispose()
        {
            if (!_cleanedUp)
            {
                CleanUp();
            }
            _cache.Dispose();
        }
        #endregion
        #region Unregister event Handler registered to MASC client

        /// <summary>
        /// Each handler is removed for the same event-args types it was registered with. _cleanedUp
        /// is set at the end so that Dispose does not repeat this.
        /// </summary>
        public void CleanUp()
        {
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectDeletedEventArgs), TimePairsAddedChangedDeletedEventHandler);
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), TimePairsAddedChangedDeletedEventHandler);
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectCreatedEventArgs), TimePairsAddedChangedDeletedEventHandler);

            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectDeletedEventArgs), ScheduleDeletedEventHandler);

            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), HolidayChangedORDeletedEventHandler);
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectDeletedEventArgs), HolidayChangedORDeletedEventHandler);

            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), HolidayGroupChangedEventHandler);

            //MAC37218
            _scheduleEventCounter = 0;

            PeriodicUpdateSender.Instance.CleanUp();
            _cleanedUp = true;
        }

        #endregion
        /// <summary>
        /// Item1 of the schedule info is the schedule and Item2 its holiday groups. The holiday and
        /// group links worked out here are stored with the forecast so that later holiday and group
        /// events can find it. The result is cached under objectId.
        /// </summary>
        private IForecast CreateNewForecast(ObjectKey scheduleObjectKey, int objectId)
        {
            var scheduleInfo = _scheduleDataProvider.GetScheuleAndAssociatedHolidaysGroups(scheduleObjectKey);
            if (scheduleInfo == null)
            {
                _log.Warning("No Schedule Information found", true);
                return null;
            }
            var holidayAndGroups = HolidayProvider.GetApplicableHolidayAndGroups(scheduleInfo.Item1, scheduleInfo.Item2);
            var holidays = _scheduleDataProvider.GetAllHolidays();

            //MAC40919 Updating code to handle blank Timespan list under schedule .
            IEnumerable<ITimePair>[] activeTimePairOverSevenDays = _scheduleHelper.GetSevenDaysActiveTimePairs(
                scheduleInfo.Item1,
                scheduleInfo.Item2,
                holidays);

            IForecast forecast = new Forecast(scheduleInfo.Item1.ObjectKey, activeTimePairOverSevenDays, scheduleInfo.Item1.Name);
            // The cache uses TryAdd, so if another thread cached this ID first, that entry stays
            // and this forecast is returned without being cached.
            _cache.AddItemToCache(objectId, new ForecastCacheItem
            {
                Forecast = forecast,
                HolidayGroups = holidayAndGroups
            });

            return forecast;
        }

        private void HolidayGroupChangedEventHandler(object sender, EventArgs args)
        {
            if (!(sender is Group changedGroup))
            {
                _log.Warning("Event type is NULL", true);
                return;
            }

            // The early exit applies only when the group's type is the holiday type and no
            // forecast references it. Other groups go on to the lookup, which returns only
            // forecasts linked to this group ID and may be empty.
            if (changedGroup.GroupType.ToString().Equals("LanneDex.CrossFire.Common.Objects.Holiday") &&
                !_cache.IsGroupAssociatedWithAnyForecast(changedGroup.ObjectID))
            {
                _log.Warning("Group is not associated with any forecaster", true);
                return;
            }
            IEnumerable<IForecast> forecastList = _cache.GetForecastByGroupId(changedGroup.ObjectID);

            UpdateForecastOnChange(forecastList);
        }

        private void HolidayChangedORDeletedEventHandler(object sender, EventArgs args)
        {
            if (!(sender is Holiday changedHoliday))
            {
                return;
            }

            // A holiday that no cached forecast references is logged and ignored.
            if (!_cache.IsHolidayAssociatedWithAnyForecast(changedHoliday.ObjectID))
            {
                _log.Warning("Holiday is not associated with any forecaster", true);
                return;
            }

            var forecastList = _cache.GetForecastByHolidayId(changedHoliday.ObjectID);

            UpdateForecastOnChange(forecastList);
        }

        //MAC34410 - Rewriting the entire function
        private void UpdateForecastOnChange(IEnumerable<IForecast> forecastList)
        {
            lock (_lockObject)
            {
                foreach (IForecast forecast in forecastList)
                {
                    // Reloads the schedule by the forecast's own key, so changes made since it was
                    // built are picked up.
                    var scheduleInfo = _scheduleDataProvider.GetScheuleAndAssociatedHolidaysGroups(forecast.ForeCastObjectKey);
                    if (scheduleInfo == null)
                    {
                        _log.Warning("SCL-W3522: No Schedule Information found", true);
                        // This skips only this forecast; forecasts later in the list are still
                        // refreshed on this pass.
                        continue;
                    }
                    var holidayAndGroups = HolidayProvider.GetApplicableHolidayAndGroups(scheduleInfo.Item1, scheduleInfo.Item2);
                    var holidays = _scheduleDataProvider.GetAllHolidays();

                    IEnumerable<ITimePair>[] activeTimePairOverSevenDays = _scheduleHelper.GetSevenDaysActiveTimePairs(
                        scheduleInfo.Item1,
                        scheduleInfo.Item2,
                        holidays);

                    // Refreshes the cached holiday and group links for this schedule ID, so later
                    // holiday and group events match the current associations.
                    _cache.UpdateHolidayAndGroups(scheduleInfo.Item1.ObjectID, holidayAndGroups);

                    //check Time Pair changes
                    if (!CalculationWrapper.AreTimePairsEqual(forecast.TimePairs, activeTimePairOverSevenDays))
                    {
                        ((Forecast)forecast).UpdateTimePairs(activeTimePairOverSevenDays);
                    }
                }
            }
        }

        //MAC34410 - Function for Periodic update
        private void SendUpdate(object Object)
        {
            // The timer may fire many times a day, but the date check allows at most one full
            // refresh per calendar day. The first call after start compares against
            // DateTime.MinValue, so it always refreshes.
            if (lastForecastUpdateaDateTime == DateTime.Today)
            {
                return;
            }
            // The date is recorded before the refresh runs, so if the refresh throws it is not
            // tried again until the next day.
            lastForecastUpdateaDateTime = DateTime.Today;

            // Every cached forecast is rebuilt and compared, not only those touched by an event.
            IEnumerable<IForecast> forecastList = _cache.GetAllForecastFromCache();
            UpdateForecastOnChange(forecastList);
        }

        private void TimePairsAddedChangedDeletedEventHandler(object sender, EventArgs args)
        {
            ScheduleChangedCommonHandler(sender);
        }

        //MAC37218
        private void ScheduleChangedCommonHandler(object sender)
        {
            // Incremented before the type check, so an invalid sender still resets the counter.
            _scheduleEventCounter++;
            if (!(sender is TimeInterval timeInterval))
            {
                _log.Warning("Timeinterval is null", true);
                _scheduleEventCounter = 0;
                return;
            }

            // Only the first event of a transaction refreshes the forecast. For example, with
            // NumberOfChangesThisTransaction = 3, event 1 refreshes, events 2 and 3 are skipped,
            // and event 3 resets the counter to 0.
            if (_scheduleEventCounter == 1)
            {
                // Looks up the forecast by the interval's ScheduleID; a schedule without a cached
                // forecast is skipped.
                if (!(_cache.GetForecastFromCache(timeInterval.ScheduleID) is Forecast forecast))
                {
                    _log.Warning("No change in forecaster", true);
                    _scheduleEventCounter = 0;
                    return;
                }
                UpdateForecastOnChange(new List<IForecast> { forecast });
            }

            // At the end of the transaction the counter resets, so the next transaction starts at
            // 1 again.
            if (_scheduleEventCounter >= timeInterval.NumberOfChangesThisTransaction)
            {
                _scheduleEventCounter = 0;
            }
        }

        //MAC34410 Making changes in way Schedule event is handled
        private void ScheduleDeletedEventHandler(object sender, EventArgs args)
        {
            if (!(sender is TimeSpec deSchedule))
            {
                _log.Warning("Deleted schedule is not valid", true);
                return;
            }

            if (!(_cache.GetForecastFromCache(deSchedule.ObjectID) is Forecast idForecast))
            {
                _log.Warning("Forecast is not available in cache", true);
                return;
            }

            // The forecast is removed from the cache before being marked deleted, so later lookups
            // for this schedule miss.
            _cache.RemoveItemFromCache(deSchedule.ObjectID);

            idForecast.ForecastDeleted();
        }
    }
}
