/*
 * Provides the client-side component for Sound objects. It makes editing the default verb, trims
 * the inherited executor menu, adds a show-association verb, and hands out a new SoundEditControl
 * whenever the edit UI is requested. Tracing uses one private static switch shared by all
 * instances.
 */
namespace LanneDex.CrossFire.Client.ClientComponents.Sounds
{
    using System.Diagnostics;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Objects;

    [ClientComponentAttribute(typeof(LanneDex.CrossFire.Common.Objects.Sound), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "Sound", CategoryLevel = "Configuration")]
    public sealed class SoundsClientComponent : PlatformClientComponent
    {
        public SoundsClientComponent()
        {
            XFTrace(TraceLevel.Verbose, "In ScheduleTimeZonePairClientComponent constructor");
        }

        /// <summary>
        /// Runs the base loading but always returns true, whatever the base call returned.
        /// </summary>
        public override bool LoadComponent()
        {
            base.LoadComponent();

            return true;
        }

        /// <summary>
        /// Calls the base first so there is an executor set to edit. It then removes the same seven
        /// verbs as the schedule time-zone pair component and adds ShowAssociationExecutor under
        /// its own MenuID.
        /// </summary>
        public override void RegisterExecutors()
        {
            XFTrace(TraceLevel.Verbose, "In SoundClientComponent RegisterExecutors");
            base.RegisterExecutors();

            base.Executors.Remove(NewFromTemplateExecutor.MenuID);
            base.Executors.Remove(AddToGroupExecutor.MenuID);
            base.Executors.Remove(PopupViewExecutor.MenuID);
            base.Executors.Remove(ViewCurrentTabExecutor.MenuID);
            base.Executors.Remove(ViewExecutor.MenuID);
            base.Executors.Remove(PropertySetExecutor.MenuID);
            base.Executors.Remove(FindInJournalLogExecutor.MenuID);

            base.Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
        }

        /// <summary>
        /// Returns a new control on every read, so each edit gets its own instance with no data
        /// object yet. DataObject must be set on it before it loads.
        /// </summary>
        [ClientComponentEditUI()]
        public System.Windows.Forms.Control ClientComponentEditUI
        {
            get
            {
                return new SoundEditControl();
            }
        }

        /// <summary>
        /// Static and shared by all instances. The switch is looked up by the name
        /// SoundEditControl.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("SoundEditControl", "Sound Trace Switch");

        /// <summary>
        /// Formats with string.Format and writes one trace line only when the switch allows the
        /// given level.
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
        /// Joins the arguments' ToString results with no separator and writes them as one trace
        /// line when the level is enabled.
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
