#region Using Directives
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using System; 
using System.Runtime.InteropServices; 
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
#endregion
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// IMI interface for DialupManager
    /// </summary>
    [Guid("43C284FF-941B-4AF5-B992-143EBF0E14AC")]
    [ComVisible(true)]
    public interface IDialup : IObject, IDataServiceObject, IImportableEntity
    {
        /// <summary>
        /// Gets or sets the name of the DialUp
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Gets or sets the description of the DialUp
        /// </summary>
        string Description{get;set;}
        /// <summary>
        /// Gets or sets the GUID of the DialUp
        /// </summary>
        Guid GUID{ get; set; }
        /// <summary>
        /// Gets or sets indicating whether DialUp is protected or not
        /// </summary>
        bool Protected { get; set; }
        /// <summary>
        /// Gets or sets last modified date of the DialUp
        /// </summary>
        DateTime LastModifiedTime { get; set; }
        /// <summary>
        /// Gets or sets last modified by ID of the DialUp
        /// </summary>
        int LastModifiedByID { get; set; }
        /// <summary>
        /// Gets or sets the partition id of the DialUp
        /// </summary>
        int PartitionID { get; set; }
        /// <summary>
        /// Gets or sets the controller id of the DialUp
        /// </summary>
        int ControllerID { get; set; }
        /// <summary>
        /// Gets or sets the HostModemID of the DialUp
        /// </summary>
        int HostModemID { get; set; }
        /// <summary>
        /// Gets or sets the HostPhoneID of the DialUp
        /// </summary>
        int HostPhoneID { get; set; }
        /// <summary>
        /// Gets or sets the HostPhoneKey of the DialUp
        /// </summary>
        ObjectKey HostPhoneKey { get; set; }
        /// <summary>
        /// Gets or sets the OrderQualifier of the DialUp
        /// </summary>
        int OrderQualifier { get; set; }
        /// <summary>
        /// Gets or sets the ApcType of the DialUp
        /// </summary>
        int ApcType { get; set; }

        /// <summary>
        /// Gets or sets the controller type of the DialUp
        /// </summary>
        ControllerTypes ControllerType { get; set; }

        /// <summary>
        /// Gets or sets the cluster id of the DialUp
        /// </summary>
        int ClusterID { get; set; }
        /// <summary>
        /// Gets or sets the direction of the DialUp
        /// </summary>
        DialupDirectionValue Direction { get; set; }
        /// <summary>
        /// Gets or sets the RemotePhoneID of the DialUp
        /// </summary>
        int RemotePhoneID { get; set; }
        /// <summary>
        /// Gets or sets the RemotePhoneKey of the DialUp
        /// </summary>
        ObjectKey RemotePhoneKey { get; set; }
        /// <summary>
        /// Gets or sets the universal partition ID.
        /// </summary>
        ObjectKey PartitionKey { get; set; }
        /// <summary>
        /// Gets or sets the object key of the controller.
        /// </summary>
        ObjectKey ControllerKey { get; set; }
        /// <summary>
        /// Gets or sets the object key of the cluster.
        /// </summary>
        ObjectKey ClusterKey { get; set; }
        /// <summary>
        /// Gets or sets the object key of the Host Modem
        /// </summary>
        ObjectKey HostModemKey { get; set; }
    }
}
