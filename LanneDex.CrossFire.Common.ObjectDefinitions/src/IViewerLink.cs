using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    ///  This interface allows the Layout Manager to reference objects in the Viewers window
    [ComVisible(true)]
    [Guid("3acc7400-0067-11da-8cd6-0800200c9a66")]
    public interface IViewerLink : IObject, IDataServiceObject
    {
        /// <summary>
        /// Links a viewer, by its type and ID, into an application layout.
        /// </summary>
        string Name { get; set; }
        string ViewerType { get; set; }
        int ViewerId { get; set; }
        int ApplicationLayoutID { get; set; }
        /// <summary>
        /// Resolved viewer matching ViewerType and ViewerId.
        /// </summary>
        IDataServiceObject Viewer { get; set; }
        IApplicationLayout ApplicationLayout { get; set; }
        Guid GUID { get; set; }
    }
}
