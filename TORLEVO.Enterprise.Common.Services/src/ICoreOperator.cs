using System;
using System.ServiceModel;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.Runtime.InteropServices;

namespace TORLEVO.Enterprise.Common.Services
{
    /// <summary>
    /// Operator data object interface.
    /// </summary>
    [Guid("9C4609BC-A007-4c89-9EEE-E2E44E3DA94E")]
    [ComVisible(true)]
    public interface ICoreOperator : IDataServiceObject
    {
        #region Properties

        /// <summary>
        /// ObjectID property.
        /// </summary>
        int ObjectID { get; }

        /// <summary>
        /// ClassType property.
        /// </summary>
        Type ClassType { get; }

        /// <summary>
        /// Name property.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Description property.
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Enabled property.
        /// </summary>
        bool Enabled { get; set; }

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
        /// Protected property.
        /// </summary>
        bool Protected { get; set; }


        /// <summary>
        /// Template property.
        /// </summary>
        bool Template { get; set; }


        /// <summary>
        /// WindowsPrincipal property.
        /// </summary>
        string WindowsPrincipal { get; set; }

        /// <summary>
        /// Signature property.
        /// </summary>
        byte[] Signature { get; set; }

        /// <summary>
        /// LoggedState property
        /// </summary>
        int LoggedState { get; set; }
        
        /// <summary>
        /// PartitionID property.
        /// </summary>
        int PartitionID { get; set; }

        /// <summary>
        /// EmailAddress property.
        /// </summary>
        string EmailAddress { get; set; }

        #endregion Properties
    }
}
