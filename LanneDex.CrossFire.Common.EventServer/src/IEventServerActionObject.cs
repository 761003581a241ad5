// ReSharper disable once CheckNamespace
namespace LanneDex.CrossFire.Common.EventServer
{
    using System;
    using ObjectDefinitions = LanneDex.CrossFire.Common.ObjectDefinitions;
    using CoreTypes = LanneDex.CrossFire.Common.Core;

    /// <summary>   
    /// Contract for all event server ActionObjects.
    /// </summary>
    public interface IEventServerActionObject
    {
        /// <summary>
        /// Gets a value indicating the target object key.
        /// </summary>
        CoreTypes.ObjectKey TargetKey
        {
            get;
        }

        /// <summary>
        /// Gets a value indicating the target property.
        /// </summary>
        string TargetProperty
        {
            get;
        }

        /// <summary>
        /// Gets a value indicating the value associated with the target property.
        /// </summary>
        string TargetValue
        {
            get;
        }

        /// <summary>
        /// Gets a value indicating the action type name associated with this default action.
        /// </summary>
        string ActionTypeName
        {
            get;
        }

        /// <summary>
        /// Gets a value indicating the action type associated with this action.
        /// </summary>
        Type ActionType
        {
            get;
        }

        /// <summary>
        /// Gets a value indicating the action code for this action.
        /// </summary>
        int ActionCode
        {
            get;
        }

        /// <summary>
        /// Gets or sets the priority for this action.
        /// </summary>
        int Priority
        {
            // Priority is the only settable member, so a caller can change an action's priority
            // without changing its target.
            get;
            set;
        }

        /// <summary>
        /// Gets a value indicating whether an action has a static target object key or not.
        /// </summary>
        bool HasTarget
        {
            // When false there is no static target object key, so TargetKey cannot be relied on to
            // name the object the action acts on.
            get;
        }

        /// <summary>
        /// Gets the category.
        /// </summary>
        ObjectDefinitions.ActionCategory Category
        {
            get;
        }

        /// <summary>
        /// Gets Schedule ID
        /// </summary>
        int ScheduleID
        {
            get;
        }
    }
}
