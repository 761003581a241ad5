using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.ApcStarCouplerWPSCComponent
{
    /// <summary>
    /// ApcStarCouplerWPSC client component.
    /// </summary>
    [ClientComponent(typeof(ApcStarCouplerWPSC), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "ApcStarCouplerWPSC1", CategoryLevel = "Hardware|apCAndiStar|apC")]
    public sealed class ApcStarCouplerWPSCClientComponent : ProductClientComponent 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApcStarCouplerWPSCClientComponent" /> class.
        /// </summary>
        public ApcStarCouplerWPSCClientComponent()
        {
            // Runs only when the ApcStarCouplerWPSCComponent switch is set to Verbose.
            XFTrace(TraceLevel.Verbose, "In ApcStarCouplerWPSCClientComponent constructor");
        }

        /// <summary>
        /// Registers the executors for the specified client component.
        /// </summary>
        public override void RegisterExecutors()
        {
            XFTrace(TraceLevel.Verbose, "In ApcStarCouplerWPSCClientComponent RegisterExecutors");
            // The base executors must be in place before the view actions are removed and the
            // maintenance actions added.
            base.RegisterExecutors();

            // The view actions are removed so editing, the default verb, is the way to open the
            // coupler.
            Executors.Remove(typeof(PopupViewExecutor).FullName);
            Executors.Remove(typeof(ViewCurrentTabExecutor).FullName);
            Executors.Remove(typeof(ViewExecutor).FullName);
            
            // Dictionary-style Add throws if the key already exists, so this method should run
            // only once per instance.
            Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
            Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
        }

        /// <summary>
        /// Gets the edit client component UI.
        /// </summary>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get { return new ApcStarCouplerWPSCEditControl(); }
        }

        /// <summary>
        /// Write a formatted message to the trace log if trace level is set on the relevant client component trace switch.
        /// </summary>
        /// <param name="level">
        /// The level of the trace.
        /// </param>
        /// <param name="format">
        /// The message format string.
        /// </param>
        /// <param name="args">
        /// Zero or more arguments.
        /// </param>
        private static void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            // Levels outside the four cases, such as TraceLevel.Off, leave this false and suppress
            // output.
            bool traceIt = false;
            switch (level)
            {
                case TraceLevel.Info:
                    traceIt = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    traceIt = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    traceIt = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    traceIt = _traceSwitch.TraceVerbose;
                    break;
            }
            
            if (traceIt)
            {
                // The invariant culture keeps formatted values the same on every machine, unlike
                // the formatter in the access request site component.
                string s = string.Format(CultureInfo.InvariantCulture, format, args);
                Trace.WriteLine(s);
            }
        }

        /// <summary>
        /// Concatenates the parts of source with no separator and writes them as one trace line
        /// when the switch allows the level.
        /// </summary>
        private static void XFTrace(TraceLevel level, params object[] source)
        {
            bool traceIt = false;
            switch (level)
            {
                case TraceLevel.Info:
                    traceIt = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    traceIt = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    traceIt = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    traceIt = _traceSwitch.TraceVerbose;
                    break;
            }

            if (traceIt)
            {
                var buf = new System.Text.StringBuilder();

                // A null element throws when ToString is called; an empty array writes an empty
                // line.
                foreach (var item in source)
                {
                    buf.Append(item.ToString());
                }

                Trace.WriteLine(buf.ToString());
            }
        }

        /// <summary>
        /// Switch used for diagnostic output
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("ApcStarCouplerWPSCComponent", "ApcStarCouplerWPSCComponent Trace Switch");
    }
}
