/*
 * Client component for the iStarPIM485Board security object. RegisterExecutors replaces the
 * framework edit command with an EditExecutor from the IStarBoardComponent namespace, removes the
 * three view commands and adds the maintenance-mode on and off commands. The edit property returns
 * a new IStarPIM485BoardEditControl. Two private trace helpers write through one static
 * TraceSwitch.
 */
using System;
using System.Diagnostics;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.IStarPIM485BoardComponent
{
    [ClientComponent(typeof(iStarPIM485Board), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "iStarPIMBoard", CategoryLevel = "Hardware|apCAndiStar|iStarCategory")]
    public sealed class IStarPIM485BoardClientComponent : ProductClientComponent
    {
        #region Constructor
        public IStarPIM485BoardClientComponent()
        {
            XFTrace(TraceLevel.Verbose, "In IStarPIM485BoardClientComponent constructor");
        }
        #endregion

        #region IClientComponent Members
        public override void RegisterExecutors()
        {
            XFTrace(TraceLevel.Verbose, "In IStarPIM485BoardClientComponent RegisterExecutors");

            // This call must come first, because the assignment and removals below expect the
            // table that the base call fills.
            base.RegisterExecutors();

            // The executor is assigned through the indexer, using the framework EditExecutor's
            // ToString() name as the key. That is the same string as the DefaultVerb in the
            // attribute, so the default verb now resolves to the replacement executor.
            base.Executors[typeof(LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor).ToString()]
                = new LanneDex.NextGen.Client.ClientComponents.IStarBoardComponent.EditExecutor();

            // Removal keys use Type.ToString(), which matches FullName for these types.
            base.Executors.Remove(typeof(PopupViewExecutor).ToString());
            base.Executors.Remove(typeof(ViewCurrentTabExecutor).ToString());
            base.Executors.Remove(typeof(ViewExecutor).ToString());
            base.Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
            base.Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
        }
        #endregion

        #region ClientComponentUI
        /// <summary>
        /// Every read creates a separate edit control instance.
        /// </summary>
        [ClientComponentEditUI]
        public System.Windows.Forms.Control ClientComponentEditUI
        {
            get { return new IStarPIM485BoardEditControl(); }
        }
        #endregion

        #region Trace
        /// <summary>
        /// Writes only when the switch allows the level, and formats with the invariant culture so
        /// the text does not vary by locale.
        /// </summary>
        private static void XFFormattedTrace(System.Diagnostics.TraceLevel level, string format, params object[] args)
        {
            bool fire = false;
            // Any level without a case, such as Off, leaves fire false. A switch at Error writes
            // only Error messages.
            switch (level)
            {
                case TraceLevel.Info:
                    fire = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    fire = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    fire = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    fire = _traceSwitch.TraceVerbose;
                    break;
            }

            if (fire)
            {
                string theString = String.Format(System.Globalization.CultureInfo.InvariantCulture, format, args);
                Trace.WriteLine(theString);
            }
        }

        /// <summary>
        /// Concatenates each argument's ToString() without separators, so "id=", 7 becomes "id=7".
        /// Elements must be non-null, because each one is dereferenced.
        /// </summary>
        private static void XFTrace(System.Diagnostics.TraceLevel level, params object[] source)
        {
            bool fire = false;
            switch (level)
            {
                case TraceLevel.Info:
                    fire = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    fire = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    fire = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    fire = _traceSwitch.TraceVerbose;
                    break;
            }

            if (fire)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                foreach (object o in source)
                {
                    sb.Append(o.ToString());
                }
                Trace.WriteLine(sb.ToString());
            }
        }

        /// <summary>
        /// This switch is static and shared by all instances. Its level comes from the configured
        /// switch named IStarPIM485BoardComponent.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("IStarPIM485BoardComponent", "IStarPIM485BoardComponent Trace Switch");
        #endregion
    }
}
