using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


using Infragistics.Win.UltraWinExplorerBar;

using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.ClientComponents.DynamicViews;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using ModelClasses = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using Properties = LanneDex.NextGen.Client.ClientComponents.Properties;
using SecurityObjectDefinitions = LanneDex.NextGen.Common.SecurityObjectDefinitions;
using SecurityObjects = LanneDex.NextGen.Common.SecurityObjects;
using TextBox = System.Windows.Forms.TextBox;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
  public partial class PersonnelEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ICrossfireUserControl
  {

    #region PrevDoors code
    //====================================
    // Start of PrevDoors code
    //====================================

    /// <summary>
    /// Displays a list of credential use information for a personnel record.
    /// </summary>
    private void DisplayAccessMessages(bool lastUsed)
    {
      // The previous results view is taken out of the group box and disposed before a new one is
      // built, so the box never holds more than one view and the old control's resources are
      // released.
      if (_dynamicView != null)
      {
        this.groupBoxPreviousDoors.Controls.Remove(_dynamicView);
        _dynamicView.Dispose();
      }

      // With no object key there is nothing to query, so the method ends here, after the old view
      // has already been removed.
      if (_ourPersonnelObject.ObjectKey != null)
      {
        string ourObjectKeyid = _ourPersonnelObject.ObjectKey.ToString();

        // determine the time period limits
        DateTime limitDateTime = new DateTime();
        // Combo index 0, 1 and 2 map to the last 3, 6 and 12 months in UTC, and index 3 means
        // every event.
        if (cmbLimitToPrior.SelectedIndex == 0)
        {
          limitDateTime = DateTime.UtcNow.AddMonths(-3);
        }
        else if (cmbLimitToPrior.SelectedIndex == 1)
        {
          limitDateTime = DateTime.UtcNow.AddMonths(-6);
        }
        else if (cmbLimitToPrior.SelectedIndex == 2)
        {
          limitDateTime = DateTime.UtcNow.AddMonths(-12);
        }
        else if (cmbLimitToPrior.SelectedIndex == 3)
        {
          // first date of 1/1/1970 shows all events, regardless of date
          limitDateTime = new DateTime(1970, 1, 1);
        }
        else
        {
          // Any index outside 0 to 3, such as -1 when nothing is selected, falls back to one year.
          limitDateTime = DateTime.UtcNow.AddYears(-1);
        }

        // if replay is asked for and there are zero doors to replay, exit
        if ((lastUsed == true) && (_prevDoorsReplayNum <= 0))
        {
          // This return comes after the old view was disposed, so a replay with a count of zero or
          // less leaves the box empty.
          return;
        }

        // it is OK to show events with no limiting dates

        try
        {
          // create the DVC
          _dynamicView = new DynamicViewControl();

          // no mssgbox on error
          _dynamicView.SuppressValidation = true;

          // set the DVC parameters
          _dynamicView.Name = CoreUtilities.GetTranslatedStringFromResourceId(typeof(PersonnelEditControl), "PreviousDoors");
          // The view must not fall back to a default layout, so that the columns or data object
          // set below decide what it shows.
          _dynamicView.SubstituteDefaultView = false;
          
          // last used - set collection
          if (lastUsed == true)
          {
            // set the selected columns for the DVC
            SelectionColumn[] columnItems = GetSelectionColumns();
            foreach (SelectionColumn column in columnItems)
            {
              _dynamicView.Columns.Add(column);
            }
            // The replay path fills a prebuilt collection and needs the columns added above. The
            // query path below sets only a data object and adds no columns here.
            _dynamicView.DataCollection = getDataCollection(lastUsed, limitDateTime);
          }
          else  // do a data query instead
          {
            // This path runs a query limited by the chosen start date instead of supplying a
            // ready-made collection.
            _dynamicView.DataObject = getDataObject(limitDateTime);
          }

          _dynamicView.EnableRefreshButton = false;
          _dynamicView.EnableRecallQueryButton = false;
          _dynamicView.Dock = DockStyle.Fill;
          _dynamicView.EnableViewButton = false;

          // add the results control and display it
          groupBoxPreviousDoors.Controls.Add(_dynamicView);
          // Enabled only after the view is added. If an ArgumentException or DataServiceException
          // is caught, the box is left without a view.
          groupBoxPreviousDoors.Enabled = true;
        }
        catch (ArgumentException)
        {
          // just keep going
        }
        catch (DataServiceException)
        {
          // just keep going
        }
      }
    }


    /// <summary>
    /// Builds the journal columns for the replay view. On a partitioned system the partition column
    /// goes just before the message text, giving 6 columns instead of 5.
    /// </summary>
    private SelectionColumn[] GetSelectionColumns()
    {
      SelectionColumn[] selectionCol;

      //columns
      SelectionColumn columnObjectName = new SelectionColumn(typeof(LanneDex.CrossFire.Common.Objects.JournalLogBase), "SecondaryObjectName");
      {
        columnObjectName.ColumnTitle = CoreUtilities.GetTranslatedStringFromResourceId(typeof(LanneDex.CrossFire.Common.Objects.JournalLogBase), "SecondaryObjectName");
      }
      SelectionColumn columnMessageType = new SelectionColumn("MessageType", "JournalLogMessageType", typeof(LanneDex.CrossFire.Common.Objects.JournalLogBase));
      {
        columnMessageType.ColumnTitle = CoreUtilities.GetTranslatedStringFromResourceId(typeof(LanneDex.CrossFire.Common.Objects.JournalLogBase), "MessageType");
      }
      SelectionColumn columnMessageUTC = new SelectionColumn(typeof(LanneDex.CrossFire.Common.Objects.JournalLogBase), "MessageUTC");
      {
        columnMessageUTC.ColumnTitle = CoreUtilities.GetTranslatedStringFromResourceId(typeof(LanneDex.CrossFire.Common.Objects.JournalLogBase), "MessageUTC");
        // Sorts by message time ascending, so the oldest event shows first.
        columnMessageUTC.SortOrder = SelectionColumnSortOrder.Ascending;
        // Marks the value as UTC so the view can convert it for display.
        columnMessageUTC.UTCDateTime = true;
      }
      SelectionColumn columnServerUTC = new SelectionColumn(typeof(LanneDex.CrossFire.Common.Objects.JournalLogBase), "ServerUTC");
      {
        columnServerUTC.ColumnTitle = CoreUtilities.GetTranslatedStringFromResourceId(typeof(LanneDex.CrossFire.Common.Objects.JournalLogBase), "ServerUTC");
        columnServerUTC.UTCDateTime = true;
      }
      SelectionColumn columnMessageText = new SelectionColumn(typeof(LanneDex.CrossFire.Common.Objects.JournalLogBase), "MessageText");
      {
        columnMessageText.ColumnTitle = CoreUtilities.GetTranslatedStringFromResourceId(typeof(LanneDex.CrossFire.Common.Objects.JournalLogBase), "MessageText");
      }

      if (Utility.IsPartitionedSystem())
      {
        SelectionColumn columnPartition = new SelectionColumn(typeof(LanneDex.CrossFire.Common.Objects.JournalLogBase), "PartitionKey");
        {
          columnPartition.ColumnTitle = CoreUtilities.GetTranslatedStringFromResourceId(typeof(LanneDex.CrossFire.Common.Objects.JournalLogBase), "PartitionKey");
        }

        selectionCol = new SelectionColumn[6] { columnObjectName, columnMessageType, columnMessageUTC, columnServerUTC, columnPartition, columnMessageText };
      }
      else
      {
        selectionCol = new SelectionColumn[5] { columnObjectName, columnMessageType, columnMessageUTC, columnServerUTC, columnMessageText };
      }

      return selectionCol;
    }
    /// <summary>
    /// Handles the Click event of the btnPreviousDoorsReplay control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void btnPreviousDoorsReplay_Click(object sender, EventArgs e)
    {
      // The checkbox chooses the mode: checked replays a collection, unchecked runs a dated query.
      DisplayAccessMessages(cbLimitReplay.Checked);
    }

    /// <summary>
    /// Handles the SelectedIndexChanged event of the cmbLimitToPrior control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void cmbLimitToPrior_SelectedIndexChanged(object sender, EventArgs e)
    {
      // set the default replay size from the listbox with default 3 months
      switch (cmbLimitToPrior.SelectedIndex)
      {
        // This month count only drives the button text. Index 3 (all events) and no selection both
        // take the default of 3.
        case 0:
          _previousDoorsMonths = 3;
          break;
        case 1:
          _previousDoorsMonths = 6;
          break;
        case 2:
          _previousDoorsMonths = 12;
          break;
        default:
          _previousDoorsMonths = 3;
          break;
      }

      // Refreshed on every period change so the button text always matches the current selection.
      SetPreviousDoorsButtonText();
    }

    /// <summary>
    /// Handles the CheckedChanged event of the cbLimitReplay control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void cbLimitReplay_CheckedChanged(object sender, EventArgs e)
    {
      // The replay checkbox also changes the button text, so it is refreshed here too.
      SetPreviousDoorsButtonText();
    }

    //====================================
    // End of PrevDoors code
    //====================================
    #endregion

    #region ADTrigger Code
    //===================================
    // Start of ADTrigger code
    //===================================
    /// <summary>
    /// Initializes the personnel triggers grid.
    /// </summary>
    private void InitializePersonnelTriggersGrid()
    {
      // Editing starts as soon as a cell is entered, so a combo or selection cell opens without an
      // extra click.
      dgvTriggers.EditMode = DataGridViewEditMode.EditOnEnter;
      dgvTriggers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

      var messageTypes = new ArrayList();

      // Build a combobox for Journal Message Type : "Access Granted", "Access Denied".
      messageTypes.Add(JournalLogMessageTypes.AccessGranted.ToString());
      // A trigger can only fire on these two journal message types.
      messageTypes.Add(JournalLogMessageTypes.AccessDenied.ToString());

      // Use the autofillable combobox column to set the allowable values.
      columnTriggerJournalMessage.DataSource = messageTypes;

      // Use the autofillable combobox column to set the allowable values.
      columnTriggerEvent.ObjectType = typeof(LanneDex.CrossFire.Common.Objects.XFEvent);
      // The event cell picks one object through the selection dialog.
      columnTriggerEvent.DialogType = SelectionControlType.SelectionControl;

      // Use the autofillable combobox column to set the allowable values.
      columnTriggerSchedule.ObjectType = typeof(LanneDex.CrossFire.Common.Objects.TimeSpec);
      columnTriggerSchedule.DialogType = SelectionControlType.SelectionControl;

      // Use the autofillable combobox column to set the allowable values.
      columnTriggerTimeZone.ObjectType = typeof(LanneDex.CrossFire.Common.Objects.TimeZone);
      columnTriggerTimeZone.DialogType = SelectionControlType.SelectionControl;

      // The handler is attached on every call to this method.
      dgvTriggers.EditingControlShowing += dgvTriggers_EditingControlShowing;
    }

    /// <summary>
    /// Initializes the personnel triggers.
    /// </summary>
    private void InitializePersonnelTriggers()
    {
      // Fill the triggers table.
      InitializePersonnelTriggersGrid();

      // Rows are cleared first so that reloading the triggers does not repeat entries.
      dgvTriggers.Rows.Clear();

      if ((_ourPersonnelObject != null) && (_ourPersonnelObject.Container != null))
      {
        foreach (IDataServiceObject lpt in _ourPersonnelObject.Container)
        {
          // The container holds other kinds of objects too; only personnel action items become
          // rows.
          if (lpt is SecurityObjects.PersonnelActionItem)
          {
            // Items already marked for deletion stay hidden so removed triggers do not reappear
            // before saving.
            if (!lpt.MarkForDeletion)
            {
              var pt = (SecurityObjects.PersonnelActionItem)lpt;
              var rowIndex = dgvTriggers.Rows.Add();
              var dgvr = dgvTriggers.Rows[rowIndex];
              // The row's Tag holds the trigger object itself. Removing, editing and saving all
              // read it back from here.
              dgvr.Tag = pt;

              FillGridFromTriggers(rowIndex, pt);
            }
          }
        }
      }

      if (dgvTriggers.Rows.Count > 0)
      {
        dgvTriggers.Rows[0].Selected = true;
        dgvTriggers.Focus();
      }

      // The change flag is reset after filling, so loading rows is not treated as a user edit.
      dgvTriggers.ControlChanged = false;
      _TriggersLoaded = true;

      // The remove button is enabled only when a row is selected, which after a load means the
      // grid has rows.
      if (dgvTriggers.SelectedRows.Count >= 1)
      {
        toolStripButtonRemoveTrigger.Enabled = true;
      }
      else
      {
        toolStripButtonRemoveTrigger.Enabled = false;
      }
    }

    /// <summary>
    /// Handles the Click event of the toolStripButtonAddTrigger control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void toolStripButtonAddTrigger_Click(object sender, EventArgs e)
    {
      var objSelectCtrl = new ObjectSelectionControl();

      if (objSelectCtrl != null)
      {
        objSelectCtrl.AllowMultiSelect = false;
        // Only one door or elevator is picked per add, and the search is not limited by partition.
        objSelectCtrl.GlobalOnlyOverride = true;

        // Display Doors by default.
        objSelectCtrl.SelectedType = typeof(SecurityObjects.Door);

        // Only allow doors and elevators.
        objSelectCtrl.SetValidTypes(
          new List<Type>
              {
            typeof( SecurityObjects.Door),
                typeof(SecurityObjects.Elevator)
              });
        // Leaves template records out of the choice.
        objSelectCtrl.WhereClause = "Template = 0";

        // No key is passed, so nothing is preselected in the dialog.
        List<ObjectKey> selectedKeys = objSelectCtrl.ShowObjectSelectionForm(null);

        if (selectedKeys != null && selectedKeys.Count > 0)
        {
          for (int i = 0; i < selectedKeys.Count; i++)
          {
            ObjectKey selectedKey = selectedKeys[i];
            // A new trigger is made for each chosen key. If creation returns null, that key is
            // skipped.
            var trigger = (SecurityObjects.PersonnelActionItem)ClientServerConnection.Instance.CreateObject(typeof(SecurityObjects.PersonnelActionItem));

            // should always be selected when the dialog goes away
            if (trigger != null)
            {
              string strDisplayName = string.Empty;

              if (typeof(SecurityObjects.Door).IsAssignableFrom(selectedKeys[i].ClassType))
              {
                // The first key value is cast to int as the door id.
                trigger.DoorID = (int)selectedKey.Values[0];
              }

              if (typeof(SecurityObjects.Elevator).IsAssignableFrom(selectedKeys[i].ClassType))
              {
                // The first key value is cast to int as the elevator id.
                trigger.ElevatorID = (int)selectedKey.Values[0];
              }

              var index = dgvTriggers.Rows.Add();
              dgvTriggers.Rows[index].Tag = trigger;

              // The trigger joins the person's container, so it is saved with the record. Removal
              // marks it for deletion instead of taking it out.
              _ourPersonnelObject.Container.Add(trigger);

              // Grab the selection before we change the row. If we turn on "selected" here, it will prompt the user
              // to save first, even though no values changed.
              var wasSelected = dgvTriggers.Rows[index].Selected;

              // Select the row that we are going to fill. Otherwise dblclk and other values will be emptied.
              if (!wasSelected)
              {
                dgvTriggers.Rows[index].Selected = true;
              }

              // Fills the row after it is selected, so its cells show the door or elevator name
              // and message type.
              FillGridFromTriggers(index, trigger);
            }
          }
        }

        // Enable the remove button only when a row is selected.
        if (dgvTriggers.SelectedRows.Count > 0)
        {
          toolStripButtonRemoveTrigger.Enabled = true;
        }
        else
        {
          toolStripButtonRemoveTrigger.Enabled = false;
        }
      }
    }

    /// <summary>
    /// Fills the grid from triggers.
    /// </summary>
    private void FillGridFromTriggers(int iRow, SecurityObjectDefinitions.IPersonnelActionItem pt)
    {
      // An id of zero or less means the field is unset.
      int iDoor = pt.DoorID;
      int iElevator = pt.ElevatorID;
      int iSchedule = pt.ScheduleID;
      int iEvent = pt.EventID;

      ObjectKey key;

      string strMessType = pt.MessageType.ToString();

      dgvTriggers.Rows[iRow].Cells[1].Value = strMessType.ToString();

      // A door id wins over an elevator id. If both are zero, an elevator key with id 0 is built
      // and the lookup finds nothing, so the name cell stays empty.
      if (iDoor > 0)
      {
        key = new ObjectKey(typeof(SecurityObjects.Door), iDoor);
      }
      else
      {
        key = new ObjectKey(typeof(SecurityObjects.Elevator), iElevator);
      }

      if (key != null)
      {
        // Only the name is shown, so the object is only looked up here, with false passed to
        // FindObject.
        var deviceObject = ClientServerConnection.Instance.FindObject(key, false) as IDataServiceObject;

        if (deviceObject != null)
        {
          string strDisplayName = "";

          //*** START FT 10.9+ PUBEVENT ADD***//
          SecurityObjectDefinitions.IElevator elev = null;
          SecurityObjectDefinitions.IDoor door = null;
          if (deviceObject is SecurityObjectDefinitions.IDoor)
          {
            door = deviceObject as SecurityObjectDefinitions.IDoor;
            // Both checks run; an object that is both a door and an elevator ends with the
            // elevator name.
            strDisplayName = door.Name;
          }
          if (deviceObject is SecurityObjectDefinitions.IElevator)
          {
            elev = deviceObject as SecurityObjectDefinitions.IElevator;
            strDisplayName = elev.Name;
          }
          //*** END FT 10.9+ PUBEVENT ADD***//

          dgvTriggers.Rows[iRow].Cells[0].Value = strDisplayName.ToString();
        }
      }


      // Schedules
      key = null;

      // The grid cells are 0 name, 1 message type, 2 event, 3 schedule and 4 time zone. The
      // schedule goes in cell 3.
      if (iSchedule > 0)
      {
        key = new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.TimeSpec), iSchedule);
      }

      (dgvTriggers.Rows[iRow].Cells[3] as DataGridViewSelectionCell).Value = key;


      // Events
      key = null;

      // The event goes in cell 2, and a null key leaves it empty.
      if (iEvent > 0)
      {
        key = new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.XFEvent), iEvent);
      }

      (dgvTriggers.Rows[iRow].Cells[2] as DataGridViewSelectionCell).Value = key;



      // Timezones
      key = null;

      // With no time zone key the cell is left as it was. A key whose first value is zero or less
      // clears it.
      if (pt.TimeZoneKey != null)
      {
        if ((int)pt.TimeZoneKey.Values[0] > 0)
        {
          key = pt.TimeZoneKey;
          (dgvTriggers.Rows[iRow].Cells[4] as DataGridViewSelectionCell).Value = key;
        }
        else
        {
          (dgvTriggers.Rows[iRow].Cells[4] as DataGridViewSelectionCell).Value = null;
        }
      }
    }

    /// <summary>
    /// Handles the Click event of the toolStripButtonRemoveTrigger control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void toolStripButtonRemoveTrigger_Click(object sender, EventArgs e)
    {
      // Nothing is selected, so nothing is removed.
      if (dgvTriggers.SelectedRows.Count == 0)
      {
        return;
      }

      foreach (DataGridViewRow dgvr in dgvTriggers.SelectedRows)
      {
        var pt = dgvr.Tag as SecurityObjectDefinitions.IPersonnelActionItem;

        if (pt != null)
        {
          pt.MarkForDeletion = true;
          dgvTriggers.Rows.Remove(dgvr);
        }
      }
    }

    /// <summary>
    /// Handles the CellValueChanged event of the dgvTriggers control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs" /> instance containing the event data.</param>
    private void dgvTriggers_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      // Only the message type column is copied to the trigger as it changes. Event and schedule
      // are written at save.
      if (dgvTriggers.CurrentCell.ColumnIndex == 1)
      {
        var pt = dgvTriggers.Rows[e.RowIndex].Tag as SecurityObjectDefinitions.IPersonnelActionItem;

        if (pt != null)
        {
          // The value is assigned only when it differs, so an unchanged pick does not touch the
          // trigger.
          if (string.Compare(pt.MessageType, (string)dgvTriggers.Rows[e.RowIndex].Cells[1].Value) != 0)
          {
            pt.MessageType = (string)dgvTriggers.Rows[e.RowIndex].Cells[1].Value;
          }
        }
      }
    }

    /// <summary>
    /// Handles the EditingControlShowing event of the dgvTriggers control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewEditingControlShowingEventArgs" /> instance containing the event data.</param>
    private void dgvTriggers_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
      // Columns 0 and 1 do not use a selection control, so nothing here applies to them.
      if (dgvTriggers.CurrentCell.ColumnIndex == 1)
      {
        return;
      }

      if (dgvTriggers.CurrentCell.ColumnIndex == 0)
      {
        return;
      }

      // Any earlier row error is cleared as editing starts.
      dgvTriggers.CurrentRow.ErrorText = string.Empty;

      var selectionControl = e.Control as SelectionControl;

      if (selectionControl != null)
      {
        // The handler is removed before it is added again, because the editing control can be
        // reused between cells.
        selectionControl.AcceptHandler -= eventSelectionControl_AcceptHandler;
      }

      // Should always be global.
      selectionControl.GlobalOnlyOverride = true;

      if (dgvTriggers.CurrentCell.ColumnIndex == 2)
      {
        // from object selection. can also pick from event groups
        // object selection - admin editable.
        selectionControl.ObjectsShown = true;
        selectionControl.EnableObjectsButton = true;
        // Group choice is turned off; only single objects can be picked.
        selectionControl.EnableGroupButton = false;
        selectionControl.EnableToolbar = true;
        selectionControl.AcceptHandler += eventSelectionControl_AcceptHandler;
      }

      if (dgvTriggers.CurrentCell.ColumnIndex == 3)
      {
        // from object selection. can also pick from schedule groups
        // object selection - admin editable.
        selectionControl.ObjectsShown = true;
        selectionControl.EnableObjectsButton = true;
        selectionControl.EnableGroupButton = false;
        selectionControl.EnableToolbar = true;
        selectionControl.AcceptHandler += scheduleSelectionControl_AcceptHandler;
      }

      if (dgvTriggers.CurrentCell.ColumnIndex == 4)
      {
        // from object selection. can also pick from timezone groups
        // object selection - admin editable.
        selectionControl.ObjectsShown = true;
        selectionControl.EnableObjectsButton = true;
        selectionControl.EnableGroupButton = false;
        // Time zone has no accept handler, so no cell Tag is set for this column.
        selectionControl.EnableToolbar = true;
      }
    }

    /// <summary>
    /// Handles the AcceptHandler event of the scheduleSelectionControl control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void scheduleSelectionControl_AcceptHandler(object sender, EventArgs e)
    {
      SelectionControl sc;
      if (sender is SelectionControl)
      {
        sc = sender as SelectionControl;
      }
      else
      {
        // The sender is either the control itself or its inner TextBox, whose parent is the
        // control.
        sc = ((sender as TextBox).Parent) as SelectionControl;
      }

      ObjectKey objectValue = sc.Value as ObjectKey;

      // The chosen key goes in the cell's Tag.
      dgvTriggers.CurrentCell.Tag = objectValue;
    }

    /// <summary>
    /// Handles the AcceptHandler event of the eventSelectionControl control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void eventSelectionControl_AcceptHandler(object sender, EventArgs e)
    {
      SelectionControl sc;
      if (sender is SelectionControl)
      {
        sc = sender as SelectionControl;
      }
      else
      {
        sc = ((sender as TextBox).Parent) as SelectionControl;
      }

      var objectValue = sc.Value as ObjectKey;

      dgvTriggers.CurrentCell.Tag = objectValue;
    }

    /// <summary>
    /// Saves the personnel triggers from the grid.
    /// </summary>
    /// <returns>True if update was successful, else false</returns>
    private bool SavePersonnelTriggersFromGrid()
    {
      // Commits any open cell edit first, so the values read below include it.
      dgvTriggers.EndEdit();

      // An empty grid has nothing to save and counts as success.
      if (dgvTriggers.Rows.Count == 0)
      {
        return true;
      }

      // Every row is checked before any trigger is written, so one bad row leaves all triggers
      // unchanged.
      if (!ValidateBlankValues())
      {
        return false;
      }

      foreach (DataGridViewRow dgvr in dgvTriggers.Rows)
      {
        var pt = (SecurityObjects.PersonnelActionItem)dgvr.Tag;

        // grab the event
        ListViewItem lvi = (dgvr.Cells[2] as DataGridViewSelectionCell).Value as ListViewItem;
        ObjectKey objectValue = lvi.Tag as ObjectKey;
        pt.EventID = (int)objectValue.Values[0];

        // grab the schedule
        lvi = (dgvr.Cells[3] as DataGridViewSelectionCell).Value as ListViewItem;
        objectValue = lvi.Tag as ObjectKey;
        pt.ScheduleID = (int)objectValue.Values[0];

        pt.MessageType = (string)dgvr.Cells[1].Value;
      }

      return true;
    }

    /// <summary>
    /// Validates all combo boxes in the grid is has an entry
    /// </summary>
    private bool ValidateBlankValues()
    {
      foreach (DataGridViewRow dgvr in dgvTriggers.Rows)
      {
        // Event, schedule and message type are required. The time zone in cell 4 is optional.
        if (dgvr.Cells[2].Value == null || dgvr.Cells[3].Value == null || dgvr.Cells[1].Value == null)
        {
          // Switches to the triggers tab so the row error is visible to the user.
          personnelTabControl.SelectedTab = tabPagePersonnelTriggers;
          dgvTriggers.Focus();
          dgvr.ErrorText = Properties.Resources.PersonnelTriggerIncorrectConfiguration;
          // Stops at the first bad row, so only that row gets an error text.
          return false;
        }
      }
      return true;
    }


    /// <summary>
    /// Gets the supplied chuids field specifier (format).
    /// </summary>
    /// <param name="chuidId">The chuid id.</param>
    /// <returns>a string null if nothing is found</returns>
    private string getFormatSpecifier(int chuidId)
    {
      // If no format has this id, the method returns strEmpty.
      string returnFormat = strEmpty;

      // Formats are loaded once, on first use.
      if (!_CHUIDsLoaded)
      {
        InitializeChuids();
      }

      foreach (var ourChuidFormat in _ourChuidFormats)
      {
        if (ourChuidFormat._chuidId == chuidId)
        {
          returnFormat = ourChuidFormat._sFormat;
          break;
        }
      }
      return returnFormat;
    }

    /// <summary>
    /// Gets the chuid format object from a CHUIDId.
    /// </summary>
    /// <param name="id">The CHUIDId.</param>
    /// <returns>the Chuid format or a new one with CHUIDId == 0</returns>
    private ChuidFormatsInMem getChuidFormatFromId(int id)
    {
      // A format with id 0 and an empty format string is returned when no format matches.
      ChuidFormatsInMem returnFormat = new ChuidFormatsInMem(0, "");

      if (!_CHUIDsLoaded)
      {
        InitializeChuids();
      }

      foreach (var ourChuidFormat in _ourChuidFormats)
      {
        if (ourChuidFormat._chuidId == id)
        {
          return ourChuidFormat;
        }
      }

      return returnFormat;
    }

    /// <summary>
    /// Determines whether [is field specifier in CHUID] [the specified chuid id].
    /// </summary>
    /// <param name="chuidId">The chuid id.</param>
    /// <param name="cfi">The credential field id.</param>
    /// <returns>true or false</returns>
    private bool IsFieldInCHUID(int chuidId, SecurityObjectDefinitions.CredentialFieldId cfi)
    {
      bool returnValue = false;
      if (!_CHUIDsLoaded)
      {
        InitializeChuids();
      }

      foreach (var ourChuidFormat in _ourChuidFormats)
      {
        if (ourChuidFormat._chuidId == chuidId && ourChuidFormat._chuidId == chuidId)
        {
          // Only the first format with a matching id is checked.
          returnValue = ourChuidFormat.IsFieldInChuid(cfi);
          break;
        }
      }

      return returnValue;
    }


    ////====================================
    //// END OF ADTRIGGER CODE
    ////====================================

    #endregion
  }
}
