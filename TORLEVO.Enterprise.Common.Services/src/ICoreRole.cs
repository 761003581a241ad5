using System;
using System.ServiceModel;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.Runtime.InteropServices;

namespace TORLEVO.Enterprise.Common.Services
{
    /// <summary>
    /// Role data object interface.
    /// </summary>
    [Guid("7F21774D-767A-485d-B32E-FFE59F98A355")]
    [ComVisible(true)]
    public interface ICoreRole : IDataServiceObject
    {
        #region Properties

        /// <summary>
        /// ObjectID property.
        /// </summary>
        int ObjectID { get; }

        /// <summary>
        /// Description property.
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// GUID property.
        /// </summary>
        Guid GUID { get; set; }

        /// <summary>
        /// LastModifiedByID property.
        /// </summary>
        int LastModifiedByID { get; set; }

        /// <summary>
        /// LastModifiedTime property.
        /// </summary>
        DateTime LastModifiedTime { get; set; }

        /// <summary>
        /// Name property.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Protected property.
        /// </summary>
        bool Protected { get; set; }

        /// <summary>
        /// PartitionID property.
        /// </summary>
        int PartitionID { get; set; }

        #endregion Properties
    }
}
