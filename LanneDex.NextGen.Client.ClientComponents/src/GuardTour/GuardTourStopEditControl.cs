/*
 * A Windows Forms user control for editing the notifications of a guard tour stop. It hosts an
 * ActionControl inside the notifications group box, limited to the StopStatus property and four
 * action types. The host sets DataObject, which rebinds the binding source and passes the stop on
 * to the action control. OnLoad and the DataObject setter both call InitializeStopNotifications,
 * which configures the action control once and afterwards only rebinds it. Saving shows a wait
 * cursor and gives a source type to action items in the stop's container that lack one, and Saved
 * restores the default cursor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using GroupBox = System.Windows.Forms.GroupBox;

namespace LanneDex.NextGen.Client.ClientComponents.GuardTour
{
	public partial class GuardTourStopEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
	{
		static GuardTourStopEditControl()
		{
			// The switch is static, so every instance of the control shares the one
			// "GuardTourEditor" trace level.
			_traceSwitch = new TraceSwitch("GuardTourEditor", "GuardTourEdit Trace Switch");
		}

		public GuardTourStopEditControl()
		{
			Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In GuardTourStopEditControl constructor");
			InitializeComponent();

			// The action control is created only when DesignMode is false. It fills the group box,
			// shows property-value columns and starts from all action types, before
			// InitializeStopNotifications narrows it.
			if (!(DesignMode))
			{
				_stopNotifications = new ActionControl();
				_stopNotifications.Dock = DockStyle.Fill;
				_stopNotifications.ActionFilterType = ActionFilterTypes.AllActions;
				_stopNotifications.EnablePropertyValueColumns = true;
				_stopNotifications.Resettable = false;
				groupBoxStopNotifications.Controls.Add(_stopNotifications);
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			if (DesignMode)
			{
				return;
			}

			// A second OnLoad returns before base.OnLoad, so the setup and the Load event each
			// happen only on the first load.
			if (_formLoaded)
			{
				return;
			}
			InitializeStopNotifications();
			_formLoaded = true;
			base.OnLoad(e);
		}

		/// <summary>
		/// Called from both OnLoad and the DataObject setter; the flag makes the setup run only
		/// once, whichever comes first, and later calls only rebind the current stop.
		/// </summary>
		private void InitializeStopNotifications()
		{
			if (_notificationsInitialized)
			{
				_stopNotifications.DataObject = _guardStopObject;
				return;
			}

			Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In GuardTourStop.InitializeTourNotifications");
			// StopStatus is the only property offered to the action control, and
			// GuardTourStopStatus.None is added as an enum filter value.
			_notificationsPropertyList = new List<string>();
			_notificationsPropertyList.Add("StopStatus");

			_stopNotifications.ValidProperties = _notificationsPropertyList;
			_stopNotifications.AddEnumFilterValue(GuardTourStopStatus.None);

			// These four calls register ActivateEvent, PulseEvent, RunReportAction and SendEmail
			// as action constraints, all with the same argument pattern.
			_stopNotifications.AddActionConstraint(typeof(LanneDex.CrossFire.Client.Actions.ActivateEvent), true, null, new object[0], false);
			_stopNotifications.AddActionConstraint(typeof(LanneDex.CrossFire.Client.Actions.PulseEvent), true, null, new object[0], false);
			_stopNotifications.AddActionConstraint(typeof(LanneDex.CrossFire.Client.Actions.RunReportAction), true, null, new object[0], false);
			_stopNotifications.AddActionConstraint(typeof(LanneDex.CrossFire.Client.Actions.SendEmail), true, null, new object[0], false);

			// If DataObject has not been set yet, this binds null. The setter later calls back
			// into this method and takes the early rebind path instead.
			_stopNotifications.DataObject = _guardStopObject;
			_notificationsInitialized = true;
		}

        /// <summary>
        /// HelpNameSpace resolves the main help file through Utility, while HelpKeyWord names the
        /// stop page inside a compiled help file.
        /// </summary>
        public string HelpNameSpace
		{
			get
			{
				return Utility.GetHelpNameSpace("help\\MainHelp.chm");
			}
		}

        public string HelpKeyWord
		{
			get
			{
				return "GuardTourStop.chm::/GuardTourStop.htm";
			}
		}

        public IDataServiceObject DataObject
		{
			get
			{
				return _guardStopObject;
			}
			set
			{
				Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "Set New Guard Tour Stop DataObject");
				TourStopBindingSource.DataSource = value;
				// A value that is not an IGuardTourStop leaves _guardStopObject null here, even
				// though the binding source still holds the value itself.
				_guardStopObject = value as IGuardTourStop;
				InitializeStopNotifications();
			}
		}

        public System.Windows.Forms.ErrorProvider ComponentErrorProvider
		{
			get
			{
				return TourStopErrorProvider;
			}
		}

        public System.Windows.Forms.BindingSource ComponentBindingSource
		{
			get
			{
				return TourStopBindingSource;
			}
		}

        public System.Windows.Forms.HelpProvider ComponentHelpProvider
		{
			get
			{
				return TourStopHelpProvider;
			}
		}

        public System.Windows.Forms.ToolTip ComponentToolTip
		{
			get
			{
				return TourStopToolTip;
			}
		}

        public ClientComponentFormBehavior Behavior
		{
            get
			{
				// Behavior is built on first access and then cached, so every caller gets the same
				// instance and any change made to it persists.
				if ((_behavior != null))
				{
					return _behavior;
				}

				_behavior = new ClientComponentFormBehavior();
				_behavior.Sizable = false;
				_behavior.ShowDefaultControls = false;
				_behavior.ShowToolBar = true;
				_behavior.ShowSaveAndNew = false;
				_behavior.PartitionEnabled = false;
				_behavior.ShowCreateCopy = false;
				return _behavior;
			}
		}

        public void Saved(object sender, SaveObjectEventArgs args)
        {
            // Resets the wait cursor that Saving set before the save began.
            Cursor.Current = Cursors.Default;
        }

        public void Saving(object sender, SaveObjectEventArgs args)
        {
            if (args == null)
            {
                throw new ArgumentNullException("args");
            }
            Cursor.Current = Cursors.WaitCursor;
            // Each action item in the stop's container that has no source type is given
            // GuardTourStop as its source type, while items that already have one keep it. An
            // empty container simply skips the loop.
            IList<IDataServiceObject> container = _guardStopObject.Container;
            if (container.Count > 0)
            {
                foreach (IDataServiceObject obj in container)
                {
                    IActionItem item = obj as IActionItem;
                    if ((item != null) && (item.SourceType == null))
                    {
                        item.SourceType = typeof(GuardTourStop);
                    }
                }
            }
        }

        public void Canceled(object sender, EventArgs args)
		{
		}

		/// <summary>
		/// Only Info, Warning, Error and Verbose are mapped to switch flags, so any other level,
		/// such as Off, writes nothing. The message is formatted with the current culture.
		/// </summary>
		private static void XFFormattedTrace(TraceLevel level, string format, params object[] args)
		{
			bool output = false;

			switch (level)
			{
				case TraceLevel.Info:
					output = _traceSwitch.TraceInfo;
					break;

				case TraceLevel.Warning:
					output = _traceSwitch.TraceWarning;
					break;

				case TraceLevel.Error:
					output = _traceSwitch.TraceError;
					break;

				case TraceLevel.Verbose:
					output = _traceSwitch.TraceVerbose;
					break;
			}

			if (output)
			{
				string msg = string.Format(CultureInfo.CurrentCulture,  format, args);
				Trace.WriteLine(msg);
			}
		}

		/// <summary>
		/// The arguments are joined by ToString with no separator between them, so ("Stop ", 3)
		/// writes "Stop 3" when the switch allows that level.
		/// </summary>
		private void XFTrace(TraceLevel level, params object[] source)
		{
			bool output = false;

			switch (level)
			{
				case TraceLevel.Info:
					output = _traceSwitch.TraceInfo;
					break;

				case TraceLevel.Warning:
					output = _traceSwitch.TraceWarning;
					break;

				case TraceLevel.Error:
					output = _traceSwitch.TraceError;
					break;

				case TraceLevel.Verbose:
					output = _traceSwitch.TraceVerbose;
					break;
			}

			if (output)
			{
				System.Text.StringBuilder builder = new System.Text.StringBuilder();
				foreach (object iter in source)
				{
					builder.Append(iter.ToString());
				}
				Trace.WriteLine(builder.ToString());
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Only components registered with the designer container are disposed here. Child
			// controls are disposed through base.Dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(GuardTourStopEditControl));
			this.TourStopHelpProvider = new HelpProvider();
			this.TourStopBindingSource = new BindingSource(components);
			this.TourStopErrorProvider = new ErrorProvider(components);
			this.TourStopToolTip = new ToolTip(components);
			this.tabControlGuardTourStops = new TabControl();
			this.tabPageTourStopsNotifications = new TabPage();
			this.groupBoxStopNotifications = new GroupBox();
			((ISupportInitialize)(this.TourStopBindingSource)).BeginInit();
			((ISupportInitialize)(this.TourStopErrorProvider)).BeginInit();
			this.tabControlGuardTourStops.SuspendLayout();
			this.tabPageTourStopsNotifications.SuspendLayout();
			this.SuspendLayout();
			// 
			// TourStopBindingSource
			// 
			this.TourStopBindingSource.DataSource = typeof(GuardTourStop);
			// 
			// TourStopErrorProvider
			// 
			this.TourStopErrorProvider.ContainerControl = this;
			// 
			// tabControlGuardTourStops
			// 
			this.tabControlGuardTourStops.Controls.Add(this.tabPageTourStopsNotifications);
			resources.ApplyResources(this.tabControlGuardTourStops, "tabControlGuardTourStops");
			this.tabControlGuardTourStops.Name = "tabControlGuardTourStops";
			this.tabControlGuardTourStops.SelectedIndex = 0;
			// 
			// tabPageTourStopsNotifications
			// 
			this.tabPageTourStopsNotifications.Controls.Add(this.groupBoxStopNotifications);
			resources.ApplyResources(this.tabPageTourStopsNotifications, "tabPageTourStopsNotifications");
			this.tabPageTourStopsNotifications.Name = "tabPageTourStopsNotifications";
			this.tabPageTourStopsNotifications.UseVisualStyleBackColor = true;
			// 
			// groupBoxStopNotifications
			// 
			resources.ApplyResources(this.groupBoxStopNotifications, "groupBoxStopNotifications");
			this.groupBoxStopNotifications.Name = "groupBoxStopNotifications";
			this.groupBoxStopNotifications.TabStop = false;
			// 
			// GuardTourStopEditControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.tabControlGuardTourStops);
			this.Name = "GuardTourStopEditControl";
			((ISupportInitialize)(this.TourStopBindingSource)).EndInit();
			((ISupportInitialize)(this.TourStopErrorProvider)).EndInit();
			this.tabControlGuardTourStops.ResumeLayout(false);
			this.tabPageTourStopsNotifications.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
