// ReSharper disable once CheckNamespace
namespace LanneDex.CrossFire.Common.EventServer
{
    using System;
    using System.Collections.Generic;
    using CoreTypes = LanneDex.CrossFire.Common.Core;
    using ObjectDefinitions = LanneDex.CrossFire.Common.ObjectDefinitions;

    /// <summary>
    /// Defines the basic contract for the event server service.
    /// </summary>
    [CoreTypes.ServiceRequestEnabled(AuthorizedCallers = CoreTypes.CallerTypes.Client)]
    public interface IEventServer
    {
        /// <summary>
        /// Gets Cause List
        /// </summary>
        /// <param name="targetKey">The target key</param>
        /// <param name="property">The property</param>
        /// <returns>Cause List</returns>
        ICollection<CauseListItem> GetCauseList(CoreTypes.ObjectKey targetKey, string property);

        /// <summary>
        /// Gets the Active Cause count list
        /// </summary>
        /// <param name="targetKey">The target object key</param>
        /// <returns>A dictionary of causes and counts</returns>
        ICollection<CauseListCountItem> GetActiveCauseListCount(CoreTypes.ObjectKey targetKey);

        /// <summary>
        /// Gets the Cause count list
        /// </summary>
        /// <param name="targetKey">The target object key</param>
        /// <param name="property">The property</param>
        /// <returns>Cause count or null if not applicable</returns>
        int? GetCauseListCount(CoreTypes.ObjectKey targetKey, string property);

        /// <summary>
        /// Add PropertyValue event to the cause list
        /// </summary>
        /// <param name="sourceKey">The source key</param>
        /// <param name="actionTypeName">Name of the action</param>
        /// <param name="priority">The priority</param>
        /// <param name="targetKey">The target object Key</param>
        /// <param name="targetProperty">The name of the target property</param>
        /// <param name="executeTime">Time the event should be executed</param>
        /// <param name="insertIfNotTopCause">If an equal cause already exists and this is not the top cause, insert first in that position</param>
        void AddToCauseListAndEvaluate(
            CoreTypes.ObjectKey sourceKey,
            string actionTypeName,
            int priority,
            CoreTypes.ObjectKey targetKey,
            string targetProperty,
            DateTime executeTime,
            bool insertIfNotTopCause);

        /// <summary>
        /// Add PropertyValue event to the cause list
        /// </summary>
        /// <param name="sourceKey">The source key</param>
        /// <param name="propertyName">The name of the _source_ property (NOT the value)</param>
        /// <param name="propertyValue">The property value</param>
        /// <param name="priority">The priority</param>
        /// <param name="targetKey">The target object Key</param>
        /// <param name="targetProperty">The name of the target property</param>
        /// <param name="executeTime">Time the event should be executed</param>
        void AddToCauseListAndEvaluate(
            CoreTypes.ObjectKey sourceKey,
            string propertyName,
            string propertyValue,
            int priority,
            CoreTypes.ObjectKey targetKey,
            string targetProperty,
            DateTime executeTime);

        /// <summary>
        /// Add multiple source properties to cause list.
        /// </summary>
        /// <param name="sourceInfo">Information about the source object and its properties, including priorities for each property.</param>
        /// <param name="targetKey">Holds the DataAccessObject for the target</param>
        /// <param name="targetProperty">Name of the property of the target for which to set the value</param>
        void AddToCauseList(ICollection<SourcePropertyValue> sourceInfo, CoreTypes.ObjectKey targetKey, string targetProperty);

        /// <summary>
        /// Add event to the cause list
        /// </summary>
        /// <param name="sourceKey">The source key</param>
        /// <param name="propertyName">The name of the _source_ property (NOT the value)</param>
        /// <param name="propertyValue">The property value</param>
        /// <param name="priority">The priority</param>
        /// <param name="targetKey">The target object Key</param>
        /// <param name="targetProperty">The name of the target property</param>
        /// <param name="executeTime">Time the event should be executed</param>
        void AddToCauseList(CoreTypes.ObjectKey sourceKey, string propertyName, string propertyValue, int priority, CoreTypes.ObjectKey targetKey, string targetProperty, DateTime executeTime);

        /// <summary>
        /// Add action event to the cause list
        /// </summary>
        /// <param name="sourceKey">The source key</param>
        /// <param name="actionTypeName">Name of the action</param>
        /// <param name="priority">The priority</param>
        /// <param name="targetKey">The target object Key</param>
        /// <param name="targetProperty">The name of the target property</param>
        /// <param name="executeTime">Time the event should be executed</param>
        /// <param name="insertIfNotTop">If an equal cause already exists and this is not the top cause, insert first in that position</param>
        void AddToCauseList(
            CoreTypes.ObjectKey sourceKey,
            string actionTypeName,
            int priority,
            CoreTypes.ObjectKey targetKey,
            string targetProperty,
            DateTime executeTime,
            bool insertIfNotTop);

