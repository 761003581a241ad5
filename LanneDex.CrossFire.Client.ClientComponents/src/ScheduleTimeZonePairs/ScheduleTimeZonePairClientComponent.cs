/*
 * Provides the client-side component for ScheduleTimeZonePair objects. It trims the inherited menu
 * of executors, reports that new pairs cannot be created here, and picks an edit control from the
 * kind of schedule the pair refers to. When the edit UI is requested, the selected key is resolved
 * through the shared ClientServerConnection to the pair, and the pair's ScheduleID is turned into
 * a ScheduleBase key. That schedule decides which editor is built, and ObjectClass is set on the
 * base to match. Tracing goes through one static switch shared by every instance.
 */
namespace LanneDex.CrossFire.Client.ClientComponents.ScheduleTimeZonePairs
{
    using System.Diagnostics;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Objects;
    using Properties;

    /// <summary>
    /// Binds this component to ScheduleTimeZonePair, with the edit executor as the default verb and
    /// the component listed under Configuration.
    /// </summary>
    [ClientComponentAttribute(typeof(LanneDex.CrossFire.Common.Objects.ScheduleTimeZonePair), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "Schedule", CategoryLevel = "Configuration")]
    public sealed class ScheduleTimeZonePairClientComponent : PlatformClientComponent
    {
        public ScheduleTimeZonePairClientComponent()
        {
            XFTrace(TraceLevel.Verbose, "In ScheduleTimeZonePairClientComponent constructor");
        }

        /// <summary>
        /// Calls the base first so the standard executor set exists, then removes seven verbs:
        /// templates, grouping, the view variants, property sets and journal lookup.
        /// </summary>
        public override void RegisterExecutors()
        {
            XFTrace(TraceLevel.Verbose, "In ScheduleTimeZonePairClientComponent RegisterExecutors");
            base.RegisterExecutors();

            base.Executors.Remove(NewFromTemplateExecutor.MenuID);
            base.Executors.Remove(AddToGroupExecutor.MenuID);
            base.Executors.Remove(PopupViewExecutor.MenuID);
            base.Executors.Remove(ViewCurrentTabExecutor.MenuID);
            base.Executors.Remove(ViewExecutor.MenuID);
            base.Executors.Remove(PropertySetExecutor.MenuID);
            base.Executors.Remove(FindInJournalLogExecutor.MenuID);
        }

        /// <summary>
        /// Always false, so this component reports that it cannot create new pairs.
        /// </summary>
        public override bool CanDoNew()
        {
            return false;
        }

        /// <summary>
        /// Builds an editor only when exactly one key is selected. For zero or several keys it
        /// shows the Schedule_TZPair_New message and returns null.
        /// </summary>
        [ClientComponentEditUI()]
        public System.Windows.Forms.Control ClientComponentEditUI
        {
            get
            {
                if (DataObjectKeys.Count == 1)
                {
                    ObjectKey theObjectKey = DataObjectKeys[0] as ObjectKey;
                    // If no object is found, or it is not a DataServiceObject, no editor is built
                    // and null is returned.
                    DataServiceObject dataService = ClientServerConnection.Instance.FindObject(theObjectKey, false) as DataServiceObject;
                    if (dataService != null)
                    {
                        int scheduleID = (dataService as ScheduleTimeZonePair).ScheduleID;
                        // ScheduleID becomes a one-element key under the full ScheduleBase type
                        // name, so the schedule is looked up the same way as the pair.
                        ObjectKey objectKeySchedule = new ObjectKey(typeof(ScheduleBase).FullName, new object[1] { scheduleID });
                        ScheduleBase schedule = ClientServerConnection.Instance.FindObject(objectKeySchedule, false) as ScheduleBase;
                        if (schedule != null)
                        {
                            // A TimeSpec gets ScheduleEditControl, and any other ScheduleBase gets
                            // the recurring editor. ObjectClass is set before returning so that it
                            // names the type the returned control edits.
                            if (schedule is TimeSpec)
                            {
                                base.ObjectClass = typeof(TimeSpec);
                                return new LanneDex.CrossFire.Client.ClientComponents.Schedules.ScheduleEditControl();
                            }
                            else
                            {
                                base.ObjectClass = typeof(RecurringSchedule);
                                return new LanneDex.CrossFire.Client.ClientComponents.Schedules.RecurringScheduleEditControl();
                            }
                        }
                        else
                            return null;
                    }
                    else
                        return null;
                }
                else
                {
                    MessageBox.Show(Resources.Schedule_TZPair_New, Resources.Schedule_TZPair_NewCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return null;
                }
            }
        }

        /// <summary>
        /// Static, so the switch named ScheduleTimeZonePairClientComponentComponent sets the trace
        /// level for all instances at once.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("ScheduleTimeZonePairClientComponentComponent", "ScheduleTimeZonePairClientComponentComponent Trace Switch");

        /// <summary>
        /// Formats with string.Format and writes one line only when the switch allows the given
        /// level. Any other level, such as Off, leaves enabled false and nothing is written.
        /// </summary>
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

        /// <summary>
        /// Joins each argument's ToString with no separator and writes the result as one line when
        /// the level is enabled. Example: (Verbose, "a", 5) writes "a5" when the switch is at
        /// Verbose.
        /// </summary>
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
    }
}
