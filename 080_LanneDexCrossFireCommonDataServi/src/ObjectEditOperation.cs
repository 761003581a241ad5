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
        ReferenceRemoved = 5
    }

}
