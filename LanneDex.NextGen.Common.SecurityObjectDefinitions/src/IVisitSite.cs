namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System;
    using System.Collections.Generic;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;

        /// <summary>
    /// Represents interface to manipulate underlying <see cref=
    /// "VisitSiteView"/> class instance.
    /// </summary>
    public interface IVisitSite : 
        IObject,
        IDataServiceObject
    {
        /// <summary>
        /// Gets or sets site name.
        /// </summary>
        string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets site description.
        /// </summary>
        string Description
        {
            get;
            set;
        }

        /// <summary>
		/// Gets or sets GUID.
		/// </summary>
		Guid GUID
		{
			get;
			set;
		}

        /// <summary>
        /// Gets or sets object parttion identifier.
        /// </summary>
        int PartitionID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether object is a template object.
        /// </summary>
        bool Template
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether object is protected.
        /// </summary>
        bool Protected
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ID of the operator who last modified the record.
        /// </summary>
        int LastModifiedByID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets last data modification time.
        /// </summary>
        DateTime LastModifiedTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets site hosting mode.
        /// </summary>
        VisitSiteHostingMode HostingMode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets visitor template identifier.
        /// </summary>
        int VisitorTemplateID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets default partition for visitors.
        /// </summary>
        int DefaultVisitorPartitionID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets logo image identifier.
        /// </summary>
        int ImageID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets logo image in binary format or null if ImageID is not set.
        /// </summary>
        byte[] Logo
        {
            // Returns null when ImageID is not set, so callers must check for null before reading
            // bytes.
            get;
        }

        /// <summary>
        /// Gets or sets a value indicating whether a visitor QRCode as 
        /// to be emailed to the visitor on approval.
        /// </summary>
        bool EmailQRCode
        {
            // Controls whether a QR code is emailed to the visitor after approval.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets visitor sticker layout identifier.
        /// </summary>
        int StickerLayoutID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets partition key.
        /// </summary>
        ObjectKey PartitionKey
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets visitor template key.
        /// </summary>
        ObjectKey VisitorTemplateKey
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets default visitor partition key.
        /// </summary>
        ObjectKey DefaultVisitorPartitionKey
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets properties describing custom but exposed visitor
        /// data fields.
        /// </summary>
        PropertyGroup VisitorFieldList
        {
            // VisitorFieldList covers visitor fields, while VisitUDFFieldList covers visit fields;
            // do not mix them up.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets keys of personnel records, which could be selected 
        /// as hosts for visits.
        /// </summary>
        IEnumerable<ObjectKey> CustomHostList
        {
            // CustomHostList and HostExclusionList hold opposite meanings; nothing here stops one
            // key from appearing in both.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets keys of personnel records, which could not be selected 
        /// as hosts for visits.
        /// </summary>
        IEnumerable<ObjectKey> HostExclusionList
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets keys of visit templates, which could be referenced by
        /// visits.
        /// </summary>
        IEnumerable<ObjectKey> VisitTemplates
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets collection of document > reference pairs. 
        /// </summary>
        IEnumerable<IDocumentOwnerPair> Documents
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets properties describing custom but exposed visit
        /// data fields.
        /// </summary>
        /// <remarks>Required for visitor management views.</remarks>
        PropertyGroup VisitUDFFieldList
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets visit label key.
        /// </summary>
        ObjectKey StickerLayoutKey
        {
            // Key form of StickerLayoutID; keep the two in step.
            get;
            set;
        }
    }
}
