/*
 * Rebuilds the starting state of driver objects from stored manual actions and action items, and
 * finds the cause that currently ranks highest for an object's property. InitializeSystem first
 * calls BuildManualActionList, which keeps the start time of each live manual action, keyed by its
 * action item, and deletes inactive or failed ones. It then pages through the action items of the
 * target types and picks a start time for each. It passes the resulting map to ResetActions, which
 * waits until the event server is ready and asks it to reset object states. GetTopCauseActionItem
 * runs on its own and queries the cause list on demand.
 */
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Core = LanneDex.CrossFire.Common.Core;

namespace LanneDex.NextGen.Server.GalveLio
{
    public static class CauseListSynchronization
    {
        /// <summary>
        /// Builds the list of pending manual actions for the given target types and deletes completed or failed ones.
        /// </summary>
        /// <param name="log">The log that the method should write to.</param>
        private static Dictionary<Core.ObjectKey, DateTime> BuildManualActionList(ILog log, IEnumerable<Type> targetTypes)
        {
            log.Debug("Starting building manual action lists...");
            Dictionary<Core.ObjectKey, DateTime> manualActionList = new Dictionary<Core.ObjectKey, DateTime>();
            try
            {
                // Results are sorted by StartTime ascending, and the page size is large enough
                // that one page usually holds everything; the loop still follows TotalPages.
                CollectionCriteria caCriteria = new CollectionCriteria(typeof(ManualAction), null) { Sort = "StartTime ASC", PageSize = 100000 };
                // pageCount starts at 1 so the first page is always fetched, then takes TotalPages
                // from page 1; with TotalPages 3, pages i = 1, 2 and 3 are read.
                for (int pageCount = 1, i = 1; i <= pageCount; ++i)
                {
                    caCriteria.PageNumber = i;
                    IDataServiceCollection objects = ClientServerConnection.Instance.FindCollection(caCriteria) as IDataServiceCollection;
                    // A null page ends paging early, and the entries gathered so far are still
                    // returned.
                    if (objects == null)
                        break;
                    if (i == 1)
                        pageCount = objects.TotalPages;
                    foreach (DataServiceObject item in objects)
                    {
                        // Manual actions whose container does not hold exactly one entry are
                        // skipped and left in storage.
                        if (item is ManualAction manAction && manAction.Container.Count == 1)
                        {
                            if (manAction.Container[0] is ActionItem actionItem)
                            {
                                if (targetTypes.Contains(actionItem.TargetType))
                                {
                                    if (manAction.Status != ManualActionStatus.Inactive && manAction.Status != ManualActionStatus.Error)
                                        manualActionList.Add(actionItem.ObjectKey, manAction.StartTime);
                                    else
                                    {
                                        // Inactive or errored manual actions are removed from
                                        // storage as a side effect of building the list.
                                        manAction.MarkForDeletion = true;
                                        ClientServerConnection.Instance.PersistObject(manAction);
                                    }
                                }
                                actionItem.Dispose();
                            }
                            manAction.Dispose();
                        }
                    }
                    objects.Dispose();
                }
                log.Debug("Finished building manual action lists...");
            }
            catch (Exception ex)
            {
                // Any exception stops the scan and is logged, and the partly filled map is still
                // returned, so initialization goes on.
                log.Logger.WriteLogEntry("AAL-E3400: " + ex.Message, EventLogEntryType.Error);
            }
            return manualActionList;
        }

