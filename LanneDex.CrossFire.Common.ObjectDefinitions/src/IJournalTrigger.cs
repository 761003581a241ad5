using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// IJournalTrigger interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("87CEB9D7-F7E9-4CC1-963F-4CEA65FEB989")]
    public interface IJournalTrigger : IObject, ITimeZoneAware
    {
        #region Required API

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        string Name
        { get; set; }

        /// <summary>
        /// Gets or sets the description.		
        /// </summary>
        /// <value>The description.</value>
        string Description
        { get; set; }

        /// <summary>
        /// Gets or sets the GUID.
        /// </summary>
        /// <value>The GUID.</value>
        Guid GUID
        { get; set; }

        /// <summary>
        /// The operator who modified this variable last.
        /// </summary>
        int LastModifiedByID
        { get; set; }

        /// <summary>
        /// DateTime when this variable was modified last.
        /// </summary>
        DateTime LastModifiedTime
        { get; set; }

        /// <summary>
        /// Gets or sets the XML encoded criteria.
        /// </summary>
        /// <value>The XML encoded criteria.</value>
        string XmlEncodedCriteria
        { get; set; }

        /// <summary>
        /// True if the object is a template.
        /// </summary>
        bool Template
        { get; set; }

        /// <summary>
        /// True if the object is protected.
        /// </summary>
        bool Protected
        { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="IJournalTrigger"/> is enabled.
        /// </summary>
        /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
        bool Enabled
        { get; set; }

        /// <summary>
        /// Gets or sets the type of the configuration.
        /// Defines what kind of mode would be used to store configuration in XmlEncodedCriteria property
        /// </summary>
        /// <value>The type of the configuration.</value>
        JournalTriggerConfigurationMode ConfigurationType
        { get; set; }

        /// <summary>
        /// Gets or sets the query expression.
        /// </summary>
        /// <value>The query expression.</value>
        QueryExpression QueryExpression
        { get; set; }

        /// <summary>
        /// Gets or sets the unique identifier of the partition that this object belongs to.
        /// </summary>
        /// <remarks>
        /// A non-partitioned object should return the partition id of zero(0).
        /// </remarks>
        /// <value>The partition ID.</value>
        int PartitionID
        { get; set; }

        /// <summary>
        /// ID of the event described by this journal trigger.
        /// </summary>
        int EventID
        { get; set; }

        /// <summary>
        /// The order by which event should be evaluated.
        /// </summary>
        int EvaluationOrder
        { get; set; }

        /// <summary>
        /// Gets or sets the schedule id.
        /// </summary>
        /// <value>The schedule id.</value>
        int ScheduleID
        { get; set; }

        /// <summary>
        /// Gets the event.
        /// </summary>
        /// <returns>The journal event</returns>
        IXFEvent GetEvent();

        /// <summary>
        /// Gets or sets the TimeZoneKey.
        /// </summary>
        ObjectKey TimeZoneKey
        { get; set; }

        /// <summary>
        /// This property keeps information about the time when the object was activated last time (as a result of an event match).
        /// This property is not being serialized ( <see cref="DataMemberAttribute"/> ) because it keeps client process specific
        /// data which should not leak outside, e.g. over the wire.      
        /// </summary>
        DateTime LastActivationDateTime
        { get; set; }

        /// <summary>
        /// Keeps the interval in seconds between two consecutive actions that correlate to a specific journal trigger.
        /// This property contains 0 if no interval between actions is defined.
        /// </summary>
        int MinActivationsInterval
        { get; set; }
        #endregion
    }
}
