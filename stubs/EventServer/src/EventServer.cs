// Stand-in for the application server's event server, IEventServer (081 IEventServer.cs), which the server behind
// this build implements and nothing here does. The client asks it through ServiceRequest for cause lists (068
// CauseListControl, 066 EventUtilities and the event monitor, 088 XFEvent, 086 Utility, 066 EventViewerData).
// Those questions are answered from what the server holds: the cause lists stored in the data service (088's
// XFCauseList, one per target object and property, its first entry the default cause). The event engine that
// adds, removes and evaluates causes, runs and resets actions and pulses events (and so commands the controllers)
// is not part of this build: those requests are refused with a NotSupportedException, and the engine reports
// itself not ready. Found by ServiceRequestUtil as the one type that implements the interface, through its
// static Instance.
using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Server.EventServer
{
    public sealed class EventServer : IEventServer
    {
        /// <summary>
        /// The property of an event whose cause list holds the causes that activated it.
        /// </summary>
        private const string ActiveStatusProperty = "ActiveStatus";

        private static readonly EventServer _instance = new EventServer();

        private EventServer()
        {
        }

        public static EventServer Instance
        {
            get { return _instance; }
        }

        #region Cause lists held by the data service

        public ICollection<CauseListItem> GetCauseList(ObjectKey targetKey, string property)
        {
            XFCauseList causeList = FindCauseLists(targetKey, property).FirstOrDefault();
            return causeList == null ? new List<CauseListItem>() : causeList.CauseList;
        }

        /// <summary>
        /// The number of entries of the target property's cause list (its default cause included), or null when
        /// the target property has none.
        /// </summary>
        public int? GetCauseListCount(ObjectKey targetKey, string property)
        {
            XFCauseList causeList = FindCauseLists(targetKey, property).FirstOrDefault();
            return causeList == null ? null : causeList.CasueListCount;
        }

        /// <summary>
        /// For the target (or, with none, for every event) the size of its active status cause list and the time
        /// its latest cause occurred.
        /// </summary>
        public ICollection<CauseListCountItem> GetActiveCauseListCount(ObjectKey targetKey)
        {
            return FindCauseLists(targetKey, ActiveStatusProperty)
                .Select(causeList => new CauseListCountItem(causeList.TargetID, causeList.CasueListCount, LastCauseOccurred(causeList)))
                .ToList();
        }

        /// <summary>
        /// No event engine runs here to process trigger values and events.
        /// </summary>
        public bool IsSystemReady()
        {
            return false;
        }

        private static DateTime LastCauseOccurred(XFCauseList causeList)
        {
            // the default cause (priority -1) records no activation
            IEnumerable<CauseListItem> causes = causeList.CauseList.Where(item => item.Priority != -1);
            return causes.Any() ? causes.Max(item => item.ActionOccurred) : DateTime.MinValue;
        }

        /// <summary>
        /// The stored cause lists of the target's property; with no target, those of that property of every event.
        /// </summary>
        private static List<XFCauseList> FindCauseLists(ObjectKey targetKey, string property)
        {
            object found;
            if (targetKey == null)
            {
                found = ClientServerConnection.Instance.FindCollection(typeof(XFCauseList), "TargetType = ? AND TargetProperty = ?",
                    typeof(XFEvent).FullName, property);
            }
            else
            {
                found = ClientServerConnection.Instance.FindCollection(typeof(XFCauseList), "TargetType = ? AND TargetID = ? AND TargetProperty = ?",
                    targetKey.TypeFullName, Convert.ToInt32(targetKey.Values[0]), property);
            }
            ServerResult result = found as ServerResult;
            if (result != null)
            {
                if (result.Exception != null)
                {
                    throw result.Exception;
                }
                if (result.Fault != null)
                {
                    throw new CrossFireException(result.Fault);
                }
                found = result.OperationResult;
            }
            List<XFCauseList> causeLists = new List<XFCauseList>();
            using (IDataServiceCollection collection = found as IDataServiceCollection)
            {
                if (collection != null)
                {
                    causeLists.AddRange(collection.OfType<XFCauseList>());
                }
            }
            return causeLists;
        }

        #endregion

        #region The event engine: not part of this build

        private static NotSupportedException NoEventEngine()
        {
            return new NotSupportedException("The event engine that evaluates cause lists, runs actions and commands the controllers is not part of this build.");
        }

        public void AddToCauseListAndEvaluate(ObjectKey sourceKey, string actionTypeName, int priority, ObjectKey targetKey, string targetProperty, DateTime executeTime, bool insertIfNotTopCause)
        {
            throw NoEventEngine();
        }

        public void AddToCauseListAndEvaluate(ObjectKey sourceKey, string propertyName, string propertyValue, int priority, ObjectKey targetKey, string targetProperty, DateTime executeTime)
        {
            throw NoEventEngine();
        }

        public void AddToCauseList(ICollection<SourcePropertyValue> sourceInfo, ObjectKey targetKey, string targetProperty)
        {
            throw NoEventEngine();
        }

        public void AddToCauseList(ObjectKey sourceKey, string propertyName, string propertyValue, int priority, ObjectKey targetKey, string targetProperty, DateTime executeTime)
        {
            throw NoEventEngine();
        }

        public void AddToCauseList(ObjectKey sourceKey, string actionTypeName, int priority, ObjectKey targetKey, string targetProperty, DateTime executeTime, bool insertIfNotTop)
        {
            throw NoEventEngine();
        }

        public void RemoveFromCauseListAndEvaluate(ObjectKey sourceKey, string actionTypeName, int priority, ObjectKey targetKey, string targetProperty, bool ignorePriority)
        {
            throw NoEventEngine();
        }

        public void RemoveFromCauseListAndEvaluate(ObjectKey sourceKey, string propertyName, ObjectKey targetKey, string targetProperty)
        {
            throw NoEventEngine();
        }

        public void RemoveFromCauseList(ObjectKey sourceKey, string propertyName, ObjectKey targetKey, string targetProperty)
        {
            throw NoEventEngine();
        }

        public void RemoveFromCauseList(ObjectKey sourceKey, string actionTypeName, int priority, ObjectKey targetKey, string targetProperty, bool ignorePriority)
        {
            throw NoEventEngine();
        }

        public void RemoveCauseList(ObjectKey targetKey, string property)
        {
            throw NoEventEngine();
        }

        public void RemoveCauseList(ObjectKey targetKey, string property, bool skipChecking)
        {
            throw NoEventEngine();
        }

        public void EvaluateCauseList(ObjectKey targetKey, string property)
        {
            throw NoEventEngine();
        }

        public void ReplaceLatchCause(ObjectKey sourceKey, string actionTypeName, string property, int priority, ObjectKey targetKey, string targetProperty, DateTime executeTime)
        {
            throw NoEventEngine();
        }

        public void RemoveLatchFromCauseListAndEvaluate(ObjectKey sourceKey, string actionTypeName, int unlatchPriority, ObjectKey targetKey, string targetProperty)
        {
            throw NoEventEngine();
        }

        public void ReplaceCause(CauseListItem theCause, string targetProperty, ObjectKey targetKey)
        {
            throw NoEventEngine();
        }

        public void ResetAction(ObjectKey actionObjectKey, ObjectKey operatorObjectKey)
        {
            throw NoEventEngine();
        }

        public void SetDefaultValue(ObjectKey targetKey, string property, string value)
        {
            throw NoEventEngine();
        }

        public void ResetDefaultValue(ObjectKey targetKey, string property, string value, bool skipChecking, bool keepCause)
        {
            throw NoEventEngine();
        }

        public void ResetDefaultValue(Type objectType, List<int> objectIds, string property, bool skipChecking, bool keepCause)
        {
            throw NoEventEngine();
        }

        public IEventServerActionObject GetActionObject(ObjectKey actionItemObjectkey)
        {
            throw NoEventEngine();
        }

        public ICollection<ObjectKey> GetActionList(ObjectKey sourceKey, string property, string value)
        {
            throw NoEventEngine();
        }

        public void ResetObjectState(Dictionary<ObjectKey, DateTime> actions)
        {
            throw NoEventEngine();
        }

        public int ResetObjectStateSync(Dictionary<ObjectKey, DateTime> actions, Guid contextID)
        {
            throw NoEventEngine();
        }

        public Dictionary<string, List<string>> GetTriggerCondition(ObjectKey objKey)
        {
            throw NoEventEngine();
        }

        public void PulseEvent(ObjectKey eventKey)
        {
            throw NoEventEngine();
        }

        public void PulseEvent(ObjectKey eventKey, ObjectKey sourceKey, DateTime activeDateTime, string message)
        {
            throw NoEventEngine();
        }

        public void PulseEvent(ObjectKey eventKey, ObjectKey sourceKey, DateTime activeDateTime, string message, EventContext context)
        {
            throw NoEventEngine();
        }

        /// <summary>
        /// The stored cause lists keep when each cause occurred, not when it became the top cause.
        /// </summary>
        public DateTime? GetCauseListTime(ObjectKey causeListKey, string propertyName, ObjectKey causeKey)
        {
            throw NoEventEngine();
        }

        #endregion
    }
}
