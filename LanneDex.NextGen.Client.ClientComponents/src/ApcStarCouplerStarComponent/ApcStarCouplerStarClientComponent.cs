/*
 * Client component for the ApcStarCouplerStar security object, with edit as its default verb.
 * RegisterExecutors takes the base executor set, removes its three view executors and adds
 * maintenance mode on and off executors, while the edit UI property supplies the edit control.
 * Private trace helpers write to Trace only when the static switch enables the requested level.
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

namespace LanneDex.NextGen.Client.ClientComponents.ApcStarCouplerStarComponent
{
    [ClientComponent(typeof(LanneDex.NextGen.Common.SecurityObjects.ApcStarCouplerStar), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "ApcStarCouplerStar1", CategoryLevel = "Hardware|apCAndiStar|apC")]
    public sealed class ApcStarCouplerStarClientComponent : ProductClientComponent
    {
        /// <summary>
        /// One switch serves all instances; its level comes from the ApcStarCouplerStarComponent
        /// entry in diagnostics configuration and defaults to off.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("ApcStarCouplerStarComponent", "ApcStarCouplerStarComponent Trace Switch");

        public ApcStarCouplerStarClientComponent()
        {
            XFTrace(TraceLevel.Verbose, "In ApcStarCouplerStarClientComponent constructor");
        }

        public override void RegisterExecutors()
        {
            XFTrace(TraceLevel.Verbose, "In ApcStarCouplerStarClientComponent RegisterExecutors");
            // Calling the base first fills Executors, so the view entries exist when they are
            // removed just below.
            base.RegisterExecutors();

            // Remove view executors since there is no view operation for this client component
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");

            // Each executor is keyed by its type's full name, the same string form used for the
            // removals and for DefaultVerb.
            this.Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
            this.Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
        }

        [ClientComponentEditUI]
        public System.Windows.Forms.Control ClientComponentEditUI
        {
            get 
            {
                // Each get builds a fresh control rather than reusing one.
                return new ApcStarCouplerStarEditControl();
            }
        }

        private static bool IsTraceEnabled(TraceLevel level)
        {
            // A switch at Info enables Info, Warning and Error but not Verbose; TraceLevel.Off and
            // unknown values reach default and return false.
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
                // The level check comes before string.Format, so a disabled level skips formatting
                // entirely; invariant culture fixes number and date output.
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
                    // Each item's ToString is appended directly, so ("id ", 7) produces "id 7".
                    message.Append(item.ToString());
                }
                Trace.WriteLine(message.ToString());
            }
        }
    }
}
