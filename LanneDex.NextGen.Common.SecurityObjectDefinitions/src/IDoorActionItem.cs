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
    /// Interface for IDoorActionItem
    /// </summary>
    [Guid("D300AAAF-076C-4A98-851D-5BFD700B8CD4")]
    [ComVisible(true)]
    public interface IDoorActionItem : IObject, IDataServiceObject
    {
        /// <summary>
        /// Gets or sets DoorID
        /// </summary>
        int DoorID { get; set; }
        /// <summary>
        /// Gets or sets IsValidated
        /// </summary>
        bool IsValidated { get; set; }
        /// <summary>
        /// Gets or sets the DoorName
        /// </summary>
        string DoorName { get; set; }
        /// <summary>
        /// Gets or sets the ScheduleID
        /// </summary>
        int ScheduleID { get; set; }
        /// <summary>
        /// Gets the TimeZoneKey
        /// </summary>
        ObjectKey TimeZoneKey { get; }
        /// <summary>
        /// Gets or sets the ActionType
        /// </summary>
        string ActionType { get; set; }
        /// <summary>
        /// Gets or sets the DoorDirection
        /// </summary>
        DoorActionDoorDirectionValue DoorDirection { get; set; }
        /// <summary>
        /// Gets or sets the TargetID
        /// </summary>
        int TargetID { get; set; }
        /// <summary>
        /// Gets or sets the TargetType
        /// </summary>
        Type TargetType { get; set; }
        /// <summary>
        /// Returns the door action item processor for this door action implementation.
        /// </summary>
        /// <returns>Door action item processor.</returns>
        IDoorActionItemProcessor GetDoorActionItemProcessor();
    }

    /// <summary>
    /// The door action item processor is someting that implements the processing of a door action. This is used in a reflection mechanism. Duties are:
    /// 1) Validation of fields within door action item, actually can, and on CF side this is a writeback to the door action item.
    /// 2) Execution or processing of door action item (functionality).
    /// </summary>
    public interface IDoorActionItemProcessor
    {
        /// <summary>
        /// Implementor will strongly typecast to their door action interface object above and assign type for subsystem to reference.
        /// </summary>
        /// <param name="item">Door action item</param>
        void Validate(IDoorActionItem item);

        /// <summary>
        /// Execution of the door action item, for this door and card holder.
        /// </summary>
        /// <param name="doorAction">Inbound door action item.</param>
        /// <param name="cardHolder">Backing cardholder for processing.</param>
        /// <param name="door">Door that door action item is targeting.</param>
        void Execute(IDoorActionItem doorAction, IPersonnel cardHolder, DataServiceObject door);
    }
}
