namespace LanneDex.CrossFire.Common.Objects
{

    /// <summary>
    /// Different options for displaying alarms with or without MaintenanceEvents for Activity Viewer App Layout
    /// <remarks>
    /// The DataMember Name tag is required to uniquely differentiate the enum values when sharing with the web portal and keeping them the same throughout the client
    /// </remarks>
    /// </summary>
    [System.Runtime.Serialization.DataContract(Name = "ApplicationLayoutMaintenanceOptions")]
    [System.Serializable]
	public enum ApplicationLayoutMaintenanceOptions
    {
        /// <summary>
        /// Hides all alarms with Maintenance Objects associated
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Hide alarms with Maintenance Object(s)")]
        [System.Runtime.Serialization.DataMember(Name = "HideMaintenance")]
        [System.Runtime.Serialization.EnumMember()]
        Hide = 0,

        /// <summary>
        /// Shows all alarms regardless of whether they have Maintenance Objects associated
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Show all alarms regardless of Maintenance Object(s)")]
        [System.Runtime.Serialization.DataMember(Name = "ShowAll")]
        [System.Runtime.Serialization.EnumMember()]
        ShowAll,

        /// <summary>
        /// Shows only alarms that have Maintenance Objects associated
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Show only alarms with Maintenance Object(s)")]
        [System.Runtime.Serialization.DataMember(Name = "ShowMaintenanceOnly")]
        [System.Runtime.Serialization.EnumMember()]
        ShowMaintenanceOnly,

        /// <summary>
        ///  Shows all alarms regardless of whether they have Maintenance Objects, and allows users to view and return associated Maintenance Object records for
        /// each alarm (if present)
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("View maintenance objects")]
        [System.Runtime.Serialization.DataMember(Name = "ViewMaintenanceObject")]
        [System.Runtime.Serialization.EnumMember()]
        ViewMaintenanceObject,

        /// <summary>
        ///  Show Maintenance Object for the specific alarm
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Show Maintenance Object")]
        [System.Runtime.Serialization.DataMember(Name = "ShowMaintenanceObject")]
        [System.Runtime.Serialization.EnumMember()]
        ShowMaintenanceObject
    }
}
