namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using System;
    using System.Runtime.InteropServices;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    /// <summary>
    /// Represents interface to manipulate underlying <see cref="SmartMelvaNorView"/> class instance.
    /// </summary>
    [Guid("E1AFD86B-1B07-4378-9955-99991C8447E8")]
    [ComVisible(true)]
    public interface ISmartMelvaNor :
        IObject,
        IDataServiceObject,
        IImportable
    {
        /// <summary>
        /// Gets or sets key name.
        /// </summary>
        string Name
        {
            // The interface carries a fixed Guid attribute and is COM-visible, so adding, removing
            // or reordering members changes the COM layout seen by existing clients.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets key description.
        /// </summary>
        string Description
        {
            get;
            set;
        }

        /// <summary> Specifies smart card key GUID. </summary>
        Guid GUID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether object is protected.
        /// </summary>
        bool Protected
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets last modification time.
        /// </summary>
        DateTime LastModifiedTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ID of the operator who last modified object data.
        /// </summary>
        int LastModifiedByID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets device partition.
        /// </summary>
        int PartitionID
        {
            get;
            set;
        }

        /// <summary> Key binary data. </summary>
        string KeyData
        {
            // Held as a string although described as binary data, so callers must encode the bytes
            // into text themselves.
            get;
            set;
        }
    }
}