        /// <summary>
        /// Remove PropertyValue event from the cause list
        /// </summary>
        /// <param name="sourceKey">The source key</param>
        /// <param name="actionTypeName">Name of the action</param>
        /// <param name="priority">The priority</param>
        /// <param name="targetKey">The target object Key</param>
        /// <param name="targetProperty">The name of the target property</param>
        /// <param name="ignorePriority">If true, priority is ignored when matching cause list items</param>
        void RemoveFromCauseListAndEvaluate(CoreTypes.ObjectKey sourceKey, string actionTypeName, int priority, CoreTypes.ObjectKey targetKey, string targetProperty, bool ignorePriority);

        /// <summary>
        /// Remove PropertyValue event from the cause list
        /// </summary>
        /// <param name="sourceKey">The source key</param>
        /// <param name="propertyName">The name of the _source_ property (NOT the value)</param>
        /// <param name="targetKey">The target object Key</param>
        /// <param name="targetProperty">The name of the target property</param>
        void RemoveFromCauseListAndEvaluate(CoreTypes.ObjectKey sourceKey, string propertyName, CoreTypes.ObjectKey targetKey, string targetProperty);

        /// <summary>
        /// Remove event from the cause list
        /// </summary>
        /// <param name="sourceKey">The source key</param>
        /// <param name="propertyName">The name of the _source_ property (NOT the value)</param>
        /// <param name="targetKey">The target object Key</param>
        /// <param name="targetProperty">The name of the target property</param>
        void RemoveFromCauseList(CoreTypes.ObjectKey sourceKey, string propertyName, CoreTypes.ObjectKey targetKey, string targetProperty);

        /// <summary>
        /// Remove action event from the cause list
        /// </summary>
        /// <param name="sourceKey">The source key</param>
        /// <param name="actionTypeName">Name of the action</param>
        /// <param name="priority">The priority</param>
        /// <param name="targetKey">The target object Key</param>
        /// <param name="targetProperty">The name of the target property</param>
        /// <param name="ignorePriority">If true, priority is ignored when matching cause list items</param>
        void RemoveFromCauseList(
            CoreTypes.ObjectKey sourceKey,
            string actionTypeName,
            int priority,
            CoreTypes.ObjectKey targetKey,
            string targetProperty,
            bool ignorePriority);

        /// <summary>
        /// Remove all events from the cause list
        /// </summary>
        /// <param name="targetKey">The target object Key</param>
        /// <param name="property">The name of the property</param>
        void RemoveCauseList(CoreTypes.ObjectKey targetKey, string property);

        /// <summary>
        /// Remove all events from the cause list
        /// </summary>
        /// <param name="targetKey">The target object Key</param>
        /// <param name="property">The name of the property</param>
        /// <param name="skipChecking">If true, all checking is skipped</param>
        void RemoveCauseList(CoreTypes.ObjectKey targetKey, string property, bool skipChecking);

        /// <summary>
        /// Read back the stored state in the cause list and re execute
        /// </summary>
        /// <param name="targetKey">The target object Key</param>
        /// <param name="property">The name of the property</param>
        void EvaluateCauseList(CoreTypes.ObjectKey targetKey, string property);

        /// <summary>
        /// Replace Latch event in the cause list
        /// </summary>
        /// <param name="sourceKey">The source key</param>
        /// <param name="actionTypeName">Name of the action</param>
        /// <param name="property">The name of the source property (NOT the value)</param>
        /// <param name="priority">The priority</param>
        /// <param name="targetKey">The target object Key</param>
        /// <param name="targetProperty">The name of the target property</param>
        /// <param name="executeTime">Time the event should be executed</param>
        void ReplaceLatchCause(CoreTypes.ObjectKey sourceKey, string actionTypeName, string property, int priority, CoreTypes.ObjectKey targetKey, string targetProperty, DateTime executeTime);

        /// <summary>
        /// Remove Latch event from the cause list
        /// </summary>
        /// <param name="sourceKey">The source key</param>
        /// <param name="actionTypeName">Name of the action</param>
        /// <param name="unlatchPriority">The priority</param>
        /// <param name="targetKey">The target object Key</param>
        /// <param name="targetProperty">The name of the target property</param>
        void RemoveLatchFromCauseListAndEvaluate(CoreTypes.ObjectKey sourceKey, string actionTypeName, int unlatchPriority, CoreTypes.ObjectKey targetKey, string targetProperty);

        /// <summary>
        /// Replaces CauseListItem, moves it back to first position.
        /// </summary>
        /// <param name="theCause">Specifies the cause list item</param>
        /// <param name="targetProperty">Specifies target property</param>
        /// <param name="targetKey">Specifies target key</param>
        void ReplaceCause(CauseListItem theCause, string targetProperty, CoreTypes.ObjectKey targetKey);

        /// <summary>
        /// Executes an action
        /// </summary>
        /// <param name="actionObjectKey">Action object key specifying the action items's object key</param>
        /// <param name="operatorObjectKey">The operator key, may be null</param>
        void ResetAction(CoreTypes.ObjectKey actionObjectKey, CoreTypes.ObjectKey operatorObjectKey);

        /// <summary>
        /// Assign the value. 
        /// Checks if it is a primitive value and set it, else search the object from the object server and set it.
        /// </summary>
        /// <param name="targetKey">The Target Key</param>
        /// <param name="property">The Target Property</param>
        /// <param name="value">The Value</param>
        void SetDefaultValue(CoreTypes.ObjectKey targetKey, string property, string value);

