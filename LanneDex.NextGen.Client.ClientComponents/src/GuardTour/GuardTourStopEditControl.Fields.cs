/*
 * Declares the editor's fields only. Every field starts at its C# default (null or false) unless
 * an initializer sets it.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Client.ClientComponents.GuardTour
{
    /// <summary>
    /// The guard tour stop editor's fields: the stop edited, its notifications' action control, the
    /// form's behaviour and providers, and the controls that InitializeComponent creates.
    /// </summary>
    public partial class GuardTourStopEditControl
    {
        /// <summary>
        /// Static, so one switch named GuardTourStopEditControl is shared by every instance of the
        /// editor.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("GuardTourStopEditControl", "GuardTourStopEditControl Trace Switch");

        private System.ComponentModel.IContainer components = null;
        private IGuardTourStop _guardStopObject;
        private ActionControl _stopNotifications;
        /// <summary>
        /// A list of property names that stays null until it is assigned.
        /// </summary>
        private List<string> _notificationsPropertyList;
        /// <summary>
        /// Both flags start false by C# default.
        /// </summary>
        private bool _notificationsInitialized;
        private bool _formLoaded;
        private ClientComponentFormBehavior _behavior;

        private System.Windows.Forms.BindingSource TourStopBindingSource;
        private System.Windows.Forms.ErrorProvider TourStopErrorProvider;
        private System.Windows.Forms.HelpProvider TourStopHelpProvider;
        private System.Windows.Forms.ToolTip TourStopToolTip;
        private System.Windows.Forms.TabControl tabControlGuardTourStops;
        private System.Windows.Forms.TabPage tabPageTourStopsNotifications;
        private System.Windows.Forms.GroupBox groupBoxStopNotifications;
    }
}
