/*
 * Defines a COM-visible board under a parent and a controller, with a time zone, import support
 * and maintenance mode. The parent is located by ParentID together with ParentClassType. Parent,
 * ParentName, ControllerName and HwParentObjectKey are get-only and derived by the implementation.
 * The Guid and member order fix the COM layout, so members belong only at the end.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using System;
    using System.Runtime.InteropServices;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    [Guid("DDDD619C-EC66-440A-BFF7-AE7AF3C00685"), ComVisible(true)]
    public interface IBaseControllerBoard : IObject, IDataServiceObject, IImportable, IMaintenanceMode
    {
        string Name { get; set; }
        string Description { get; set; }
        Guid GUID { get; set; }
        bool Protected { get; set; }
        int TimeZoneID { get; set; }

        DateTime LastModifiedTime { get; set; }
        int LastModifiedByID { get; set; }
        int PartitionID { get; set; }
        int ControllerID { get; set; }
        string ControllerName { get; }
        int ParentID { get; set; }

        Type ParentClassType { get; set; }
        string ParentName { get; }
        IDataServiceObject Parent { get; }
        /// <summary>
        /// Controller is settable, unlike Parent, while ControllerID also exists as an int. Both
        /// forms are exposed and nothing here links them.
        /// </summary>
        IDataServiceObject Controller { get; set; }
        ObjectKey HwParentObjectKey { get; }
        ObjectKey PartitionKey { get; set; }
    }
}
