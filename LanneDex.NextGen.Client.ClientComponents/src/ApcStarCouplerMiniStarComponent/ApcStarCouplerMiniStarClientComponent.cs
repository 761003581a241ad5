/*
 * Client component for the ApcStarCouplerMiniStar security object, with edit as its default verb.
 * RegisterExecutors keeps the base executor set minus its three view executors and adds
 * maintenance mode on and off executors, and the edit UI property returns the edit control. A
 * static trace switch gates the private trace helpers, which write to Trace only for enabled
 * levels.
 */
#region Using Directives

using System.Collections.Generic;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponents;
using System.Diagnostics;
using System.Globalization;
using System.Text;

#endregion

namespace LanneDex.NextGen.Client.ClientComponents.ApcStarCouplerMiniStarComponent
{
    [ClientComponent(typeof(LanneDex.NextGen.Common.SecurityObjects.ApcStarCouplerMiniStar), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "ApcStarCouplerMiniStar1", CategoryLevel = "Hardware|apCAndiStar|apC")]
    public sealed class ApcStarCouplerMiniStarClientComponent : ProductClientComponent
    {
        /// <summary>
        /// Shared by every instance; its level is read from the switch named
        /// ApcStarCouplerMiniStarComponent in diagnostics configuration, so tracing stays off
        /// unless configured.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("ApcStarCouplerMiniStarComponent", "ApcStarCouplerMiniStarComponent Trace Switch");

        public ApcStarCouplerMiniStarClientComponent()
        {
            XFTrace(TraceLevel.Verbose, "In ApcStarCouplerMiniStarClientComponent constructor");
        }

        public override void RegisterExecutors()
        {
            XFTrace(TraceLevel.Verbose, "In ApcStarCouplerMiniStarClientComponent RegisterExecutors");
            // Base registration must run first, because the removals below only find the view
            // executors after the base has added them to Executors.
            base.RegisterExecutors();

            // Remove view executors since there is no view operation for this client component
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");

            this.Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
            this.Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
        }

        [ClientComponentEditUI]
        public System.Windows.Forms.Control ClientComponentEditUI
        {
            get
            {
                // A new control is built on every get, so two reads never return the same
                // instance.
                return new ApcStarCouplerMiniStarEditControl();
            }
        }

        private static bool IsTraceEnabled(TraceLevel level)
        {
            // With the switch at Warning, Error and Warning return true while Info and Verbose
            // return false; Off or any other value falls to default and disables tracing.
            switch (level)
            {
                case TraceLevel.Info:
                    return _traceSwitch.TraceInfo;
                case TraceLevel.Warning:
                    return _traceSwitch.TraceWarning;
                case TraceLevel.Error:
                    return _traceSwitch.TraceError;
                case TraceLevel.Verbose:
                    return _traceSwitch.TraceVerbose;
                default:
                    return false;
            }
        }

        private static void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            if (IsTraceEnabled(level))
            {
                // Formatting runs only after the level check, so disabled tracing does no string
                // work, and invariant culture keeps output the same on every locale.
                string message = string.Format(CultureInfo.InvariantCulture, format, args);
                Trace.WriteLine(message);
            }
        }

        private static void XFTrace(TraceLevel level, params object[] source)
        {
            if (IsTraceEnabled(level))
            {
                StringBuilder message = new StringBuilder();
                foreach (object item in source)
                {
                    // Items are joined with no separator, so ("count=", 3) writes "count=3".
                    message.Append(item.ToString());
                }
                Trace.WriteLine(message.ToString());
            }
        }
    }
}
