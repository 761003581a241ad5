/*
 * Registers a client component for AccessRequestSite objects, with editing as its default verb,
 * and supplies the control used to edit one. When the framework calls RegisterExecutors, the base
 * class registers its executors first, and this class then removes the popup-view,
 * view-current-tab, view, property-set and add-to-group executors. Trace output goes through one
 * static switch shared by every instance, and that switch decides whether each message is built
 * and written.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.AccessRequestSite
{
    /// <summary>
    /// AccessRequestSite client component.
    /// </summary>
    [ClientComponent(typeof(LanneDex.NextGen.Common.SecurityObjects.AccessRequestSite), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "AccessRequestSite", ImageResourceName = "AccessRequestSite256", CategoryLevel = "PersonnelCategory|PersonnelRelated", OtherRelatedCategories = "", UseThisComponentImageForCategory = false)]
    public class AccessRequestSiteClientComponent : ProductClientComponent
    {
        public AccessRequestSiteClientComponent()
        {
            // The static trace switch is initialised before any instance constructor runs, so
            // tracing from the constructor already works.
            this.XFTrace(TraceLevel.Verbose, "In AccessRequestSiteClientComponent constructor");
        }

        /// <summary>
        /// Registers the executors for the specified client component.
        /// </summary> 
        public override void RegisterExecutors()
        {
            // This runs first so the removals below act on the full inherited set. Removing
            // entries before the base registration could let it add the same keys back.
            base.RegisterExecutors();
            // Executors are keyed by the full name of the executor type, so each removal must use
            // that same key form to match.
            this.Executors.Remove(typeof(PopupViewExecutor).FullName);
            this.Executors.Remove(typeof(ViewCurrentTabExecutor).FullName);
            this.Executors.Remove(typeof(ViewExecutor).FullName);
            this.Executors.Remove(typeof(PropertySetExecutor).FullName);
            this.Executors.Remove(typeof(AddToGroupExecutor).FullName);
        }

        /// <summary>
        /// Gets the edit client component UI.
        /// </summary>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            // A new control is created on every read, so two callers never share one instance.
            get { return new AccessRequestSiteEditControl(); }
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
        private void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            // The flag stays false for any level outside the four cases below, such as
            // TraceLevel.Off, so nothing is written for those levels.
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

            // Formatting happens only when the switch allows the level, so disabled tracing does
            // no string work at all.
            if (traceIt)
            {
                string s = string.Format(CultureInfo.CurrentCulture, format, args);
                Trace.WriteLine(s);
            }
        }

        private void XFTrace(TraceLevel level, params object[] source)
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
                // Items are joined with no separator: XFTrace(TraceLevel.Verbose, "Count=", 3)
                // writes "Count=3". Every item must be non-null, because ToString is called on
                // each one.
                var buf = new System.Text.StringBuilder();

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
        private static TraceSwitch _traceSwitch = new TraceSwitch("VisitorManagementComponent", "AccessRequestSiteComponent Trace Switch");
    }
}
