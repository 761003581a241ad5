using System;
using System.ServiceModel;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.Runtime.InteropServices;

namespace TORLEVO.Enterprise.Common.Services
{
    /// <summary>
    /// Operator-role pair data object interface.
    /// </summary>
    [Guid("459FF035-68CE-434b-BEDA-FF15623F2506")]
    [ComVisible(true)]
    public interface ICoreOperatorRolePair : IDataServiceObject
    {
        #region Properties

        /// <summary>
        /// ObjectID property.
        /// </summary>
        int ObjectID { get; }

        /// <summary>
        /// OperatorGuid property.
        /// </summary>
        Guid OperatorGuid { get; set; }

        /// <summary>
        /// RoleGuid property.
        /// </summary>
        Guid RoleGuid { get; set; }

        #endregion Properties
    }
}
