/*
 * Defines the COM-visible base contract for a controller: audit fields and a folder, plus one
 * query about a child object's parent.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using System;
    using System.Runtime.InteropServices;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    [Guid("ADD6CE5F-AB1B-4891-A915-18041DFBB531"), ComVisible(true)]
    public interface IBaseController : IController, IObject, IDataServiceObject, IMaintenanceMode, IImportableEntity
    {
        bool Protected { get; set; }
        DateTime LastModifiedTime { get; set; }
        int LastModifiedByID { get; set; }
        int FolderID { get; set; }

        /// <summary>
        /// Takes the concrete DataServiceObject class, not IDataServiceObject, so a caller that
        /// holds only the interface must have the concrete object to call it.
        /// </summary>
        bool GetParentIsController(DataServiceObject child);
    }
}
