using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// This interface describes the license options (flags).
    /// </summary>
    [ComVisible(true)]
    [Guid("683C2D8F-7E3A-4a9f-9DB6-667BFF6C9EEE")]
    public interface ILicenseOption : IObject, IDataServiceObject
    {
        /// <summary>
        /// Gets or sets the name of the license option.
        /// The name of the license option is also used as a property name
        /// in Enterprise objects implementing this license option.
        /// </summary>
        string Name { get; set;}

        /// <summary>
        /// Gets or sets the author (creator) of the license option.
        /// </summary>
        string Author { get; set;}

        /// <summary>
        /// Gets or sets the guid identifying the license option.
        /// </summary>
        Guid GUID { get; set;}

        /// <summary>
        /// Gets or sets the id of the user that has modified the license option.
        /// </summary>
        int LastModifiedByID { get; set;}

        /// <summary>
        /// Gets or sets the time when the license option was last modified.
        /// </summary>
        DateTime LastModifiedTime { get; set;}

        /// <summary>
        /// Gets or sets the flag defining whether the license option is protected.
        /// </summary>
        bool Protected { get; set;}

        /// <summary>
        /// Gets or sets the category value of the license option.
        /// </summary>
        int Category { get; set;}

        /// <summary>
        /// Gets or sets the position of the license option in the user interface.
        /// </summary>
        int Position { get; set;}

        /// <summary>
        /// Gets or sets the (RSA signed) hash of the string :
        ///   &lt;GUID&gt;&lt;Name&gt;&lt;Author&gt;&lt;Protected&gt;
        /// </summary>
        byte[] Signature { get; set;}

        /// <summary>
        /// Gets or sets the category of the license option.
        /// </summary>
        LICENSE_OPTION_CATEGORY OptionCategory { get; set;}

        /// <summary>
        /// Gets or sets the full name of the Type of the License Option.
        /// </summary>
        string ObjectTypeFullName { get; set;}
    }

    /// <summary>
    /// This enumeration defines the categories that license options belong to. 
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ObjectDefinitions")]
    public enum LICENSE_OPTION_CATEGORY
    {
        /// <summary>
        /// Video license option category.
        /// </summary>
        [EnumMember]
        VIDEO = 0,

        /// <summary>
        /// Hardware license option category.
        /// </summary>
        [EnumMember]
        HARDWARE = 1,

        /// <summary>
        /// Software license option category.
        /// </summary>
        [EnumMember]
        SOFTWARE = 2,

        /// <summary>
        /// Other license option category.
        /// </summary>
        [EnumMember]
        OTHER = 3
    }
}
