namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    using System.ComponentModel;
    using System.Diagnostics;

    /// <summary>
    /// MessageName selects which activity messages get this customization. Configuration is opaque
    /// to the viewer and is handed back to the controller for reporting.
    /// </summary>
    public interface IActivityMessageViewerCustomization
	{
        
        /// <summary>This string represents the type of activity messages for which the IRowLayout interface will be called.</summary>
        string MessageName { get; }
        
        /// <summary>This property allows you to determine the configuration. For example, it might be a path to a report file.
        /// The control toolbar's report button and the context menu call this configuration and calls the controller reporting support.
        /// The controller must first receive a message viewer object by identifier and call the Report method then.
        /// The report can ask filter or other parameters interactively if required. If the implementation of the Activity Message Viewer is standard</summary>
        string Configuration { get; set; }
        
        /// <summary>This method allows you to create a UI Editor for the viewer configuration for the activity message viewer.</summary>
        /// <param name="parentControl">This property isn't used.</param>
        void Edit(object parentControl);
    }
}
