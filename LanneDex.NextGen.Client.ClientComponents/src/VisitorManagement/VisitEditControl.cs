/*
 * Edits a single visit object in a tabbed control. The DataObject setter stores the visit, binds
 * it to visitBindingSource and then calls ResetDataObject. The general tab fills the visitor and
 * host grids from personnel queries and from the pair objects in the visit's container. The status
 * tab is rebuilt from the rows already in the visitor grid, adding check-in and check-out times
 * and badge status. Saving runs three checks and cancels the save if any fails. Grid rows carry
 * their pair object in Tag, and later methods read state back from those tags rather than from the
 * container.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using System.Diagnostics;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.NextGen.Client.ClientComponents.VisitorManagement
{
	/// <summary>
	/// Summary description for VisitEditControl.
	/// </summary>
	public partial class VisitEditControl : System.Windows.Forms.UserControl, IClientComponentControlEvents, IClientComponentControlBuilder
	{
	#region protected data
		private object _criticalSection;
        /// <summary>
        /// Personnel IDs of the visit's hosts, collected from the VisitHostPair objects in the
        /// visit's container; each add is guarded by Contains so an ID appears once.
        /// </summary>
        private System.Collections.Generic.List<int> _hostsForThisVisit;
        /// <summary>
        /// Personnel IDs of the visit's visitors, deduplicated the same way; for a new visit it is
        /// seeded from the visitor grid's row tags when first needed.
        /// </summary>
        private System.Collections.Generic.List<int> _visitorsForThisVisit;
        private System.Collections.Generic.List<int> _clearancesForThisVisit;
		/// <summary>
		/// Typed view of DataObject; it is null whenever DataObject is given anything that is not a
		/// Visit.
		/// </summary>
		private LanneDex.NextGen.Common.SecurityObjects.Visit _visit;
	#endregion

	#region Initialization and setup functions 
		// 
		// constructor
		// 

		/// <summary>
		/// VisitEditControl
		/// </summary>
		public VisitEditControl()
		{
			_criticalSection = new Object();
			_hostsForThisVisit = new System.Collections.Generic.List<int>();
			_visitorsForThisVisit = new System.Collections.Generic.List<int>();
			_clearancesForThisVisit = new System.Collections.Generic.List<int>();
			// While this keeps -1, the `_countClearances < _maxClearPerPerson` test in
			// UpdateAddRemoveClearanceButtons fails for any non-negative count, so the
			// add-clearance button stays disabled.
			_maxClearPerPerson = -1;

			XFTrace(TraceLevel.Verbose, "In VisitEditControl constructor");

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Date picker formatting and the Load and tab-change handlers are only set up when the
			// control does not report design mode.
			if(this.DesignMode == false)
			{
				SetupDateTimePickers();
			
				Load+=new EventHandler(VisitEditControl_Load);
				visitTabControl.SelectedIndexChanged+=new EventHandler(TabControl_SelectedIndexChanged);
			}
		}

		//
		// Public Properties
		//
		public string HelpNameSpace
		{
			// The help file path is relative and is resolved by the shared utility.
			get
			{ return LanneDex.CrossFire.Common.Misc.Utility.GetHelpNameSpace(@"help\MainHelp.chm"); }
		}

		public string HelpKeyWord
		{
			get
			{ return "Visit.chm::/Visit.htm"; }
		}

		public LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject DataObject
		{ 
			get { return _visit; }
			// Order matters: _visit and the binding source must both point at the new object
			// before ResetDataObject runs, because the reset code reads them.
			set
			{
				XFTrace(TraceLevel.Verbose, "New Visit DataObject Set");
                _visit = value as LanneDex.NextGen.Common.SecurityObjects.Visit;
                visitBindingSource.DataSource = value as LanneDex.NextGen.Common.SecurityObjects.Visit;
				ResetDataObject();
			}
		}

		/// <summary>
		/// These accessors expose the designer-created components so the hosting form can share
		/// them.
		/// </summary>
		public System.Windows.Forms.ErrorProvider ComponentErrorProvider
		{
			get { return _visitErrorProvider; }
		}

		public System.Windows.Forms.BindingSource ComponentBindingSource
		{
            get { return visitBindingSource; }
		}

		public System.Windows.Forms.HelpProvider ComponentHelpProvider
		{
			get { return _visitHelpProvider; }
		}

		public System.Windows.Forms.ToolTip ComponentToolTip
		{
			get { return _visitToolTip; }
		}

		public ClientComponentFormBehavior Behavior
		{
			// A new behavior object is built on every read, so changing the returned instance has
			// no effect on later reads.
			get
			{
				ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();

				behavior.Sizable = true;
				behavior.PartitionEnabled = true;
				behavior.ShowDefaultControls = true; 
				behavior.ShowToolBar = true;
				behavior.ShowSaveAndNew = true; 
				behavior.ShowCreateCopy = true;
				behavior.ShowSaveAndCheckIn = true; 
				behavior.ShowSave = true;

				return behavior;
			}
		}

		public void Saved(object sender, SaveObjectEventArgs args)
		{
		}

		/// <summary>
		/// All three checks run even after one fails, so every problem is marked at once. For
		/// example, a new non-template visit with no visitors and an end before its start gets both
		/// error marks, and Cancel is set to true.
		/// </summary>
		public void Saving(object sender, SaveObjectEventArgs args)
		{
			if (args == null)
			{
				throw new System.ArgumentNullException("args");
			}
		
			// Clear any errors that may be set.  Shouldn't be any,
			// but do anyway just in case.

			groupBoxVisitors.FormErrorProvider.SetError(groupBoxVisitors, null);
			// Earlier marks are cleared first, so a save that now passes shows no stale errors.
			dateTimePickerVisitEnd.FormErrorProvider.SetError(dateTimePickerVisitEnd, null);
			groupBoxHosts.FormErrorProvider.SetError(groupBoxHosts, null);

			// Make sure datagrids commit any unaccepted values.
			dgvHosts.EndEdit();
			// Pending cell edits are committed so the checks below read the values the user typed
			// rather than the last committed ones.
			dgvStatusVisitors.EndEdit();
			dgvVisitors.EndEdit();

			// To make the instructions and hostInstructions actually work
			// we have to call the binding sources End Edit method.
			if (this.richTextBoxInstructions.TextLength > 0 || this.richTextBoxHostInstructions.TextLength > 0)
			{
				// Kick the binding update so the we get the RichTextBox Control changes.
				visitBindingSource.EndEdit();
			}

			// Templates are exempt from the visitor-count rule; the date and notified-host checks
			// still apply to them.
			if(_visit.Template == false && ValidateNumberOfVisitors() == false)
			{
				visitTabControl.SelectedTab = tabPageGeneral;
				groupBoxVisitors.FormErrorProvider.SetError(groupBoxVisitors,LanneDex.NextGen.Client.ClientComponents.Properties.Resources.VisitMustHaveAtLeastOneVisitor);
				args.CancelArgs.Cancel = true;
			}
			if(ValidateDateTime() == false)
			{
				visitTabControl.SelectedTab = tabPageGeneral;
				dateTimePickerVisitEnd.FormErrorProvider.SetError(dateTimePickerVisitEnd,LanneDex.NextGen.Client.ClientComponents.Properties.Resources.VisitEndEarlyThanStart);
				args.CancelArgs.Cancel = true;
			}
			if(ValidateNotifiedHostHaveEmailAddress() == false)
			{
				visitTabControl.SelectedTab = tabPageGeneral;
				groupBoxHosts.FormErrorProvider.SetError(groupBoxHosts,LanneDex.NextGen.Client.ClientComponents.Properties.Resources.HostsToBeNotifiedMustHaveEmailAddress);
				args.CancelArgs.Cancel = true;
			}
		}

		public void Canceled(object sender, EventArgs args)
		{
		}

		/// <summary>
		/// Overridden with an empty body and without calling the base, so this control does not
		/// raise its Invalidated event from here.
		/// </summary>
		protected override void OnInvalidated(InvalidateEventArgs e)
		{
		}
	#endregion

	#region Private worker functions
		/// <summary>
		/// Queries LastVisitTime for all of the visit's visitors in one query. For every
		/// visitor-grid row whose person is not in remainingVisitors, it writes the time to column
		/// 4 and marks column 5 as checked in. In the status grid, the same rows get the time in
		/// column 1 or 2, depending on kindToUpdate, and column 4 is marked.
		/// </summary>
		private void UpdateLastVisitedColumn(WhatToUpdate kindToUpdate, System.Collections.Generic.List<int> remainingVisitors)
		{
			// A new visit has no stored visitor list yet, so the IDs come from the grid's row
			// tags; the direct cast requires each tag to be a VisitVisitorPair.
			if(_visit.State == LanneDex.CrossFire.Common.DataServiceLayer.ObjectState.New && _visitorsForThisVisit.Count == 0)
			{
				foreach (DataGridViewRow row in dgvVisitors.Rows) 
				{
					LanneDex.NextGen.Common.SecurityObjects.VisitVisitorPair visitVisitorPair = (LanneDex.NextGen.Common.SecurityObjects.VisitVisitorPair)row.Tag;
					if (!_visitorsForThisVisit.Contains(visitVisitorPair.PersonnelID))
					{
						_visitorsForThisVisit.Add(visitVisitorPair.PersonnelID);
					}
				}

			}
	
			// The IN filter takes an object array, so the IDs are copied. For example, the list
			// {12, 40} gives a filter of ObjectID IN (12, 40).
			object[] personnelIDs = new object[_visitorsForThisVisit.Count];
			for(int i = 0; i < _visitorsForThisVisit.Count; i++)
			{
				personnelIDs[i] = _visitorsForThisVisit[i];
			}
		
			LanneDex.CrossFire.Common.Core.InStatementInfo inStatementInfo = new LanneDex.CrossFire.Common.Core.InStatementInfo(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel).FullName,"ObjectID",personnelIDs,LanneDex.CrossFire.Common.Core.InStatementInfo.InStatmentOperator.OperatorIN);
			LanneDex.CrossFire.Common.Core.CollectionCriteria criteria = new LanneDex.CrossFire.Common.Core.CollectionCriteria(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel).FullName,null,null);
			criteria.InStatementInfo = inStatementInfo;
			criteria.Properties = new string[2] {"ObjectID","LastVisitTime"};
			System.Collections.Generic.Dictionary<int, System.DateTime> timeBasedOnPersonnelID = new System.Collections.Generic.Dictionary<int, System.DateTime>();

			LanneDex.CrossFire.Common.DataServiceLayer.DataServiceCollection personnelCollection = ClientServerConnection.Instance.FindCollection(criteria) as LanneDex.CrossFire.Common.DataServiceLayer.DataServiceCollection;
			if(personnelCollection != null)
			{
				foreach (System.Data.DataRow dr in personnelCollection.DataTable.Rows)
				{
					if(dr != null)
					{
						int personnelID = (int)dr["ObjectID"];
						// A null LastVisitTime is mapped to the platform MinDate sentinel, which
						// the loops below turn into an empty cell.
						System.DateTime time = (System.DBNull.Value == dr["LastVisitTime"]) ? LanneDex.CrossFire.Common.ObjectDefinitions.PlatformValues.MinDate : (System.DateTime)dr["LastVisitTime"];
						// If the query returns an ID more than once, only its first row is kept.
						if(timeBasedOnPersonnelID.ContainsKey(personnelID) == false)
						{
							timeBasedOnPersonnelID.Add(personnelID, time);
						}
					}
				}
			}

            foreach (DataGridViewRow row in dgvVisitors.Rows)
            {
				LanneDex.NextGen.Common.SecurityObjects.VisitVisitorPair visitVisitorPair = row.Tag as LanneDex.NextGen.Common.SecurityObjects.VisitVisitorPair;
                // Rows are skipped both when the person is in remainingVisitors and when the query
                // returned nothing for that person, so those rows keep their old values.
                if (!remainingVisitors.Contains(visitVisitorPair.PersonnelID) && timeBasedOnPersonnelID.ContainsKey(visitVisitorPair.PersonnelID))
                {
                    System.DateTime lastVisitTime = timeBasedOnPersonnelID[visitVisitorPair.PersonnelID];
                    if (lastVisitTime != LanneDex.CrossFire.Common.ObjectDefinitions.PlatformValues.MinDate)
                    {
                        string lastVisitTimeString = lastVisitTime.ToLocalTime().ToString();
                        row.Cells[4].Value = lastVisitTimeString;
                    }
                    else
                    {
                        row.Cells[4].Value = string.Empty;
                    }
                    // The checked-in cell is written only when it is not already true.
                    if ((bool)row.Cells[5].Value != true)
                    {
                        row.Cells[5].Value = true;
                    }
                }
            }
			// ControlChanged is reset after these programmatic writes, as the tab initialisers
			// also do after filling a grid.
			this.dgvVisitors.ControlChanged = false;

			foreach (DataGridViewRow row in dgvStatusVisitors.Rows) 
			{
				LanneDex.NextGen.Common.SecurityObjects.VisitVisitorPair visitVisitorPair = row.Tag as LanneDex.NextGen.Common.SecurityObjects.VisitVisitorPair;
				if (!remainingVisitors.Contains(visitVisitorPair.PersonnelID))
				{
					if(timeBasedOnPersonnelID.ContainsKey(visitVisitorPair.PersonnelID))
					{
						System.DateTime lastVisitTime = timeBasedOnPersonnelID[visitVisitorPair.PersonnelID];
						if(lastVisitTime != LanneDex.CrossFire.Common.ObjectDefinitions.PlatformValues.MinDate)
						{
							string lastVisitTimeString = lastVisitTime.ToLocalTime().ToString();
							// CheckInTimeColumn writes to column 1 and any other WhatToUpdate
							// value writes to column 2; a MinDate time blanks the chosen column.
							if(kindToUpdate == WhatToUpdate.CheckInTimeColumn)
							{
								row.Cells[1].Value = lastVisitTimeString;
							}
							else
							{
								row.Cells[2].Value = lastVisitTimeString;
							}
						}
						else
						{
							if(kindToUpdate == WhatToUpdate.CheckInTimeColumn)
							{
								row.Cells[1].Value = string.Empty;
							}
							else
							{
								row.Cells[2].Value = string.Empty;
							}
						
						}
					}
					// Unlike the visitor grid, the status grid's checked-in column is set for
					// every row not in remainingVisitors, even when no time was found for that
					// person.
					if ((bool)row.Cells[4].Value != true)
					{
						row.Cells[4].Value = true;
					}
				}
			}
			dgvStatusVisitors.ControlChanged = false;
		}

		/// <summary>
		/// Loads name, email, last-visit and checked-in data for all selected IDs in one query,
		/// then adds one visitor-grid row per returned person. With newToContainer true, a new
		/// VisitVisitorPair is created and added to the visit's container. Otherwise the existing
		/// pair for that person must already be in the container, or the person gets no row.
		/// </summary>
		private void FillVisitorGridFromVisitorsList(object[] selectedVisitors, bool newToContainer)
		{
			LanneDex.CrossFire.Common.Core.InStatementInfo inStatementInfo = new LanneDex.CrossFire.Common.Core.InStatementInfo(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel).FullName,"ObjectID",selectedVisitors,LanneDex.CrossFire.Common.Core.InStatementInfo.InStatmentOperator.OperatorIN);
			LanneDex.CrossFire.Common.Core.CollectionCriteria personnelCriteria = new LanneDex.CrossFire.Common.Core.CollectionCriteria(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel).FullName,null,null);
			personnelCriteria.InStatementInfo = inStatementInfo;
			personnelCriteria.Properties = new string[6] {"ObjectID","FirstName","LastName","EmailAddress","LastVisitTime","CheckedInVisitID"};
			
			LanneDex.CrossFire.Common.DataServiceLayer.DataServiceCollection people = ClientServerConnection.Instance.FindCollection(personnelCriteria) as LanneDex.CrossFire.Common.DataServiceLayer.DataServiceCollection;
			if(people != null)
			{
				foreach (System.Data.DataRow dr in people.DataTable.Rows) 
				{
					if(dr != null)
					{
						int personnelID = (int)dr["ObjectID"];
						// This is one extra call per person; a result of -1 is shown as the
						// Unknown text in AddRowToVisitorGridWithData.
						int numVisits = VisitorUtilities.CountNumVisitsForThisPerson(personnelID);

						LanneDex.NextGen.Common.SecurityObjects.VisitVisitorPair newVisitVisitorPair = null;
						if(newToContainer == true)
						{
							newVisitVisitorPair = ClientServerConnection.Instance.CreateObject(typeof(LanneDex.NextGen.Common.SecurityObjects.VisitVisitorPair)) as LanneDex.NextGen.Common.SecurityObjects.VisitVisitorPair;
							if(newVisitVisitorPair != null)
							{
								newVisitVisitorPair.PersonnelID = personnelID;
								// For a new visit VisitID is left unset; only saved visits have
								// their ObjectID copied onto the pair.
								if (_visit.State != LanneDex.CrossFire.Common.DataServiceLayer.ObjectState.New)
								{
									newVisitVisitorPair.VisitID = _visit.ObjectID;
								}
							}
							this._visit.Container.Add(newVisitVisitorPair);
						}
						else
						{

							bool found = false;
							// Linear search of the container; the first VisitVisitorPair whose
							// PersonnelID matches is used.
							foreach(LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject dso in _visit.Container)
							{
								if( dso is LanneDex.NextGen.Common.SecurityObjects.VisitVisitorPair)
								{
									newVisitVisitorPair = dso as LanneDex.NextGen.Common.SecurityObjects.VisitVisitorPair;
									if(newVisitVisitorPair.PersonnelID == personnelID)
									{
										found = true;
										break;
									}
								}
							}
							if(found == false)
							{
								Trace.WriteLine("We did not find pair in container and we should have");
								// A person returned by the query with no matching pair is traced
								// and left out of the grid.
								continue;
							}
						}
						AddRowToVisitorGridWithData(dr, numVisits, newVisitVisitorPair);
					}
				}
			}
		}

		/// <summary>
		/// Column layout: 0 first name, 1 last name, 2 email, 3 visit count, 4 last visit, 5
		/// checked in. The pair is kept in Tag because the status tab and UpdateLastVisitedColumn
		/// read it back from there.
		/// </summary>
		private void AddRowToVisitorGridWithData(System.Data.DataRow dr, int numVisits, LanneDex.NextGen.Common.SecurityObjects.VisitVisitorPair visitVisitorPair)
		{
			int index = dgvVisitors.Rows.Add();
            dgvVisitors.Rows[index].Tag = visitVisitorPair;

			dgvVisitors.Rows[index].Cells[0].Value = (string)dr["FirstName"];
			dgvVisitors.Rows[index].Cells[1].Value = (string)dr["LastName"];
			// A null email is shown as an empty string rather than failing the string cast.
			string emailAddress = (System.DBNull.Value == dr["EmailAddress"]) ? string.Empty : (string)dr["EmailAddress"];
			dgvVisitors.Rows[index].Cells[2].Value = emailAddress;
			if(numVisits != -1)
			{
				dgvVisitors.Rows[index].Cells[3].Value = numVisits;
			}
			else
			{
                dgvVisitors.Rows[index].Cells[3].Value = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Unknown;
			}
			System.DateTime lastVisitTime = (System.DBNull.Value == dr["LastVisitTime"]) ? LanneDex.CrossFire.Common.ObjectDefinitions.PlatformValues.MinDate : (System.DateTime)dr["LastVisitTime"];
			if(lastVisitTime != LanneDex.CrossFire.Common.ObjectDefinitions.PlatformValues.MinDate)
			{
				string lastVisitTimeString = lastVisitTime.ToLocalTime().ToString();
				dgvVisitors.Rows[index].Cells[4].Value = lastVisitTimeString;
			}
			else
			{
				dgvVisitors.Rows[index].Cells[4].Value = string.Empty;
			}

			if (_visit.State == LanneDex.CrossFire.Common.DataServiceLayer.ObjectState.New)
			{
				dgvVisitors.Rows[index].Cells[5].Value = false;
			}
			else
			{
				// A person is shown as checked in only when their CheckedInVisitID equals this
				// visit's ObjectID, with null read as 0. For visit 57, a value of 57 gives true,
				// while 12 or null gives false.
				dgvVisitors.Rows[index].Cells[5].Value = (_visit.ObjectID == ((dr.IsNull("CheckedInVisitID")) ? 0 : (int)dr["CheckedInVisitID"]));
			}

		}

		/// <summary>
		/// The add button needs both a count below the per-person maximum and the assign-clearance
		/// privilege. The remove button is then recomputed separately.
		/// </summary>
		private void UpdateAddRemoveClearanceButtons()
		{
			// One last check.  Depending on configuration the Choose clearancce list
			// button may have to be disabled because some persons have the maximum
			// number of clearances.
			bool doIt = true;
			if (doIt)
			{
				if (_countClearances < _maxClearPerPerson)
				{
					BtnAddClearance.Enabled = _hasPrivAssignClearance ? true : false;
				}
				else
				{
					// there are too many Clearances, can't add anymore.
					BtnAddClearance.Enabled = false;
				}
			}
			else
			{
				BtnAddClearance.Enabled = _hasPrivAssignClearance ? true : false;
			}

			// Second part of correcting the Remove Button for all rows not available
			EnableDisableRemoveButton();
		}

		/// <summary>
		/// Remove is disabled when there are no clearances, or as soon as any selected row's pair
		/// reports NotAvailable. Otherwise it follows the privilege flag. If every selected row
		/// lacks a valid pair tag, the button keeps whatever state it already had.
		/// </summary>
		private void EnableDisableRemoveButton()
		{
			// if there are no clearances, disable the remove button
			if (_countClearances == 0 )
			{
				BtnRemoveClearance.Enabled = false;
			}
			else
			{
				// Check the selected rows, if any
				if (dgvClearances.SelectedRows.Count > 0)
				{
					// Have rows, check to see if any of these rows are disabled, and if so disable
					// the removeClearanceButton for deleting
					foreach (DataGridViewRow selectedRow in dgvClearances.SelectedRows)
					{
						LanneDex.NextGen.Common.SecurityObjects.VisitClearancePair visitClearancePair = selectedRow.Tag as LanneDex.NextGen.Common.SecurityObjects.VisitClearancePair;
						if (visitClearancePair == null)
						{
							Trace.WriteLine("VisitEditControl->EnableDisableRemoveButton: Data Grid Row Tag doesn't contain a valid PersonnelClearancePair object.");
							continue;
						}
						else
						{
							if (visitClearancePair.NotAvailable() == true)
							{
								BtnRemoveClearance.Enabled = false;
								return;
							}
							else
							{
								BtnRemoveClearance.Enabled = _hasPrivAssignClearance ? true : false;
							}
						}
					}
				}
				else
				{
					// No rows are selected enable the button
					BtnRemoveClearance.Enabled = _hasPrivAssignClearance ? true : false;
				}
			}
		}

		/// <summary>
		/// Runs one personnel query per host whose Notify box is ticked and fails at the first one
		/// with a null or empty email. A host for whom the query returns no rows passes.
		/// </summary>
		private bool ValidateNotifiedHostHaveEmailAddress()
		{
			bool ret = true;

			// Walk the rows in grid, find the ones that are selected, then
			// call method for each perosn and perform validation
			foreach (DataGridViewRow row in dgvHosts.Rows) 
			{
				// Column 2 is the Notify checkbox; the cast requires a non-null boolean in that
				// cell.
				if (((bool)row.Cells[2].Value) == true)	// Notify column
				{
					LanneDex.NextGen.Common.SecurityObjects.VisitHostPair visitHostPair = row.Tag as LanneDex.NextGen.Common.SecurityObjects.VisitHostPair;
					if (visitHostPair != null)
					{
					    LanneDex.CrossFire.Common.Core.CollectionCriteria personnelCriteria = new LanneDex.CrossFire.Common.Core.CollectionCriteria(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel).FullName,null,null);
						personnelCriteria.Properties = new string[2] {"ObjectID","EmailAddress"};
						personnelCriteria.WhereClause = "ObjectID = ?";
						personnelCriteria.Arguments	= new object[1] {visitHostPair.PersonnelID};

						LanneDex.CrossFire.Common.DataServiceLayer.DataServiceCollection personnelCollection = ClientServerConnection.Instance.FindCollection(personnelCriteria) as LanneDex.CrossFire.Common.DataServiceLayer.DataServiceCollection;
						if(personnelCollection != null)
						{
							foreach (System.Data.DataRow dr in personnelCollection.DataTable.Rows) 
							{
								if(dr != null)
								{
									string emailAddress = (System.DBNull.Value == dr["EmailAddress"]) ? string.Empty : (string)dr["EmailAddress"];
									if(string.IsNullOrEmpty(emailAddress) == true)
									{
										return false;
									}
								}
							}
						}
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Only a new visit is required to have at least one visitor row; saved visits always pass.
		/// </summary>
		private bool ValidateNumberOfVisitors()
		{
			bool ret = true;
			if (_visit.State == LanneDex.CrossFire.Common.DataServiceLayer.ObjectState.New && dgvVisitors.Rows.Count < 1)
			{
				ret = false;
			}
			return ret;
		}

		private bool ValidateDateTime()
		{
			bool ret = true;
			// Only an end strictly earlier than the start fails; equal times pass.
			if (dateTimePickerVisitStart.Value > dateTimePickerVisitEnd.Value )
			{
				ret = false;
			}
			return ret;
		}

		/// <summary>
		/// Builds the picker format from the current culture with seconds removed. For example, a
		/// short time pattern of "h:mm:ss tt" becomes "h:mm tt", so an en-US format is "M/d/yyyy
		/// h:mm tt", with two spaces between date and time. Only a ":ss" sequence is removed; other
		/// seconds patterns pass through unchanged.
		/// </summary>
		private void SetupDateTimePickers()
		{
			// dateTimePickerVisitStart
			string strTimeShort = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
			// remove the seconds from the timeshort format
			strTimeShort = strTimeShort.Replace(":ss", "");

			//put new string together for datetimepicker cutom format
			string strDateTime = Application.CurrentCulture.DateTimeFormat.ShortDatePattern + "  " + strTimeShort;
			
			// set the format of the date & time picker to the current
			// thread's culture.
			dateTimePickerVisitStart.CustomFormat = Application.CurrentCulture.DateTimeFormat.ShortDatePattern + "  " + strTimeShort;
			// The same format is applied to both pickers and to their non-null-date variants, so
			// start and end always display alike.
			dateTimePickerVisitEnd.CustomFormat = Application.CurrentCulture.DateTimeFormat.ShortDatePattern + "  " + strTimeShort;

			// set the custom format property with new setting
			dateTimePickerVisitStart.CustomFormatNonNullDate = Application.CurrentCulture.DateTimeFormat.ShortDatePattern + "  " + strTimeShort;
			dateTimePickerVisitEnd.CustomFormatNonNullDate = Application.CurrentCulture.DateTimeFormat.ShortDatePattern + "  " + strTimeShort;
		}

		/// <summary>
		/// For a new visit, this clears the three grids, resets their change flags and empties both
		/// instruction texts. For a saved visit, it collects host and visitor IDs from the
		/// container and fills the grids with newToContainer false, so the existing pairs are
		/// reused rather than recreated.
		/// </summary>
		private void InitializeGeneralTab()
		{
			dgvHosts.DataObject = _visit;
			if (_visit.State == LanneDex.CrossFire.Common.DataServiceLayer.ObjectState.New)
			{
				dgvVisitors.Rows.Clear();
				dgvHosts.Rows.Clear();
				dgvStatusVisitors.Rows.Clear();
				dgvVisitors.ControlChanged = false;
				dgvHosts.ControlChanged = false;
				dgvStatusVisitors.ControlChanged = false;
				_visit.Instructions = string.Empty;
				_visit.HostInstructions = string.Empty;
			}
			else
			{
				foreach(LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject dso in _visit.Container)
				{
					if( dso is LanneDex.NextGen.Common.SecurityObjects.VisitHostPair)
					{
						LanneDex.NextGen.Common.SecurityObjects.VisitHostPair visitHostPair = dso as LanneDex.NextGen.Common.SecurityObjects.VisitHostPair;
						if ( visitHostPair != null && _hostsForThisVisit.Contains(visitHostPair.PersonnelID) == false)
						{
							_hostsForThisVisit.Add(visitHostPair.PersonnelID);
						}
					}
					else if ( dso is LanneDex.NextGen.Common.SecurityObjects.VisitVisitorPair)
					{
						LanneDex.NextGen.Common.SecurityObjects.VisitVisitorPair visitVisitorPair = dso as LanneDex.NextGen.Common.SecurityObjects.VisitVisitorPair;
						if ( visitVisitorPair != null && _visitorsForThisVisit.Contains(visitVisitorPair.PersonnelID) == false)
						{
							_visitorsForThisVisit.Add(visitVisitorPair.PersonnelID);
						}
					}
				}
			
				// The IDs are copied to an object array for the IN filter, and the grid is filled
				// only when there is at least one ID, so an empty list issues no query.
				object[] selectedVisitors = new object[_visitorsForThisVisit.Count];
				for(int i = 0; i < _visitorsForThisVisit.Count; i++)
				{
					selectedVisitors[i] = _visitorsForThisVisit[i];
				}
				if(_visitorsForThisVisit.Count > 0)
				{
					FillVisitorGridFromVisitorsList(selectedVisitors, false);
					this.dgvVisitors.ControlChanged = false;
				}

				object[] selectedHosts = new object[_hostsForThisVisit.Count];
				for(int i = 0; i < _hostsForThisVisit.Count; i++)
				{
					selectedHosts[i] = _hostsForThisVisit[i];
				}
				if(_hostsForThisVisit.Count > 0)
				{
					FillHostGridFromHostList(selectedHosts, false);
					this.dgvHosts.ControlChanged = false;
				}
				// The cell-change handler is attached only for saved visits, after the host grid
				// has been filled.
				this.dgvHosts.CellValueChanged += new DataGridViewCellEventHandler(dgvHosts_CellValueChanged);
				// NotSet leaves this column's width to the grid's own auto-size mode.
				dgvVisitors.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
			}
			// Runs in both branches, so the visitor buttons match the grid whether or not it was
			// filled.
			UpdateGeneralVisitorGridButtons();
		}

		/// <summary>
		/// Rebuilds the status grid from the visitor grid in two passes. The first pass collects
		/// name, times, badge status and checked-in state per visitor. The second pass writes one
		/// status row per entry and then selects the first row.
		/// </summary>
		private void InitializeStatusTab()
		{
			dgvStatusVisitors.Rows.Clear();
			System.Collections.Generic.List<VisitorStatusInfo> statusInfo = new System.Collections.Generic.List<VisitorStatusInfo>();
			// This value equals DateTime.MinValue and marks a time that has not been set.
			System.DateTime defaultDateTime = new System.DateTime(1, 1, 1, 0, 0, 0, 0);
			for (int i = 0; i < dgvVisitors.Rows.Count; i++)
			{
				string name;
				string firstName = (string)dgvVisitors.Rows[i].Cells[0].Value;
				string lastName = (string)dgvVisitors.Rows[i].Cells[1].Value;
				name = firstName + " " + lastName;
				bool checkedIn = (bool)dgvVisitors.Rows[i].Cells[5].Value;
				LanneDex.NextGen.Common.SecurityObjects.VisitVisitorPair visitVisitorPair = dgvVisitors.Rows[i].Tag as LanneDex.NextGen.Common.SecurityObjects.VisitVisitorPair;

				System.DateTime checkInTime = visitVisitorPair.CheckInTime;
				System.DateTime checkOutTime = visitVisitorPair.CheckOutTime;
				System.DateTime now = System.DateTime.Now;
				// Stale times are cleared when check-in is after a set check-out, or when both
				// times are in the past. For example, in at 09:00 and out at 17:00 yesterday
				// resets both times and unchecks the visitor, while in at 09:00 today with no
				// check-out is kept.
				if( (checkInTime > checkOutTime && checkOutTime != defaultDateTime)  ||
					(checkInTime < now && checkOutTime != defaultDateTime && checkOutTime < now) )
				{
					// The pair itself is changed here, so the reset carries back to the visit's
					// container objects through the row tag.
					visitVisitorPair.CheckInTime = visitVisitorPair.CheckOutTime = defaultDateTime;
					checkInTime = checkOutTime = defaultDateTime;
					dgvVisitors.Rows[i].Cells[5].Value = false;
					dgvVisitors.Rows[i].Tag = visitVisitorPair;
					checkedIn = false;
				}

				object[] findCriteria = new object[1];
				int personnelID = visitVisitorPair.PersonnelID;
				string query = "PersonnelID = ?";
				findCriteria[0] = personnelID;
                BadgeStatus badgeStatus = BadgeStatus.Unknown;
				// Credentials are searched with the partition filter off. No credentials gives
				// NotIssued. Exactly one leads to a second lookup whose Assigned or Activated
				// status is mapped. Any other status, or more than one credential, leaves Unknown,
				// which is shown as an empty cell.
				LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceCollection credentials = ClientServerConnection.Instance.FindCollection(typeof(LanneDex.NextGen.Common.SecurityObjects.Credential), query, findCriteria, null, LanneDex.CrossFire.Common.Core.CollectionOptions.PartitionFilterOff) as LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceCollection;

				if (credentials != null)
				{
					if (credentials.Count == 0)
					{
						badgeStatus = BadgeStatus.NotIssued;
					}
					else if (credentials.Count == 1)
					{
						LanneDex.NextGen.Common.SecurityObjects.Credential credential_for_status = ClientServerConnection.Instance.FindObject(typeof(LanneDex.NextGen.Common.SecurityObjects.Credential), query, findCriteria, false) as LanneDex.NextGen.Common.SecurityObjects.Credential;
						if (credential_for_status != null)
						{
							switch (credential_for_status.Status)
							{
								case LanneDex.NextGen.Common.SecurityObjectDefinitions.TemporaryCredentialStatus.Assigned:
									badgeStatus = BadgeStatus.Assigned;
									break;

								case LanneDex.NextGen.Common.SecurityObjectDefinitions.TemporaryCredentialStatus.Activated:
									badgeStatus = BadgeStatus.Activated;
									break;
							}
						}
					}
				}


				VisitorStatusInfo visitorInfo = new VisitorStatusInfo(name, checkInTime, checkOutTime, visitVisitorPair, badgeStatus, checkedIn);
				statusInfo.Add(visitorInfo);
			}
			// Unset times are shown as empty cells, while set times are converted with ToLocalTime
			// before display.
			for (int i = 0; i <= statusInfo.Count - 1; i++)
			{
				int index = dgvStatusVisitors.Rows.Add();
				if (index >= 0)
				{
					dgvStatusVisitors.Rows[index].Tag = statusInfo[i].InfoVisitorPair;
					dgvStatusVisitors.Rows[index].Cells[0].Value = statusInfo[i].InfoName;
					if (statusInfo[i].InfoCheckInTime == defaultDateTime)
					{
						dgvStatusVisitors.Rows[index].Cells[1].Value = string.Empty;
					}
					else
					{
						dgvStatusVisitors.Rows[index].Cells[1].Value = statusInfo[i].InfoCheckInTime.ToLocalTime();
					}
					if (statusInfo[i].InfoCheckOutTime == defaultDateTime)
					{
						dgvStatusVisitors.Rows[index].Cells[2].Value = string.Empty;
					}
					else
					{
						dgvStatusVisitors.Rows[index].Cells[2].Value = statusInfo[i].InfoCheckOutTime.ToLocalTime();
					}
                    if (statusInfo[i].BadgeStatus == BadgeStatus.Unknown)
                    {
						dgvStatusVisitors.Rows[index].Cells[3].Value = string.Empty;
					}
					else
					{
                        dgvStatusVisitors.Rows[index].Cells[3].Value = TranslateBadgeStatus(statusInfo[i].BadgeStatus);
					}
					// A new visit always shows its visitors as not checked in, whatever the first
					// pass found.
					if (_visit.State == LanneDex.CrossFire.Common.DataServiceLayer.ObjectState.New)
					{
						dgvStatusVisitors.Rows[index].Cells[4].Value =false;
					}
					else
					{
						dgvStatusVisitors.Rows[index].Cells[4].Value =statusInfo[i].CheckedIn;
					}
				}
			}
			FillInStatusLabel();
			// Both grids' change flags are reset, because this rebuild also writes to the visitor
			// grid's checked-in column.
			dgvStatusVisitors.ControlChanged = false;
            dgvVisitors.ControlChanged = false;
			// The first row is selected and the selection handler is called directly, so whatever
			// that handler updates reflects this row before the status buttons are refreshed.
			if(dgvStatusVisitors.RowCount > 0)
			{
				dgvStatusVisitors.CurrentCell = dgvStatusVisitors.Rows[0].Cells[0];
				dgvStatusVisitors.Rows[0].Selected = true;
				this.dgvStatusVisitors_SelectionChanged(this,new System.EventArgs());
			}
			UpdateStatusGridButtons();
		}
	#endregion
	}
}
