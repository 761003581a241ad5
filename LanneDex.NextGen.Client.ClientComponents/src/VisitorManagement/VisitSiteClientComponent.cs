using System.Collections.Generic;
using System.Windows.Forms;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System.Diagnostics;

namespace LanneDex.NextGen.Client.ClientComponents.VisitorManagement
{
    /// <summary>
    /// The VisitSiteClientComponent object is responsible for tracking the Client Component appearance parameters.
    /// </summary>
    [ClientComponent(typeof(VisitSite), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
        IconResourceName = "VisitSite",
        ImageResourceName = "VisitSite256",
        CategoryLevel = "VisitorManagementCategory",
        OtherRelatedCategories = "",
        UseThisComponentImageForCategory = false)]
    public class VisitSiteClientComponent : ProductClientComponent
    {
        /// <summary>
        /// Static so that every instance shares one switch; its level comes from the
        /// "VisitorManagementComponent" entry in the application's diagnostics configuration.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("VisitorManagementComponent", "VisitSiteComponent Trace Switch");

        public VisitSiteClientComponent()
        {
            XFTrace(TraceLevel.Verbose, "In VisitSiteClientComponent constructor");
        }

        /// <summary>
        /// Call the base first so that its default executors exist before any are removed or added
        /// here.
        /// </summary>
        public override void RegisterExecutors()
        {
            base.RegisterExecutors();

            // Remove on a key the base never registered is expected to be a no-op, so this list
            // does not have to match the base exactly.
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");
            // The key is in the framework namespace but the instance is the ImagesComponent type,
            // so lookups by the framework name get this implementation.
            base.Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor", new LanneDex.NextGen.Client.ClientComponents.ImagesComponent.ChangePartitionExecutor());

        }

        /// <summary>
        /// If defined, the ClientComponentEditUI atribute exposes a Windows Forms Control used to edit the client component.
        /// </summary>
        [ClientComponentEditUI()]
        public Control ClientComponentEditUI
        {
            // Each get builds a new VisitSiteEditControl, so callers get a fresh control every
            // time and must host or dispose it themselves.
            get
            {
                return new VisitSiteEditControl();
            }
        }

        /// <summary>
        /// Traces a formatted string based on the level (see Trace Switches)
        /// </summary>
        /// <param name="level">The level to trace at.</param>
        /// <param name="format">The format string</param>
        /// <param name="args">Parameters to insert into the format string.</param>
        /// <remarks>Only outputs traces is the TraceSwitch that corresponds to the TraceLevel is enabled.</remarks>
        private void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            // TraceLevel.Off, and any level not listed below, leaves traceThis false, so nothing
            // is written.
            bool traceThis = false;
            switch (level)
            {
                case TraceLevel.Info:
                    traceThis = _traceSwitch.TraceInfo;
                    break;

                case TraceLevel.Warning:
                    traceThis = _traceSwitch.TraceWarning;
                    break;

                case TraceLevel.Error:
                    traceThis = _traceSwitch.TraceError;
                    break;

                case TraceLevel.Verbose:
                    traceThis = _traceSwitch.TraceVerbose;
                    break;
            }

            if (traceThis)
            {
                // The string is only formatted when the switch allows it, so a disabled level
                // costs no formatting.
                string output = string.Format(System.Globalization.CultureInfo.CurrentCulture, format, args);
                Trace.WriteLine(output);
            }
        }


        /// <summary>
        /// Traces messages based on the level
        /// </summary>
        /// <param name="level">The level to trace at.</param>
        /// <param name="source">The string or strings to trace.</param>
        /// <remarks>
        /// Only outputs traces is the TraceSwitch that corresponds to the TraceLevel is enabled.
        /// Accepts a variable number of arguments and concatenates them into one string.
        /// </remarks>
        private void XFTrace(TraceLevel level, params object[] source)
        {
            // Same level-to-switch mapping as XFFormattedTrace; keep the two in step when levels
            // change.
            bool traceThis = false;
            switch (level)
            {
                case TraceLevel.Info:
                    traceThis = _traceSwitch.TraceInfo;
                    break;

                case TraceLevel.Warning:
                    traceThis = _traceSwitch.TraceWarning;
                    break;

                case TraceLevel.Error:
                    traceThis = _traceSwitch.TraceError;
                    break;

                case TraceLevel.Verbose:
                    traceThis = _traceSwitch.TraceVerbose;
                    break;
            }

            if (traceThis)
            {
                System.Text.StringBuilder output = new System.Text.StringBuilder();
                // The parts are joined with no separator, so callers must put any spaces in the
                // arguments themselves.
                foreach (object s in source)
                {
                    // A null argument makes ToString throw, so every argument passed here must be
                    // non-null.
                    output.Append(s.ToString());
                }
                Trace.WriteLine(output.ToString());
            }
        }
    }
}
