/*
 * Declares the badging-options component, which is identified by resource names rather than a data
 * type. RegisterExecutors does not call the base method, so this component ends up with no
 * executors at all. Both the edit and view UI properties return null, so it supplies no controls
 * of its own. The class owns the trace switch that BadgeLayoutClientComponent and BadgingOptions
 * also read. Its two private trace helpers differ in one way: one formats a message from a
 * composite format string, while the other concatenates its parts.
 */
using CCUREIDBadgeData;
using IniFileLib;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.BadgeLayout
{
    [ClientComponent("SYSTEM_TOOLS_CLIENT_COMPONENT_BadgingOptionsDisplayName",
    "BadgingOptionsDisplayName", DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
    IconResourceName = "BadgingOptionIcon")]
    public sealed class BadgeSetupClientComponent : ProductClientComponent    
    {
        #region Members        
        /// <summary>
        /// This switch is internal and static so that other classes in the assembly can test the
        /// same "BadgeSetupComponent" level. A single configuration entry therefore controls
        /// tracing for all of them.
        /// </summary>
        internal static TraceSwitch _traceSwitch = new TraceSwitch("BadgeSetupComponent", "BadgeSetupComponent Trace Switch");
        #endregion

        #region Constructor
        /// <summary>
        /// Default constructor
        /// </summary>
        public BadgeSetupClientComponent()
        {
            // The message is written only when the shared switch is set to Verbose.
            XFTrace(System.Diagnostics.TraceLevel.Verbose, "In BadgeSetupClientComponent constructor");
        }
        #endregion

        #region Methods
        /// <summary>
        /// Register the specific executors for this Client Component.  
        /// </summary>
        public override void RegisterExecutors()
        {
            //no executors needed for this client component...
        }
        #endregion

        #region Properties

        /// <summary>
        /// Return if specific visual components should be used.
        /// </summary> 
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                // This always returns null, so no edit control is provided.
                return null;
            }
        }

        /// <summary>
        /// Return if specific visual components should be used.
        /// </summary>
        [ClientComponentViewUI]
        public Control ClientComponentViewUI
        {
            get
            {
                // This also returns null, so no view control is provided either.
                return null;
            }
        }

        #endregion

        #region Trace Methods
        /// <summary>
        /// The message is formatted with the current culture, so XFFormattedTrace(Info, "{0}
        /// layouts", 3) writes "3 layouts" once the switch allows Info.
        /// </summary>
        private void XFFormattedTrace(System.Diagnostics.TraceLevel level, string format, params object[] args)
        {
            bool trace = false;

            // Levels not listed, such as Off, keep trace false.
            switch (level)
            {
                case System.Diagnostics.TraceLevel.Info:
                    trace = _traceSwitch.TraceInfo;
                    break;
                case System.Diagnostics.TraceLevel.Warning:
                    trace = _traceSwitch.TraceWarning;
                    break;
                case System.Diagnostics.TraceLevel.Error:
                    trace = _traceSwitch.TraceError;
                    break;
                case System.Diagnostics.TraceLevel.Verbose:
                    trace = _traceSwitch.TraceVerbose;
                    break;
            }

            if (trace == true)
            {
                // Formatting happens only after the level check, so disabled tracing skips the
                // string work. A format string that references more placeholders than there are
                // args throws FormatException here.
                string message = string.Format(CultureInfo.CurrentCulture, format, args);

                System.Diagnostics.Trace.WriteLine(message);
            }
        }

        /// <summary>
        /// Debugging trace messages 
        /// </summary>
        /// <param name="level">TraceLevel</param>
        /// <param name="source">Objects to write to the trace</param>
        private void XFTrace(System.Diagnostics.TraceLevel level, params object[] source)
        {
            bool trace = false;

            switch (level)
            {
                case System.Diagnostics.TraceLevel.Info:
                    trace = _traceSwitch.TraceInfo;
                    break;
                case System.Diagnostics.TraceLevel.Warning:
                    trace = _traceSwitch.TraceWarning;
                    break;
                case System.Diagnostics.TraceLevel.Error:
                    trace = _traceSwitch.TraceError;
                    break;
                case System.Diagnostics.TraceLevel.Verbose:
                    trace = _traceSwitch.TraceVerbose;
                    break;
            }

            if (trace == true)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                // The parts are concatenated in order with no separator. Each part must be
                // non-null, because ToString is called on it.
                foreach (object part in source)
                {
                    sb.Append(part.ToString());
                }
                System.Diagnostics.Trace.WriteLine(sb.ToString());
            }
        }
        #endregion
    }
}
