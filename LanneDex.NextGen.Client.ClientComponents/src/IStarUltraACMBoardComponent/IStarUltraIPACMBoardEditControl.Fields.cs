// The controls (and the fields its code keeps) that IStarUltraIPACMBoardEditControl's InitializeComponent creates, declared as the designer declares them
// (their declarations were not shipped).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Security.Policy;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.NextGen.Client.ClientComponents.IStarUltraACMBoard;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using Infragistics.Win.UltraWinExplorerBar;
using System.Threading;
using LanneDex.CrossFire.Common.Core;
using System.Text.RegularExpressions;
using System.Globalization;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using GridUtil = LanneDex.NextGen.Client.ClientComponents.ClientUtilities.HardwareGridUtilities;
using CCUREInterfaces = LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Client.Actions;
using GridResources = LanneDex.NextGen.Client.ClientComponents.Properties.Resources;
namespace LanneDex.NextGen.Client.ClientComponents.IStarUltraACMBoardComponent
{
    partial class IStarUltraIPACMBoardEditControl
    {
        /// <summary>
        /// This control declares only a ToolTip and a BindingSource, with no ErrorProvider or
        /// HelpProvider fields of its own.
        /// </summary>
        private System.Windows.Forms.ToolTip IStarUltraIPACMBoardToolTip;
        /// <summary>
        /// The button, check box and group box are the control library's types. The file's using of
        /// the ControlLibrary namespace would also let their short names reach them.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button buttonConvertToIPACMv2;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxRJ45;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxOptions;
        /// <summary>
        /// The BindingSource passes values between the controls bound to it and the object set as
        /// its DataSource.
        /// </summary>
        private System.Windows.Forms.BindingSource iStarUltraIPACMBoardBindingSource;
        /// <summary>
        /// There are five plain Windows Forms labels. Four of them share their subject names with
        /// the four status text boxes below.
        /// </summary>
        private System.Windows.Forms.Label labelConversionText;
        private System.Windows.Forms.Label labelIPACMCommunicationStatus;
        private System.Windows.Forms.Label labelIPACMFirmwareVersion;
        private System.Windows.Forms.Label labelIPACMHighLatencyAlarm;
        private System.Windows.Forms.Label labelReportedIPAddress;
        /// <summary>
        /// This is the only TabPage field declared here.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageIPACMStatus;
        /// <summary>
        /// The four status boxes are the control library's TextBox: communication status, firmware
        /// version, high latency alarm status and reported IP address.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxCommunicationStatus;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxFirmwareVersion;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxHighLatencyAlarmStatus;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxReportedIPAddress;
        /// <summary>
        /// A bool field starts false, so no RJ45 prompt is pending until code sets it.
        /// </summary>
        private bool _needsRJ45prompt;
        /// <summary>
        /// This field is null until an ActionControl is assigned.
        /// </summary>
        private ActionControl _triggerActionControl;
        /// <summary>
        /// The list is null until one is created. Once created it keeps strings in the order they
        /// were added and allows duplicates.
        /// </summary>
        private System.Collections.Generic.List<string> _triggerPropertyList;
        /// <summary>
        /// This is false when the control is constructed and stays false until code sets it.
        /// </summary>
        private bool loaded;
    }
}
