using System;
using LanneDex.CrossFire.Client.Core;
using System.Windows.Forms;
using System.Diagnostics;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Client.ClientComponents.ScheduleTimeZonePairs
{
    /// <summary>
    /// Control shown to user when editing a ScheduleTimeZonePairClientComponent.
    /// This control serves as a container for settings that the user can modify.
    /// </summary>
    public partial class ScheduleTimeZonePairEditControl : UserControl, IClientComponentControlBuilder
    {
        /// <summary>
        /// Holds the same reference that is handed to the binding source, so the getter returns
        /// exactly what the bound controls edit.
        /// </summary>
        private IDataServiceObject _dataObject;

        /// <summary>
        /// The constructor
        /// </summary>
        public ScheduleTimeZonePairEditControl()
        {
            XFTrace(TraceLevel.Verbose, "In ScheduleTimeZonePairEditControl constructor");
            InitializeComponent();
        }

        #region IClientComponentControlBuilder Members

        /// <summary>
        /// Return a path to the help CHM file
        /// </summary>
        public string HelpNameSpace
        {
            // The path is relative, so it resolves against the current working directory, not the
            // assembly folder.
            get { return @"help\MainHelp.chm"; }
        }

        /// <summary>
        /// Return the help keyword - this is context sensitive help
        /// for within the ScheduleTimeZonePairClientComponent
        /// </summary>
        public string HelpKeyWord
        {
            get { return "ScheduleTimeZonePairs.chm::/Time_Zone.htm"; }

        }

        /// <summary>
        /// The setter provides the object that the ScheduleTimeZonePairClientComponent will work on
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                return _dataObject;
            }
            set
            {
                XFTrace(TraceLevel.Verbose, "New ScheduleTimeZonePairClientComponent DataObject Set");
                // The field is kept in step with the binding source below; a null value clears
                // both, leaving the bound controls with no object.
                _dataObject = value;

                //Setup the BindingSource.DataSource to be the data object we got passed
                ScheduleTimeZonePairClientComponentBindingSource.DataSource = value;
            }
        }

        /// <summary>
        /// Provides access to the component's error provider, for showing success of
        /// the validation carried out
        /// </summary>
        public System.Windows.Forms.ErrorProvider ComponentErrorProvider
        {
            get { return ScheduleTimeZonePairClientComponentErrorProvider; }
        }

        /// <summary>
        /// Provides access to the component's BindingSource
        /// </summary>
        public System.Windows.Forms.BindingSource ComponentBindingSource
        {
            get { return ScheduleTimeZonePairClientComponentBindingSource; }
        }

        public HelpProvider ComponentHelpProvider
        {
            get { return ScheduleTimeZonePairClientComponentHelpProvider; }
        }

        public ToolTip ComponentToolTip
        {
            get { return ScheduleTimeZonePairClientComponentToolTip; }
        }

        /// <summary>
        /// The behavior of the parent form that hosts this control
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            // A new default behavior object is built on every read, so changes made to the
            // returned instance are never kept.
            get { return new ClientComponentFormBehavior(); }
        }
        #endregion

        /// <summary>
        /// A save operation was completed
        /// </summary>
        /// <param name="sender">Object that sent this message</param>
        /// <param name="args">Event argument</param>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
            //This notifies the component that a save operation was completed
        }

        /// <summary>
        /// A save operation was started
        /// </summary>
        /// <param name="sender">Object that sent this message</param>
        /// <param name="args">Provides reference to the object about to be saved</param>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            //This notifies the component that a save operation was about to be executed
        }

        /// <summary>
        /// The override does not call the base method, so Invalidated handlers attached to this
        /// control are never raised.
        /// </summary>
        protected override void OnInvalidated(System.Windows.Forms.InvalidateEventArgs args)
        {
        }

        #region Helper methods

        /// <summary>
        /// Helper method for tracing (formatted)
        /// </summary>
        private void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            // Levels not listed, such as TraceLevel.Off, leave this false and nothing is written.
            bool traceTheOutput = false;

            switch (level)
            {
                case TraceLevel.Info:
                    traceTheOutput = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    traceTheOutput = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    traceTheOutput = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    traceTheOutput = _traceSwitch.TraceVerbose;
                    break;
            }

            if (traceTheOutput)
            {
                // The string is formatted only after the switch allows output, so a disabled
                // switch costs no formatting work.
                string formattedOutput = string.Format(format, args);
                Trace.WriteLine(formattedOutput);
            }
        }

        /// <summary>
        /// Helper method for tracing
        /// </summary>
        private void XFTrace(TraceLevel level, params object[] source)
        {
            // Any level outside the four listed cases, such as TraceLevel.Off, stays false and is
            // never traced.
            bool traceTheOutput = false;

            switch (level)
            {
                case TraceLevel.Info:
                    traceTheOutput = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    traceTheOutput = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    traceTheOutput = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    traceTheOutput = _traceSwitch.TraceVerbose;
                    break;
            }

            if (traceTheOutput)
            {
                System.Text.StringBuilder output = new System.Text.StringBuilder();
                // The pieces are joined with no separator; for example, "a" and 5 give "a5".
                foreach (object obj in source)
                {
                    output.Append(obj.ToString());
                }
                Trace.WriteLine(output.ToString());
            }
        }

        #endregion

        #region Dispose methods

        /// <summary>
        /// This static switch is created before any instance exists, so the constructor can trace
        /// before InitializeComponent runs.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("ScheduleTimeZonePairClientComponentComponent", "ScheduleTimeZonePairClientComponentEdit Trace Switch");

        /// <summary>
        /// Dispose of everything used in this object
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // This trace runs on both the disposing and the finalizer path, since it sits before
            // the disposing check.
            XFTrace(TraceLevel.Verbose, "In ScheduleTimeZonePairEditControl Dispose");
            // Components are released only on explicit disposal; on the finalizer path they may
            // already have been collected.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
