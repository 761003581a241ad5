/*
 * Ties this client component to the PersonnelType security object, with its default edit verb,
 * icon and category set in the class attribute. RegisterExecutors changes the executor set the
 * base framework builds: it drops template creation, the view actions and journal-log search, and
 * adds change-partition and show-association actions. The edit UI property hands out the personnel
 * type edit control. Tracing goes through one static TraceSwitch, and a message is written only
 * when the switch's level allows it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using System.Globalization;
using System.Windows.Forms;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.PersonnelType
{
    /// <summary>
    /// Personnel Type component
    /// </summary>
    [ClientComponent(typeof(LanneDex.NextGen.Common.SecurityObjects.PersonnelType),
        DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
        IconResourceName = "PersonnelType", CategoryLevel = "PersonnelCategory|PersonnelRelated")]
    public sealed class PersonnelTypeClientComponent : ProductClientComponent
    {
        #region Constructor

        ///<summary>
        /// Specific personnel type component constructor.
        ///</summary>
        public PersonnelTypeClientComponent()
        {
            // The static _traceSwitch initializer runs before the first instance is built, so this
            // call can already read the switch.
            XFTrace(TraceLevel.Verbose, "In PersonnelTypeClientComponent constructor");   
        }

        #endregion

        #region Overrides

        /// <summary>
        /// See comment in Client Component Framework
        /// </summary>
        public override void RegisterExecutors()
        {
            XFTrace(TraceLevel.Verbose, "In PersonnelTypeClientComponent RegisterExecutors");
            // The base call must come first, because the removals and additions below edit the set
            // it fills.
            base.RegisterExecutors();

            // These removals match the executors by their full type-name keys as registered by the
            // base.
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");

            // Change partition
            base.Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor",
                new ChangePartitionExecutor());

            // Journal-log search and show-association are keyed by each executor's MenuID constant
            // rather than by a type-name string.
            this.Executors.Remove(LanneDex.CrossFire.Client.ClientComponentsFramework.FindInJournalLogExecutor.MenuID);
            this.Executors.Add(LanneDex.CrossFire.Client.ClientComponentsFramework.ShowAssociationExecutor.MenuID, new LanneDex.CrossFire.Client.ClientComponentsFramework.ShowAssociationExecutor());
        }

        /// <summary>
        /// Gets the client component edit UI.
        /// </summary>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                // Each read builds a new control, so every caller gets its own instance.
                return (new PersonnelTypeEditControl());
            }
        }

        #endregion Overrides

        #region Private methods

        /// <summary>
        /// The format string is applied with the current culture only after the level check, so
        /// disabled levels skip string.Format entirely. For example, Info with the switch set to
        /// Warning leaves ok false. TraceLevel.Off matches no case and is never written.
        /// </summary>
        private void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            bool ok = false;
            switch (level)
            {
                case TraceLevel.Info:
                    ok = _traceSwitch.TraceInfo;
                    break;

                case TraceLevel.Warning:
                    ok = _traceSwitch.TraceWarning;
                    break;

                case TraceLevel.Error:
                    ok = _traceSwitch.TraceError;
                    break;

                case TraceLevel.Verbose:
                    ok = _traceSwitch.TraceVerbose;
                    break;
            }
            if (ok)
            {
                string message = string.Format(CultureInfo.CurrentCulture, format, args);
                Trace.WriteLine(message);
            }
        }

        /// <summary>
        /// Joins each argument's ToString with no separator, so ("Count ", 5) writes "Count 5".
        /// Because ToString is called on every element, no element may be null.
        /// </summary>
        private void XFTrace(TraceLevel level, params object[] source)
        {
            bool ok = false;
            switch (level)
            {
                case TraceLevel.Info:
                    ok = _traceSwitch.TraceInfo;
                    break;

                case TraceLevel.Warning:
                    ok = _traceSwitch.TraceWarning;
                    break;

                case TraceLevel.Error:
                    ok = _traceSwitch.TraceError;
                    break;

                case TraceLevel.Verbose:
                    ok = _traceSwitch.TraceVerbose;
                    break;
            }
            if (ok)
            {
                StringBuilder sb = new StringBuilder();
                foreach (object o in source)
                {
                    sb.Append(o.ToString());
                }
                Trace.WriteLine(sb.ToString());
            }
        }

        #endregion Private methods

        #region Variables

        /// <summary>
        /// The switch is shared by all instances of this component. Its level comes from the switch
        /// named "PersonnelTypeComponent" in application configuration, and it is off when none is
        /// set.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("PersonnelTypeComponent", "PersonnelTypeComponent Trace Switch");

        #endregion
    }
}
