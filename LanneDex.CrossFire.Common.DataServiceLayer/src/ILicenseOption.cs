/*
 * Defines product line and category enums for data contracts, and a COM-visible license option
 * interface. Every member of that interface can be set except ObjectID and ClassType, which are
 * read-only. Category and ProductLine are plain ints that sit beside the enum-typed OptionCategory
 * and OptionProductLine, whose values run from 0 to 3.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices; 

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// ***********************************************************
    /// <summary>
    ///     This contains license options enums
    /// </summary> 
    /// ***********************************************************
    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public enum LICENSE_OPTION_PRODUCT_LINE
    {
        /// <summary>
        /// Under DataContract, members marked EnumMember serialize by name, so renaming one changes
        /// the contract, and the explicit numbers fix each int value.
        /// </summary>
        [EnumMemberAttribute()]
        CCURE = 0,        
        [EnumMemberAttribute()]
        VICTOR = 1,
        [EnumMemberAttribute()]
        VIDEOEDGE = 2,
        [EnumMemberAttribute()]
        OTHER = 3
    }

    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public enum LICENSE_OPTION_CATEGORY
    { 
        [EnumMemberAttribute()]
        VIDEO = 0,
        [EnumMemberAttribute()]
        HARDWARE = 1,
        [EnumMemberAttribute()]
        SOFTWARE = 2,
        [EnumMemberAttribute()]
        OTHER = 3
    }

    /// ***********************************************************
    /// <summary>
    ///     This contains license options interface
    /// </summary>
    /// ***********************************************************    
    [Guid("683C2D8F-7E44-4a9f-9DB6-667BFF6C9EEE")]
    [ComVisible(true)]
    public interface ILicenseOption
    {
        /// <summary>
        /// The interface is COM-visible with a fixed Guid, so its member list and order form the
        /// COM layout; adding or reordering members changes it for COM clients.
        /// </summary>
        String Name
        { get; set; }

        String Author
        { get; set; }

        Guid GUID
        { get; set; }

        int LastModifiedByID
        { get; set; }

        DateTime LastModifiedTime
        { get; set; }

        bool Protected
        { get; set; }

        /// <summary>
        /// This int sits beside OptionCategory with no declared link between them, so an
        /// implementation decides whether, say, 2 is kept in step with SOFTWARE.
        /// </summary>
        int Category
        { get; set; }

        byte[] Signature
        { get; set; }

        LICENSE_OPTION_CATEGORY OptionCategory
        { get; set; }

        String ObjectTypeFullName
        { get; set; }

        bool IsCountableOption
        {get; set;}

        int ObjectID
        { get; }

        Type ClassType
        { get; }

        int ProductLine
        { get; set; }

        LICENSE_OPTION_PRODUCT_LINE OptionProductLine
        { get; set; }

        bool IsClient
        { get; set; }
        
        bool ClientAvailableByDefault
        { get; set; }
        
        String DisplayName
        { get; set; }
    }
}
