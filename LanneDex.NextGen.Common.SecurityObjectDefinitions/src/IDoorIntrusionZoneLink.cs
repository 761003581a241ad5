namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    #region Using Directives
    using System;
    using System.Runtime.InteropServices;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    #endregion
    /// <summary>
    /// IMI Interface for DoorIntrusionZoneLink
    /// </summary>
    [Guid("8282D18A-8E06-41ab-A0A8-607B0CBA1C64")]
    [ComVisible(true)]
    public interface IDoorIntrusionZoneLink : IObject, IDataServiceObject
    {
        /// <summary>
        /// Gets or sets the IntrusionZoneID
        /// </summary>
        int IntrusionZoneID { get; set; }

        /// <summary>
        /// Gets or sets the DoorID
        /// </summary>
        int DoorID { get; set; }

        /// <summary>
        /// Gets or sets the IntrusionZoneDirection
        /// </summary>
        IntrusionZoneDirectionValues IntrusionZoneDirection { get; set; }

        /// <summary>
        /// Gets or sets the IntrusionZoneArmState
        /// </summary>
        IntrusionZoneDoorModeValues IntrusionZoneArmState { get; set; }

        /// <summary>
        /// Gets or sets the IntrusionZoneDisarmState
        /// </summary>
        IntrusionZoneDoorModeValues IntrusionZoneDisarmState { get; set; }

        /// <summary>
        /// Gets or sets the IntrusionZoneCardControl
        /// </summary>
        bool IntrusionZoneCardControl { get; set; }

        /// <summary>
        /// Gets or sets the InstrusionZoneDisplay
        /// </summary>
        IntrusionZoneDisplayModeValues InstrusionZoneDisplay { get; set; }

        /// <summary>
        /// Gets or sets the InstrusionZoneDisplayName
        /// </summary>
        string InstrusionZoneDisplayName { get; set; }
    }
}
