/*
 * Defines a COM-visible certificate authority with a status, a type string, an issuer and two
 * DateTimeOffset times, plus import support.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using System;
    using System.Runtime.InteropServices;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    [ComVisible(true), Guid("6b613836-881f-4d91-87e8-8f8dbc5366a1")]
    public interface ICertificateAuthority : IObject, IDataServiceObject, IImportableEntity
    {
        string Name { get; set; }
        string Description { get; set; }
        Guid GUID { get; set; }
        bool Protected { get; set; }
        int PartitionID { get; set; }
        DateTime LastModifiedTime { get; set; }
        int LastModifiedByID { get; set; }
        bool Template { get; set; }

        string AuthorityName { get; set; }
        CertificateAuthorityStatusType Status { get; set; }
        /// <summary>
        /// In an implementing class, Type used in an expression, such as a static call on
        /// System.Type, binds to this string property. System.Type must then be written out in
        /// full.
        /// </summary>
        string Type { get; set; }
        string Issuer { get; set; }
        /// <summary>
        /// These use DateTimeOffset, which keeps the UTC offset. Comparisons are made on the UTC
        /// instant, so values from different offsets still order correctly.
        /// </summary>
        DateTimeOffset GoodUntil { get; set; }
        DateTimeOffset LastCAUpdate { get; set; }
    }
}
