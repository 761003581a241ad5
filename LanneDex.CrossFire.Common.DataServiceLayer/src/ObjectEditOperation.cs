using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// All members, including Unknown = 0, go across the data contract, so their numbers must stay
    /// fixed.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public enum ObjectEditOperation
    {
        [EnumMemberAttribute()]
        Unknown = 0,
        [EnumMemberAttribute()]
        ObjectCreated = 1,
        [EnumMemberAttribute()]
        ObjectDeleted = 2,
        [EnumMemberAttribute()]
        ObjectChanged = 3,
        [EnumMemberAttribute()]
        ReferenceAdded = 4,
        [EnumMemberAttribute()]
        ReferenceRemoved = 5,
        // Names that callers use.
        [EnumMemberAttribute()]
        LinkCreate = 6,
        [EnumMemberAttribute()]
        LinkUpdate = 7,
        [EnumMemberAttribute()]
        LayoutItemCreation = 8,
        [EnumMemberAttribute()]
        LayoutItemDeletion = 9,
        [EnumMemberAttribute()]
        AppServerOperatorGroupAssignment = 10,
        [EnumMemberAttribute()]
        AppServerOperatorGroupAssignmentChanged = 11,
        [EnumMemberAttribute()]
        OperatorAdded = 12,
        [EnumMemberAttribute()]
        OperatorRemoved = 13,
        [EnumMemberAttribute()]
        RoleVerbAdded = 14,
        [EnumMemberAttribute()]
        RoleVerbRemoved = 15,
        [EnumMemberAttribute()]
        WebWidgetEdit = 16,
        [EnumMemberAttribute()]
        WebWidgetDelete = 17,
        [EnumMemberAttribute()]
        ObjectCreatedSuppressAudit = 18,
        [EnumMemberAttribute()]
        ObjectDeletedSuppressAudit = 19,
        [EnumMemberAttribute()]
        AddLayoutRoleRelationship = 20,
        [EnumMemberAttribute()]
        RemoveLayoutRoleRelationship = 21,
        // operations 113's journal entries name: an entry that is neither a creation nor a
        // change (Read), a reference added to an aggregate (Addition), an object associated with
        // its parent (AssociateToParent), a document linked to its owner (Link)
        Read = 22,
        Addition = 23,
        AssociateToParent = 24,
        Link = 25,
        // a save of several changes at once, which 088's audit view shows with no per-field
        // details (an ObjectChanged entry shows each field's old and new value)
        SaveChanges = 26,
    }

}
