/*
 * Declares a COM-visible state image: image bytes tied to a referenced object, given by type and
 * ID, and to a monitor-state property name paired with an integer value.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>This interface defines the common behavior for all State Images.</summary>
    [ComVisible(true)]
    [Guid("ccf7bed0-e74c-11da-8ad9-0800200c9a66")]
    public interface IStateImage : IObject, IDataServiceObject
    {
        int ReferenceObjectID { get; set; }

        Type ReferenceObjectType { get; set; }

        byte[] Image { get; set; }

        string MonitorStatePropertyName { get; set; }

        int MonitorStatePropertyValue { get; set; }

        Guid GUID { get; set; }
    }
}
