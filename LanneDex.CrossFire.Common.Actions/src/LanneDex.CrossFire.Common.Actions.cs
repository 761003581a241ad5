namespace LanneDex.CrossFire.Common.Actions
{
    using System;

    /// <summary>
    /// Different action types, multiple types can be combined with a binary number system
    /// </summary>
    [Flags]
    public enum ActionFilterTypes : long
    {
        /// <summary>
        /// Small system actions
        /// </summary>
        System = 0x0,

        /// <summary>
        /// Client software actions
        /// </summary>
        Client = 0x0001,
        
        /// <summary>
        /// Controller software actions
        /// </summary>
        Controller = 0x0002,

        /// <summary>
        /// Bit 0x0004 is not covered by any other named member. The AllActions mask (0xFFFF)
        /// includes it, so a filter of AllActions also matches these actions.
        /// </summary>
        ISCController = 0x0004,

        /// <summary>
        /// Every action type, including action types that doesn't exist yet
        /// </summary>
        AllActions = 0xFFFF,

        // the filters that the actions' attributes and the action lists across the parts name, each a
        // bit of its own above AllActions's mask (compared by equality or combined), and the names
        // callers use for members above
        Unknown = 1L << 16,
        Host = 1L << 17,
        Request = 1L << 18,
        Event = 1L << 19,
        EventAction = 1L << 20,
        TriggerAction = 1L << 21,
        Manual = 1L << 22,
        Access = 1L << 23,
        Door = 1L << 24,
        Outputs = 1L << 25,
        Control = 1L << 26,
        Single = 1L << 27,
        ReadersActions = 1L << 28,
        KeypadAction = 1L << 29,
        ISCTrackLink = 1L << 30,
        LocalEventsOnly = 1L << 31,
        GlobalEventsOnly = 1L << 32,
        AlwaysNeverAvailable = 1L << 33,
        OnlySelectedObject = 1L << 34,
        NoFilter = 1L << 35,
        ActionFilter = 1L << 36,
        ActionSetFilter = 1L << 37,
        AlarmFilter = 1L << 38,
        AlarmSetFilter = 1L << 39,
        CauseFilter = 1L << 40,
        CauseSetFilter = 1L << 41,
        EventFilter = 1L << 42,
        EventSetFilter = 1L << 43,
        VisibleActions = 1L << 44,
        OffLineActions = 1L << 45,
        InternalActions = 1L << 46,
        NonDeletedActions = 1L << 47,
        EventServerAction = 1L << 48,
        EDEActionCategory = 1L << 49,
        ECPActionCategory = 1L << 50,
        OperatorAlertActionCategory = 1L << 51,
        DIRECT = 1L << 52,
        POINTER = 1L << 53,
        CONFIRMED = 1L << 54,
        Both = Client | Controller,
    }
}
