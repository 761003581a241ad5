using System.Windows.Forms;
using System.Diagnostics;

namespace LanneDex.CrossFire.Client.ClientComponents.ScheduleTimeZonePairs
{
    /// <summary>
    ///  Control to display the data to the user when they are browsing but not
    ///  actually editing a ScheduleTimeZonePairClientComponent. 
    ///  Since this is a UserControl, it need to be docked 
    ///  to fill the whole form - this is done in the main Client Component class 
    ///  when the UI is constructed
    /// </summary>
    public partial class ScheduleTimeZonePairViewControl : UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ScheduleTimeZonePairViewControl()
        {
            // Tracing runs before InitializeComponent, which depends on the static switch already
            // being initialized.
            XFTrace(TraceLevel.Verbose, "In ScheduleTimeZonePairViewControl constructor");
            InitializeComponent();
        }

        #region Helper methods
        /// <summary>
        /// Helper method for tracing (formatted)
        /// </summary>
        private void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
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

            // Formatting happens only when the switch passes, so arguments are never formatted for
            // a disabled level.
            if (traceTheOutput)
            {
                string formattedOutput = string.Format(format, args);
                Trace.WriteLine(formattedOutput);
            }
        }

        /// <summary>
        /// Helper method for tracing
        /// </summary>
        private void XFTrace(TraceLevel level, params object[] source)
        {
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

            // The parts are concatenated with no separator; for example, "x" and 2 give "x2".
            if (traceTheOutput)
            {
                System.Text.StringBuilder output = new System.Text.StringBuilder();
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
        /// This uses the same switch name as the edit control, so one configured level controls
        /// tracing for both controls.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("ScheduleTimeZonePairClientComponentComponent", "ScheduleTimeZonePairClientComponentView Trace Switch");

        /// <summary>
        /// Dispose of all the resources being used in this
        /// control
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // This runs on every Dispose call, including finalization, because it precedes the
            // disposing test.
            XFTrace(TraceLevel.Verbose, "In ScheduleTimeZonePairViewControl Dispose");
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
