/*
 * Turns schedule changes into download packages of access-control items for one DSR, while a
 * per-DSR local store records which day periods each schedule owns. Process sends resyncs to
 * ResyncSchedules, schedule items to DeleteSchedule, and weekly forecasts to AddOrUpdateSchedule.
 * A resync deletes schedules that are no longer cached and sends every cached one through
 * AddOrUpdateSchedule. Each forecast is grouped into day periods, one per distinct start-end pair,
 * and these are matched by position to the stored records: existing ids are modified, surplus ones
 * deleted and missing ones added.
 */
using System;
using System.Collections.Generic;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Server.GalveLio.AccessControlService;
using System.Linq;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class ScheduleDownloadProcessor : IDownloadProcessor
    {
        /// <summary>
        /// The initializer supplies the forecaster used to rebuild each schedule's forecast during
        /// a resync.
        /// </summary>
        private readonly Initializer _initializer;
        private readonly DataManager _dataManager;

        public ScheduleDownloadProcessor(Guid dsrGuid, IChangeNotifier changeNotifier, Initializer initializer)
        {
            _initializer = initializer;
            // The data manager is fetched per DSR, so the schedule records it holds belong to this
            // DSR only.
            _dataManager = DataManagerFactory.GetDataManager(dsrGuid);
        }

        /// <summary>
        /// A new array is built on each read of this property.
        /// </summary>
        public Type[] ObjectTypes => new Type[]{ typeof(JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.WeeklyForecaster.Forecast),
                                                 typeof(LanneDex.CrossFire.Common.Objects.TimeSpec)};

        public void Process(DownloadRequiredAction action, IDownloader downloader)
        {
            // The resync check comes first, so a resync action never takes the delete or update
            // path, whatever its DataObject is.
            if (action.IsResync)
            {
                ResyncSchedules(action, downloader);
            }
            else if (action.DataObject is CrossFire.Common.Objects.ScheduleItem timeSpec)
            {
                // A ScheduleItem data object means deletion, a forecast means add or update, and
                // any other object is ignored.
                DeleteSchedule(action, downloader, timeSpec.GUID);
            }
            else if (action.DataObject is JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.WeeklyForecaster.IForecast forecast)
            {
                AddOrUpdateSchedule(action, downloader);
            }
        }

        private void ResyncSchedules(DownloadRequiredAction action, IDownloader downloader)
        {
            // These are the schedules known locally for this DSR; after the lookup they are
            // compared against the cache.
            var existingSchedules = new HashSet<Guid>(_dataManager.ScheduleManager.GetAll().Select(x => x.ScheduleGuid));
            // The device is asked for its schedules only when the local store is empty. That way
            // schedules it already holds get records and can be deleted or modified below.
            if (existingSchedules.Count == 0)
            {
                // The target value must parse as a download option; otherwise the resync returns
                // without queuing anything.
                if (!Enum.TryParse(action?.ActionTargetValue, out AssaAbloyDSRDownloadOptions resyncKind))
                {
                    return;
                }

                // When the delete-all-provisioning-data flag is set, the device's schedules are
                // not read back and the local set stays empty.
                if (!resyncKind.HasFlag(AssaAbloyDSRDownloadOptions.DeleteAllProvisioningData))
                {
                    var client = AAServices.GetAccessControlClient(action.DsrGuid);
                    // One fixed id is left out of the ids read from the device.
                    var schedulIds = client.getScheduleIds().Where(a => a != "ffffffff-ffff-ffff-ffff-ffffffffffff").ToArray();

                    var schedules = client.findSchedules(schedulIds);
                    foreach (var schedule in schedules)
                    {
                        var scheduleGuid = new Guid(schedule.id);
                        existingSchedules.Add(scheduleGuid);
                        // Each day period id listed for a device schedule becomes a local record
                        // tied to that schedule, so later updates send Modify instead of Add.
                        var records = schedule.dayPeriodIds?.Select(x => new SQLiteScheduleRecord(scheduleGuid, x));
                            _dataManager.ScheduleManager.AddRange(records);
                    }
                }
            }

            // 更新下载Schedule
            var schedulesNow = new HashSet<Guid>(CacheManager.Schedule.GetAll().Select(x => x.GUID));
            // Example: local {A, B} and cache {B, C} delete A, then send B and C through
            // AddOrUpdateSchedule.
            var forDelete = existingSchedules.Where(x => !schedulesNow.Contains(x)).ToArray();
            foreach (var x in forDelete)
            {
                DeleteSchedule(action, downloader, x);
            }

            foreach (var x in schedulesNow)
            {
                var objectKey = CacheManager.Schedule.Get(x).ObjectKey;
                var forecast = _initializer.ScheduleProvider.Forecaster.GetSevenDayForecastByScheduleObjectKey(objectKey);
                // The same action object is reused, with its DataObject replaced by each
                // schedule's seven-day forecast before the call.
                action.DataObject = forecast;
                AddOrUpdateSchedule(action, downloader);
            }
        }
        private void DeleteSchedule(DownloadRequiredAction action, IDownloader downloader, Guid scheduleGuid)
        {
            var downloadPackage = new DownloadPackage(action.DsrGuid, _dataManager)
            {
                DsrName = action.Dsr.Name,
                Items = new List<IDownloadItem>(),
                PostDownloadItems = new List<IPostDownloadItem>()
            };

            var scheduleId = Util.GetId(scheduleGuid);
            var scheduleRecords = _dataManager.ScheduleManager.GetByScheduleGuid(scheduleGuid);
            // Each stored day period is first detached from the schedule and deleted, and only
            // then is the schedule itself deleted, all within one package.
            foreach (var scheduleRecord in scheduleRecords)
            {
                PrepareToDeleteADayPeriod(scheduleRecord, downloadPackage);
            }

            var deleteItem = new AADownloadItem
            {
                Operation = OperationType.Delete,
                AccessControlItem = new Schedule { id = scheduleId }
            };
            downloadPackage.Items.Add(deleteItem);
            downloader.QueueDownloadItem(downloadPackage, action.DownloadOption);
        }

        private void PrepareToDeleteADayPeriod(SQLiteScheduleRecord scheduleRecord, DownloadPackage downloadPackage)
        {
            var removeDayPeriodFromScheduleItem = new AADownloadItem
            {
                Operation = OperationType.RemoveDayPeriodFromSchedule,
                AccessControlItem = new Schedule
                {
                    id = Util.GetId(scheduleRecord.ScheduleGuid),
                    dayPeriodIds = new[] { scheduleRecord.DayPeriodId }
                }

            };
            downloadPackage.Items.Add(removeDayPeriodFromScheduleItem);

            var deleteDayPeriodItem = new AADownloadItem
            {
                Operation = OperationType.Delete,
                AccessControlItem = new DayPeriod
                {
                    id = scheduleRecord.DayPeriodId
                }
            };

            downloadPackage.Items.Add(deleteDayPeriodItem);

            // The local record is removed while the package is being built, and a completion item
            // made from it is added to the package's post-download items.
            _dataManager.ScheduleManager.Delete(scheduleRecord);

            downloadPackage.PostDownloadItems.Add(scheduleRecord.CreateDeleteCompletedRecord());
        }

        private void AddOrUpdateSchedule(DownloadRequiredAction action, IDownloader downloader)
        {
            // The cast relies on DataObject being a forecast, which both callers establish before
            // calling.
            var forecast = (JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.WeeklyForecaster.IForecast)action.DataObject;
            var scheduleGuid = CacheManager.Schedule.Get(forecast.ForeCastObjectKey).GUID;
            var downloadPackage = new DownloadPackage(action.DsrGuid, _dataManager)
            {
                DsrName = action.Dsr.Name,
                Items = new List<IDownloadItem>(),
                PostDownloadItems = new List<IPostDownloadItem>()
            };

            // Identical start-end pairs are grouped across days, so one day period covers every
            // day with that time range. Example: 28800-61200 on days 0 to 4 and 32400-43200 on day
            // 5 give two entries, the first with day indexes {0,1,2,3,4}.
            var timePeriodInfos = new Dictionary<string, TimePeriodInfo>();
            for (var day = 0; day < forecast.TimePairs.Length; day++)
            {
                foreach (var timePair in forecast.TimePairs[day])
                {
                    var key = $"{timePair.StartTime}-{timePair.EndTime}";
                    if (timePeriodInfos.TryGetValue(key, out TimePeriodInfo info))
                    {
                        info.DayIndexes.Add(day);
                    }
                    else
                    {
                        info = new TimePeriodInfo(timePair.StartTime, timePair.EndTime, day);
                        timePeriodInfos[key] = info;
                    }
                }
            }

            // The order of this list comes from the dictionary and decides which stored record
            // each period is paired with.
            var timePeriodInfosList = timePeriodInfos.Values.ToList();
            var scheduleRecords = _dataManager.ScheduleManager.GetByScheduleGuid(scheduleGuid);
            // When there are no stored records, the schedule itself is new to the device and is
            // sent as Add.
            var scheduleCreated = scheduleRecords.Count == 0;

            var newDayPeriodAdded = false;
            var oldDayPeriodDeleted = false;

            // Surplus records beyond the number of periods are deleted from the end. The index
            // stays fixed because RemoveAt shortens the list. Example: three records and one
            // period remove records 1 and 2.
            if (timePeriodInfosList.Count < scheduleRecords.Count)
            {
                for (var i = timePeriodInfosList.Count; i < scheduleRecords.Count; )
                {
                    PrepareToDeleteADayPeriod(scheduleRecords[i], downloadPackage);
                    scheduleRecords.RemoveAt(i);
                    oldDayPeriodDeleted = true;
                }
            }
            else
            {
                // Missing records are added with a null day period id, which marks them as new in
                // the loop below.
                for (var i = scheduleRecords.Count; i < timePeriodInfosList.Count; i++)
                {
                    scheduleRecords.Add(new SQLiteScheduleRecord(scheduleGuid, null));
                    newDayPeriodAdded = true;
                }
            }

            for (var i = 0; i < timePeriodInfosList.Count; i++)
            {
                var timePeriodInfo = timePeriodInfosList[i];
                var scheduleRecord = scheduleRecords[i];
                // A new record gets an id built from a fresh GUID and is sent as Add; an existing
                // record keeps its id and is sent as Modify.
                var newDayPeriod = scheduleRecord.DayPeriodId == null;
                if (newDayPeriod)
                {
                    scheduleRecord.DayPeriodId = Util.GetId(Guid.NewGuid());
                }

                var addDayPeriodItem = new AADownloadItem
                {
                    Operation = newDayPeriod ? OperationType.Add : OperationType.Modify,
                    AccessControlItem = new DayPeriod
                    {
                        id = scheduleRecord.DayPeriodId,
                        weekDays = timePeriodInfo.DayIndexes.Select(Util.GetWeekDay).ToArray(),
                        timePeriods = new[] { GetTimePeriod(timePeriodInfo.StartTime, timePeriodInfo.EndTime) },
                    }
                };

                downloadPackage.Items.Add(addDayPeriodItem);

                if (newDayPeriod)
                {
                    // Only new records are stored locally, each with a completion item; modified
                    // records keep their existing entry.
                    _dataManager.ScheduleManager.Add(scheduleRecord);
                    downloadPackage.PostDownloadItems.Add(scheduleRecord.CreateAddOrUpdateCompletedRecord());
                }
            }

            // The schedule item goes out only when its day period list may have changed, or when a
            // forced download was requested. If periods were only modified, the schedule itself is
            // not resent.
            if (scheduleCreated | newDayPeriodAdded | oldDayPeriodDeleted || action.ForceDownload)
            {
                var scheduleItem = new AADownloadItem
                {
                    Operation = scheduleCreated ? OperationType.Add : OperationType.Modify,
                    AccessControlItem = new Schedule
                    {
                        id = Util.GetId(scheduleGuid),
                        dayPeriodIds = scheduleRecords.Select(x => x.DayPeriodId).ToArray()
                    }
                };

                downloadPackage.Items.Add(scheduleItem);
            }

            // The package is queued even when it holds only Modify items for the day periods.
            downloader.QueueDownloadItem(downloadPackage, action.DownloadOption);
        }

        private AccessControlService.TimePeriod GetTimePeriod(int startTime, int endTime)
        {
            // Times are seconds from midnight, and hour and minute come from whole divisions, so
            // leftover seconds are dropped. An end of 86400 (hour 24) becomes 23:59:59.999 so the
            // end stays on the same day. Example: 30600 to 86400 gives 08:30 to 23:59:59.999.
            var hourInfo = endTime / 3600;
            return new AccessControlService.TimePeriod
            {
                start = new AccessControlService.LocalTime
                {
                    hour = startTime / 3600,
                    minute = (startTime % 3600) / 60
                },
                end = new AccessControlService.LocalTime
                {
                    hour = hourInfo == 24 ? 23 : hourInfo,
                    minute = hourInfo == 24 ? 59 : (endTime % 3600) / 60,
                    second = hourInfo == 24 ? 59 : 0,
                    millisecond = hourInfo == 24 ? 999 : 0
                }
            };
        }

        /// <summary>
        /// Holds one distinct time range and the set of day indexes it applies to, which are then
        /// mapped to weekdays through Util.GetWeekDay.
        /// </summary>
        private class TimePeriodInfo
        {
            public TimePeriodInfo(int startTime, int endTime, int dayIndex)
            {
                StartTime = startTime;
                EndTime = endTime;
                DayIndexes = new HashSet<int> { dayIndex };
            }

            public HashSet<int> DayIndexes { get; }

            public int StartTime { get; }

            public int EndTime { get;}
        }
    }
}
