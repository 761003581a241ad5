using System;
using System.ServiceModel;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.Runtime.InteropServices;

namespace TORLEVO.Enterprise.Common.Services
{
    /// <summary>
    /// Property exception data object interface.
    /// </summary>
    [Guid("B2D24373-35C5-49a2-A198-EBA29A9C262F")]
    [ComVisible(true)]
    public interface ICorePropertyException : IDataServiceObject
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
        /// ExceptionType property.
        /// </summary>
        string ExceptionType { get; set; }

        /// <summary>
        /// VerbType property.
        /// </summary>
        string VerbType { get; set; }

        /// <summary>
        /// PropertyName property.
        /// </summary>
        string PropertyName { get; set; }

        #endregion Properties
    }
}
