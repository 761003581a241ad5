/*
 * Stores forecasts keyed by schedule ID in a concurrent dictionary, each paired with the holiday
 * and holiday group links that applied when it was built. Lookups by ID, by holiday, by group or
 * by change time read the dictionary values. Each item's holiday group list is changed and
 * searched only under one shared lock, so an update and a scan never overlap. Instances come only
 * from GetNewInstance, and after Dispose the dictionary is null.
 */
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.WeeklyForecaster;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.WeeklyForecaster
{
    internal class WeeklyForecasterCache : IDisposable
    {
        private ConcurrentDictionary<int, ForecastCacheItem> _cache = null;
        /// <summary>
        /// One lock guards the HolidayGroups lists of every item, because those lists are changed
        /// in place while other threads scan them.
        /// </summary>
        private readonly object _holidayGroupsLock = new object();
        //Prevent cache creation from outside classes
        private WeeklyForecasterCache()
        {
            _cache = new ConcurrentDictionary<int, ForecastCacheItem>();
        }

        internal void AddItemToCache(int key, ForecastCacheItem item)
        {
            // If the key already exists, the existing item is kept and this one is dropped.
            _cache.TryAdd(key, item);
        }

        internal bool IsGroupAssociatedWithAnyForecast(int groupId)
        {
            // Scans every cached item; true when at least one has a link with this group ID.
            return _cache.Values.Count(cacheItem => HolidayGroupsExist(cacheItem, existingHolidayAndgroup => existingHolidayAndgroup.HolidayGroupId == groupId)) > 0;
        }

        internal bool IsHolidayAssociatedWithAnyForecast(int holidayId)
        {
            return _cache.Values.Count(cacheItem => HolidayGroupsExist(cacheItem, existingHolidayAndgroup => existingHolidayAndgroup.HolidaysId.Any(existingHolidayId => existingHolidayId == holidayId))) > 0;
        }

        internal IEnumerable<IForecast> GetForecastByGroupId(int groupId)
        {
            // The filter runs when the caller enumerates the result, not when this method returns.
            return _cache.Values
                .Where(existingHolidayId => HolidayGroupsExist(existingHolidayId, existingHolidayAndgroup => existingHolidayAndgroup.HolidayGroupId == groupId)).Select(cacheItem => cacheItem.Forecast);
        }

        internal void UpdateHolidayAndGroups(int forecastKey, List<HolidayAndGroups> updatedHolidayAndGroups)
        {
            // A missing key makes this a no-op.
            _cache.TryGetValue(forecastKey, out ForecastCacheItem cacheItem);
            if (cacheItem == null)
            {
                return;
            }
            lock (_holidayGroupsLock)
            {
                // Clear and AddRange run under the same lock as HolidayGroupsExist, so a scan
                // never sees a list that is only half replaced.
                cacheItem.HolidayGroups.Clear();
                cacheItem.HolidayGroups.AddRange(updatedHolidayAndGroups);
            }
        }

        private bool HolidayGroupsExist(ForecastCacheItem cacheItem, Predicate<HolidayAndGroups> match)
        {
            lock (_holidayGroupsLock)
            {
                return cacheItem.HolidayGroups.Exists(match);
            }
        }

        internal IEnumerable<IForecast> GetForecastByHolidayId(int holidayId)
        {
            return _cache.Values
                .Where(cacheItem => HolidayGroupsExist(cacheItem,
                    existingHolidayAndgroup =>
                        existingHolidayAndgroup.HolidaysId
                            .Any(existingHolidayId => existingHolidayId == holidayId)))
                .Select(cacheItem => cacheItem.Forecast);
        }

        //MAC34410 modifying return type
        internal IForecast GetForecastFromCache(int forecastId)
        {
            // Returns null when the ID is not cached.
            _cache.TryGetValue(forecastId, out ForecastCacheItem forecast);
            return forecast?.Forecast;
        }

        internal IEnumerable<IForecast> GetAllForecastFromCache()
        {
            return _cache.Values.Select(cacheItem => cacheItem.Forecast);
        }

        internal IEnumerable<IForecast> GetForecastSinceSpecifiedTime(DateTime time)
        {
            // Includes forecasts whose LastChanged equals the given time.
            return _cache.Values.Where(x => x.Forecast.LastChanged >= time).Select(x => x.Forecast);
        }

        internal void RemoveItemFromCache(int key)
        {
            // Removing a key that is not present does nothing.
            _cache.TryRemove(key, out _);
        }

        //Cache can only be created from inside this class
        internal static WeeklyForecasterCache GetNewInstance()
        {
            return new WeeklyForecasterCache();
        }

        public void Dispose()
        {
            // Any member called after this throws a NullReferenceException, because the dictionary
            // is gone.
            _cache = null;
        }
    }
}
