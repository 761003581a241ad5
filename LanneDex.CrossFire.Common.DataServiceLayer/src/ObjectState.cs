using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{   
    /// <summary>
    /// The underlying type is byte, so values are limited to 0–255 and stored as a single byte.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public enum ObjectState : byte
    {
        [EnumMemberAttribute()]
        Unknown = 0,
        [EnumMemberAttribute()]
        Unchanged = 1,
        [EnumMemberAttribute()]
        New = 2,
        [EnumMemberAttribute()]
        Modified = 3,
        [EnumMemberAttribute()]
        MarkedForDeletion = 4,
        /// <summary>
        /// NewMarkedForDeletion is for an object that was created and then deleted before being
        /// persisted.
        /// </summary>
        [EnumMemberAttribute()]
        NewMarkedForDeletion = 5,
        // Deprecated: not in use anymore but here to retain int to enum mapping
        [EnumMemberAttribute()]
        ChangeType = 6,
        // Names that callers use.
        [EnumMemberAttribute()]
        Restored = 7,
        // names the server's persistence gives the states; an object already removed and a link
        // still to be created are states of their own
        [EnumMemberAttribute()]
        Removed = 8,
        [EnumMemberAttribute()]
        NewLink = 9,
        // states 113 tests for, each a state of its own: an object standing as a reference, a link
        // pair whose keys were switched, an object made for real rather than as a placeholder,
        // and an object the server is constructing
        [EnumMemberAttribute()]
        Reference = 10,
        [EnumMemberAttribute()]
        Unlinked = 11,
        [EnumMemberAttribute()]
        RealObject = 12,
        [EnumMemberAttribute()]
        ServerConstruction = 13,
        // an object that another server sponsors (074's CCTV switch editor keeps its clock and groups to the sponsor)
        [EnumMemberAttribute()]
        Sponsored = 14,
        // an object kept as a template (074's tour editor loads a template tour's views by its ServerID)
        [EnumMemberAttribute()]
        Template = 15,
    }
}
