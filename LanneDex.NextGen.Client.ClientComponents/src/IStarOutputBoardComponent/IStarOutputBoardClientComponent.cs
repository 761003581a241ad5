/*
 * Client component for the iStarOutputBoard security object, laid out in the same way as the input
 * board component. After the base executors are registered, the three view commands are taken out
 * and the maintenance-mode on and off commands are put in. Editing is the default verb, and the
 * edit property returns a new IStarOutputBoardEditControl. The two trace helpers write only when
 * the shared static switch allows the requested level.
 */
using System;
using System.Diagnostics;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.IStarOutputBoardComponent
{
    [ClientComponent(typeof(iStarOutputBoard), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "IStarOutputBoard", CategoryLevel = "Hardware|apCAndiStar|iStarCategory")]
    public sealed class IStarOutputBoardClientComponent : ProductClientComponent
    {
        #region Constructor
        public IStarOutputBoardClientComponent()
        {
            XFTrace(TraceLevel.Verbose, "In IStarOutputBoardClientComponent constructor");
        }
        #endregion

        #region IClientComponent Members
        /// <summary>
        /// The order matters: base.RegisterExecutors fills Executors before this method removes
        /// entries from it and adds new ones.
        /// </summary>
        public override void RegisterExecutors()
        {
            XFTrace(TraceLevel.Verbose, "In IStarOutputBoardClientComponent RegisterExecutors");

            base.RegisterExecutors();

            // Type.ToString() and FullName give the same string for these types, so removal and
            // addition use the same key format.
            base.Executors.Remove(typeof(PopupViewExecutor).ToString());
            base.Executors.Remove(typeof(ViewCurrentTabExecutor).ToString());
            base.Executors.Remove(typeof(ViewExecutor).ToString());
            base.Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
            base.Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
        }
        #endregion

        #region ClientComponentUI
        /// <summary>
        /// Returns a new control each time the property is read; nothing is cached.
        /// </summary>
        [ClientComponentEditUI]
        public System.Windows.Forms.Control ClientComponentEditUI
        {
            get { return new IStarOutputBoardEditControl(); }
        }
        #endregion

        #region Trace
        /// <summary>
        /// Filters by level, then formats with the invariant culture so that numbers and dates
        /// print the same way on every locale.
        /// </summary>
        private static void XFFormattedTrace(System.Diagnostics.TraceLevel level, string format, params object[] args)
        {
            bool fire = false;
            // A level with no matching case, such as TraceLevel.Off, leaves fire false. A switch
            // set to Info lets Error, Warning and Info through but not Verbose.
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
        /// Appends each argument's ToString() back to back: passing "x=", 5 writes "x=5". A null
        /// element cannot be used, because ToString is called on every element.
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
        /// One static switch for the whole class, read from the configuration entry named
        /// IStarOutputBoardComponent.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("IStarOutputBoardComponent", "IStarOutputBoardComponent Trace Switch");
        #endregion
    }
}