        /// <summary>
        /// Reset the target's default property value.
        /// Checks if it is a primitive value and reset it, else search the object from the object server and reset it.
        /// </summary>
        /// <param name="targetKey">The Target Key</param>
        /// <param name="property">The Target Property</param>
        /// <param name="value">The Value</param>
        /// <param name="skipChecking">If true, all checking is skipped</param>
        /// <param name="keepCause">If true, causes are not removed</param>
        void ResetDefaultValue(CoreTypes.ObjectKey targetKey, string property, string value, bool skipChecking, bool keepCause);

        /// <summary>
        /// Reset target object's default property value.
        /// </summary>
        /// <param name="objectType">Object type</param>
        /// <param name="objectIds">List of object ids</param>
        /// <param name="property">The target property</param>
        /// <param name="skipChecking">If true, all checking is skipped</param>
        /// <param name="keepCause">If true, causes are not removed</param>
        void ResetDefaultValue(Type objectType, List<int> objectIds, string property, bool skipChecking, bool keepCause);

        /// <summary>
        /// Returns ActionObject for an ActionItem.
        /// </summary>
        /// <param name="actionItemObjectkey">The object key for the action item.</param>
        /// <returns>action object</returns>
        IEventServerActionObject GetActionObject(CoreTypes.ObjectKey actionItemObjectkey);

        /// <summary>
        /// Returns list of action items for the specified property value. If the value does not 
        /// exist then return list of action items on the source. This can be used sort of like 
        /// Event extension.
        /// </summary>
        /// <param name="sourceKey">The source key</param>
        /// <param name="property">The source property</param>
        /// <param name="value">The property value</param>
        /// <returns>A collection of action item keys</returns>
        ICollection<CoreTypes.ObjectKey> GetActionList(CoreTypes.ObjectKey sourceKey, string property, string value);

        /// <summary>
        /// Resets the state object
        /// </summary>
        /// <param name="actions">Action dictionary</param>
        void ResetObjectState(Dictionary<CoreTypes.ObjectKey, DateTime> actions);

        /// <summary>
        /// Resets the state object synchronously.
        /// </summary>
        /// <param name="actions">Action dictionary</param>
        /// <param name="contextID">The context ID</param>
        /// <returns>The number of actions that failed to execute.</returns>
        int ResetObjectStateSync(Dictionary<CoreTypes.ObjectKey, DateTime> actions, Guid contextID);

        /// <summary>
        /// Gets the trigger condition from the properties to be set/reset for a specified object
        /// </summary>
        /// <param name="objKey">The object key</param>
        /// <returns>A dictionary containing the triggers (keys) that need to get property values (values) for evaluating]
        /// the specified object</returns>
        Dictionary<string, List<string>> GetTriggerCondition(CoreTypes.ObjectKey objKey);

        /// <summary>
        /// Determines whether the event server is ready to process trigger values and events.
        /// </summary>
        /// <returns>True if the event server is ready, otherwise false</returns>
        bool IsSystemReady();

        /// <summary>
        /// Pulse an Event Object without supplying any extra information.
        /// </summary>
        /// <param name="eventKey">The key of the Event to fire.</param>
        void PulseEvent(CoreTypes.ObjectKey eventKey);

        /// <summary>
        /// Pulse an Event Object including a source ObjectKey, activity DateTime and an Event Message.
        /// </summary>
        /// <param name="eventKey">The key of the Event to fire.</param>
        /// <param name="sourceKey">The objectkey of the initiating object.</param>
        /// <param name="activeDateTime">The time when the event was triggered.</param>
        /// <param name="message">The system generated message that shows up under the 'Name' property in Event queries.</param>
        void PulseEvent(CoreTypes.ObjectKey eventKey, CoreTypes.ObjectKey sourceKey, DateTime activeDateTime, string message);

        /// <summary>
        /// Pulse an Event Object with all available information.
        /// </summary>
        /// <param name="eventKey">The key of the Event to fire.</param>
        /// <param name="sourceKey">The objectkey of the initiating object.</param>
        /// <param name="activeDateTime">The time when the event was triggered.</param>
        /// <param name="message">The system generated message that shows up under the 'Name' property in Event queries.</param>
        /// <param name="context">The event context to use. This will include the originator.</param>
        void PulseEvent(CoreTypes.ObjectKey eventKey, CoreTypes.ObjectKey sourceKey, DateTime activeDateTime, string message, ObjectDefinitions.EventContext context);

        /// <summary>
        /// Gets the time the key first became the top cause in the cause
        /// list for the given property on the given target
        /// </summary>
        /// <param name="causeListKey">The object key of the cause list</param>
        /// <param name="propertyName">The name of the target property containing the cause list</param>
        /// <param name="causeKey">The cause key</param>
        /// <returns>The time, if applicable</returns>
        DateTime? GetCauseListTime(CoreTypes.ObjectKey causeListKey, string propertyName, CoreTypes.ObjectKey causeKey);
    }
}
