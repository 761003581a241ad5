using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Defines the mapping between maps and other objects. This object defines a maps entry.
    /// </summary>
    [ComVisible(true)]
    [Guid("D0E1C841-E93A-4836-9523-6B7B507A164E")]
    public interface IMapsVector : IObject
    {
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
        /// Gets or sets the last modified time.
        /// </summary>
        /// <value>The last modified time.</value>
        DateTime LastModifiedTime
        { get; set; }

        /// <summary>
        /// Gets or sets the last modified by ID.
        /// </summary>
        /// <value>The last modified by ID.</value>
        int LastModifiedByID
        { get; set; }

        /// <summary>
        /// Gets or sets the vector data.
        /// </summary>
        /// <value>The vector data.</value>
        byte[] VectorData
        { get; set; }

    }
}