        internal static void InitializeSystem(ILog log, IEnumerable<Type> targetTypes)
        {
            Dictionary<Core.ObjectKey, DateTime> manualActionList = BuildManualActionList(log, targetTypes);

            log.Debug("Initializing CauseList actions for Driver");
            Dictionary<Core.ObjectKey, DateTime> initializationActionList = new Dictionary<Core.ObjectKey, DateTime>();
            // Uses the same paging pattern as the manual action scan, with 2500 items per page.
            CollectionCriteria actionItemCriteria = new CollectionCriteria(typeof(ActionItem), null)
            {
                PageSize = 2500
            };
            for (int pageCount = 1, j = 1; j <= pageCount; ++j)
            {
                actionItemCriteria.PageNumber = j;
                // Template action items are excluded.
                actionItemCriteria.WhereClause = "Template != ?";
                actionItemCriteria.Arguments = new object[] { true };
                IDataServiceCollection objects = ClientServerConnection.Instance.FindCollection(actionItemCriteria) as IDataServiceCollection;
                // A null page is skipped rather than ending the loop; if page 1 is null, pageCount
                // stays 1 and the loop stops.
                if (objects != null)
                {
                    // Only the item's own fields are read, so its container is not loaded.
                    objects.LoadContainerOnEnumeration = false;
                    if (j == 1)
                        pageCount = objects.TotalPages;
                    foreach (DataServiceObject item in objects)
                    {
                        ActionItem actionItem;
                        if ((actionItem = item as ActionItem) != null && targetTypes.Contains(actionItem.TargetType))
                        {
                            // DateTime.MinValue is the start time used when neither a manual
                            // action nor an active interval supplies one.
                            DateTime date = DateTime.MinValue;
                            // A pending manual action's start time takes precedence over any
                            // schedule lookup.
                            if (manualActionList.ContainsKey(actionItem.ObjectKey))
                                date = manualActionList[actionItem.ObjectKey];
                            else
                            {
                                if (actionItem.SourceType == typeof(XFEvent))
                                {
                                    XFEvent xfevent;
                                    // The schedule is consulted only for events whose ControllerID
                                    // is 0 and whose ActiveScheduleID is positive.
                                    if ((xfevent = ClientServerConnection.Instance.FindObject(typeof(XFEvent), actionItem.SourceID) as XFEvent) != null
                                        && xfevent.ControllerID == 0 && xfevent.ActiveScheduleID > 0)
                                    {
                                        ScheduleItem schedule;
                                        if ((schedule = ClientServerConnection.Instance.FindObject(typeof(ScheduleItem), xfevent.ActiveScheduleID) as ScheduleItem) != null
                                            && schedule.Active)
                                        {
                                            object[] arguments = new object[] { schedule.ObjectID };
                                            IDataServiceCollection intervals;
                                            if ((intervals = ClientServerConnection.Instance.FindCollection(typeof(TimeInterval), "ScheduleID = ?", arguments) as IDataServiceCollection) != null)
                                            {
                                                foreach (DataServiceObject interval in intervals)
                                                {
                                                    if (interval is TimeInterval timeInterval)
                                                    {
                                                        DateTime now = DateTime.Now;
                                                        // Both bounds are strict, and the first interval
                                                        // containing the current time supplies the date.
                                                        if (timeInterval.StartTimeAsDateTime < now && timeInterval.EndTimeAsDateTime > now)
                                                        {
                                                            date = timeInterval.StartTimeAsDateTime;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            initializationActionList.Add(actionItem.ObjectKey, date);
                        }
                    }
                }
            }
            // Every matched item is sent, including those still carrying DateTime.MinValue.
            ResetActions(log, initializationActionList);
        }

        private static void ResetActions(ILog log, Dictionary<Core.ObjectKey, DateTime> initializationActionList)
        {
            // With an empty map there is no waiting and no server request.
            if (initializationActionList.Count == 0)
                return;

            // Blocks the caller, polling every two seconds with no limit, until the event server
            // reports that it is ready.
            while (!IsSystemReady(log))
                Thread.Sleep(2000);

            DateTime tStart = DateTime.Now;

            object[] parameters = new object[] { initializationActionList, Guid.Empty };
            ServerResult serverResult = ClientServerConnection.Instance.ServiceRequest(typeof(IEventServer).FullName, "ResetObjectStateSync", parameters);
            // Exceptions and faults are only logged, and the method still goes on to log the count
            // and the elapsed time.
            if (serverResult.Exception != null)
                log.Logger.WriteLogEntry("AAL-E6963: " + serverResult.Exception.Message, EventLogEntryType.Error);
            if (serverResult.Fault != null)
                log.Logger.WriteLogEntry(serverResult.Fault.Message, EventLogEntryType.Error);

            int startupCount;
            // Any result that is not an int is reported as a count of 0.
            if (serverResult.OperationResult is int result)
                startupCount = result;
            else startupCount = 0;

            log.Debug($"AAL-D6963: Startup Count: {startupCount}");
            TimeSpan span = (DateTime.Now - tStart);
            log.Debug($"AAL-D6963: return time = {span.TotalMilliseconds} milliseconds");
        }

        private static bool IsSystemReady(ILog log)
        {
            bool isSystemReady = false;
            try
            {
                ServerResult serverResult = ClientServerConnection.Instance.ServiceRequest(typeof(IEventServer).FullName, "IsSystemReady");
                // If the result is null or not a bool, the cast throws; the catch then reports not
                // ready, so the poll in ResetActions tries again.
                isSystemReady = (bool)serverResult.OperationResult;
            }
            catch (Exception ex)
            {
                log.Logger.WriteLogEntry("AAL-E7017: " + ex.Message, EventLogEntryType.Error);
            }
            return isSystemReady;
        }

        internal static IActionItem GetTopCauseActionItem(IDataServiceObject dataObject, string propertyName, ILog log)
        {
            // A null object or an empty property name returns null without contacting the server.
            if (dataObject == null || string.IsNullOrEmpty(propertyName))
                return null;

            try
            {
                ServerResult serverResult = ClientServerConnection.Instance.ServiceRequest(typeof(IEventServer).FullName, "GetCauseList", dataObject.ObjectKey, propertyName);
                if (!(serverResult.OperationResult is ICollection<CauseListItem> causeColl))
                    return null;

                // A list with exactly one entry returns null. Selection runs only for zero
                // entries, which yield null through FirstOrDefault, or for two or more.
                if (causeColl.Count == 1)
                {
                    return null;
                }

                // Keeps causes that already occurred in local time and reference an action item.
                // The highest Priority wins, and ties go to the latest ActionOccurred; two
                // priority-5 causes at 09:00 and 09:30 yield the 09:30 one.
                var causeItem = causeColl
                    .Where(x => x.ActionOccurred.ToLocalTime() < DateTime.Now && x.ActionItemKey != null)
                    .OrderByDescending(x => x.Priority)
                    .ThenByDescending(x => x.ActionOccurred)
                    .FirstOrDefault();

                if (causeItem == null)
                    return null;

                return ClientServerConnection.Instance.FindObject(causeItem.ActionItemKey) as IActionItem;
            }
            catch (Exception ex)
            {
                // When log is null, the error is dropped and null is returned.
                log?.Logger.WriteLogEntry("AAL-E7365: " + ex.Message, EventLogEntryType.Error);
            }

            return null;
        }
    }
}
