/*
 * Computes the visit's status text, fills the edit control's host and clearance grids from the
 * visit's container, and drives the check-in and check-out dialogs. ResetDataObject reads the
 * operator's privileges and the clearance limit. It then walks the visit's container, adding a
 * clearance grid row per clearance pair and collecting host and visitor IDs, which
 * FillHostGridFromHostList and FillVisitorGridFromVisitorsList turn into rows through a server
 * query. FillInStatusLabel combines the current time, the start and end pickers, and check-in and
 * check-out counts; those counts come from the container for an unsaved visit and from the server
 * otherwise. UpdateStatusGridButtons uses the privilege flags set by ResetDataObject plus counts
 * read from the status grid to enable its buttons, then refreshes the label. The check-in and
 * check-out setup methods gather eligible visitor-grid rows into a VisitCheckInOutForm whose
 * closing handler passes RemainingVisitors to UpdateLastVisitedColumn.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.ClientComponents.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.VisitorManagement
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    [TemplateClass( "VisitorManagment", "Visit", "Visit", "cc2898d0-5c64-4d3a-b8f9-6f1742469fc5" )]
    public partial class VisitEditControl : UserControl, IClientComponentControlEvents, IClientComponentControlBuilder
    {
        #region Methods

        /// <summary>
        /// Chooses the status text by first placing the current time relative to the start and end
        /// pickers and then comparing counts. Example: start 09:00, end 17:00, now 10:00, 3 checked
        /// in and 1 checked out takes the second branch and shows VisitInProgress. With 2 in and 2
        /// out it shows VisitEnded. If no branch matches, the label is set to an empty string.
        /// </summary>
        private void FillInStatusLabel()
        {
            // Stays empty when no branch below assigns a status, which blanks the label.
            string strVisitStatus = string.Empty;

            DateTime currentTime = DateTime.Now.ToLocalTime();
            // Both counts may query the server when the visit is already saved, so this method
            // costs two round trips in that case.
            int numCheckedIn = CalculateNumCheckedInVisitors();
            int numCheckedOut = CalculateNumCheckedOutVisitors();

            // This branch covers the time before the visit starts. Any checked-in visitor marks
            // the visit as started early.
            if (currentTime < dateTimePickerVisitStart.Value)
            {
                //“Visit In Progress - Waiting for Visitors"
                if (numCheckedIn > 0)
                {
                    strVisitStatus = Resources.VisitInProgressEarly;
                }
                else if (numCheckedIn == 0)
                {
                    //visit planned
                    strVisitStatus = Resources.VisitPlanned;
                }
            }
            else if (dateTimePickerVisitStart.Value < currentTime && currentTime < dateTimePickerVisitEnd.Value)
            {
                // Inside the window, the visit is in progress only while some checked-in visitor
                // has not yet checked out. For example, 1 in and 0 out matches here.
                if (numCheckedIn >= 1 && numCheckedIn > numCheckedOut) // even if one visitor is checked in and visit not ended
                {
                    strVisitStatus = Resources.VisitInProgress;
                }
                else if (numCheckedIn == 0)
                {
                    strVisitStatus = Resources.VisitPlanned;
                }
                else
                {
                    // Reached when at least one visitor checked in but the check-out count is at
                    // least as large, e.g. 2 in and 2 out.
                    strVisitStatus = Resources.VisitEnded;//all checked in visitors checked out
                }
            }
            else if (currentTime < dateTimePickerVisitEnd.Value && numCheckedIn == 0)
            {
                // Comparisons above are strict, so this catches the moment the current time equals
                // the start value with nobody checked in.
                strVisitStatus = Resources.VisitPlanned;
            }
            else if (currentTime > dateTimePickerVisitEnd.Value)
            {
                // After the end time, visitors still inside (more check-ins than check-outs) give
                // the late in-progress text. If check-outs exceed check-ins, neither inner case
                // matches and the status stays empty.
                if (numCheckedIn >= 1 && numCheckedIn > numCheckedOut)
                {
                    strVisitStatus = Resources.visitInProgressLate;
                }
                else if (numCheckedIn == 0 || numCheckedIn == numCheckedOut)
                {
                    strVisitStatus = Resources.VisitEnded;
                }
            }
            else if (dateTimePickerVisitEnd.Value < currentTime && numCheckedIn == numCheckedOut)
            {
                strVisitStatus = Resources.VisitEnded;
            }
            else if (numCheckedIn >= 1) //“Visit In Progress - Number of Visitors"
            {
                // Fallback for a time exactly equal to a boundary with at least one visitor
                // checked in.
                strVisitStatus = Resources.VisitInProgress;
            }
            labelVisitStatus.Text = strVisitStatus;
        }


        /// <summary>
        /// Counts visitor pairs with a check-in time. An unsaved visit is read from its in-memory
        /// container because it has no ObjectID for a server query yet. A saved visit is counted
        /// with a server query instead.
        /// </summary>
        private int CalculateNumCheckedInVisitors()
        {
            int numCheckedIn = 0;

            //If visit is in the status new, examine the container
            if (_visit.State == ObjectState.New)
            {
                foreach (DataServiceObject dso in _visit.Container)
                {
                    if (dso is VisitVisitorPair)
                    {
                        VisitVisitorPair visitorPair = dso as VisitVisitorPair;
                        // nullVisitDate is the sentinel meaning no check-in time has been
                        // recorded.
                        if (visitorPair != null && visitorPair.CheckInTime != VisitorUtilities.nullVisitDate)
                        {
                            numCheckedIn++;
                        }
                    }
                }
            }
            //If the visit is in any other status, search the DB
            else
            {               
                string criteria = "VisitID = ? and CheckInTime is not null";
                object[] args = new object[]{_visit.ObjectID};
                // Parameterised query: the single "?" in the criteria is bound to the visit's
                // ObjectID from args. ValuesOnly is requested because only the row count is used.
                IDataServiceCollection coll = ClientServerConnection.Instance.FindCollection(typeof(VisitVisitorPair),
                                                                                                                     criteria, 
                                                                                                                     args, null,
                                                                                                                     CollectionOptions.ValuesOnly) as IDataServiceCollection;
                // A null result leaves the count at 0.
                if (coll != null)
                {
                    numCheckedIn = coll.Count; 
                }
            }
            return numCheckedIn;
        }

        /// <summary>
        /// Mirror of CalculateNumCheckedInVisitors for check-out times: the container is used for
        /// an unsaved visit and a server query for a saved one. A null query result yields 0.
        /// </summary>
        private int CalculateNumCheckedOutVisitors()
        {
            int numCheckedOut = 0;

            //If visit is in the status new, examine the container
            if (_visit.State == ObjectState.New)
            {
                foreach (DataServiceObject dso in _visit.Container)
                {
                    if (dso is VisitVisitorPair)
                    {
                        VisitVisitorPair visitorPair = dso as VisitVisitorPair;
                        // A pair counts as checked out whenever its check-out time differs from
                        // the nullVisitDate sentinel, whether or not a check-in time is set.
                        if (visitorPair != null && visitorPair.CheckOutTime != VisitorUtilities.nullVisitDate )
                        {
                            numCheckedOut++;
                        }
                    }
                }
            }
            //If the visit is in any other status, search the DB
            else
            {               
                string criteria = "VisitID = ? and CheckOutTime is not null";
                object[] args = new object[]{_visit.ObjectID};
                IDataServiceCollection coll = ClientServerConnection.Instance.FindCollection(typeof(VisitVisitorPair),
                                                                                                                     criteria, 
                                                                                                                     args, null,
                                                                                                                     CollectionOptions.ValuesOnly) as IDataServiceCollection;
                if (coll != null)
                {
                    numCheckedOut = coll.Count; 
                }
            }
            return numCheckedOut;
        }

        /// <summary>
        /// Rebuilds the control's state from _visit: privilege flags, cached clearance column
        /// indices, the clearance limit, the three grids and the auto-generate-name checkbox. It
        /// must run before FillGridFromVisitClearances and UpdateStatusGridButtons, which rely on
        /// the indices and flags it sets.
        /// </summary>
        private void ResetDataObject()
        {
            IClientComponent component = ClientComponentsManager.GetComponent(_visit.GetType());
            // Without a registered component no privilege can be checked, so the method stops
            // here. Flags, grids and lists keep their previous values.
            if (component == null)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Missing component: ", _visit.GetType().ToString());
                return;
            }
            //set operator rights
            _hasPrivAssignClearance = ClientComponentsManager.TheCurrentOperator.CanDo(
                component.GetType().ToString(), _AssignClearanceExecutorString, _visit.ObjectKey);
            // Each flag asks whether the current operator may run the named executor on this
            // visit, keyed by the component's type name and the visit's ObjectKey.
            _hasPrivCheckIn =ClientComponentsManager.TheCurrentOperator.CanDo(
                component.GetType().ToString(), _CheckInExecutorString, _visit.ObjectKey);
            _hasPrivCheckOut =ClientComponentsManager.TheCurrentOperator.CanDo(
                component.GetType().ToString(), _CheckOutExecutorString, _visit.ObjectKey);
            _hasPrivReadOnly =ClientComponentsManager.TheCurrentOperator.CanDo(
                component.GetType().ToString(), "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", _visit.ObjectKey);
            // Cached so FillGridFromVisitClearances can address cells by column index.
            _colClearName = ClearanceName.Index;
            _colClearPartition = ClearancePartition.Index;
            _colClearDescription = ClearDescription.Index;

            // On the master application server the limit is read for that server's ObjectID;
            // elsewhere it is read without a server ID. In both cases 10 is the fallback.
            if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
            {
                _maxClearPerPerson = CCureSystemVariables.GetSystemVariableInt(
                    "Personnel",
                    "MaxClearPerPerson",
                    10, 
                    ApplicationServerClient.Instance.ApplicationServer.ObjectID);
            }
            else
            {
                _maxClearPerPerson = CCureSystemVariables.GetSystemVariableInt(
                    "Personnel",
                    "MaxClearPerPerson",
                    10);
            }
            
            //Clear the grids
            dgvClearances.Rows.Clear();
            dgvHosts.Rows.Clear();
            // Only the grids are cleared. The ID lists below are not, so the Contains checks keep
            // IDs from an earlier call from being added twice.
            dgvVisitors.Rows.Clear();

            // Items marked for deletion are skipped, so pending removals neither show in the grids
            // nor enter the ID lists.
            foreach (DataServiceObject dso in _visit.Container)
            {
                if (dso is VisitHostPair && !dso.MarkForDeletion)
                {
                    VisitHostPair visitHostPair = dso as VisitHostPair;
                    if (visitHostPair != null && !_hostsForThisVisit.Contains(visitHostPair.PersonnelID))
                    {
                        _hostsForThisVisit.Add(visitHostPair.PersonnelID);
                    }
                }
                else if (dso is VisitVisitorPair && !dso.MarkForDeletion)
                {
                    VisitVisitorPair visitVisitorPair = dso as VisitVisitorPair;
                    if (visitVisitorPair != null && !_visitorsForThisVisit.Contains(visitVisitorPair.PersonnelID))
                    {
                        _visitorsForThisVisit.Add(visitVisitorPair.PersonnelID);
                    }
                }
                else if (dso is VisitClearancePair && !dso.MarkForDeletion)
                {
                    VisitClearancePair visitClearancePair = dso as VisitClearancePair;
                    if (visitClearancePair != null)
                    {
                        // A clearance row is added for every clearance pair, even when its
                        // ClearanceID is already in _clearancesForThisVisit; only the ID list is
                        // de-duplicated.
                        int iRow = dgvClearances.Rows.Add();
                        if (iRow >= 0)
                        {
                            dgvClearances.Rows[iRow].Tag = visitClearancePair;
                            FillGridFromVisitClearances(iRow, visitClearancePair.ClearanceID,
                                visitClearancePair.ClearanceName, 
                                visitClearancePair.ClearancePartition,
                                visitClearancePair.ClearanceDescription);
                            // Resets the flag after the rows are added programmatically.
                            dgvClearances.ControlChanged = false;
                            if (!_clearancesForThisVisit.Contains(visitClearancePair.ClearanceID))
                            {
                                _clearancesForThisVisit.Add(visitClearancePair.ClearanceID);
                            }
                        }
                    }
                }
            }

            // Populate the visit grid
            object[] visitors = new object[_visitorsForThisVisit.Count];
            // The lists are copied into object arrays because the grid-fill methods take object[];
            // FillHostGridFromHostList passes its array to an IN query. Passing false makes the
            // fill methods reuse pairs already in the container instead of creating new ones.
            for (int i = 0; i < _visitorsForThisVisit.Count; i++)
            {
                visitors[i] = _visitorsForThisVisit[i];
            }
            // Skipped when empty, so no IN query is sent with an empty ID list.
            if (_visitorsForThisVisit.Count > 0)
            {
                FillVisitorGridFromVisitorsList(visitors, false);
                dgvVisitors.ControlChanged = false;
            }

            // Populate the host grid
            object[] hosts = new object[_hostsForThisVisit.Count];
            for (int i = 0; i < _hostsForThisVisit.Count; i++)
            {
                hosts[i] = _hostsForThisVisit[i];
            }
            if (_hostsForThisVisit.Count > 0)
            {
                FillHostGridFromHostList(hosts, false);
                dgvHosts.ControlChanged = false;
            }

            // Determine whether the "Auto generate name" UI checkbox should be checked.
            // This is to derive the setting for existing visits where no value was provided.
            if(_visit.ObjectID < 0)
            {
                // A negative ObjectID is treated as a visit not yet stored. If it is not
                // auto-named but already has text or container items, the checkbox just mirrors
                // the current flag. Otherwise the flag is switched on only when the parent form
                // has no template data object.
                if (!_visit.IsNameAutoGenerated && (
                    (_visit.Description.Length > 0) ||
                    (_visit.Instructions.Length > 0) ||
                    (_visit.HostInstructions.Length > 0) ||
                    (_visit.Container != null && _visit.Container.Count() > 0)))
                {
                    // Brand new visit, but other (new) data is present so keep the setting as is
                    checkBoxAutoGenerateName.Checked = _visit.IsNameAutoGenerated;
                }
                else
                {
                    // ParentForm is cast directly to FormTemplate, so this path requires the
                    // control to be hosted in one.
                    if (ParentForm != null && ((FormTemplate)ParentForm).TemplateDataObject == null)
                    {
                        // Newly created visit from template: set auto generate flag ON
                        checkBoxAutoGenerateName.Checked = _visit.IsNameAutoGenerated = true;
                    }
                }
            }

            // Subscribed after the host grid is filled, so the rows added above do not raise this
            // handler.
            dgvHosts.CellValueChanged += dgvHosts_CellValueChanged;

            UpdateAutoGeneratedName(false);
        }

        /// <summary>
        /// Check-in needs the privilege, a saved visit, rows in the status grid and at least one
        /// row not yet checked in. Check-out needs a checked-in row whose check-out cell is still
        /// the sentinel. The status label is refreshed afterwards.
        /// </summary>
        private void UpdateStatusGridButtons()
        {
            toolStripButtonStatusVisitorCheckIn.Enabled = _hasPrivCheckIn && _visit.State != ObjectState.New
                && dgvStatusVisitors.Rows.Count > 0 && HowManyVisitorsNotCheckedIn() > 0;
            toolStripButtonVisitorStatusCheckOut.Enabled =  _hasPrivCheckOut && _visit.State != ObjectState.New
                && dgvStatusVisitors.Rows.Count > 0 && HowManyCheckedInVisitorsNotCheckedOut() > 0;
            FillInStatusLabel();
        }

        private void UpdateGeneralHostGridButtons()
        {
            // Row count is never negative, so Find is enabled whenever this runs; Remove needs at
            // least one row.
            toolStripButtonFindHost.Enabled = dgvHosts.Rows.Count >= 0;
            toolStripButtonRemoveHost.Enabled = dgvHosts.Rows.Count > 0;
        }

        private void UpdateGeneralVisitorGridButtons()
        {
            toolStripSplitButtonNewVisitor.Enabled = dgvVisitors.Rows.Count >= 0;
            toolStripButtonFindVisitor.Enabled = dgvVisitors.Rows.Count >= 0;
            toolStripButtonRemoveVisitor.Enabled = dgvVisitors.Rows.Count > 0;
        }

        /// <summary>
        /// Maps each known badge status to its resource text; any other value falls back to the
        /// Unknown text.
        /// </summary>
        private string TranslateBadgeStatus(BadgeStatus status)
        {
            switch(status)
            {
                case BadgeStatus.Unknown:
                    return Resources.BadgeStatus_Unknown;
                case BadgeStatus.Assigned:
                    return Resources.BadgeStatus_Assigned;
                case BadgeStatus.Activated:
                    return Resources.BadgeStatus_Activated;
                case BadgeStatus.NotIssued:
                    return Resources.BadgeStatus_NotIssued;
                case BadgeStatus.Returned:
                    return Resources.BadgeStatus_Returned;
                default:
                    return Resources.BadgeStatus_Unknown;
            }
        }

        /// <summary>
        /// Counts status-grid rows whose column 4 flag is true and whose column 2 value parses to
        /// the nullVisitDate sentinel. Column 4 must hold a bool in every row, since the cast
        /// throws on null. A null column 2 is not counted.
        /// </summary>
        private int HowManyCheckedInVisitorsNotCheckedOut()
        {
            int stillInCount = 0;
            foreach (DataGridViewRow row in dgvStatusVisitors.Rows)
            {
                bool isCheckedIn = (bool)row.Cells[4].Value;

                //if checkbox is checked(check in visitor)
                if (isCheckedIn)
                {
                    if (row.Cells[2].Value != null && (LanneDex.CrossFire.Common.Core.TypeHandler.ParsePrimitiveType<DateTime>(row.Cells[2].Value)) == VisitorUtilities.nullVisitDate)
                    {
                        stillInCount++;
                    }
                }
            }
             
            return stillInCount;
        }
        /// <summary>
        /// Every row whose column 4 flag is false counts, so the result ranges from 0 to the row
        /// count.
        /// </summary>
        private int HowManyVisitorsNotCheckedIn()
        {
            int notCheckedInCount = 0;
            foreach (DataGridViewRow row in dgvStatusVisitors.Rows)
            {    
                bool isChecked = (bool)row.Cells[4].Value;
                if (!isChecked) // if not checked, is not checked in yet
                {
                    notCheckedInCount++;
                }
            }
            return notCheckedInCount;
        }

        /// <summary>
        /// Builds a filter that excludes the visit's current clearances from a clearance search.
        /// For example, pairs with IDs 5 and 9 give "Template = 0 and ObjectID  != 5 and ObjectID
        /// != 9". With no pairs the result is just "Template = 0".
        /// </summary>
        private string GetWhereClauseForClearances()
        {
            string whereClearance = "Template = 0";

            foreach (var dso in _visit.Container)
            {
                // Items marked for deletion are skipped, so clearances pending removal become
                // selectable again.
                if (dso is VisitClearancePair && !(dso as DataServiceObject).MarkForDeletion)
                {
                    VisitClearancePair visitClearance = (VisitClearancePair)dso;
                    int clearID = visitClearance.ClearanceID;
                    bool isDeleted = visitClearance.MarkForDeletion;

                    if (isDeleted)
                    {
                        break;
                    }
                    whereClearance = whereClearance + " and ObjectID  != " +  clearID.ToString(CultureInfo.CurrentCulture);
                }
            }

            return whereClearance;
        }

        private void ForceRemote()
        {
        }
        /// <summary>
        /// Acts only in an authorized multi-server environment and only when an object is selected
        /// in the active context; it returns silently otherwise.
        /// </summary>
        private void ForceProxyToMAS()
        {
            ISelectedObjectContext selectedOject = ContextManager.GetActiveContext<ISelectedObjectContext>();
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                // Check if being called from folder view -- selected object is null
                // if the parent form is a Add/Edit dialog then do not check for GlobalServer since no visble record in folder
                // and Folder_NewItemCreation event will catch the Proxy Saving anyway
                if (_visit.IsGlobal() && selectedOject != null)
                {
                    // The wait cursor covers the owner-server connectivity check and is restored
                    // before the result is used.
                    Cursor.Current = Cursors.WaitCursor;
                    bool isConnected = RouterUtilities.IsOwnerServerConnected();
                    Cursor.Current = Cursors.Default;

                    if (isConnected)
                    {
                        ForceRemote();
                    }
                    else
                    {
                        return;
                    }
                }
                else if (!_visit.IsGlobal() && selectedOject != null)
                {
                    ForceRemote();
                }
            }
        }

        /// <summary>
        /// Writes the three clearance cells of an existing row; the column indices must already
        /// have been cached by ResetDataObject.
        /// </summary>
        private void FillGridFromVisitClearances(int iRow, int clearId, string clearanceName, string partitionName, string clearanceDescription)
        {
            dgvClearances.Rows[iRow].Cells[_colClearName].Value = clearanceName;
            dgvClearances.Rows[iRow].Cells[_colClearPartition].Value = partitionName;
            dgvClearances.Rows[iRow].Cells[_colClearDescription].Value = clearanceDescription;
        }

        /// <summary>
        /// The target cell in dgvHosts must be a DataGridViewCheckBoxCell; otherwise the "as" cast
        /// yields null and setting Value throws.
        /// </summary>
        private void SetCheckbox(int rowIndex, int cellIndex, bool state)
        {
            DataGridViewRow dgvr = dgvHosts.Rows[rowIndex];
            DataGridViewCheckBoxCell dgvCheck = dgvr.Cells[cellIndex] as DataGridViewCheckBoxCell;
            dgvCheck.Value = state;
        }

        /// <summary>
        /// Loads first name, last name and related fields for every ID in selectedHosts in one IN
        /// query, then adds one host-grid row per returned row in table order. With newToContainer
        /// true, a new VisitHostPair is created and added to the visit's container for each person.
        /// With false, the existing pair is looked up in the container.
        /// </summary>
        private void FillHostGridFromHostList(object[] selectedHosts, bool newToContainer)
        {
            InStatementInfo isi = new InStatementInfo(typeof(Personnel).FullName, "ObjectID", selectedHosts,
                    InStatementInfo.InStatmentOperator.In);
            CollectionCriteria collectionCriteria = new CollectionCriteria(typeof(Personnel).FullName, null, null);
            collectionCriteria.InStatementInfo = isi;
            collectionCriteria.Properties = new[] { "ObjectID", "FirstName", "LastName", "CheckedInVisitID" };
            DataServiceCollection coll = ClientServerConnection.Instance.FindCollection(collectionCriteria)
                as DataServiceCollection;
            if (coll != null)
            {
                for (int i = 0; i < coll.DataTable.Rows.Count; i++)
                {
                    DataRow dr = coll.DataTable.Rows[i];

                    if (dr != null)
                    {
                        //Bool newToContainer tells us where the data should be together from.
                        //If yes, it is new to the container, which means that this data comes from a folder
                        //If no, then it is not a new selected item for the tab, which means that the data
                        //things (clearances, VisitorsPairs, or HostPairs) have been gathered from the container
                        int tempObjectID = (int)dr["ObjectID"];
                        bool host_notify = false;

                        VisitHostPair visitHostPair = null;
                        if (newToContainer)
                        {
                            visitHostPair =
                                ClientServerConnection.Instance.CreateObject(typeof(VisitHostPair)) as VisitHostPair;
                            if (visitHostPair != null)
                            {
                                visitHostPair.PersonnelID = tempObjectID;
                                // An unsaved visit has no ObjectID to link yet, so VisitID is set
                                // only for a visit that is not New.
                                if (_visit.State != ObjectState.New)
                                {
                                    visitHostPair.VisitID = _visit.ObjectID;
                                }

                                host_notify = visitHostPair.Notify;
                            }

                            
                            _visit.Container.Add(visitHostPair); 
                        }
                        else
                        {
                            //This condition tells us that the data is not a new item from a folder
                            bool found = false;
                            // Linear search for the first container pair with a matching
                            // PersonnelID.
                            foreach (var dso in _visit.Container)
                            {
                                if (dso is VisitHostPair)
                                {
                                    visitHostPair = dso as VisitHostPair;
                                    if (visitHostPair.PersonnelID == tempObjectID)
                                    {
                                        found = true;
                                        break;
                                    }
                                }
                            }

                            // A person returned by the query without a matching pair gets no grid
                            // row.
                            if (!found)
                            {
                                Trace.WriteLine("We did not find pair in container and we should have");
                                continue;
                            }
                        }

                        AddRowToHostGridWithData(dr, visitHostPair);
                    }//if dr!= null
                }//for i < datatable.count
            }//if collection != null
        }

        /// <summary>
        /// The row Tag keeps the VisitHostPair so later edits can be mapped back to the data model.
        /// Column 2 is the notify checkbox, set from the pair's Notify value.
        /// </summary>
        private void AddRowToHostGridWithData(DataRow dr, VisitHostPair visitHostPair)
        {
            int iRow = dgvHosts.Rows.Add();
            //Tag with VisitHostPair, this is how we will remember the host and create the 
            //correct pairs to synch up the data model
            dgvHosts.Rows[iRow].Tag = visitHostPair;
            dgvHosts.Rows[iRow].Cells[0].Value = (string)dr["FirstName"];
            dgvHosts.Rows[iRow].Cells[1].Value = (string)dr["LastName"];
            this.SetCheckbox(iRow, 2, visitHostPair.Notify);
        }

        /// <summary>
        /// Builds, without showing, a check-in form for visitor-grid rows whose column 5 flag is
        /// false. It returns null when no row qualifies, so callers must check before showing.
        /// Column 5 must hold a bool in every row.
        /// </summary>
        private VisitCheckInOutForm SetupCheckInForm()
        {
            VisitCheckInOutForm checkinForm = null;
            List<VisitorCheckInOutInfo> visitListInfoForCheckIn = new List<VisitorCheckInOutInfo>();

            for (int j = 0; j < dgvVisitors.Rows.Count; j++)
            {
                string firstname = (string)dgvVisitors.Rows[j].Cells[0].Value;
                string lastname = (string)dgvVisitors.Rows[j].Cells[1].Value;
                string badgeid = (string)dgvVisitors.Rows[j].Cells[4].Value;
                VisitVisitorPair visPair = (VisitVisitorPair)dgvVisitors.Rows[j].Tag;

                String visitorCredentials = string.Empty;
                visitorCredentials = VisitorUtilities.FindVisitorCredentials(visPair, visitorCredentials);

                bool isCheckedIn = (bool)dgvVisitors.Rows[j].Cells[5].Value;
                //add the check in visitor
                if (!isCheckedIn)
                {
                    // A null or empty badge cell is passed on as an empty string.
                    if (!string.IsNullOrEmpty(badgeid))
                    {
                        VisitorCheckInOutInfo visitorInfo = new VisitorCheckInOutInfo(firstname, lastname, badgeid, visPair, visitorCredentials, isCheckedIn);
                        // Contains relies on VisitorCheckInOutInfo's equality, so duplicates are
                        // dropped only as far as that type's Equals identifies them.
                        if (!visitListInfoForCheckIn.Contains(visitorInfo))
                        {
                            visitListInfoForCheckIn.Add(visitorInfo);
                        }
                    }
                    else
                    {
                        VisitorCheckInOutInfo visitorInfo = new VisitorCheckInOutInfo(firstname, lastname, string.Empty, visPair, visitorCredentials, isCheckedIn);
                        if (!visitListInfoForCheckIn.Contains(visitorInfo))
                        {
                            visitListInfoForCheckIn.Add(visitorInfo);
                        }
                    } 
                }
            }//for

            //if visitor list is not empty then show the VisitCheckInForm
            if (visitListInfoForCheckIn.Count > 0)
            {
                checkinForm = new VisitCheckInOutForm(_visit, visitListInfoForCheckIn, CheckInOutType.CheckIn, Resources.CheckInFormTitle);
                // The visit name is appended to the resource title.
                checkinForm.Text = checkinForm.Text + _visit.Name;
            }
            return checkinForm;
        }

        /// <summary>
        /// Same selection as SetupCheckInForm, but the form is shown modelessly, owned by the first
        /// open application form (or by no form if none is open).
        /// </summary>
        private void SetupAndCallCheckInForm()
        {
            List<VisitorCheckInOutInfo> visitListInfoForCheckIn = new List<VisitorCheckInOutInfo>();

            for (int j = 0; j < dgvVisitors.Rows.Count; j++)
            {
                string firstname = (string)dgvVisitors.Rows[j].Cells[0].Value;
                string lastname = (string)dgvVisitors.Rows[j].Cells[1].Value;
                string badgeid = (string)dgvVisitors.Rows[j].Cells[4].Value;
                VisitVisitorPair visPair = (VisitVisitorPair)dgvVisitors.Rows[j].Tag;

                String visitorCredentials = string.Empty;
                visitorCredentials = VisitorUtilities.FindVisitorCredentials(visPair, visitorCredentials);

                bool isCheckedIn = (bool)dgvVisitors.Rows[j].Cells[5].Value;
                //add the check in visitor
                if (!isCheckedIn)
                {
                    if (!string.IsNullOrEmpty(badgeid))
                    {
                        VisitorCheckInOutInfo visitorInfo = new VisitorCheckInOutInfo(firstname, lastname, badgeid, visPair, visitorCredentials, isCheckedIn);
                        if (!visitListInfoForCheckIn.Contains(visitorInfo))
                        {
                            visitListInfoForCheckIn.Add(visitorInfo);
                        }
                    }
                    else
                    {
                        VisitorCheckInOutInfo visitorInfo = new VisitorCheckInOutInfo(firstname, lastname, string.Empty, visPair, visitorCredentials, isCheckedIn);
                        if (!visitListInfoForCheckIn.Contains(visitorInfo))
                        {
                            visitListInfoForCheckIn.Add(visitorInfo);
                        }
                    } 
                }
            }//for

            //if visitor list is not empty then show the VisitCheckInForm
            if (visitListInfoForCheckIn.Count > 0)
            {
                VisitCheckInOutForm checkinForm = new VisitCheckInOutForm(_visit, visitListInfoForCheckIn, CheckInOutType.CheckIn, Resources.CheckInFormTitle);

                checkinForm.Text = checkinForm.Text + _visit.Name;
                Form parentForm = null;
                if (Application.OpenForms.Count > 0)
                {
                    parentForm = Application.OpenForms[0]; 
                }
                checkinForm.FormClosing -= form_CheckOutFormClosing;
                // When the form closes, the handler refreshes the check-in column for the visitors
                // the form reports.
                checkinForm.FormClosing += form_CheckInFormClosing;
                checkinForm.Show(parentForm);
            }
        }

        /// <summary>
        /// Selects rows whose column 5 flag is true and whose pair's CheckOutTime is still the
        /// nullVisitDate sentinel. The check-out time is read from the row's VisitVisitorPair Tag,
        /// not from a grid cell, so every row's Tag must hold a pair.
        /// </summary>
        private void SetupAndCallCheckOutForm()
        {
            List<VisitorCheckInOutInfo> visitListForCheckOut = new List<VisitorCheckInOutInfo>();

            for (int j = 0; j < dgvVisitors.Rows.Count; j++)
            {
                string firstname = (string)dgvVisitors.Rows[j].Cells[0].Value;
                string lastname = (string)dgvVisitors.Rows[j].Cells[1].Value;
                string badgeid = (string)dgvVisitors.Rows[j].Cells[4].Value;
                VisitVisitorPair visPair = (VisitVisitorPair)dgvVisitors.Rows[j].Tag;

                String visitorCredentials = string.Empty;
                DateTime checkOutTime = visPair.CheckOutTime;
                visitorCredentials = VisitorUtilities.FindVisitorCredentials(visPair, visitorCredentials);

                bool isCheckedIn = (bool)dgvVisitors.Rows[j].Cells[5].Value;
                //If visitor is checked in and not checked out then add to list to show in form
                if (isCheckedIn && checkOutTime == VisitorUtilities.nullVisitDate)
                {
                    if (!string.IsNullOrEmpty(badgeid))
                    {
                        VisitorCheckInOutInfo visitorInfo = new VisitorCheckInOutInfo(firstname, lastname, badgeid, visPair, visitorCredentials, isCheckedIn);
                        if (!visitListForCheckOut.Contains(visitorInfo))
                        {
                            visitListForCheckOut.Add(visitorInfo);
                        }
                    }
                    else
                    {
                        VisitorCheckInOutInfo visitorInfo = new VisitorCheckInOutInfo(firstname, lastname, string.Empty, visPair, visitorCredentials, isCheckedIn);
                        if (!visitListForCheckOut.Contains(visitorInfo))
                        {
                            visitListForCheckOut.Add(visitorInfo);
                        }
                    }
                }
            }

            //If the visitor list is not empty, then show the VisitCheckInOutForm
            if (visitListForCheckOut.Count > 0)
            {
                // Shown only when at least one visitor qualifies; otherwise nothing happens.
                VisitCheckInOutForm checkoutForm = new VisitCheckInOutForm(_visit, visitListForCheckOut, CheckInOutType.CheckOut, Resources.CheckOutFormTitle);

                checkoutForm.Text = checkoutForm.Text + _visit.Name;

                Form parentForm = null;
                if (Application.OpenForms.Count > 0)
                {
                    // The first entry of Application.OpenForms becomes the owner, keeping the
                    // dialog tied to the application's first open form.
                    parentForm = Application.OpenForms[0]; 
                }
                checkoutForm.FormClosing -= form_CheckInFormClosing;
                // The closing handler passes the form's RemainingVisitors to
                // UpdateLastVisitedColumn to refresh the check-out column.
                checkoutForm.FormClosing += form_CheckOutFormClosing;
                checkoutForm.Show(parentForm);
            }
        }

        /// <summary>
        /// Shows the check-in times of the visitors that the closed check-in form checked in.
        /// </summary>
        private void form_CheckInFormClosing(object sender, FormClosingEventArgs e)
        {
            // The sender is cast to VisitCheckInOutForm, which holds because this handler is
            // attached only in SetupAndCallCheckInForm.
            UpdateLastVisitedColumn(WhatToUpdate.CheckInTimeColumn, ((VisitCheckInOutForm)sender).RemainingVisitors);
        }

        /// <summary>
        /// Shows the check-out times of the visitors that the closed check-out form checked out.
        /// </summary>
        private void form_CheckOutFormClosing(object sender, FormClosingEventArgs e)
        {
            // The sender is cast to VisitCheckInOutForm, which holds because this handler is
            // attached only in SetupAndCallCheckOutForm.
            UpdateLastVisitedColumn(WhatToUpdate.CheckOutTimeColumn, ((VisitCheckInOutForm)sender).RemainingVisitors);
        }

        #endregion
    }
}
