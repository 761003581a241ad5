/*
 * Declares the COM-visible viewer contract, adding to its base interfaces a GUID, protection,
 * audit and partition fields, a referenced object, a camera type and a record-video object.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;


namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// This interface defines the common behavior for all viewers.
    /// </summary>
    [ComVisible(true)]
    [Guid("b7166880-f307-11d9-8cd6-0800200c9a66")]
    public interface IViewers : IObject, IDataServiceObject, ILayoutObject
    {
        Guid GUID { get; set; }
        bool Protected { get; set; }
        DateTime LastModifiedTime { get; set; }
        int LastModifiedByID { get; set; }
        int PartitionID { get; set; }

        #region Referenced Object Properties
        /// <summary>
        /// The referenced object is held three ways, as type, integer ID and ObjectKey, each a
        /// separately settable property.
        /// </summary>
        Type ReferenceObjectType { get; set; }
        int ReferenceId { get; set; }
        ObjectKey ReferenceObjectKey { get; set; }
        #endregion

        Type CameraType { get; set; }
        object RecordVideoObject { get; set; }
    }
}
