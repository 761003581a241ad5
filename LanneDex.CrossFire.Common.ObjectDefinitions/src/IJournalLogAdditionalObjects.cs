using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// IJournalLogAdditionalObjects interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("8603A465-ADD1-4575-A44C-7DC4DDE7FD18")]
    public interface IJournalLogAdditionalObjects : IDataServiceObject
    {
        #region Required API

        /// <summary>
        /// Gets the GUID.
        /// </summary>
        /// <value>The GUID.</value>
        Guid GUID 
        { get; }

        /// <summary>
        /// Journal Object GUID.
        /// </summary>
        Guid JournalObjectGUID 
        { get; }

        /// <summary>
        /// Gets the object number.
        /// </summary>
        /// <value>Object number field.</value>
        long ObjectNumber 
        { get; }

        /// <summary>
        /// Object numeric identifier (14 digit).
        /// </summary>
        string ObjectName 
        { get; }

        /// <summary>
        /// Gets the object index.
        /// </summary>
        /// <value>Object index field.</value>
        long ObjectIndex 
        { get; }

        /// <summary>
        /// Gets the object identity.
        /// </summary>
        /// <value>Object identity field in GUID format (16 bytes).</value>
        Guid ObjectIdentity 
        { get; }

        /// <summary>
        /// Gets the object type.
        /// </summary>
        /// <value>Object type number field.</value>
        string ObjectType 
        { get; }

        #endregion
    }
}
