/*
 * Keeps the visit editor's visitor, status-visitor and host grids in step with personnel changes
 * pushed from the server, and provides two trace helpers gated by `_traceSwitch`.
 * HandleChangedPersonnelObject takes a `CoreDSO` sender and its `ObjectChangedEventArgs` and reads
 * the object's ID. It checks that ID against `_visitorsForThisVisit` and then
 * `_hostsForThisVisit`, and copies each recognised changed property into the matching grid cell.
 * Dispose unregisters the server callbacks and detaches the menu, grid and context-menu handlers,
 * then disposes the designer components and the base control.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using LanneDex.CrossFire.Client;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ResourceUtility;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.Actions;
using PropertyChangedEventArgs = LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs;


namespace LanneDex.NextGen.Client.ClientComponents.VisitorManagement
{
    /// <summary>
    ///    Represents the control used to edit a visist.
    /// </summary>
    public partial class VisitEditControl : UserControl, IClientComponentControlEvents, IClientComponentControlBuilder
    {

        /// <summary>Checks if an updated CoreDSO object is a host or visitor and updates the displayed data accordingly.</summary>
        /// <param name="sender">The object that fired the event.</param>
        /// <param name="args">The event arguments.</param>
        private void HandleChangedPersonnelObject(object sender, EventArgs args)
        {
            // Senders that are not `CoreDSO` objects are ignored without error.
            CoreDSO coreObject = sender as CoreDSO;
            if (coreObject != null)
            {
                // Only `ObjectChangedEventArgs` carry the list of changed properties, so any other
                // argument type leaves the grids untouched.
                ObjectChangedEventArgs changedEventArgs = args as ObjectChangedEventArgs;
                if (changedEventArgs != null)
                {
                    // This is an unboxing cast, so it throws if `ObjectID` is null or is not a
                    // boxed `int`.
                    int personnelID = (int)coreObject["ObjectID"];

                    // Updates are skipped only while neither grid lists anyone.
                    if (dgvVisitors.Rows.Count != 0 || dgvHosts.Rows.Count != 0)
                    {
                        // Visitor membership is tested first; an ID present in both sets updates
                        // only the visitor grids, because the host branch is an else-if.
                        if (_visitorsForThisVisit.Contains(personnelID))
                        {
                            // Each changed property is handled on its own, and property names that
                            // match no branch below are skipped.
                            foreach (PropertyChangedEventArgs propChange in changedEventArgs.ChangedProperties)
                            {

                                // First names go to column 0 of the visitor grid.
                                if (propChange.Property == "FirstName")
                                {
                                    foreach (DataGridViewRow row in dgvVisitors.Rows)
                                    {
                                        // Rows whose `Tag` is null are passed over by the check
                                        // below, but a `Tag` of another type would make this cast
                                        // throw.
                                        VisitVisitorPair v = (VisitVisitorPair)row.Tag;
                                        if (v != null && v.PersonnelID == personnelID)
                                        {
                                            // The new value is stored as-is without conversion,
                                            // and the `break` means only the first row for this
                                            // person is updated.
                                            row.Cells[0].Value = propChange.NewValue;
                                            break;
                                        }

                                    }
                                }
                                else if (propChange.Property == "LastName")
                                {
                                    foreach (DataGridViewRow row in dgvVisitors.Rows)
                                    {
                                        VisitVisitorPair v = (VisitVisitorPair)row.Tag;
                                        if (v != null && v.PersonnelID == personnelID)
                                        {
                                            // Last names go to column 1 of the visitor grid.
                                            row.Cells[1].Value = propChange.NewValue;
                                            break;
                                        }

                                    }

                                }
                                else if (propChange.Property == "LastVisitedTime")
                                {
                                    foreach (DataGridViewRow row in dgvVisitors.Rows)
                                    {
                                        VisitVisitorPair v = (VisitVisitorPair)row.Tag;
                                        if (v != null && v.PersonnelID == personnelID)
                                        {
                                            // The value is unboxed as a `DateTime`, shifted to
                                            // local time and formatted in the current culture,
                                            // then written to column 4. A UTC or Unspecified-kind
                                            // value is shifted by the local offset, while a
                                            // Local-kind value is kept as it is. A null or
                                            // non-`DateTime` value throws.
                                            row.Cells[4].Value = ((DateTime)propChange.NewValue).ToLocalTime().ToString();
                                            break;
                                        }

                                    }

                                }
                                else if (propChange.Property == "Name")
                                {
                                    // Unlike the other visitor properties, `Name` updates column 0
                                    // of the status-visitors grid rather than `dgvVisitors`.
                                    foreach (DataGridViewRow row in dgvStatusVisitors.Rows)
                                    {
                                        VisitVisitorPair v = (VisitVisitorPair)row.Tag;
                                        if (v != null && v.PersonnelID == personnelID)
                                        {
                                            // The explicit string cast throws if the new value is
                                            // a non-string type.
                                            row.Cells[0].Value = (string)propChange.NewValue;
                                            break;
                                        }

                                    }

                                }
                                else if (propChange.Property == "EmailAddress")
                                {
                                    foreach (DataGridViewRow row in dgvVisitors.Rows)
                                    {
                                        VisitVisitorPair v = (VisitVisitorPair)row.Tag;
                                        if (v != null && v.PersonnelID == personnelID)
                                        {
                                            // Email addresses go to column 2 of the visitor grid
                                            // and must be strings or null.
                                            row.Cells[2].Value = (string)propChange.NewValue;
                                            break;
                                        }

                                    }

                                }
                            }
                        }
                        else if (_hostsForThisVisit.Contains(personnelID))
                        {
                            // This branch is reached only for IDs that are hosts and not visitors
                            // of this visit.
                            foreach (PropertyChangedEventArgs propChange in changedEventArgs.ChangedProperties)
                            {

                                if (propChange.Property == "FirstName")
                                {
                                    foreach (DataGridViewRow row in dgvHosts.Rows)
                                    {
                                        VisitHostPair v = (VisitHostPair)row.Tag;
                                        if (v != null && v.PersonnelID == personnelID)
                                        {
                                            // Host first names go to column 0 of the host grid,
                                            // unconverted.
                                            row.Cells[0].Value = propChange.NewValue;
                                            break;
                                        }
                                    }
                                }
                                else if (propChange.Property == "LastName")
                                {
                                    foreach (DataGridViewRow row in dgvHosts.Rows)
                                    {
                                        VisitHostPair v = (VisitHostPair)row.Tag;
                                        if (v != null && v.PersonnelID == personnelID)
                                        {
                                            // Host last names go to column 1 of the host grid.
                                            row.Cells[1].Value = propChange.NewValue;
                                            break;
                                        }
                                    }

                                }
                                else if (propChange.Property == "Notify")
                                {
                                    foreach (DataGridViewRow row in dgvHosts.Rows)
                                    {
                                        VisitHostPair v = (VisitHostPair)row.Tag;
                                        if (v != null && v.PersonnelID == personnelID)
                                        {
                                            // The `Notify` value is written to column 2 as
                                            // received, with no type conversion.
                                            row.Cells[2].Value = propChange.NewValue;
                                            break;
                                        }

                                    }

                                }
                            }
                        }
                    }
                }
            }

        }


        /// <summary>Method to format multiple values as a single trace string.</summary>
        /// <param name="level">The trace level of this particular trace string.</param>
        /// <param name="format">The string containing zero or more format items.</param>
        /// <param name="args">Array containing the values to be used when formatting the 
        ///                    display string.</param>
        private void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            // Starts false, so a level with no matching case, such as `TraceLevel.Off`, produces
            // no output.
            bool displayString = false;

            // Each `TraceSwitch` property is true when the switch level is at or above that level.
            // For example, with the switch set to Warning, Error and Warning messages are written
            // while Info and Verbose messages are dropped.
            switch (level)
            {
                case TraceLevel.Info:
                    displayString = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    displayString = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    displayString = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    displayString =  _traceSwitch.TraceVerbose;
                    break;
            }

            if (displayString)
            {
                // Formatting happens only after the level check, so suppressed messages cost no
                // formatting work. For example, format "Visit {0} has {1} visitors" with args 12
                // and 3 gives "Visit 12 has 3 visitors". A format item whose index has no matching
                // argument throws `FormatException`.
                string traceString = string.Format(CultureInfo.CurrentCulture, format, args);
                // The text goes to every listener registered with `Trace`.
                Trace.WriteLine(traceString);
            }
        }


        /// <summary>Method to display a number of objects as a concatonated string in the 
        ///          debug console.</summary>
        /// <param name="level">The trace level of this particular trace string.</param>
        /// <param name="source">Params object array containing all objects that are to be
        ///                      traced.</param>
        private void XFTrace(TraceLevel level, params object[] source)
        {
            // Starts false so that unlisted levels stay silent, exactly as in XFFormattedTrace.
            bool displayString = false;

            switch (level)
            {
                case TraceLevel.Info:
                    displayString = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    displayString = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    displayString = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    displayString = _traceSwitch.TraceVerbose;
                    break;
                // `TraceLevel.Off` lands here and leaves the flag false.
                default:
                    break;
            }

            if (displayString)
            {
                StringBuilder traceString = new StringBuilder();
                // The parts are joined with no separator, so ("ID=", 5) gives "ID=5". A null
                // element makes `ToString` throw a `NullReferenceException`.
                foreach (object obj in source)
                {
                    traceString.Append(obj.ToString());
                }
                Trace.WriteLine(traceString.ToString());
            }
        }


        /// <summary>
        /// Cleans up any component resources that are being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise false.</param>
        protected override void Dispose(bool disposing)
        {
            // Both server callbacks are unregistered on every call, whatever the value of
            // `disposing`, so the connection stops invoking the change handlers on this control.
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), HandleChangedPersonnelObject);
            // The second handler registered for the same `ObjectChangedEventArgs` type must be
            // removed separately.
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), HandleChangedVisitorObject);
            // Removing a newly built delegate works because delegate equality compares the target
            // and the method, not the instance.
            editToolStripMenuItem.Click -= new EventHandler(editVisitorToolStripMenuItem_Click);
            assignTemporaryCredentialToolStripMenuItem.Click -= new EventHandler(assignTemporaryCredentialVisitToolStripMenuItem_Click);
            editHostToolStripMenuItem.Click -= new EventHandler(editHostToolStripMenuItem_Click);
            editToolStripMenuItemStatusVisitors.Click -= new EventHandler(editToolStripMenuItemStatusVisitors_Click);
            assignTemporaryCredentialToolStripMenuItemStatusVisitors.Click -= new EventHandler(assignTemporaryCredentialToolStripMenuItemStatusVisitors_Click);
            // Grid mouse-down handlers are detached so that clicks no longer reach this control's
            // handlers.
            dgvVisitors.CellMouseDown -= new DataGridViewCellMouseEventHandler(dgvVisitors_CellMouseDown);
            dgvHosts.CellMouseDown -= new DataGridViewCellMouseEventHandler(dgvHosts_CellMouseDown);
            dgvStatusVisitors.CellMouseDown -= new DataGridViewCellMouseEventHandler(dgvStatusVisitors_CellMouseDown);
            dgvStatusVisitors.SelectionChanged -= new EventHandler(dgvStatusVisitors_SelectionChanged);
            // The three context-menu `Opening` handlers are detached in the same way as the
            // menu-item and grid handlers above.
            contextMenuStripStatusVisitors.Opening -= new CancelEventHandler(contextMenuStripStatusVisitors_Opening);
            contextMenuStripVisitors.Opening -= new CancelEventHandler(contextMenuStripVisitors_Opening);
            contextMenuStripHosts.Opening -= new CancelEventHandler(contextMenuStripHosts_Opening);
            // Designer components are released only on an explicit dispose and only if the
            // designer created the container.
            if (disposing && (components != null))
            {
                components.Dispose();
               
            }
            // The base control is disposed last, after all handlers that refer to its child
            // controls have been detached.
            base.Dispose(disposing);

        }
    }
}
