/*
 * Partial class code that manages the dial-in and dial-out lists of a cluster being edited. Modems
 * and phones are picked through object selection dialogs, and each pick becomes a grid row plus
 * new Dialup (and, for dial-out, RemotePhone) objects placed in the cluster's container. Each grid
 * row's Tag holds the object it stands for, so later moves and removals can find the matching
 * Dialups by ID and rewrite or flag them. OrderQualifier on each Dialup mirrors its row's
 * zero-based position in the grid and is rewritten after every add, move or removal.
 * SaveDialupValues copies the dial-up settings controls into whichever communication method uses a
 * dial-up connection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster
{
    public partial class ClusterEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        /// <summary>
        /// Shared click handler for both add buttons; it dispatches by comparing the sender to each
        /// button, so any other sender does nothing.
        /// </summary>
        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            // Reference comparison against the button field; the cast throws if the sender is not
            // a ToolStripItem.
            if ((ToolStripItem)sender == this.toolStripButtonAddDialIn)
            {
                HandleAddDialInClick();
            }
            else if ((ToolStripItem)sender == this.toolStripButtonAddDialOut)
            {
                HandleAddDialOutClick();
            }
        }
		/// <summary>
		/// Attaches the dial-out grid handlers; it is the pair of UnregisterDialOutTabHandlers, so
		/// the two lists must stay in step or a handler ends up attached twice or never removed.
		/// </summary>
		private void RegisterDialOutTabHandlers()
		{
			this.dataGridViewDialOut.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDialOut_CellEndEdit);
			this.dataGridViewDialOut.SelectionChanged += new System.EventHandler(this.dataGridViewDialOut_SelectionChanged);
		}

		/// <summary>
		/// Detaches the dial-in handlers; removing with a new delegate instance works because
		/// delegates with the same target and method compare equal.
		/// </summary>
		private void UnregisterDialInTabHandlers()
		{
			this.checkBoxUseFastDownloadForCluster.CheckedChanged -= new EventHandler(this.checkBoxUseFastDownloadForCluster_CheckedChanged);
			this.dataGridViewDialIn.SelectionChanged -= new System.EventHandler(this.dataGridViewDialIn_SelectionChanged);
		}

		/// <summary>
		/// Mirror of RegisterDialOutTabHandlers, detaching the same two handlers so grid changes
		/// made by code do not reach them.
		/// </summary>
		private void UnregisterDialOutTabHandlers()
		{
			this.dataGridViewDialOut.CellEndEdit -= new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDialOut_CellEndEdit);
			this.dataGridViewDialOut.SelectionChanged -= new System.EventHandler(this.dataGridViewDialOut_SelectionChanged);
		}

        /// <summary>
        /// Attaches the dial-in handlers that UnregisterDialInTabHandlers removes; the checkbox
        /// handler writes straight into the cluster, so it is kept detached while the checkbox is
        /// set by code.
        /// </summary>
        private void RegisterDialnTabHandlers()
		{
			this.checkBoxUseFastDownloadForCluster.CheckedChanged += new EventHandler(this.checkBoxUseFastDownloadForCluster_CheckedChanged);
			this.dataGridViewDialIn.SelectionChanged += new System.EventHandler(this.dataGridViewDialIn_SelectionChanged);
		}

		/// <summary>
		/// Detaches the accept handler from the periodic dial schedule selector.
		/// </summary>
		private void UnregisterPeriodicTabHandlers()
		{
			this.selectionControlPeriodicDialSchedule.AcceptHandler -= new EventHandler(this.selectionControlPeriodicDialSchedule_AcceptHandler);
		}

        /// <summary>
        /// Lets the user pick one dial-out modem, then creates a RemotePhone with a child Dialup
        /// for it and adds a grid row whose Tag is that RemotePhone.
        /// </summary>
        private void HandleAddDialOutClick()
        {
            ObjectSelectionControl objectSelectionControl = new ObjectSelectionControl();
            if (objectSelectionControl != null)
            {
                objectSelectionControl.AllowMultiSelect = false;
                objectSelectionControl.LocalOnly = true;
                objectSelectionControl.SelectedType = typeof(HostModem);
                // The first argument 0 is matched against Template; the other two allow only
                // modems whose direction is dial-out/bidirectional or offline.
                objectSelectionControl.WhereClause = "Template = ? and (Direction = ? or Direction = ?)";
                objectSelectionControl.WhereArgs = new object[3] { 0, HostModemDirectionValue.DialupOutBidirectional, HostModemDirectionValue.Offline };

                // A null or empty result means nothing was chosen; nothing is created then, but
                // the button states below are still refreshed.
                List<ObjectKey> keys = objectSelectionControl.ShowObjectSelectionForm(null);
                if (keys != null && keys.Count > 0)
                {
                    ObjectKey selectedModemKey = keys[0];
                    // Both new objects take their controller from the first communication method.
                    int cmParentID = _commMethod1.ControllerID;
                    int commMethodParentID = _commMethod1.ParentID;

                    // The grid row is added only when the server returns an object, so a failed
                    // create leaves the grid unchanged.
                    RemotePhone newRemotePhone = (RemotePhone)ClientServerConnection.Instance.CreateObject(typeof(RemotePhone));

                    if (newRemotePhone != null)
                    {
                        // Rows.Add returns the new row's index, which later becomes the Dialup's
                        // OrderQualifier.
                        int newRowIndex = dataGridViewDialOut.Rows.Add();
                        DataGridViewRow newRow = dataGridViewDialOut.Rows[newRowIndex];

                        newRemotePhone.ControllerID = cmParentID;
                        // The tick count makes each generated name distinct within the cluster
                        // name, e.g. "North : RemotePhone - " followed by the current ticks.
                        newRemotePhone.Name = string.Format("{0} : RemotePhone - {1}", _cluster.Name, DateTime.Now.Ticks.ToString());

                        // Names over 100 characters are cut to their first 99.
                        if (newRemotePhone.Name.Length > 100)
                        {
                            newRemotePhone.Name = newRemotePhone.Name.Substring(0, 99);
                        }

                        // The first cell shows the modem name taken from the selection key's tag;
                        // the RemotePhone in Tag is what the move and remove handlers read back.
                        newRow.Cells[0].Value = selectedModemKey.GetTagProperty<string>("Name");
                        newRow.Tag = newRemotePhone;

                        // If this create fails, the RemotePhone stays in the grid row but is not
                        // added to the cluster's container.
                        Dialup newDialup = (Dialup)ClientServerConnection.Instance.CreateObject(typeof(Dialup));

                        if (newDialup != null)
                        {
                            newDialup.Name = string.Format("{0} : DialupOut - {1}", _cluster.Name, DateTime.Now.Ticks);

                            if (newDialup.Name.Length > 100)
                            {
                                newDialup.Name = newDialup.Name.Substring(0, 99);
                            }

                            // Out direction is what the move and remove handlers filter on;
                            // HostModemID is the first value of the selected modem's key.
                            newDialup.Direction = DialupDirectionValue.Out;
                            newDialup.ControllerID = cmParentID;
                            newDialup.HostModemID = (int)selectedModemKey.Values[0];
                            newDialup.ControllerType = ControllerTypes.NextGen;
                            newDialup.ApcType = (int)APC72Type.Invalid;
                            // The new row's zero-based position, so the third row added gets
                            // OrderQualifier 2.
                            newDialup.OrderQualifier = newRowIndex;

                            // ClusterID is set only when the cluster has already been saved; a new
                            // cluster, or one whose ObjectID is still int.MinValue, has no ID to
                            // point to yet.
                            if (_cluster.State != ObjectState.New && _cluster.ObjectID != int.MinValue)
                            {
                                newDialup.ClusterID = _cluster.ObjectID;
                            }

                            // The Dialup is held by the RemotePhone's container, and the
                            // RemotePhone by the cluster's container.
                            newRemotePhone.Container.Add(newDialup);

                            // The Contains check keeps the same RemotePhone from being added to
                            // the cluster twice.
                            if (_cluster.Container.Contains(newRemotePhone) == false)
                            {
                                _cluster.Container.Add(newRemotePhone);
                            }
                        }
                    }
                }

                // Remove is usable only while the grid has rows.
                if (dataGridViewDialOut.Rows.Count == 0)
                {
                    toolStripButtonRemoveDialOut.Enabled = false;
                }
                else
                {
                    toolStripButtonRemoveDialOut.Enabled = true;
                }

                // Add is disabled once the grid reaches MAXROWSINDIALOUTGRID; it is only
                // re-enabled in HandleRemoveDialOut.
                if (dataGridViewDialOut.Rows.Count == MAXROWSINDIALOUTGRID)
                {
                    toolStripButtonAddDialOut.Enabled = false;
                }

                EnableDisableDialInUpDownButtons();
            }
        }

        /// <summary>
        /// Moves the single selected dial-out row up one place and swaps the OrderQualifier of the
        /// two affected Out Dialups so their order matches the grid.
        /// </summary>
        private void HandleUpDialOutClick()
        {
            //Need to unregister this handler as moving a row to a new position triggers a selectionChanged
            //and result in the moved row becomes de-selected. The handler is register back at the end of this method

            dataGridViewDialOut.SelectionChanged -= new EventHandler(dataGridViewDialOut_SelectionChanged);

            // Commits any pending cell edit before the row is removed and reinserted.
            dataGridViewDialOut.EndEdit();

            if (dataGridViewDialOut.SelectedRows.Count == 1)
            {
                DataGridViewRow selectedRow = dataGridViewDialOut.SelectedRows[0];
                if (selectedRow != null)
                {
                    // The row above is read before the bounds check below, so the method expects a
                    // selected row that has a row above it.
                    int idx = selectedRow.Index;
                    int idxPrevRow = idx - 1;
                    var prevRow = dataGridViewDialOut.Rows[idx - 1];
                    int currentSelectedRemotePhoneOrderQualifier = ((RemotePhone)selectedRow.Tag).ObjectID;
                    int prevRowRemotePhoneOrderQualifier = ((RemotePhone)prevRow.Tag).ObjectID;

                    string currentSelectRemotePhoneNumber = ((RemotePhone)selectedRow.Tag).RemoteModemPhoneNumber;
                    string previousRemotePhoneNumber = ((RemotePhone)prevRow.Tag).RemoteModemPhoneNumber;

                    // Remove then Insert at idx - 1 moves the row up; the selection is cleared and
                    // set again so the moved row stays selected.
                    if (idx > 0 && idx < MAXROWSINDIALOUTGRID) //swap the dialups
                    {
                       dataGridViewDialOut.Rows.Remove(selectedRow);
                       dataGridViewDialOut.Rows.Insert(idx - 1, selectedRow);
                       dataGridViewDialOut.ClearSelection();
                       dataGridViewDialOut.Rows[idx - 1].Selected = true;

                    }

                    //swap the OrderQualifier
                    foreach (DataServiceObject obj in _cluster.Container)
                    {
                        // Only Out Dialups are renumbered; a Dialup is matched by comparing its
                        // RemotePhoneID with the ObjectID of either row's RemotePhone.
                        if (obj is Dialup)
                        {
                            Dialup tmpDialup = obj as Dialup;
                            if (tmpDialup != null)
                            {
                                if (tmpDialup.Direction == DialupDirectionValue.Out)
                                {
                                    if (tmpDialup.RemotePhoneID == currentSelectedRemotePhoneOrderQualifier)
                                    {
                                        // Example: moving row 2 up gives its Dialup OrderQualifier
                                        // 1, and the Dialup of the row that was at 1 gets 2.
                                        tmpDialup.OrderQualifier = idxPrevRow;
                                    }
                                    else if (tmpDialup.RemotePhoneID == prevRowRemotePhoneOrderQualifier)
                                    {
                                        tmpDialup.OrderQualifier = idx;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Reattached here, after the move, as the comment at the top of the method describes.
            dataGridViewDialOut.SelectionChanged += new EventHandler(dataGridViewDialOut_SelectionChanged);
			 
            //Enable / disable the up and down buttons
            EnableDisableDialOutUpDownButtons();
        }

        /// <summary>
        /// Moves the single selected dial-out row down one place and swaps the OrderQualifier
        /// values of its Out Dialup and the next row's Out Dialup.
        /// </summary>
        private void HandleDownDialOutClick()
        {
            if (dataGridViewDialOut.SelectedRows.Count == 1)
            {
                DataGridViewRow selectedRow = dataGridViewDialOut.SelectedRows[0];
                if (selectedRow != null)
                {
                    // Pending edits are committed before the row indices are read and the row is
                    // moved.
                    dataGridViewDialOut.EndEdit();

                    int idx = selectedRow.Index;
                    int idxNextRow = idx + 1;
                    int currentSelectedRemotePhoneOrderQualifier = ((RemotePhone)selectedRow.Tag).ObjectID;
                    var nextRow = dataGridViewDialOut.Rows[idx + 1];
                    int nextRowRemotePhoneOrderQualifier = ((RemotePhone)nextRow.Tag).ObjectID;

                    string currentSelectRemotePhoneNumber = ((RemotePhone)selectedRow.Tag).RemoteModemPhoneNumber;
                    string nextRowRemotePhoneNumber = ((RemotePhone)nextRow.Tag).RemoteModemPhoneNumber;

                    // Unlike the up move, the OrderQualifier swap sits inside this bounds check,
                    // so it runs only when the row was moved.
                    if (idx >= 0 && idx < MAXROWSINDIALOUTGRID)
                    {
                       dataGridViewDialOut.Rows.Remove(selectedRow);
                       dataGridViewDialOut.Rows.Insert(idx + 1, selectedRow);
                        dataGridViewDialOut.ClearSelection();
                       dataGridViewDialOut.Rows[idx + 1].Selected = true;

                        //swap the OrderQualifier
                        foreach (DataServiceObject obj in _cluster.Container)
                        {
                            if (obj is Dialup)
                            {
                                Dialup tmpDialup = obj as Dialup;
                                if (tmpDialup != null)
                                {
                                    if (tmpDialup.Direction == DialupDirectionValue.Out)
                                    {
                                        // Example: moving row 0 down gives its Dialup
                                        // OrderQualifier 1 and the next row's Dialup
                                        // OrderQualifier 0.
                                        if (tmpDialup.RemotePhoneID == currentSelectedRemotePhoneOrderQualifier)
                                        {
                                            tmpDialup.OrderQualifier = idxNextRow;
                                        }
                                        else if (tmpDialup.RemotePhoneID == nextRowRemotePhoneOrderQualifier)
                                        {
                                            tmpDialup.OrderQualifier = idx;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //Enable / disable the up and down buttons
            EnableDisableDialOutUpDownButtons();
        }

        /// <summary>
        /// Two-step dial-in add: the user picks one dial-in modem, then any number of that modem's
        /// host phones, and each phone gets a grid row and a new In Dialup.
        /// </summary>
        private void HandleAddDialInClick()
        {
            ObjectSelectionControl objectSelectionControl = new ObjectSelectionControl();
            if (objectSelectionControl != null)
            {
                objectSelectionControl.AllowMultiSelect = false;
                objectSelectionControl.LocalOnly = true;
                objectSelectionControl.SelectedType = typeof(HostModem);
                objectSelectionControl.WhereClause = "Template = ? and (Direction = ? or Direction = ?)";
                // Template must be 0 and the modem direction must be dial-in or offline.
                objectSelectionControl.WhereArgs = new object[3] { 0, HostModemDirectionValue.DialupIn, HostModemDirectionValue.Offline };

                List<ObjectKey> keys = objectSelectionControl.ShowObjectSelectionForm(null);
                if (keys != null && keys.Count > 0)
                {
                    ObjectKey selectedModemKey = keys[0];
                    // The modem ID from the key narrows the second dialog to phones on that modem.
                    int selectedHostModemId = (int)selectedModemKey.Values[0];
                    HostModemDirectionValue selectedHMDV = selectedModemKey.GetTagProperty<HostModemDirectionValue>("Direction");

                    // Multi-select here, so one add can create several rows.
                    ObjectSelectionControl hostPhoneSelectionControl = new ObjectSelectionControl();
                    hostPhoneSelectionControl.AllowMultiSelect = true;
                    hostPhoneSelectionControl.SelectedType = typeof(HostPhone);
                    hostPhoneSelectionControl.WhereClause = "HostModemID = ?";
                    hostPhoneSelectionControl.WhereArgs = new object[1] { selectedHostModemId };

                    // A null result is replaced with an empty list in the loop below, so
                    // cancelling simply adds nothing.
                    List<ObjectKey> hostPhoneKeys = hostPhoneSelectionControl.ShowObjectSelectionForm(null);

                    foreach (ObjectKey hostPhoneKey in hostPhoneKeys ?? new List<ObjectKey>())
                    {
                        // The dial-in grid is capped at 8 rows; phones picked beyond that are
                        // dropped silently.
                        if (dataGridViewDialIn.Rows.Count >= 8)
                        {
                            break;
                        }
                        // The phone is loaded from its key; if the result is not a HostPhone it is
                        // skipped and no row is added.
                        HostPhone tmpHostPhone = ClientServerConnection.Instance.FindObject(hostPhoneKey, true) as HostPhone;
                        if (tmpHostPhone != null)
                        {
                            int newRowIndex = dataGridViewDialIn.Rows.Add();
                            DataGridViewRow newRow = dataGridViewDialIn.Rows[newRowIndex];

                            //Set the gridview data
                            newRow.Cells[0].Value = selectedModemKey.GetTagProperty<string>("Name");
                            // Column 0 shows the modem name and column 1 the phone number, both
                            // read from the key tags and not from the loaded object.
                            newRow.Cells[1].Value = hostPhoneKey.GetTagProperty<string>("HostModemPhoneNumber");

                            // The loaded HostPhone is changed in place, given the chosen modem and
                            // a name equal to its phone number, and is stored as the row's Tag.
                            tmpHostPhone.HostModemID = (int)selectedModemKey.Values[0];
                            tmpHostPhone.Name = hostPhoneKey.GetTagProperty<string>("HostModemPhoneNumber");
                            newRow.Tag = tmpHostPhone;

                            // Name length is handled the same way as for dial-out: over 100
                            // characters it is cut to 99.
                            Dialup newDialup = (Dialup)ClientServerConnection.Instance.CreateObject(typeof(Dialup));
								if (newDialup != null)
								{
								  newDialup.Name = string.Format("{0} : DialupIn - {1}", _cluster.Name, DateTime.Now.Ticks);

									if (newDialup.Name.Length > 100)
									{
										newDialup.Name = newDialup.Name.Substring(0, 99);
									}

									newDialup.ControllerID = _commMethod1.ControllerID;
									newDialup.ApcType = (int)APC72Type.Invalid;
									newDialup.ControllerType = ControllerTypes.NextGen;
									newDialup.HostPhoneID = (int)hostPhoneKey.Values[0];
									newDialup.HostModemID = (int)selectedModemKey.Values[0];
									// A dial-in Dialup points at a HostPhone, not a RemotePhone,
									// so RemotePhoneID is set to null and HostPhoneID holds the
									// phone.
									newDialup.SetNull("RemotePhoneID");
                                    newDialup.OrderQualifier = newRowIndex;
                                    newDialup.Direction = DialupDirectionValue.In;
                                       
									// Unlike dial-out, the dial-in Dialup goes straight into the
									// cluster's container.
									if (_cluster.Container.Contains(newDialup) == false)
									{
										_cluster.Container.Add(newDialup);
									} 
								}                            
                        }
                    }
                }

                // Remove is enabled when any dial-in row exists.
                if (dataGridViewDialIn.Rows.Count == 0)
                {
                    toolStripButtonRemoveDialIn.Enabled = false;
                }
                else
                {
                    toolStripButtonRemoveDialIn.Enabled = true;
                }

                // Add is disabled at the same 8-row cap used in the loop.
                if (dataGridViewDialIn.Rows.Count >= 8)
                {
                    toolStripButtonAddDialIn.Enabled = false;
                }
                EnableDisableDialInUpDownButtons();
            }
        }

        /// <summary>
        /// Removes the selected dial-out rows: matching RemotePhones and Out Dialups are flagged
        /// for deletion, unsaved Dialups are dropped from the container, and the surviving rows are
        /// renumbered.
        /// </summary>
        private void HandleRemoveDialOut()
        {
            if (dataGridViewDialOut.SelectedRows.Count > 0)
            {
                // The wait cursor is shown because each selected row scans the whole cluster
                // container.
                Cursor.Current = Cursors.WaitCursor;

                // Dialups still in New state have nothing to delete on the server, so they are
                // collected here and taken out of the container rather than flagged.
                List<Dialup> newDialups = new List<Dialup>();

                foreach (DataGridViewRow row in dataGridViewDialOut.SelectedRows)
                {
                    // The row's Tag is the RemotePhone set when the row was added.
                    RemotePhone assocDialAddress = (RemotePhone)row.Tag;

                    foreach (IDataServiceObject child in _cluster.Container)
                    {
                        if (child is RemotePhone)
                        {
                            RemotePhone dialAdddress = child as RemotePhone;

                            // A RemotePhone is flagged only when its phone number, controller and
                            // ObjectID all match the row's RemotePhone.
                            if ((dialAdddress != null) && (dialAdddress.RemoteModemPhoneNumber == assocDialAddress.RemoteModemPhoneNumber)
                                && (dialAdddress.ControllerID == assocDialAddress.ControllerID)
                                && (dialAdddress.ObjectID == assocDialAddress.ObjectID))
                            {
                                dialAdddress.MarkForDeletion = true;
                            }
                        }
                        else if (child is Dialup)
                        {
                            Dialup childDialup = child as Dialup;

                            if ((childDialup != null) && (childDialup.Direction == DialupDirectionValue.Out) && (childDialup.RemotePhoneID == assocDialAddress.ObjectID))
                            {
                                // Saved Dialups are flagged with MarkForDeletion; new ones are
                                // removed from the container after the inner loop, which avoids
                                // changing the container while it is being iterated.
                                if (childDialup.State == ObjectState.New)
                                {
                                    newDialups.Add(childDialup);
                                }
                                else
                                {
                                    childDialup.MarkForDeletion = true;
                                }
                            }
                        }
                    }

                    // The grid row is removed at once, so the renumbering below sees only the
                    // remaining rows.
                    dataGridViewDialOut.Rows.Remove(row);

                    // The list is not cleared between rows; removing a Dialup again on a later
                    // pass is left to the container's Remove.
                    foreach (Dialup dialup in newDialups)
                    {
                        _cluster.Container.Remove(dialup);
                    }
                }

                //Need to update the orderqualifier
                foreach (DataGridViewRow row in dataGridViewDialOut.Rows)
                {
                    // The new index becomes the OrderQualifier; e.g. if rows 0, 1 and 2 exist and
                    // row 1 is removed, the old row 2 now has index 1 and its Dialup gets 1.
                    int intIndex = row.Index;
                    RemotePhone remotePhone = (RemotePhone)row.Tag;

                    if (remotePhone != null)
                    {
                        foreach (IDataServiceObject obj in _cluster.Container)
                        {
                            if (obj is Dialup)
                            {
                                Dialup tmpDialup = obj as Dialup;
                                // Dialups already flagged for deletion keep their old
                                // OrderQualifier.
                                if (tmpDialup != null && !tmpDialup.MarkForDeletion)
                                {
                                    if ((tmpDialup.Direction == DialupDirectionValue.Out) && (tmpDialup.RemotePhoneID == remotePhone.ObjectID))
                                    {
                                        tmpDialup.OrderQualifier = intIndex;
                                    }
                                }
                            }
                        }
                    }
                }

                // Three cases set the buttons: no rows (add only), between one row and below the
                // maximum (both), and exactly at MAXROWSINDIALOUTGRID (remove only).
                if (dataGridViewDialOut.Rows.Count == 0)
                {
                    //Disable the remove button
                    toolStripButtonRemoveDialOut.Enabled = false;
                    //Enable the add button
                    toolStripButtonAddDialOut.Enabled = true;
                }
                else if (dataGridViewDialOut.Rows.Count > 0 && dataGridViewDialOut.Rows.Count < MAXROWSINDIALOUTGRID)
                {
                    //Enable the buttons
                    toolStripButtonRemoveDialOut.Enabled = true;
                    toolStripButtonAddDialOut.Enabled = true;
                }
                else if (dataGridViewDialOut.Rows.Count == MAXROWSINDIALOUTGRID)
                {
                    toolStripButtonRemoveDialOut.Enabled = true;
                    toolStripButtonAddDialOut.Enabled = false;
                }

                EnableDisableDialOutUpDownButtons();

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Copies the dial-up settings into the first communication method when it uses a dial-up
        /// connection, and otherwise into the second one if that one does; if neither does, nothing
        /// is written.
        /// </summary>
        private void SaveDialupValues()
        {
            if (_commMethod1.ConnectionType == ConnectionTypes.Dialup)
            {
                _cluster.UseFastDownload = this.checkBoxUseFastDownloadForCluster.Checked;
                var periodicScheduleKey = ((ObjectKey)this.selectionControlPeriodicDialSchedule.Value);

                // A key value of 0 means no schedule is chosen, so the field is set to null
                // instead of storing 0.
                if ((int)periodicScheduleKey.Values[0] == 0)
                {
                    _commMethod1.SetNull("PeriodicDialScheduleID");
                }
                else
                {
                    _commMethod1.PeriodicDialScheduleID = (int)periodicScheduleKey.Values[0];
                }

                // The hour and minute pairs below are stored as seconds, e.g. 1 hour 30 minutes
                // gives 1 * 3600 + 30 * 60 = 5400.
                _commMethod1.ConnectFailAttempts = (long)this.numericUpDownDialupConnectFailAttempts.Value;

                int hours, minutes;

                hours = (int)this.numericUpDownPeriodicRedialIntervalHour.Value;
                minutes = (int)this.numericUpDownPeriodicRedialIntervalMinutes.Value;
                // The redial interval used after a failed connection, in seconds.
                _commMethod1.CommFailDialInterval = (hours * 3600) + (minutes * 60);

                hours = (int)this.numericUpDownPeriodicIntervalOutsideScheduleHour.Value;
                minutes = (int)this.numericUpDownPeriodicIntervalOutsideScheduleMinutes.Value;
                _commMethod1.NonScheduleDialInterval = (hours * 3600) + (minutes * 60);

                hours = (int)this.numericUpDownPeriodicIntervalDuringScheduleHour.Value;
                minutes = (int)this.numericUpDownPeriodicIntervalDuringScheduleMinutes.Value;
                _commMethod1.ScheduleDialInterval = (hours * 3600) + (minutes * 60);

                hours = (int)this.numericUpDownDownloadWaitHour.Value;
                minutes = (int)this.numericUpDownDownloadWaitMinutes.Value;
                _commMethod1.DownloadWait = (hours * 3600) + (minutes * 60);

                _commMethod1.AutoDownloadPanel = this.checkBoxAutomaticConnection.Checked;
            }
            else if (_commMethod2.ConnectionType == ConnectionTypes.Dialup)
            {
                // Same steps as the branch above, applied to the second communication method; the
                // fast download flag is written to the cluster in both branches.
                _cluster.UseFastDownload = this.checkBoxUseFastDownloadForCluster.Checked;
                var periodicScheduleKey = ((ObjectKey)this.selectionControlPeriodicDialSchedule.Value);

                if ((int)periodicScheduleKey.Values[0] == 0)
                {
                    _commMethod2.SetNull("PeriodicDialScheduleID");
                }
                else
                {
                    _commMethod2.PeriodicDialScheduleID = (int)periodicScheduleKey.Values[0];
                }

                _commMethod2.ConnectFailAttempts = (long)this.numericUpDownDialupConnectFailAttempts.Value;

                int hours, minutes;

                hours = (int)this.numericUpDownPeriodicRedialIntervalHour.Value;
                minutes = (int)this.numericUpDownPeriodicRedialIntervalMinutes.Value;
                _commMethod2.CommFailDialInterval = (hours * 3600) + (minutes * 60);

                hours = (int)this.numericUpDownPeriodicIntervalOutsideScheduleHour.Value;
                minutes = (int)this.numericUpDownPeriodicIntervalOutsideScheduleMinutes.Value;
                _commMethod2.NonScheduleDialInterval = (hours * 3600) + (minutes * 60);

                hours = (int)this.numericUpDownPeriodicIntervalDuringScheduleHour.Value;
                minutes = (int)this.numericUpDownPeriodicIntervalDuringScheduleMinutes.Value;
                _commMethod2.ScheduleDialInterval = (hours * 3600) + (minutes * 60);

                hours = (int)this.numericUpDownDownloadWaitHour.Value;
                minutes = (int)this.numericUpDownDownloadWaitMinutes.Value;
                _commMethod2.DownloadWait = (hours * 3600) + (minutes * 60);

                _commMethod2.AutoDownloadPanel = this.checkBoxAutomaticConnection.Checked;
            }
        }

        /// <summary>
        /// Writes the checkbox to the cluster as soon as it changes, not only when SaveDialupValues
        /// runs.
        /// </summary>
        private void checkBoxUseFastDownloadForCluster_CheckedChanged(object sender, EventArgs e)
        {
            _cluster.UseFastDownload = this.checkBoxUseFastDownloadForCluster.Checked;
        }

        /// <summary>
        /// Refreshes the up and down buttons for the newly selected dial-out row; the up handler
        /// detaches this while it moves a row.
        /// </summary>
        private void dataGridViewDialOut_SelectionChanged(object sender, EventArgs e)
        {
            EnableDisableDialOutUpDownButtons();
        }

        /// <summary>
        /// Refreshes the dial-in up and down buttons whenever the dial-in selection changes.
        /// </summary>
        private void dataGridViewDialIn_SelectionChanged(object sender, EventArgs e)
        {
            EnableDisableDialInUpDownButtons();
        }
    }
}
