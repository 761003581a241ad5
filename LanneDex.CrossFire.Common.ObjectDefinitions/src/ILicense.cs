using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// ILicense interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("61F2BB4E-BFAA-45d5-B135-B968EC9628EB")]
    public interface ILicense : IObject
    {
        #region Required API

        /// <summary>
        /// Gets or sets the name. This property is optional.
        /// </summary>
        /// <value>The name.</value>
        string Name
        { get; set; }

        /// <summary>
        /// Gets or sets the description. This property is optional.
        /// </summary>
        /// <value>The description.</value>
        string Description
        { get; set; }

        /// <summary>
        /// This property is optional.
        /// Gets or sets the Enabled.
        /// </summary>
        /// <value>The Enabled.</value>
        bool Enabled
        { get; set;}

        /// <summary>
        /// Gets or sets the GUID.
        /// </summary>
        /// <value>The GUID.</value>
        Guid GUID
        { get; set; }

        /// <summary>
        /// This property is optional.
        /// Gets or sets the last modified by ID. The License
        /// cares only about here so this property can be set as optional
        /// </summary>
        /// <value>The last modified by ID.</value>
        int LastModifiedByID
        { get; set;}

        /// <summary>
        /// This property is optional.
        /// Gets or sets the last modified time.
        /// </summary>
        /// <value>The last modified time.</value>
        DateTime LastModifiedTime
        { get; set;}

        /// <summary>
        /// This property is optional.
        /// Gets or sets a value indicating whether this <see cref="ILicense"/> is protected.
        /// </summary>
        /// <value><c>true</c> if protected; otherwise, <c>false</c>.</value>
        bool Protected
        { get; set;}
        
        /// <summary>
        /// This property is optional.
        /// Gets or sets a value indicating whether this <see cref="ILicense"/> is a template.
        /// </summary>
        /// <value><c>true</c> if a template; otherwise, <c>false</c>.</value>
        bool Template
        { get; set;}

        /// <summary>
        /// Gets the license items.
        /// </summary>
        /// <value>The license items.</value>
        ICollection<ILicenseItem> LicenseItems
        { get; }

        /// <summary>
        /// Gets the License options.
        /// </summary>
        /// <value>The License options.</value>
        ICollection<LanneDex.CrossFire.Common.DataServiceLayer.ILicenseOption> LicenseOptions
        { get; }
       
        /// <summary>
        /// Gets the License items that are representing License options.
        /// <remarks>
        /// These items has ParenID set to <see cref="LicenseOptionParentIndex"/> constatn.
        /// </remarks>
        /// </summary>
        /// <value>The License options.</value>
        ICollection<ILicenseItem> LicenseOptionsInLicenseItems
        { get; }

        /// <summary>
        /// Gets or sets the site code.
        /// </summary>
        /// <value>The site code.</value>
        string SiteCode
        {get;set;}

        /// <summary>
        /// Gets or sets the site key.
        /// </summary>
        /// <value>The site key.</value>
        string SiteKey
        {get;set;}

        /// <summary>
        /// Gets or sets the drive information.
        /// </summary>
        /// <value>The drive information.</value>
        string DriveInfo
        {get;set;}

        /// <summary>
        /// Gets or sets crypkey version.
        /// </summary>
        /// <value></value>
        string CrypKeyVersion
        {get;set;}

        /// <summary>
        /// Gets or sets the CrossFire level.
        /// </summary>
        /// <value>The level.</value>
        int Level
        {get;set;}

        /// <summary>
        /// Gets or sets the options.
        /// </summary>
        /// <value>The bit field set with options.</value>
        long Options
        {get;set;}

        /// <summary>
        /// Gets the list of options(true or false) based on <see cref="ILicense.Options"/>.
        /// </summary>
        IList<bool>  OptionList
        {get; set;}

        /// <summary>
        /// Gets or sets the copies count.
        /// </summary>
        /// <value>The copies.</value>
        int Copies
        {get;set;}

        /// <summary>
        /// Gets or sets the activation date.
        /// </summary>
        /// <value>The Activation date.</value>
        DateTime ActivationDate
        {get;set;}

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        int Status
        { get; set; }

        /// <summary>
        /// Gets or sets the crypkey type. (expires yes/no)
        /// </summary>
        /// <value>The type.</value>
        int CrypKeyType
        { get; set; }

        /// <summary>
        /// Gets or sets the signature.
        /// </summary>
        /// <value>The signature.</value>
        byte[] Signature
        { get; set; }

        /// <summary>
        /// Calculates signature using <see cref="ILicenseItem.Signature"/> list.
        /// </summary>
        /// <returns>true when signature is valid </returns>
        bool IsSignatureValid();

       
        /// <summary>
        /// Gets or sets the ThirdPartyAPI.
        /// </summary>
        bool ThirdPartyAPI
        { get; set; }

        /// <summary>
        /// Gets or sets the DemoSystem.
        /// </summary>
        bool DemoSystem
        { get; set; }

        /// <summary>
        /// Gets or sets the SystemExpirationDate.
        /// </summary>
        DateTime SystemExpirationDate
        { get; set; }

        /// <summary>
        /// Gets or sets the SystemActivationDate.
        /// </summary>
        DateTime SystemActivationDate
        { get; set; }

        /// <summary>
        /// Gets or sets the RegistrationKey.
        /// </summary>
        string RegistrationKey
        { get; set; }

        /// <summary>
        /// Gets or sets the SoftwareSupportAgreementDate.
        /// </summary>
        DateTime SoftwareSupportAgreementDate
        { get; set; }

        /// <summary>
        /// Gets or sets the SerialNumber.
        /// </summary>
        string SerialNumber
        { get; set; }

        /// <summary>
        /// Gets or sets Model.
        /// </summary>
        int Model
        { get; set; }

        /// <summary>
        /// Gets or sets the ServerIP.
        /// </summary>
        string ServerIP
        { get; set; }

        #endregion
    }
}
