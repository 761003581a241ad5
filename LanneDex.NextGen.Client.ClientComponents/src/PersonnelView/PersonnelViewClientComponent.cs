/*
 * Client component for PersonnelView objects, filed under personnel-related categories and opened
 * for editing by default. RegisterExecutors lets the base register its executors and then removes
 * the view, popup-view, view-current-tab and add-to-group entries. It also swaps in a
 * personnel-view property-set executor, adds a change-partition executor and drops the journal-log
 * entry. ClientComponentEditUI returns a new PersonnelViewEditControl on each read. Two private
 * helpers write to System.Diagnostics.Trace only when the shared static TraceSwitch allows the
 * requested level.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjects;
using ClientComponentsFramework = LanneDex.CrossFire.Client.ClientComponentsFramework;

namespace LanneDex.NextGen.Client.ClientComponents.PersonnelView
{
    [ClientComponent(typeof(LanneDex.NextGen.Common.SecurityObjects.PersonnelView), DefaultVerb = ClientComponentsFramework.EditExecutor.MenuID, IconResourceName = "PersonnelView", CategoryLevel = "PersonnelCategory|PersonnelRelated")]
    public sealed class PersonnelViewClientComponent : LanneDex.NextGen.Client.ClientComponents.ProductClientComponent
    {
        #region Attributes

        /// <summary>
        /// One switch is shared by every instance. A TraceSwitch defaults to Off, so the helpers
        /// write nothing unless its level is raised in configuration.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("PersonnelViewComponent", "PersonnelViewComponent Trace Switch");

        #endregion Private Attributes

        #region Constructors

        /// <summary>
        /// <see cref="PersonnelViewClientComponent"/> class constructor.
        /// </summary>
        public PersonnelViewClientComponent(): base() 
        {
            // This message appears only when the switch level is Verbose.
            XFTrace(TraceLevel.Verbose, "In PersonnelViewClientComponent constructor");
        }

        #endregion Constructors

        #region Methods

        #region Public Methods

        /// <summary>
        /// Method to register the available executors for this client component
        /// </summary>
        public override void RegisterExecutors()
        {
            XFTrace(TraceLevel.Verbose, "In PersonnelViewClientComponent RegisterExecutors");

            // The base registers its executors first, so the removals and replacements below act
            // on its entries.
            base.RegisterExecutors();

            this.Executors.Remove(ClientComponentsFramework.PopupViewExecutor.MenuID);
            this.Executors.Remove(ClientComponentsFramework.ViewCurrentTabExecutor.MenuID);
            this.Executors.Remove(ClientComponentsFramework.ViewExecutor.MenuID);
            this.Executors.Remove(ClientComponentsFramework.AddToGroupExecutor.MenuID);

           
            // The indexer puts the personnel-view executor under the standard PropertySetExecutor
            // MenuID, so that menu entry runs the subclass instead.
            this.Executors[LanneDex.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor.MenuID] = new LanneDex.NextGen.Client.ClientComponents.PersonnelView.PropertySetPersonnelViewExecutor();
            this.Executors.Add(LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor.MenuID, new ChangePartitionExecutor());

            // Removed by its MenuID, like the entries above, so it only matches if the executor
            // was registered under that key.
            this.Executors.Remove(ClientComponentsFramework.FindInJournalLogExecutor.MenuID);

        }

        #endregion Public Methods
        #endregion Methods

        #region Properties

        #region Public Properties

        /// <summary>
        /// Gets the edit UI.
        /// </summary>
        /// <value>The edit UI.</value>
        [ClientComponentEditUI]
        public new System.Windows.Forms.Control ClientComponentEditUI
        {
            get
            {
                return new PersonnelViewEditControl();
            }
        }

        /// <summary>
        /// Print the message to trace in a formatted mode
        /// </summary>
        /// <param name="level">the trace level</param>
        /// <param name="format">the format</param>
        /// <param name="args">variables that are printed</param>
        private void XFFormattedTrace(TraceLevel level, string format, params Object[] args)
        {
            bool bTrace = false;

            // Each level maps to the matching switch property, which is true when the configured
            // level is at least that severe. For example, with the switch at Warning, Error and
            // Warning messages pass while Info and Verbose are dropped. TraceLevel.Off matches no
            // case, so bTrace stays false.
            switch (level)
            {
                case TraceLevel.Info:
                    bTrace = _traceSwitch.TraceInfo;
                    break;

                case TraceLevel.Warning:
                    bTrace = _traceSwitch.TraceWarning;
                    break;

                case TraceLevel.Error:
                    bTrace = _traceSwitch.TraceError;
                    break;

                case TraceLevel.Verbose:
                    bTrace = _traceSwitch.TraceVerbose;
                    break;
            }

            if (bTrace == true)
            {
                //format the msg
                string formatString = String.Format(System.Globalization.CultureInfo.CurrentCulture, format, args);

                Trace.WriteLine(formatString);
            }
        }

        /// <summary>
        /// XFTrace uses the same level check as XFFormattedTrace but concatenates its arguments
        /// instead of applying a format string.
        /// </summary>
        private void XFTrace(TraceLevel level, params Object[] source)
        {
            bool bTrace = false;

            switch (level)
            {
                case TraceLevel.Info:
                    bTrace = _traceSwitch.TraceInfo;
                    break;

                case TraceLevel.Warning:
                    bTrace = _traceSwitch.TraceWarning;
                    break;

                case TraceLevel.Error:
                    bTrace = _traceSwitch.TraceError;
                    break;

                case TraceLevel.Verbose:
                    bTrace = _traceSwitch.TraceVerbose;
                    break;
            }

            if (bTrace == true)
            {
                StringBuilder strBuilder = new StringBuilder();
                // Each argument's ToString output is appended in order with no separator, so
                // ("Count ", 3) is written as "Count 3".
                foreach (Object s in source)
                {
                    strBuilder.Append(s.ToString());
                }

                Trace.WriteLine(strBuilder.ToString());
            }
        }
        #endregion Public Properties
        #endregion Properties
    }
}
