namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    #region Using Directives
    using System.Runtime.InteropServices;

    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    #endregion
    /// <summary>
    /// Interface for ICustomClearance
    /// </summary>
    [Guid("F344E5C4-B531-4397-9834-64CE983F9C50")]
    [ComVisible(true)]
    public interface ICustomClearance : IClearanceBase
    {
        /// <summary>
        /// Gets or sets ActivationDate
        /// </summary>
        System.DateTime ActivationDate { get; set; }
        /// <summary>
        /// Gets or sets ExpirationDate
        /// </summary>
        System.DateTime ExpirationDate { get; set; }
        /// <summary>
        /// Gets or sets UseActivationDate
        /// </summary>
        bool UseActivationDate { get; set; }
        /// <summary>
        /// Gets or sets UseExpirationDate
        /// </summary>
        bool UseExpirationDate { get; set; }
        /// <summary>
        /// Gets or sets the PersonnelID
        /// </summary>
        int PersonnelID { get; set; }
    }
}
