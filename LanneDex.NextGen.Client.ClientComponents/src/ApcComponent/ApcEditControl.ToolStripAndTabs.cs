/*
 * Handles the interactive parts of the Apc controller editor: grid button clicks that open an edit
 * dialog for a child input, output or reader, picking a port, setting up grids when the tab
 * changes, adding and removing holiday lists, and greying out reader rows when the Readers tab is
 * entered. Most handlers work on the shared _controller object and its Container, which holds
 * child objects such as add-on boards and ControllerHolidayList links. Changes are recorded in
 * that container, either added or flagged with MarkForDeletion, and none of these handlers saves
 * them. The holiday list handlers also share _totalHolidays and _removedHolidayList, so adding and
 * removing must keep both in step with the items shown in listViewHolidayLists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.NextGen.Client.ClientComponents.ApcShared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Misc;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;

namespace LanneDex.NextGen.Client.ClientComponents.ApcComponent
{
    /// <summary>
    /// Apc Class used to Edit and Create Apc Objects
    /// </summary>
    public partial class ApcEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents,  ISupportedCommonTabs
	{


        #region Events

        /// <summary>
        /// Event for when a cell is clicked on a gridview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //Perform action if button clicked
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                // Only clicks in column 0 of a data row reach this point. The header row reports
                // RowIndex -1, so the check above excludes it.
                DataGridView dataGridView = sender as DataGridView;
                DataGridViewRow row = dataGridView.Rows[e.RowIndex];

                // The row's Tag carries the data object shown in that row. Rows without a tag,
                // such as placeholder rows, are ignored.
                if (row.Tag != null)
                {
                    IDataServiceObject dataServiceObject = row.Tag as IDataServiceObject;

                    // Objects already flagged for deletion cannot be edited. A tag that is not an
                    // IDataServiceObject also ends the handler quietly.
                    if (dataServiceObject == null || dataServiceObject.MarkForDeletion)
                        return;

                    // The component is looked up by the object's runtime type. If no component is
                    // registered for that type, no dialog opens.
                    IClientComponent component = ClientComponentsManager.GetComponent(dataServiceObject.GetType());

                    if (component == null)
                        return;

                    // The current operator must be allowed the EditExecutor verb for this
                    // component type and this object's key. Without that permission the click does
                    // nothing.
                    if (ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), typeof(EditExecutor).FullName, dataServiceObject.ObjectKey))
                    {
                        // Only objects that have not been stored yet are linked here. Existing
                        // objects keep the controller and type they already have.
                        if (dataServiceObject.State == ObjectState.New)
                        {
                            // A new child is tied to the controller under edit before the dialog
                            // opens. ApcInput is also given InputTypes.ApcDetector and Output is
                            // given OutputTypes.ApcOutput. ApcReader only gets the controller.
                            IDataServiceObject controller = _controller;
 
                            if (dataServiceObject is ApcInput)
                            {
                                ApcInput input = dataServiceObject as ApcInput;

                                input.Controller = controller;
                                input.InputType = InputTypes.ApcDetector;
                            }
                            else if (dataServiceObject is Output)
                            {
                                Output output = dataServiceObject as Output;

                                output.Controller = controller;
                                output.OutputType = OutputTypes.ApcOutput;
                            }
                            else if (dataServiceObject is ApcReader)
                            {
                                ApcReader reader = dataServiceObject as ApcReader;

                                reader.Controller = controller;
                            }
                        }

                        // The object is added to the component's DataObjects right before the
                        // EditExecutor verb is run, so the verb runs with it in that collection.
                        component.DataObjects.Add(dataServiceObject);

                        ExecutorEventArgs args = new ExecutorEventArgs();
                        // The edit runs as a modal dialog with SaveObjectOnClose off, so its
                        // result is available synchronously below.
                        args.ModelessForm = false;
                        args.SaveObjectOnClose = false;
                        object result = component.ExecuteVerb(typeof(EditExecutor).FullName, args);

                        // The result is cast to DialogResult. On OK, the possibly renamed Name is
                        // written into cell 3 of the clicked row. Any other result, including
                        // null, passes the object to ApcUtilities.DoCancel.
                        if (result != null && (DialogResult)result == DialogResult.OK)
                        {
                            row.Cells[3].Value = dataServiceObject.Property["Name"].ToString();
                        }
                        else
                        {
                            ApcUtilities.DoCancel(dataServiceObject);
                        }
                    }
                }
            }
        }
        #endregion

        #region controlers

        /// <summary>
        /// Applies the current _portWhereClause just before the port picker opens, so a clause
        /// changed since the last open takes effect. It always returns true.
        /// </summary>
        private bool selectContrPort_SelectionPressedHandler()
        {
            selectContrPort.WhereClause = _portWhereClause;

            return true;
        }

        private void selectContrPort_AcceptHandler(object sender, System.EventArgs e)
        {
            // Any earlier error shown on the port selector is cleared before the new choice is
            // read.
            ApcErrorProvider.SetError(selectContrPort, String.Empty);

            if (selectContrPort.Value != null)
            {
                // The port id is the first value of the selected ObjectKey, cast to int. For
                // example, a key whose Values are {42} gives _portid 42.
                _portid = (int) (((LanneDex.CrossFire.Common.Core.ObjectKey)(selectContrPort.Value)).Values[0]);
            }
            // This check runs after the Value check, so a cleared text box wins and resets _portid
            // to 0, even if Value still holds a key.
            if (String.IsNullOrEmpty(selectContrPort.Text))
                _portid = 0;
            
        }
        #endregion

        #region UI handlers

        /// <summary>
        /// Makes column 3 of the add-on board grid read-only, but only once its columns exist. It
        /// is called on every tab change, so the setting is applied again after the columns are
        /// built.
        /// </summary>
        private void SetUpGrids()
        {
            try
            {
                if (dataGridViewAddOnBoard.Columns.Count != 0)
                {
                    dataGridViewAddOnBoard.Columns[3].ReadOnly = true;
                }
            }
            catch (IndexOutOfRangeException ex)
            {
                throw ex;
            }
        }

        private void tabControlApc_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Grid setup runs before the branch for the selected tab, so the add-on board column
            // is read-only whichever tab is chosen.
            SetUpGrids();

            TabPage selectedTab = tabControlApc.SelectedTab;

            HelpProvider helpProvider = ComponentHelpProvider;

            //General tab
            if (selectedTab == tabPageGeneral)
            {
                // The Apc type combo can only be changed on a new controller that has at most one
                // child in its container and none on the main board. For example, a container
                // count of 2 disables it.
                if (_controller.State == ObjectState.New)
                {
                    if (_controller.Container.Count > 1 || _mainBoard.Container.Count > 0)
                    {
                        cmbApcType.Enabled = false;
                    }
                    else
                    {
                        cmbApcType.Enabled = true;
                    }
                }
            }
            //Inputs left
            else if (selectedTab == tabPageInputs)
            {
                // Help, error and tooltip providers are attached only to grids that have no rows
                // at the moment the tab is shown. A grid that already has rows keeps what it has.
                if (dataGridViewPanelStatusInputs.RowCount == 0)
                {
                    InitializeHelpProvider(dataGridViewPanelStatusInputs);
                }

                if (dataGridViewInputs.RowCount == 0)
                {
                    InitializeHelpProvider(dataGridViewInputs);
                }

                // Both input grids get their configure column refreshed for the ApcInput type and
                // the controller's partition each time this tab is shown.
                CommonObjectUtilities.
                    InitializeConfigureColumn(dataGridViewInputs.Rows, typeof(ApcInput), _controller.PartitionID, 2);

                CommonObjectUtilities.
                    InitializeConfigureColumn(dataGridViewPanelStatusInputs.Rows, typeof(ApcInput), _controller.PartitionID, 2);

                // Each Create All button is enabled according to InitializeAddAllButton for the
                // same type and partition. Both input buttons therefore always end up with the
                // same state.
                toolStripBtnPanelStatusInputsCreateAll.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(ApcInput), _controller.PartitionID);
                toolStripBtnInputsCreateAll.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(ApcInput), _controller.PartitionID);
            }
            //Inputs Right
            else if (selectedTab == tabPageInputsL)
            {
                // The right-hand inputs page has only the panel status grid, so only that grid and
                // its Create All button are prepared here.
                if (dataGridViewPanelStatusInputsL.RowCount == 0)
                {
                    InitializeHelpProvider(dataGridViewPanelStatusInputsL);
                }

                toolStripBtnPanelStatusInputsLCreateAll.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(ApcInput), _controller.PartitionID);

                CommonObjectUtilities.
                    InitializeConfigureColumn(dataGridViewPanelStatusInputsL.Rows, typeof(ApcInput), _controller.PartitionID, 2);
            }
            //Outputs left
            else if (selectedTab == tabPageOutputs)
            {
                // The output pages repeat the same steps as the inputs, using the Output type for
                // the configure column and the Create All button.
                if (dataGridViewOutputs.RowCount == 0)
                {
                    InitializeHelpProvider(dataGridViewOutputs);
                }
                CommonObjectUtilities.
                    InitializeConfigureColumn(dataGridViewOutputs.Rows, typeof(Output), _controller.PartitionID, 2);

                toolStripBtnOutputsCreateAll.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(Output), _controller.PartitionID);
            }
            //Outputs right
            else if (selectedTab == tabPageOutputsL)
            {
                if (dataGridViewOutputsL.RowCount == 0)
                {
                    InitializeHelpProvider(dataGridViewOutputsL);
                }

                CommonObjectUtilities.
                    InitializeConfigureColumn(dataGridViewOutputsL.Rows, typeof(Output), _controller.PartitionID, 2);

                toolStripBtnOutputsLCreateAll.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(Output), _controller.PartitionID);
            }
            //Readers left
            else if (selectedTab == tabPageReaders)
            {
                // The reader pages use the ApcReader type. Read-only reader rows are handled
                // separately in tabPageReaders_Enter.
                if (dataGridViewReaders.RowCount == 0)
                {
                    InitializeHelpProvider(dataGridViewReaders);
                }

                CommonObjectUtilities.
                    InitializeConfigureColumn(dataGridViewReaders.Rows, typeof(ApcReader), _controller.PartitionID, 2);

                toolStripBtnReadersCreateAll.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(ApcReader), _controller.PartitionID);
            }
            //Readers right
            else if (selectedTab == tabPageReadersL)
            {
                if (dataGridViewReadersL.RowCount == 0)
                {
                    InitializeHelpProvider(dataGridViewReadersL);
                }

                CommonObjectUtilities.
                    InitializeConfigureColumn(dataGridViewReadersL.Rows, typeof(ApcReader), _controller.PartitionID, 2);

                toolStripBtnReadersLCreateAll.Enabled = CommonObjectUtilities.InitializeAddAllButton(typeof(ApcReader), _controller.PartitionID);
            }
            //Add on Boards
            else if (selectedTab == tabPageAddOnBoard)
            {
                // The add-on board page gets help setup and a configure column refresh, but no
                // Create All button is updated for it.
                if (dataGridViewAddOnBoard.RowCount == 0)
                {
                    InitializeHelpProvider(dataGridViewAddOnBoard);
                }

                CommonObjectUtilities.
                   InitializeConfigureColumn(dataGridViewAddOnBoard.Rows, typeof(ApcAddOnBoard), _controller.PartitionID, 2);
            }
        }

        /// <summary>
        /// Attaches the form's help, error and tooltip providers to a framework grid, then calls
        /// Initialized on it.
        /// </summary>
        private void InitializeHelpProvider(DataGridView dataGridView)
        {
            HelpProvider helpProvider = ComponentHelpProvider;

            // Help keyword, topic navigation and ShowHelp are registered only when a help provider
            // exists. The grid's provider properties are assigned either way, so FormHelpProvider
            // may be set to null.
            if (helpProvider != null)
            {
                helpProvider.HelpNamespace = HelpNameSpace;
                helpProvider.SetHelpKeyword(dataGridView, HelpKeyWord);
                helpProvider.SetHelpNavigator(dataGridView, HelpNavigator.Topic);
                helpProvider.SetShowHelp(dataGridView, true);
            }
            dataGridView.FormErrorProvider = ComponentErrorProvider;
            dataGridView.FormHelpProvider = helpProvider;
            dataGridView.FormToolTip = ComponentToolTip;

            // Initialized is called after all three providers are assigned.
            dataGridView.Initialized();
        }

        #endregion

        #region Toolstrip Events

        /// <summary>
        /// Event for when add button clicked to add a holidy list
        /// </summary>
        /// <param name="sender">Sender that has fired the event</param>
        /// <param name="e">Event arguments</param>
        private void toolStripAddButton_Click(object sender, EventArgs e)
        {
            //Bring up selection control
            SelectionControl dialog = new SelectionControl();
            // The picker is set up as a multi-select list of Group objects whose GroupType is the
            // Holiday type name, given as the single collection argument.
            dialog.FormHelpProvider = ApcHelpProvider;

            dialog.DialogType = SelectionControlType.SelectionControl;
            dialog.MultiSelect = true;
            // The filter is built as text from the object ids. For example, with lists 5 and 9
            // already shown, it becomes "GroupType = ? AND (ObjectID != 5 AND ObjectID != 9)".
            dialog.WhereClause = "GroupType = ?";
            dialog.SetCollectionArgs(new object[] { typeof(Holiday).ToString() });

            // The count is decremented per item, so " AND " is placed between terms but not after
            // the last one.
            int count = listViewHolidayLists.Items.Count;

            if (count > 0)
            {
                dialog.WhereClause += " AND (";
                foreach (ListViewItem item in listViewHolidayLists.Items)
                {
                    IGroup holidayList = item.Tag as IGroup;

                    if (holidayList != null)
                    {
                        dialog.WhereClause = dialog.WhereClause + "ObjectID != " + holidayList.ObjectID;
                    }

                    count--;

                    if (count > 0)
                    {
                        dialog.WhereClause += " AND ";
                    }
                }
                dialog.WhereClause += ")";
            }
            // Lists removed earlier in this session are offered again through an OR term. For
            // example, after removing list 3, the text " OR (ObjectID = 3)" is appended.
            if (_removedHolidayList.Count > 0)
            {
                int removedlistCount = _removedHolidayList.Count;
                dialog.WhereClause += " OR (";
                foreach (IGroup holidayList in _removedHolidayList)
                {
                    dialog.WhereClause = dialog.WhereClause + "ObjectID = " + holidayList.ObjectID;
                    removedlistCount--;

                    if (removedlistCount > 0)
                    {
                        dialog.WhereClause += " OR ";
                    }
                }
                dialog.WhereClause += ")";
            }

            // The picker is shown and its DialogResult is read after it closes. Nothing changes
            // unless OK was pressed with at least one selection.
            dialog.DoSelectionControl(typeof(Group));

            if (dialog.DialogResult == DialogResult.OK && dialog.SelectedCount > 0)
            {
                try
                {
                    //Remove error comment
                    ApcErrorProvider.SetError(groupBoxHolidayLists,
                                               string.Empty);

                    // firstItem keeps the list item added for the first selection, so the view can
                    // scroll to it and select it afterwards.
                    ListViewItem firstItem = new ListViewItem();

                    int existingCount = listViewHolidayLists.Items.Count;

                    for (int x = 0; x < dialog.SelectedCount; x++)
                    {
                        // The view holds at most eight holiday lists. For example, with 6 already
                        // shown and 4 selected, x=0 and x=1 are added, and x=2 shows the max-list
                        // error and stops.
                        if (x + existingCount == 8)
                        {
                            ApcErrorProvider.SetError(groupBoxHolidayLists,
                                LanneDex.NextGen.Client.ClientComponents.Properties.Resources.apCMaxHolidayList);
                            break;
                        }

                        ListViewItem item = dialog[x];

                        LanneDex.CrossFire.Common.Core.ObjectKey objectKey = (LanneDex.CrossFire.Common.Core.ObjectKey)item.Tag;
                        // Keys with no values are skipped. Otherwise the key is used to load the
                        // Group from the server.
                        if (objectKey.Values.GetLength(0) > 0)
                        {
                            int holidayListID = (int)(objectKey.Values[0]);
                            IGroup holidayList = ClientServerConnection.Instance.FindObject(objectKey) as IGroup;

                            if (holidayList != null)
                            {
                                IDataServiceCollection holidayListMemberCollection = null;

                                try
                                {
                                    // The list's members are counted through GroupMember rows with
                                    // a matching GroupID. If the lookup fails, this selection is
                                    // skipped and nothing is added for it.
                                    holidayListMemberCollection = ClientServerConnection.Instance.FindCollection(typeof(GroupMember),
                                        "GroupID = ?", new object[] { holidayList.ObjectID }) as IDataServiceCollection;
                                }
                                catch (DataServiceException)
                                {
                                    continue;
                                }
                                if (holidayListMemberCollection != null)
                                {
                                    // _totalHolidays keeps a running count of holiday members over
                                    // all lists shown.
                                    _totalHolidays += holidayListMemberCollection.Count;
                                }

                                // If a list would push the total over MaximumHolidays, its count
                                // is taken back off and adding stops. For example, with a total of
                                // 20, a list of 10 and a maximum of 25, the total becomes 30, is
                                // restored to 20, and the error is shown.
                                if (_totalHolidays > MaximumHolidays)
                                {
                                    if (holidayListMemberCollection != null)
                                        _totalHolidays -= holidayListMemberCollection.Count;
                                    ApcErrorProvider.SetError(groupBoxHolidayLists,
                                        LanneDex.NextGen.Client.ClientComponents.Properties.Resources.apCMaxHolidays);
                                    break;
                                }

                                string[] itemText = new string[2];

                                // Name is required. A missing Description property raises
                                // ArgumentException, which is caught so the column is left empty.
                                itemText[0] = (string)holidayList.Property["Name"];
                                try
                                {
                                    itemText[1] = (string)holidayList.Property["Description"];
                                }
                                catch (ArgumentException)
                                {
                                    itemText[1] = String.Empty;
                                }

                                ListViewItem itemToAdd = new ListViewItem(itemText);
                                itemToAdd.Tag = holidayList;

                                //first item
                                if (x == 0)
                                {
                                    // Items.Add returns the item it added, and that item becomes
                                    // firstItem for the first selection.
                                    firstItem = listViewHolidayLists.Items.Add(itemToAdd);
                                }
                                else
                                {
                                    listViewHolidayLists.Items.Add(itemToAdd);
                                }

                                // A list added again is dropped from _removedHolidayList, so later
                                // pickers stop offering it through the OR term.
                                if (_removedHolidayList.Contains(holidayList))
                                {
                                    _removedHolidayList.Remove(holidayList);
                                }

                                //Make sure Controller Holiday List is added.
                                bool exists = false;
                                // An existing ControllerHolidayList link for this list, even one
                                // flagged for deletion, is kept and unflagged instead of creating
                                // a second link.
                                foreach (IDataServiceObject dataServiceObject in _controller.Container)
                                {
                                    if (dataServiceObject is ControllerHolidayList)
                                    {
                                        ControllerHolidayList controllerHolidayList = dataServiceObject as ControllerHolidayList;

                                        if (controllerHolidayList.HolidayListID == holidayList.ObjectID)
                                        {
                                            dataServiceObject.MarkForDeletion = false;
                                            exists = true;
                                        }
                                    }
                                }

                                if (!exists)
                                {
                                    // A new link is created only when none exists. ControllerID is
                                    // set only when the controller is not New; otherwise it is
                                    // left as created.
                                    ControllerHolidayList holidayListToAdd = ClientServerConnection.Instance.CreateObject(typeof(ControllerHolidayList)) as ControllerHolidayList;
                                    holidayListToAdd.HolidayListID = holidayList.ObjectID;
                                    if (_controller.State != ObjectState.New)
                                    {
                                        holidayListToAdd.ControllerID = _controller.ObjectID;
                                    }
                                    holidayListToAdd.ControllerClassType = typeof(ApcController).FullName;

                                    // The link name is the controller name followed by the holiday
                                    // list name. If the controller has no name yet, the
                                    // ApcController resource text is used instead.
                                    if (string.IsNullOrEmpty(_controller.Name))
                                    {
                                        holidayListToAdd.Name = Properties.Resources.ApcController + " " + holidayList.Name;
                                    }
                                    else
                                    {
                                        holidayListToAdd.Name = _controller.Name + " " + holidayList.Name;
                                    }

                                    // The description joins the controller name and list
                                    // description with no separator.
                                    holidayListToAdd.Description = _controller.Name + holidayList.Description;

                                    _controller.Container.Add(holidayListToAdd);
                                }
                            }
                        }
                    }

                    // Old selections are cleared so that only the first newly added item ends up
                    // selected and scrolled to the top.
                    foreach (ListViewItem item in listViewHolidayLists.SelectedItems)
                    {
                        item.Selected = false;
                    }

                    listViewHolidayLists.Select();
                    listViewHolidayLists.Focus();
                    listViewHolidayLists.TopItem = firstItem;
                    listViewHolidayLists.Items[firstItem.Index].Selected = true;

                    // The Add button stays enabled while fewer than eight lists are shown. The
                    // Remove button is enabled whenever at least one list is shown.
                    if (listViewHolidayLists.Items.Count < 8)
                    {
                        toolStripAddButton.Enabled = true;
                    }
                    else
                    {
                        toolStripAddButton.Enabled = false;
                    }
                    if (listViewHolidayLists.Items.Count > 0)
                    {
                        toolStripRemoveButton.Enabled = true;
                    }
                    else
                    {
                        toolStripRemoveButton.Enabled = false;
                    }

                }
                catch (ArgumentException)
                {

                }
                catch (DataServiceException)
                {

                }
            }
        }

        /// <summary>
        /// Event for when remove button clicked to remove holiday lists
        /// </summary>
        /// <param name="sender">Sender that has fired the event</param>
        /// <param name="e">Event arguments</param>
        private void toolStripRemoveButton_Click(object sender, EventArgs e)
        {
            // index holds the position of the last removed item. After the loop it chooses which
            // remaining item to select.
            int index = 0;

            //Remove error comment
            ApcErrorProvider.SetError(groupBoxHolidayLists,
                                        string.Empty);

            foreach (ListViewItem item in listViewHolidayLists.SelectedItems)
            {

                IGroup holidayList = item.Tag as IGroup;

                if (holidayList != null)
                {
                    // Only lists with a positive ObjectID are remembered in _removedHolidayList,
                    // which the Add picker uses to offer them again.
                    if (holidayList.ObjectID > 0)
                    {
                        _removedHolidayList.Add(holidayList);
                    }

                    // The position is read before Remove, because after removal the item no longer
                    // has an index in the view.
                    index = item.Index;
                    item.Remove();

                    IDataServiceCollection holidayListMemberCollection = null;

                    try
                    {
                        // The member count is looked up again so it can be subtracted from
                        // _totalHolidays. A failed lookup skips the rest of the work for this
                        // item.
                        holidayListMemberCollection = ClientServerConnection.Instance.FindCollection(typeof(GroupMember),
                            "GroupID = ?", new object[] { holidayList.ObjectID }) as IDataServiceCollection;
                    }
                    catch (DataServiceException)
                    {
                        continue;
                    }
                    if (holidayListMemberCollection != null)
                    {
                        _totalHolidays -= holidayListMemberCollection.Count;

                        // The total is clamped at zero, so it never goes negative.
                        if (_totalHolidays < 0)
                        {
                            _totalHolidays = 0;
                        }
                    }

                    //Mark this controller holiday list object for deletion.
                    foreach (IDataServiceObject dataServiceObject in _controller.Container)
                    {
                        // Matching controller links are flagged for deletion rather than taken out
                        // of the container, so adding the same list again can unflag them.
                        if (dataServiceObject is ControllerHolidayList)
                        {
                            ControllerHolidayList controllerHolidayList = dataServiceObject as ControllerHolidayList;

                            if (controllerHolidayList.HolidayListID == holidayList.ObjectID)
                            {
                                dataServiceObject.MarkForDeletion = true;
                            }
                        }
                    }



                }
            }

            listViewHolidayLists.Focus();
            listViewHolidayLists.Select();
            if (listViewHolidayLists.Items.Count > 0)
            {

                // The item just above the last removed one is selected. For example, removing the
                // item at index 3 selects index 2, and removing index 0 selects the new first
                // item.
                if (index - 1 >= 0)
                {
                    listViewHolidayLists.TopItem = listViewHolidayLists.Items[index - 1];
                    listViewHolidayLists.Items[index - 1].Selected = true;
                }
                else
                {
                    listViewHolidayLists.TopItem = listViewHolidayLists.Items[0];
                    listViewHolidayLists.Items[0].Selected = true;
                }
                toolStripRemoveButton.Enabled = true;
            }
            else
            {
                toolStripRemoveButton.Enabled = false;
            }
            // Removing items always brings the count below eight unless nothing was removed, so
            // the Add button is normally enabled again here.
            if (listViewHolidayLists.Items.Count < 8)
            {
                toolStripAddButton.Enabled = true;
            }
            else
            {
                toolStripAddButton.Enabled = false;
            }
        }

        #endregion

        #region Tabs

        /// <summary>
        /// Clears the selection on read-only reader rows, then lets ApcUtilities decide which rows
        /// to disable for readers reached through star couplers.
        /// </summary>
        private void tabPageReaders_Enter(object sender, EventArgs e)
        {
            for (int x = 0; x < dataGridViewReaders.Rows.Count; x++)
            {
                if (dataGridViewReaders.Rows[x].ReadOnly)
                {
                    ApcUtilities.SetRowSelection(dataGridViewReaders.Rows[x], false);
                }
            }

            // The walk goes from the controller's children to each ApcAddOnBoard, then to each
            // board child of the three star coupler types. Every child of those couplers is
            // checked against dataGridViewReaders only, not the right-hand reader grid.
            foreach (var controllerChild in _controller.Container)
            {
                if (controllerChild is ApcAddOnBoard)
                {
                    ApcAddOnBoard board = controllerChild as ApcAddOnBoard;

                    foreach (var boardChild in board.Container)
                    {
                        if (boardChild is ApcStarCouplerStar)
                        {
                            ApcStarCouplerStar starboard = boardChild as ApcStarCouplerStar;

                            foreach (var couplerChild in starboard.Container)
                            {
                                ApcUtilities.CheckReaderAndDisableDataGridViewRow(couplerChild, dataGridViewReaders);
                            }
                        }
                        else if (boardChild is ApcStarCouplerMiniStar)
                        {
                            ApcStarCouplerMiniStar miniboard = boardChild as ApcStarCouplerMiniStar;

                            foreach (var couplerChild in miniboard.Container)
                            {
                                ApcUtilities.CheckReaderAndDisableDataGridViewRow(couplerChild, dataGridViewReaders);
                            }
                        }
                        else if (boardChild is ApcStarCouplerWPSC)
                        {
                            ApcStarCouplerWPSC wpscboard = boardChild as ApcStarCouplerWPSC;

                            foreach (var couplerChild in wpscboard.Container)
                            {
                                ApcUtilities.CheckReaderAndDisableDataGridViewRow(couplerChild, dataGridViewReaders);
                            }
                        }
                    }
                }
            }

        }

        #endregion

        #region Disposer

        /// <summary>
        /// The Validated handler is unhooked from nameTextBox whenever Dispose runs. The designer
        /// components are disposed only when disposing is true, and the base class is then called
        /// in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (nameTextBox != null)
            {
                nameTextBox.Validated -= ApcControllerNameChanged;
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            //Dispose of base class call
            base.Dispose(disposing);
        }

        #endregion

    }
}
