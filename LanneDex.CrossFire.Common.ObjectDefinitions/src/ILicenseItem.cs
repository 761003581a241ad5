using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// ILicenseItem interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("883B8FC3-76BB-4777-8C51-A20082A48409")]
    public interface ILicenseItem : IObject
    {
        #region Required API

        /// <summary>
        /// Gets or sets the name. This property is optional and is not used inside database.
        /// </summary>
        /// <value>The name.</value>
        string Name
        { get; set; }

        /// <summary>
        /// Gets or sets the description. This property is optional and is not used inside database.
        /// </summary>
        /// <value>The description.</value>
        string Description
        { get; set; }

        /// <summary>
        /// Gets or sets the GUID.
        /// </summary>
        /// <value>The GUID.</value>
        Guid GUID
        { get; set; }

        /// <summary>
        /// This proptery is optional - License does not care about this value.
        /// Gets or sets the last modified by ID.
        /// </summary>
        /// <value>The last modified by ID.</value>
        int LastModifiedByID
        { get; set;}

        /// <summary>
        /// This proptery is optional - License does not care about this value.
        /// Gets or sets the last modified time.
        /// </summary>
        /// <value>The last modified time.</value>
        DateTime LastModifiedTime
        { get; set;}

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ILicense"/> is protected.
        /// </summary>
        /// <value><c>true</c> if protected; otherwise, <c>false</c>.</value>
        bool Protected
        { get; set;}

        /// <summary>
        /// Gets or sets the license item value provided by user. This value and the License value is not alwasy equal.
        /// </summary>
        int UserValue
        { get; set;}

        /// <summary>
        /// Gets or sets the license item value. 
        /// The difference here is that fow <see cref="ILicenseItem.ParentID"/> !=0
        /// this value could be different than <see cref="ILicenseItem.UserValue"/>.
        /// <seealso cref="ILicenseItem.ParentID"/>
        /// </summary>
        int LicenseValue
        { get; set;}

        /// <summary>
        /// Gets or sets the parent ID. For example the license options can be stored as
        /// license items. The license items representing license options has ID of option parent.
        /// Also <see cref="ILicenseItem.LicenseValue"/> is than different than UserValue. In case of
        /// license options license value must be 1.
        /// </summary>
        /// <value>The parent ID.</value>
        int ParentID
        { get; set;}

        /// <summary>
        /// Gets or sets the signature.
        /// License item uses this value to calculate the license signature.
        /// </summary>
        /// <value>The license item signature.</value>
        byte[] Signature
        { get; set;}

        /// <summary>
        /// Determines whether signature is valid.
        /// This method will compare the signature using item's users and licenses values.
        /// The license value is used with license (decrypted) and user's value with user input.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is signature valid]; otherwise, <c>false</c>.
        /// </returns>
        bool IsSignatureValid();
        #endregion
    }
}
