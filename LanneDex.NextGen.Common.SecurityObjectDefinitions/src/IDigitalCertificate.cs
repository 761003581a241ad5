namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    #region Using Directives
    using System;
    using System.Runtime.InteropServices;

    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    #endregion
    /// <summary>
    /// IMI interface for DigitalCertificate
    /// </summary>
    [Guid("E45DBCED-C8AD-44ca-ABB4-8CCB951EB57B")]
    [ComVisible(true)]
    public interface IDigitalCertificate : IObject, IDataServiceObject
    {
        /// <summary>
        /// Gets or sets the Name of the DigitalCertificate
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Gets or sets the Description of the DigitalCertificate
        /// </summary>
        string Description { get; set; }
        /// <summary>
        /// Gets the GUID of the DigitalCertificate
        /// </summary>
        Guid GUID { get; }
        /// <summary>
        /// Gets or sets the value indicating if the DigitalCertificate is protected
        /// </summary>
        bool Protected { get; set; }
        /// <summary>
        /// Gets or sets the LastModifiedTime of the DigitalCertificate
        /// </summary>
        System.DateTime LastModifiedTime { get; set; }
        /// <summary>
        ///  Gets or sets the LastModifiedByID of the DigitalCertificate
        /// </summary>
        int LastModifiedByID { get; set; }
        /// <summary>
        /// Gets or sets the value indicating if the DigitalCertificate is a Template or not
        /// </summary>
        new bool Template { get; set; }
        /// <summary>
        /// Gets or sets the value indicating if the DigitalCertificate is Enabled or not
        /// </summary>
        bool Enabled { get; set; }
        /// <summary>
        /// Gets or sets the value of the CertificateType
        /// </summary>
        CertificateTypes CertificateType { get; set; }
        /// <summary>
        /// Gets or sets the value of the CountryCode
        /// </summary>
        string CountryCode { get; set; }
        /// <summary>
        /// Gets or sets the value of the StateProvince
        /// </summary>
        string StateProvince { get; set; }
        /// <summary>
        /// Gets or sets the value of the Locality
        /// </summary>
        string Locality { get; set; }
        /// <summary>
        /// Gets or sets the value of the Company
        /// </summary>
        string Company { get; set; }
        /// <summary>
        /// Gets or sets the value of the OrganizationalUnit
        /// </summary>
        string OrganizationalUnit { get; set; }
        /// <summary>
        /// Gets or sets the value of the EmailAddress
        /// </summary>
        string EmailAddress { get; set; }
        /// <summary>
        /// Gets or sets the value of the Lifetime (TimeSpan) of the certificate
        /// </summary>
        TimeSpan Lifetime { get; set; }
        /// <summary>
        /// Gets or sets the value of the CreationTime of the certificate
        /// </summary>
        System.DateTime CreationTime { get; set; }
        /// <summary>
        /// Gets value of the CreationTime as a string
        /// </summary>
        string CreationTimeDisplay { get; }
        /// <summary>
        /// Gets or sets value of the ExpirationTime of the certificate
        /// </summary>
        System.DateTime ExpirationTime { get; set; }
        /// <summary>
        /// Gets value of the ExpirationTime as a string
        /// </summary>
        string ExpirationTimeDisplay { get; }
        /// <summary>
        /// Gets or sets the value of the ControllerID
        /// </summary>
        int ControllerID { get; set; }
        /// <summary>
        /// Gets or sets the Certificate bytes
        /// </summary>
        byte[] Certificate { get; set; }
        /// <summary>
        /// Gets or sets the certificates PrivateKey bytes
        /// </summary>
        byte[] PrivateKey { get; set; }
        /// <summary>
        /// Gets or sets a boolean flag indicating that a certificate should be generated or not
        /// </summary>
        bool GenerateCertificateFlag { get; set; }
    }
}
