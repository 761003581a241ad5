using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// IManualAction interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("1edc7330-589b-11da-8cd6-0800200c9a66")]
    public interface IManualAction : IObject
    {
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        string Name
        { get; }

        /// <summary>
        /// Gets or sets the name of the operator.
        /// </summary>
        /// <value>The name of the operator.</value>
        string OperatorName
        { get; set; }

        /// <summary>
        /// Gets or sets the operator ID.
        /// </summary>
        /// <value>The operator ID.</value>
        int OperatorID
        { get; set; }

        /// <summary>
        /// Gets or sets the type of the operator.
        /// </summary>
        /// <value>The type of the operator.</value>
        Type OperatorType
        { get; set; }

        /// <summary>
        /// Gets or sets the start time.
        /// </summary>
        /// <value>The start time.</value>
        DateTime StartTime
        { get; set; }

        /// <summary>
        /// Gets or sets the end time.
        /// </summary>
        /// <value>The end time.</value>
        DateTime EndTime
        { get; set; }

        /// <summary>
        /// Gets or sets the priority.
        /// </summary>
        /// <value>The priority.</value>
        int Priority
        { get; set; }

        /// <summary>
        /// Gets or sets the instructions.
        /// </summary>
        /// <value>The instructions.</value>
        string Instructions
        { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        ManualActionStatus Status
        {get; set;}

        /// <summary>
        /// Gets or sets the time zone ID.
        /// </summary>
        int TimeZoneID
        {get; set;}

        /// <summary>
        /// Gets or sets the time zone object key.
        /// </summary>
        ObjectKey TimeZoneObjectKey
        { get; set; }

        /// <summary>
        /// Gets a target name.
        /// </summary>
        string TargetName
        { get; }

        /// <summary>
        /// Gets or sets the GUID.
        /// </summary>
        /// <value>The GUID.</value>
        Guid GUID
        {get;set;}

        /// <summary>
        /// Gets or sets the unique identifier of the partition that this object belongs to.
        /// </summary>
        /// <remarks>
        /// A non-partitioned object should return the partition id of zero(0).
        /// </remarks>
        /// <value>The partition ID.</value>
        int PartitionID
        { get;set; }

        /// <summary>
        /// Gets or sets the key object for the partition ID.
        /// </summary>
        ObjectKey PartitionKey
        { get; set; }

        /// <summary>
        /// Gets the type of the target name.
        /// </summary>
        string TargetType
        { get; }

        /// <summary>
        /// Gets the type of the action name.
        /// </summary>
        string ActionType
        { get; }
    }
}
