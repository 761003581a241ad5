namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    #region Using Directives

    using System;
    using System.Runtime.InteropServices;

    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    #endregion

    /// <summary>
    /// Interface for CredentialInactivity Object.
    /// </summary>
    [Guid("FE8879AD-32A0-45EA-9DDF-22635B48043F")]
    [ComVisible(true)]
    public interface ICredentialInactivity : IObject, IDataServiceObject
    {
        /// <summary>
        /// Gets or sets the CredentialID for the CredentialInactivity object
        /// </summary>
        int CredentialID { get; set; }

        /// <summary>
        /// Gets or sets the AppServerID for the CredentialInactivity object
        /// </summary>
        int AppServerID { get; set; }

        /// <summary>
        /// Gets or sets the LastUsedOrResetDate for the CredentialInactivity object
        /// </summary>
        System.DateTime LastUsedOrResetDate { get; set; }

        /// <summary>
        /// Gets or sets the PersonnelID for the CredentialInactivity object
        /// </summary>
        int PersonnelID { get; set; }

        /// <summary>
        /// Gets Parent Credential Object
        /// </summary>
        ICredential Credential { get;}

    }

}
