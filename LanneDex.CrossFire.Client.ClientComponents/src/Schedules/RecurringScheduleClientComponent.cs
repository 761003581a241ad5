/*
 * Registers the client component for RecurringSchedule objects: its attribute binds it to that
 * type, names edit as the default verb and sets the icons. RegisterExecutors takes the base
 * executor set, drops the view verbs and adds partition change, activation time preview and
 * association display. StateImage turns a state code string into one of two static schedule
 * images. Each read of the edit UI property builds a new edit control. Two private helpers write
 * trace output, gated by one static TraceSwitch shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using System.Globalization;
using LanneDex.CrossFire.Common.Workflow;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Misc;

namespace LanneDex.CrossFire.Client.ClientComponents.Schedules
{
    ///<summary>
    /// Client component class file for RecurringSchedule.
    ///</summary>
    [ClientComponent(typeof(RecurringSchedule), DefaultVerb = EditExecutor.MenuID, IconResourceName = "Schedule", ImageResourceName = "ScheduleInactive", CategoryLevel = "Configuration")]
    public sealed class RecurringScheduleClientComponent : PlatformClientComponent
    {
        /// <summary>
        /// StateImage returns these holders where an Image is expected; each wraps a delegate that
        /// returns the resource image.
        /// </summary>
        private static readonly ImageHolder _imageScheduleActive = new ImageHolder(
            () => Properties.Resources.ScheduleActive);

        private static readonly ImageHolder _imageScheduleInactive = new ImageHolder(
            () => Properties.Resources.ScheduleInactive);
            
        /// <summary>
        /// TraceSwitch takes its level from application configuration under this display name, so
        /// that name is what configuration must use to enable output.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("RecurringScheduleClientComponent", "RecurringScheduleClientComponent Trace Switch");

        /// <summary>
        /// Default constructor.
        /// </summary>
        public RecurringScheduleClientComponent()
        {
            // Written only when the switch level is Verbose.
            XFTrace(TraceLevel.Verbose, new object[] { "In RecurringScheduleClientComponent constructor" });
        }

        /// <summary>
        /// Registers the client component executors.
        /// </summary>
        public override void RegisterExecutors()
        {
            XFTrace(TraceLevel.Verbose, new object[] { "In RecurringScheduleClientComponent RegisterExecutors" });
            // The base call must come first, because the removals and additions below act on the
            // collection it fills.
            base.RegisterExecutors();

            // With the three view verbs removed, the component offers no view action. Opening a
            // schedule falls to the edit verb named as DefaultVerb in the attribute.
            base.Executors.Remove(PopupViewExecutor.MenuID);
            base.Executors.Remove(ViewCurrentTabExecutor.MenuID);
            base.Executors.Remove(ViewExecutor.MenuID);

            base.Executors.Add(ChangePartitionExecutor.MenuID, new ChangePartitionExecutor());
            // This executor is keyed by a literal string, not a MenuID constant, so any lookup
            // must use the same text.
            base.Executors.Add("PreviewActivationTimes", new PreviewActivationTimesExecutor());
            base.Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
        }

        /// <summary>
        /// Returns the state image based on the schedule state.
        /// </summary>
        /// <returns>Returns the state image based on the schedule state.</returns>
        public override Image StateImage(string stateCode)
        {
            // Enum.Parse is case-sensitive and accepts a member name or a numeric string, so
            // "Active" and its numeric value both map to Active. A null, empty or unknown code
            // throws instead of returning null.
            int stateCodeEnum = Convert.ToInt32(Enum.Parse(typeof(JournalLogStateCode), stateCode), CultureInfo.InvariantCulture);
            JournalLogStateCode code = (JournalLogStateCode)stateCodeEnum;

            if (code == JournalLogStateCode.Active)
            {
                return _imageScheduleActive;
            }

            if (code == JournalLogStateCode.Inactive)
            {
                return _imageScheduleInactive;
            }
            // Any state other than Active or Inactive has no image.
            return null;
        }

        /// <summary>
        /// Gets the client component edit control.
        /// </summary>
        /// <value>The client component edit control.</value>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            // Each get returns a new control, so the caller owns it and any disposal.
            get { return new RecurringScheduleEditControl(); }
        }


        /// <summary>
        /// The level is matched to the flag of the same name on the switch. Off, or any other
        /// value, leaves writeToTrace false, so nothing is written.
        /// </summary>
        private void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            bool writeToTrace = false;

            switch (level)
            {
                case TraceLevel.Info:
                    writeToTrace = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    writeToTrace = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    writeToTrace = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    writeToTrace = _traceSwitch.TraceVerbose;
                    break;
                default:
                    break;
            }

            if (writeToTrace)
            {
                // Formatting happens only once tracing is enabled, so disabled levels skip that
                // cost. For example, "{0} of {1}" with 3 and 5 gives "3 of 5". A placeholder with
                // no matching argument throws FormatException.
                string message = string.Format(format, args);
                Trace.WriteLine(message);
            }
        }

        private void XFTrace(TraceLevel level, params object[] source)
        {
            bool writeToTrace = false;

            switch (level)
            {
                case TraceLevel.Info:
                    writeToTrace = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    writeToTrace = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    writeToTrace = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    writeToTrace = _traceSwitch.TraceVerbose;
                    break;
                default:
                    break;
            }

            if (writeToTrace)
            {
                StringBuilder builder = new StringBuilder();

                foreach (object obj in source)
                {
                    // Parts are joined with no separator, so { "Count: ", 3 } writes "Count: 3".
                    builder.Append(obj.ToString());
                }

                Trace.WriteLine(builder.ToString());
            }
        }
    }
}
