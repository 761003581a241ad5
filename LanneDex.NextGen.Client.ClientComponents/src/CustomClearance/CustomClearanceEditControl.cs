/*
 * Hosts the custom clearance editor as a user control that a client component framework drives
 * through IClientComponentControlBuilder, exposing the designer-created binding source, error
 * provider, help provider and tool tip. Setting DataObject stores the object and makes it the
 * binding source's data source, replacing the designer-time type PersonnelCustomClearance. Trace
 * output from the private helpers is gated by one static TraceSwitch shared by every instance.
 * Behavior reports partitioning as enabled.
 */
using System.Diagnostics;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Misc;

namespace LanneDex.NextGen.Client.ClientComponents.CustomClearance
{
    public partial class CustomClearanceEditControl : UserControl, IClientComponentControlBuilder
    {
        /// <summary>
        /// Static, so every instance reads the same level; the switch named
        /// CustomClearanceComponent takes its level from application configuration, and at its
        /// default of Off no helper writes anything.
        /// </summary>
        private static TraceSwitch _traceSwitch =
            new TraceSwitch("CustomClearanceComponent", "CustomClearanceEdit Trace Switch");

        public CustomClearanceEditControl()
        {
            XFTrace(TraceLevel.Verbose, "In CustomClearanceEditControl constructor");
            // The trace above runs before InitializeComponent; it only reads the static switch, so
            // it needs none of the components created here.
            InitializeComponent();
        }

        public string HelpNameSpace
        {
            get
            {
                return Utility.GetHelpNameSpace(@"help\MainHelp.chm");
            }
        }

        public string HelpKeyWord
        {
            get
            {
                // Fixed compiled-help topic for the custom clearance page, independent of the
                // namespace returned by HelpNameSpace.
                return "Personnel.chm::/Personnel_Custom_Clearance.htm";
            }
        }

        public IDataServiceObject DataObject
        {
            get
            {
                return _dataObject;
            }

            set
            {
                XFTrace(TraceLevel.Verbose, "New CustomClearance DataObject Set");
                _dataObject = value;

                // Assigning the data source rebinds any controls bound through this binding source
                // to the new object.
                CustomClearanceBindingSource.DataSource = value;
            }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return CustomClearanceErrorProvider;
            }
        }

        /// <summary>
        /// Gets binding source
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get
            {
                return CustomClearanceBindingSource;
            }
        }

        /// <summary>
        /// Gets help provider
        /// </summary>
        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return CustomClearanceHelpProvider;
            }
        }

        /// <summary>
        /// Gets Tool tip
        /// </summary>
        public ToolTip ComponentToolTip
        {
            get
            {
                return CustomClearanceToolTip;
            }
        }

        /// <summary>
        /// Gets behaviors
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new object is built on every read, so changes a caller makes to a returned
                // behavior are not seen by later reads.
                ClientComponentFormBehavior clientComponentFormBehavior = new ClientComponentFormBehavior();
                clientComponentFormBehavior.PartitionEnabled = true;

                return clientComponentFormBehavior;
            }
        }

        /// <summary>
        /// Empty override: base.OnInvalidated is not called, so handlers of this control's
        /// Invalidated event are not raised.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
        }

        private void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            // Stays false for TraceLevel.Off or any level not listed, which suppresses output.
            bool testValue = false;
            switch (level)
            {
                case TraceLevel.Info:
                    testValue = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    testValue = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    testValue = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    testValue = _traceSwitch.TraceVerbose;
                    break;
            }

            if (testValue)
            {
                // Formatted with the current culture, so numbers and dates in args follow the
                // user's settings; for example format "Id {0}" with 42 writes Id 42.
                string fullMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, format, args);
                Trace.WriteLine(fullMessage);
            }
        }

        private void XFTrace(TraceLevel level, params object[] source)
        {
             bool testValue = false;
            switch (level)
            {
                case TraceLevel.Info:
                    testValue = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    testValue = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    testValue = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    testValue = _traceSwitch.TraceVerbose;
                    break;
            }

            if (testValue)
            {
                // Arguments are joined through ToString with no separator, so ("a", 1) writes a1;
                // a null argument throws when reached.
                System.Text.StringBuilder fullMessage = new System.Text.StringBuilder();
                foreach (object o in source)
                {
                    fullMessage.Append(o.ToString());
                }

                Trace.WriteLine(fullMessage.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not on the
            // finalizer path, while base.Dispose runs either way.
            if (disposing && components != null)
            {
                XFTrace(TraceLevel.Verbose, "In CustomClearanceEditControl Dispose");
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
