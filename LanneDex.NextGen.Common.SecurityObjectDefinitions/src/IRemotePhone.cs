/*
 * Declares a COM-visible, importable remote phone entry: a named record in a partition that holds
 * a modem phone number for a controller. Both the controller and the partition are held as an
 * integer ID and as an ObjectKey.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Interface exposing access and definition functionality for Remote Phone numbers 
    /// within the CrossFire object model
    /// </summary>
    [Guid("EC632B56-3CD5-4342-B61F-6D91D827BCB9")]
    [ComVisible(true)]
    public interface IRemotePhone : IObject, IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
    {
        #region Basic
        string Name { get; set; }
        string Description { get; set; }
        Guid GUID { get; set; }
        bool Protected { get; set; }
        DateTime LastModifiedTime { get; set; }
        int LastModifiedByID { get; set; }
        int PartitionID { get; set; }
        #endregion // Basic

        #region ISC related
        int ControllerID { get; set; }
        /// <summary>
        /// The number is held as a string, so leading zeros, plus signs and separators are kept.
        /// </summary>
        string RemoteModemPhoneNumber { get; set; }
        #endregion // ISC related

        #region Security Partitioning
        /// <summary>
        /// The key duplicates PartitionID, and nothing here keeps the two in step.
        /// </summary>
        ObjectKey PartitionKey { get; set; }
        #endregion // Security Partitioning

        #region Controller-related Methods Stay ObjectKey
        /// <summary>
        /// ControllerKey duplicates ControllerID, so code that changes one must update the other.
        /// </summary>
        ObjectKey ControllerKey { get; set; }        
        #endregion // Controller-related Methods Stay ObjectKey        
	}
}
