/*
 * Defines a Windows Forms user control with no child controls; its only behaviour is writing trace
 * messages when it is built and disposed. Both trace helpers check the shared static switch before
 * writing, so the switch's configured level decides what appears in the trace output.
 * InitializeComponent creates the container that Dispose later releases.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.ClientComponents.Export
{
    public class ExportViewControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// One switch is shared by all instances; its configured level decides which messages the
        /// two trace helpers write.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("ExportComponent", "ExportView Trace Switch");

        public ExportViewControl()
        {
            XFTrace(TraceLevel.Verbose, "In ExportViewControl constructor");
            InitializeComponent();
        }

        /// <summary>
        /// Maps the level to the switch's matching flag; Off, or any value not listed, leaves the
        /// flag false, so nothing is written. The message is built with string.Format under the
        /// current culture only after the check passes, so filtered calls never format.
        /// </summary>
        private static void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            bool traceLevelAllowed = false;
            switch (level)
            {
                case TraceLevel.Off: break;
                case TraceLevel.Info:
                    traceLevelAllowed = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    traceLevelAllowed = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    traceLevelAllowed = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    traceLevelAllowed = _traceSwitch.TraceVerbose;
                    break;

            }
            if (traceLevelAllowed)
            {
                string output = string.Format(CultureInfo.CurrentCulture, format, args);
                Trace.WriteLine(output);
            }
        }

        /// <summary>
        /// Uses the same level check as XFFormattedTrace, but the message is each argument's
        /// ToString joined with no separator, e.g. ("Count: ", 3) writes "Count: 3".
        /// </summary>
        private static void XFTrace(TraceLevel level, params object[] source)
        {
            bool traceLevelAllowed = false;
            switch (level)
            {
                case TraceLevel.Off: break;
                case TraceLevel.Info:
                    traceLevelAllowed = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    traceLevelAllowed = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    traceLevelAllowed = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    traceLevelAllowed = _traceSwitch.TraceVerbose;
                    break;

            }
            if (traceLevelAllowed)
            {
                StringBuilder output = new StringBuilder();
                foreach (object obj in source)
                {
                    output.Append(obj.ToString());
                }
                Trace.WriteLine(output.ToString());
            }
        }




        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            XFTrace(TraceLevel.Verbose, "In ExportViewControl Dispose");

            // The designer container is released only on an explicit Dispose, when disposing is
            // true; base.Dispose runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);

        }

        /// <summary>
        /// Creates the container that Dispose releases; nothing is added to it here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
