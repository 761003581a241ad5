namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using System;
    using System.Runtime.InteropServices;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    /// <summary>
    /// Represents interface to manipulate underlying <see cref="SmartCardTemplateView"/> class 
    /// instance.
    /// </summary>
    [Guid("38ED87A4-A31F-4683-A97C-7706A425C088")]
    [ComVisible(true)]
    public interface ISmartCardTemplate :
        IObject,
        IDataServiceObject,
        IImportable
    {
        /// <summary>
        /// Gets or sets template name.
        /// </summary>
        string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets template description.
        /// </summary>
        string Description
        {
            get;
            set;
        }

        /// <summary> Specifies smart card template GUID. </summary>
        Guid GUID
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
        /// Gets or sets last modification time.
        /// </summary>
        DateTime LastModifiedTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ID of the operator who last modified object data.
        /// </summary>
        int LastModifiedByID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets device partition.
        /// </summary>
        int PartitionID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets object attribute.
        /// </summary>
        int Attribute
        {
            // A bare int whose meaning is not defined by this interface.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value containing ISWH template Xml serialized data.
        /// </summary>
        string XmlTemplateData
        {
            // Holds serialized XML as a string; this interface does no parsing or validation.
            get;
            set;
        }
    }
}
