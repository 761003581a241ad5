using System;
using System.ServiceModel;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.Runtime.InteropServices;

namespace TORLEVO.Enterprise.Common.Services
{
    /// <summary>
    /// Role verbs data object interface.
    /// </summary>
    [Guid("1566C931-E7F0-4e1c-B691-DB20F54A5493")]
    [ComVisible(true)]
    public interface ICoreRoleVerbs : IDataServiceObject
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

        #endregion Properties
    }
}
