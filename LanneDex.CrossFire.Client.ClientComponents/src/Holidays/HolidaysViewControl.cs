/*
 * Read-only holiday view control with no child controls of its own. InitializeComponent only
 * creates an empty components container. Construction and disposal are traced through a switch
 * named "HolidaysComponent".
 */
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

namespace LanneDex.CrossFire.Client.ClientComponents.Holidays
{
    /// <summary>
    /// View Control class for viewing Holidays (aka Read Only)
    /// </summary>
    public class HolidaysViewControl : UserControl
    {
        /// <summary>
        /// Created empty by InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public HolidaysViewControl()
        {
            // Traced before InitializeComponent, so the message is written even if initialization
            // fails.
            XFTrace(TraceLevel.Verbose, new object[] { "In HolidaysViewControl constructor" });
            InitializeComponent();
        }

		#endregion

        #region Trace
        /// <summary>
        /// Uses the same display name as the edit control's switch, so one configuration setting
        /// enables or silences both.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("HolidaysComponent", "HolidaysView Trace Switch");

        /// <summary>
        /// Emits only when the switch enables the given level. TraceLevel.Off matches no case. The
        /// format string is applied only when the message will be written.
        /// </summary>
        private void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            bool emitMsg = false;
            switch (level)
            {
                case TraceLevel.Info:
                    emitMsg = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    emitMsg = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    emitMsg = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    emitMsg = _traceSwitch.TraceVerbose;
                    break;
            }

            if (emitMsg)
            {
                string output = string.Format(format, args);
                Trace.WriteLine(output);
            }
        }

        /// <summary>
        /// Joins the ToString of each element with no separator. Every element must be non-null.
        /// </summary>
        private void XFTrace(TraceLevel level, params object[] source)
        {
            bool emitMsg = false;
            switch (level)
            {
                case TraceLevel.Info:
                    emitMsg = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    emitMsg = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    emitMsg = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    emitMsg = _traceSwitch.TraceVerbose;
                    break;
            }

            if (emitMsg)
            {
                StringBuilder output = new StringBuilder();
                foreach (object src in source)
                {
                    output.Append(src.ToString());
                }
                Trace.WriteLine(output.ToString());
            }
        }

		#endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Traced before the container and the base control are disposed.
            XFTrace(TraceLevel.Verbose, new object[] { "In HolidaysViewControl Dispose" });
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
