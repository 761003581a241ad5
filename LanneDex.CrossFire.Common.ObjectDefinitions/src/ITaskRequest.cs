using System;
using System.Collections.Generic;
using System.Runtime;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// A queued unit of work handed to a processor, tracked across systems by GUID, and not exposed
    /// to COM.
    /// </summary>
    public interface ITaskRequest : IObject, IDataServiceObject
    {
        /// <summary>
        /// A unique identifier of this task instance where the task is issued, and available, on all the systems on the network. 
        /// This identifier allows centralized tracking and status monitoring for all issued tasks.
        /// </summary>
        Guid GUID { get; set; }
        
        /// <summary>
        /// This select only property is used to indicate which data partition record on belongs to.
        /// </summary>
        int PartitionID { get; set; }

        /// <summary>
        /// This property is used in creating the partition id property value. *internal
        /// </summary>
        ObjectKey PartitionKey { get; set; }

        /// <summary>
        /// Returns the Processor Type that should handle this task
        /// </summary>
        Type TaskProcessorType { get; set; }

        /// <summary>
        /// Returns the Processor ID that should handle this task
        /// </summary>
        int TaskProcessorID { get; set; }

        /// <summary>
        /// Returns the Processor Type key that should handle this task
        /// </summary>
        ObjectKey TaskProcessorKey { get; set; }
        
        /// <summary>
        /// Resolved processor instance matching TaskProcessorType and TaskProcessorID.
        /// </summary>
        ITaskRequestProcessor TaskProcessor { get; set; }

        /// <summary>
        /// The source is identified by GUID while the target uses an int ID.
        /// </summary>
        Type SourceType { get; set; }
        Guid SourceGUID { get; set; }
        ObjectKey SourceKey { get; set; }
        IDataServiceObject SourceObject { get; set; }

        Type TargetType { get; set; }
        int TargetID { get; set; }
        ObjectKey TargetKey { get; set; }
        IDataServiceObject TargetObject { get; set; }

        /// <summary>
        /// Moves among Pending, Complete and Dismissed.
        /// </summary>
        TaskRequestStatus Status { get; set; }

        /// <summary>
        /// Holds the configuration parameters in XML form, behind the typed accessors below.
        /// </summary>
        string XmlEncodedStateConfig { get; set; }

        bool IsTaskDismissed();

        /// <summary>
        /// Returns defValue when the named parameter has no stored value.
        /// </summary>
        TParamType GetConfigParam<TParamType>(string paramName, TParamType defValue);

        void SetConfigurationParam<TParamType>(string paramName, TParamType value);

        /// <summary>
        /// Related items are grouped by tag, so one task can keep several separate lists.
        /// </summary>
        IEnumerable<ObjectKey> GetRelatedItems(string itemListTag);

        void ClearRelatedItems(string itemListTag);

        void AddRelatedItem(string itemListTag, ObjectKey objectKey);

        void RemoveRelatedItem(string itemListTag, ObjectKey objectKey);

        /// <summary>
        /// Returns the task state as text for logging.
        /// </summary>
        string Dump();
    }
}
