namespace LanneDex.CrossFire.Common.Actions
{
    using System;

    /// <summary>
    /// Different action types, multiple types can be combined with a binary number system
    /// </summary>
    [Flags]
    public enum ActionFilterTypes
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
        AllActions = 0xFFFF
    }
}
