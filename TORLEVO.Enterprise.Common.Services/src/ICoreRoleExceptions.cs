using System;
using System.ServiceModel;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.Runtime.InteropServices;

namespace TORLEVO.Enterprise.Common.Services
{
    /// <summary>
    /// Role exceptions data object interface.
    /// </summary>
    [Guid("3105F7A7-B43F-45a4-ABE6-38B680480E48")]
    [ComVisible(true)]
    public interface ICoreRoleExceptions : IDataServiceObject
    {
        #region Properties

        /// <summary>
        /// ObjectID property.
        /// </summary>
        int ObjectID { get; }

        /// <summary>
        /// GUID property.
        /// </summary>
        Guid GUID { get; set; }

        /// <summary>
        /// RoleGuid property.
        /// </summary>
        Guid RoleGuid { get; set; }

        /// <summary>
        /// VerbType property.
        /// </summary>
        string VerbType { get; set; }

        /// <summary>
        /// TargetType property.
        /// </summary>
        string TargetType { get; set; }

        /// <summary>
        /// TargetGuid property.
        /// </summary>
        Guid TargetGuid { get; set; }

        /// <summary>
        /// LastModifiedByID property.
        /// </summary>
        int LastModifiedByID { get; set; }

        /// <summary>
        /// LastModifiedTime property.
        /// </summary>
        DateTime LastModifiedTime { get; set; }

        #endregion Properties
    }
}
