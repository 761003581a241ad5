namespace LanneDex.CrossFire.Client.ClientComponents.TimeZones
{
    using System.Diagnostics;
    using System.Resources;

    public class TimeZoneClientComponentViewControl : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public TimeZoneClientComponentViewControl()
        {
            // This call is required by the Windows.Forms Designer.
            XFTrace(TraceLevel.Verbose, "In TimeZoneClientComponentViewControl constructor");
            InitializeComponent();
        }

        private static TraceSwitch _traceSwitch = new TraceSwitch("TimeZoneClientComponentComponent", "TimeZoneClientComponentView Trace Switch");

        private void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            bool enabled = false;

            switch (level)
            {
                case TraceLevel.Info:
                    enabled = _traceSwitch.TraceInfo;
                    break;

                case TraceLevel.Warning:
                    enabled = _traceSwitch.TraceWarning;
                    break;

                case TraceLevel.Error:
                    enabled = _traceSwitch.TraceError;
                    break;

                case TraceLevel.Verbose:
                    enabled = _traceSwitch.TraceVerbose;
                    break;
            }

            if (enabled)
            {
                string trace = string.Format(format, args);

                Trace.WriteLine(trace);
            }
        }

        private void XFTrace(TraceLevel level, params object[] source)
        {
            bool enabled = false;

            switch (level)
            {
                case TraceLevel.Info:
                    enabled = _traceSwitch.TraceInfo;
                    break;

                case TraceLevel.Warning:
                    enabled = _traceSwitch.TraceWarning;
                    break;

                case TraceLevel.Error:
                    enabled = _traceSwitch.TraceError;
                    break;

                case TraceLevel.Verbose:
                    enabled = _traceSwitch.TraceVerbose;
                    break;
            }

            if (enabled)
            {
                System.Text.StringBuilder trace = new System.Text.StringBuilder();

                foreach (object item in source)
                {
                    trace.Append(item.ToString());
                }

                Trace.WriteLine(trace.ToString());
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            XFTrace(TraceLevel.Verbose, "In TimeZoneClientComponentViewControl Dispose");
            
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeZoneClientComponentViewControl));
        }

        #endregion
    }
}
