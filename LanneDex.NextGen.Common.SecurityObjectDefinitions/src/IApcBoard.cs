/*
 * Defines a COM-visible board that sits in a slot under a parent and a controller, and supports
 * import and maintenance mode. COM clients bind by the fixed Guid and by member order, so renaming
 * the Guid or inserting or reordering members breaks them.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using System;
    using System.Runtime.InteropServices;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    [Guid("C1E0F2C1-C3D4-458d-9263-48249BD73E99"), ComVisible(true)]
    public interface IApcBoard : IObject, IDataServiceObject, IImportable, IMaintenanceMode
    {
        string Name { get; set; }
        string Description { get; set; }
        Guid GUID { get; set; }
        bool Protected { get; set; }
        DateTime LastModifiedTime { get; set; }
        int LastModifiedByID { get; set; }
        int PartitionID { get; set; }
        int ControllerID { get; set; }
        string ControllerName { get; }
        /// <summary>
        /// ParentID is paired with ParentClassType, a System.Type, so the parent can be of more
        /// than one class. An int alone does not say which.
        /// </summary>
        int ParentID { get; set; }
        Type ParentClassType { get; set; }
        /// <summary>
        /// ParentName, ControllerName, Parent and HwParentObjectKey are get-only. An implementation
        /// must derive them from other state, since callers cannot assign them.
        /// </summary>
        string ParentName { get; }
        int SlotIndex { get; set; }
        ApcBoardTypes BoardType { get; set; }
        IDataServiceObject Parent { get; }
        IDataServiceObject Controller { get; set; }
        ObjectKey HwParentObjectKey { get; }
        ObjectKey PartitionKey { get; set; }
        bool BoardTampered { get; set; }
        bool CommunicationFail { get; set; }
    }
}
