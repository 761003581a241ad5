/*
 * Client component for the iStarInputBoard security object, with editing as its default verb.
 * RegisterExecutors builds on the base command table by removing three view commands and adding
 * the maintenance-mode on and off commands. The edit UI property supplies a new edit control on
 * each read. Tracing goes through two private helpers that share one static TraceSwitch.
 */
using System;
using System.Diagnostics;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.IStarInputBoardComponent
{
    [ClientComponent(typeof(iStarInputBoard), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "IStarInputBoard", CategoryLevel = "Hardware|apCAndiStar|iStarCategory")]
    public sealed class IStarInputBoardClientComponent : ProductClientComponent
    {
        #region Constructor
        public IStarInputBoardClientComponent()
        {
            XFTrace(TraceLevel.Verbose, "In IStarInputBoardClientComponent constructor");
        }
        #endregion

        #region IClientComponent Members
        /// <summary>
        /// The base call must run first because it fills Executors, and the removals and additions
        /// below work on that filled table.
        /// </summary>
        public override void RegisterExecutors()
        {
            XFTrace(TraceLevel.Verbose, "In IStarInputBoardClientComponent RegisterExecutors");

            base.RegisterExecutors();

            // The keys come from Type.ToString(), which gives the same text as FullName for these
            // non-generic types, so they match the keys used by Add.
            base.Executors.Remove(typeof(PopupViewExecutor).ToString());
            base.Executors.Remove(typeof(ViewCurrentTabExecutor).ToString());
            base.Executors.Remove(typeof(ViewExecutor).ToString());
            base.Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
            base.Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
        }
        #endregion

        #region ClientComponentUI
        /// <summary>
        /// Each read builds a new IStarInputBoardEditControl, so every caller gets its own control
        /// instance.
        /// </summary>
        [ClientComponentEditUI]
        public System.Windows.Forms.Control ClientComponentEditUI
        {
            get { return new IStarInputBoardEditControl(); }
        }
        #endregion

        #region Trace
        /// <summary>
        /// Writes the message only when the switch allows the level, and formats it with the
        /// invariant culture so the output does not depend on the machine's locale.
        /// </summary>
        private static void XFFormattedTrace(System.Diagnostics.TraceLevel level, string format, params object[] args)
        {
            bool fire = false;
            // TraceLevel.Off, or any value with no case, leaves fire false, so nothing is written.
            // With the switch set to Warning, Error and Warning are written while Info and Verbose
            // are dropped.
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
        /// Joins each argument's ToString() with no separator, so XFTrace(TraceLevel.Verbose, "a",
        /// 3) writes "a3". Every element must be non-null because ToString is called on it
        /// directly.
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
        /// The switch is static, so all instances share it. Its level comes from the switch
        /// configured under the name IStarInputBoardComponent, and it is set up before the
        /// constructor's first trace call.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("IStarInputBoardComponent", "IStarInputBoardComponent Trace Switch");
        #endregion
    }
}
