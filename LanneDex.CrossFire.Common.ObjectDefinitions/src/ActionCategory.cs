using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Members have no explicit values, so they number 0 to 3 in declaration order; inserting or
    /// reordering changes the serialized numbers.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ObjectDefinitions")]
    public enum ActionCategory
    {
        // Server action targeted at one or more partitions.  Can be targeted server-wide.
        [EnumMember]
        ServerAction,
        // Server action targeted at one or more events.
        [EnumMember]
        ServerActionWithTarget,
        // Server action targeted at one or more partitions and filtered by one or more users or, if not given then the action will be sent to all clients.
        [EnumMember]
        ClientAction,
        // Server action has a target however it does not matter what IDs are in the cause list
        [EnumMember]
        ServerActionHasTargetButNoCauseList,
        // the categories 081's ActionConfigInfo gives an action: a cause-list action, a camera
        // recording action, or none that it knows
        [EnumMember]
        CauseListAction,
        [EnumMember]
        RecordCameraAction,
        [EnumMember]
        Unknown
    }
}
