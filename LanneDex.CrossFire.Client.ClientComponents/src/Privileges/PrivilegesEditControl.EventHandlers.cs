
/*
 * Handles the user actions of the privilege editing control: adding and removing exception
 * objects, switching tabs, cycling permission grids between No Access, All but and All, keeping
 * priority text boxes and track bars in step, and checking message types, clients and partitions.
 * Each handler changes both the on-screen controls and the permission data held by
 * _privilegeManager or _thisPrivilege, then refreshes the views through LoadExceptionsGridView,
 * UpdateExceptionListCounts, EnableExceptionMenuButtons or ShowPartitionsTabPage. Most tabs fill
 * their content only on the first visit, tracked in _visitedTab. Permission grids keep row 0 for
 * No Access, row 1 for All but and the later rows for single permissions, with the edited
 * PermissionSpecifier in the grid's Tag.
 */
namespace LanneDex.CrossFire.Client.ClientComponents.Privileges
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Client.ClientComponents.Groups;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.NextGen.Common;
    using TORLEVO.Enterprise.Common.Services;
    using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;

    public partial class PrivilegesEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// Opens a multi-select dialog for the class of the component chosen in treeViewExceptions.
        /// For each picked object not already listed, it registers an exception permission
        /// specifier with _privilegeManager and adds a row to listViewExceptionObjects. It then
        /// selects and scrolls the list, reloads the exceptions grid and updates the counts.
        /// </summary>
        private void addToolStripButton_Click(object sender, EventArgs e)
        {
            // Get the current node, this will tell us what we are wanting to edit
            ClientComponentBase _thisComponent = treeViewExceptions.SelectedNode.Tag as ClientComponentBase;
            // Only nodes tagged with a ClientComponentBase can take exceptions; group headings and
            // other nodes leave the handler without doing anything.
            if (_thisComponent == null)
            {
                return;
            }

            SelectionControl selectionControl = new SelectionControl();
            if (selectionControl == null)
            {
                return;
            }
            // The dialog starts with groups shown and the group button on. The attribute check
            // below can turn both off.
            selectionControl.FormHelpProvider = this.PrivilegesHelpProvider;
            selectionControl.DialogType = SelectionControlType.SelectionControl;
            selectionControl.MultiSelect = true;
            selectionControl.GroupsShown = true;
            selectionControl.EnableGroupButton = true;
            selectionControl.EnableObjectsButton = false;
            selectionControl.EnableToolbar = true;

            // Only the attribute declared directly on the class counts, because inherit is false.
            // A class without the attribute keeps groups enabled.
            ConfigurableClassAttribute conAttr = _thisComponent.ObjectClass.GetCustomAttributes(typeof(ConfigurableClassAttribute), false).FirstOrDefault() as ConfigurableClassAttribute;
            if (conAttr != null && !conAttr.IsGroupable)
            {
                selectionControl.GroupsShown = false;
                selectionControl.EnableGroupButton = false;
            }

            // Checks to see if object is partitioned and sets the where clause accordingly 
            if (_thisComponent.ObjectClass.GetProperty("PartitionID") != null)
            {
                // Restricts the choices to objects in the same partition as the privilege being
                // edited; for example, with PartitionID 3 the filter reads "PartitionID = 3".
                selectionControl.WhereClause = "PartitionID = " + _thisPrivilege.PartitionID;
            }

            // The type is looked up by name and may be absent, in which case no extra filter is
            // added.
            Type type = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.CCureSystemVariables"];
            if (type != null)
            {
                if (_thisComponent.ObjectClass == type)
                {
                    // When the partition filter is already set, the reserved-variable condition is
                    // joined to it with "and" so both conditions apply.
                    if (selectionControl.WhereClause.Length > 0)
                    {
                        selectionControl.WhereClause += " and ";
                    }
                    selectionControl.WhereClause += " VariableType != 'SystemVariableReserved'";
                }
            }

            // Shows the dialog; the results are read from DialogResult, SelectedCount and the
            // indexer once it returns.
            selectionControl.DoSelectionControl(_thisComponent.ObjectClass);
            if (selectionControl.DialogResult == DialogResult.OK && selectionControl.SelectedCount > 0)
            {
                // Collects the ObjectKeys already shown in the exception list, so that objects
                // already present are skipped and not added twice.
                Hashtable currentExceptionsHashtable = new Hashtable();
                foreach (ListViewItem listItem in listViewExceptionObjects.Items)
                {
                    if (listItem.Tag != null)
                    {
                        currentExceptionsHashtable.Add(listItem.Tag, listItem);
                    }
                }

                try
                {
                    // Starts as a detached placeholder item; it is replaced when an object is
                    // added to the list, and is the item that the list scrolls to afterwards.
                    ListViewItem firstAddedItem = new ListViewItem();
                    for (int index = 0; index < selectionControl.SelectedCount; index++)
                    {
                        ListViewItem selected = selectionControl[index];
                        if (selected.Tag != null)
                        {
                            // Items in the selection dialog carry their ObjectKey in Tag. The cast
                            // throws if Tag holds another type.
                            ObjectKey objectKey = (ObjectKey)selected.Tag;

                            bool adding = true;
                            if (objectKey.Values.GetLength(0) > 0)
                            {
                                // The first key value is passed to AddPermissionSpecifier as the
                                // panel id.
                                int panelId = (int)objectKey.Values[0];

                                if (!currentExceptionsHashtable.ContainsKey(objectKey))
                                {
                                    // Verify that we aren't going to attempt to add two permission specifiers
                                    // that have the same guid.  This will result in a validation failure upon
                                    // saving privileges.
                                    IDataServiceObject selectedObject = (IDataServiceObject)ClientServerConnection.Instance.FindObject(objectKey, false);
                                    // A specifier is created only when none exists yet for this
                                    // component's type name and key and when the server returns
                                    // the object. The list row is still shown for an existing
                                    // specifier.
                                    if (!_privilegeManager.DoesExceptionPermissionSpecifierExist(_thisComponent.GetType().ToString(), objectKey) && selectedObject != null)
                                    {
                                        if (_thisComponent is GroupsClientComponent)
                                        {
                                            // For the groups component the last argument is always
                                            // false; for other components it is true only when the
                                            // chosen object is a Group.
                                            _privilegeManager.AddPermissionSpecifier(_thisComponent, panelId, selectedObject.ObjectKey.Guid, false);
                                        }
                                        else
                                        {
                                            _privilegeManager.AddPermissionSpecifier(_thisComponent, panelId, selectedObject.ObjectKey.Guid, selectedObject is Group);
                                        }
                                    }

                                    // Take it off the original list box
                                    selected.Remove();

                                    if (selectedObject != null)
                                    {
                                        // And add it to the selected list box
                                        string[] itemStrings = new string[2];
                                        itemStrings[0] = (string)selectedObject.Property["Name"];
                                        try
                                        {
                                            // An ArgumentException raised while reading
                                            // Description leaves the second column empty rather
                                            // than stopping the add.
                                            itemStrings[1] = (string)selectedObject.Property["Description"];
                                        }
                                        catch (ArgumentException)
                                        {
                                            itemStrings[1] = string.Empty;
                                        }

                                        ListViewItem lvItem = new ListViewItem(itemStrings);
                                        // The ObjectKey in Tag is what the duplicate check above
                                        // and removeToolStripButton_Click read back later.
                                        lvItem.Tag = objectKey;

                                        if (adding == true)
                                        {
                                            firstAddedItem = listViewExceptionObjects.Items.Add(lvItem);
                                            adding = false;
                                        }
                                        else
                                        {
                                            listViewExceptionObjects.Items.Add(lvItem);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Clears the old selection so that only the item chosen below is selected
                    // afterwards.
                    foreach (ListViewItem item in listViewExceptionObjects.SelectedItems)
                    {
                        item.Selected = false;
                    }

                    listViewExceptionObjects.Select();
                    listViewExceptionObjects.Focus();
                    listViewExceptionObjects.TopItem = firstAddedItem;
                    // An item at index 0 and the detached placeholder, whose Index is -1, both
                    // lead to selecting the first row of the list.
                    if (firstAddedItem.Index > 0)
                    {
                        listViewExceptionObjects.Items[firstAddedItem.Index].Selected = true;
                    }
                    else
                    {
                        listViewExceptionObjects.Items[0].Selected = true;
                    }

                    // The grid and counts are reloaded only after the list is final, so they
                    // reflect every added object.
                    LoadExceptionsGridView();
                    UpdateExceptionListCounts();
                }
                catch (ArgumentException aex)
                {
                    // On a bad argument or a data service failure the error is reported and the
                    // hosting form is closed, dropping the rest of the add.
                    HandleException(aex);
                    FindForm().Close();
                }
                catch (DataServiceException dse)
                {
                    HandleException(dse);
                    FindForm().Close();
                }
                // Runs after a successful add or a handled error, so the remove and select buttons
                // match the list's new item count.
                EnableExceptionMenuButtons();
            }
            if (selectionControl != null)
            {
                // The dialog is disposed whether or not the user confirmed, so no dialog resources
                // are kept after the handler ends.
                selectionControl.Dispose();
            }
        }

        /// <summary>
        /// Removes every selected row from listViewExceptionObjects and deletes the matching
        /// exception specifier from _privilegeManager. Afterwards it selects the row just above the
        /// lowest one removed and refreshes the buttons, grid and counts.
        /// </summary>
        private void removeToolStripButton_Click(object sender, EventArgs e)
        {
            // Get the current node, this will tell us what we are wanting to edit
            ClientComponentBase _thisComponent = treeViewExceptions.SelectedNode.Tag as ClientComponentBase;
            if (_thisComponent == null)
            {
                return;
            }

            // prevent updates until we are done to improve performance
            listViewExceptionObjects.SelectedIndexChanged -= new EventHandler(listViewExceptionObjects_SelectedIndexChanged);
            // Both handlers are detached so that each removal does not reload the grid; they are
            // attached again at the end in the reverse order.
            listViewExceptionObjects.Resize -= new EventHandler(listViewExceptionObjects_Resize);

            int selectedItem = 0;
            // Walking from the last index down keeps the indexes of rows not yet visited valid
            // while rows are removed.
            for (int index = (listViewExceptionObjects.Items.Count - 1); index >= 0; index--)
            {
                if (listViewExceptionObjects.Items[index].Selected == true)
                {
                    ListViewItem selected = listViewExceptionObjects.Items[index];
                    if (selected.Tag != null)
                    {
                        ObjectKey objectKey = (ObjectKey)selected.Tag;

                        if (objectKey.Values.GetLength(0) > 0)
                        {
                            // A list row may have no specifier behind it, for example when the add
                            // found one already present; then only the row is removed.
                            if (_privilegeManager.DoesExceptionPermissionSpecifierExist(_thisComponent.GetType().ToString(), objectKey))
                            {
                                IPermissionSpecifier existingExceptionPermissionSpecifier = _privilegeManager.GetExceptionPermissionSpecifier(_thisComponent.GetType().ToString(), objectKey);
                                if (existingExceptionPermissionSpecifier != null)
                                {
                                    // The specifier is marked for deletion before it is handed to
                                    // RemoveExceptionPermissionSpecifier.
                                    existingExceptionPermissionSpecifier.MarkForDeletion = true;
                                }

                                _privilegeManager.RemoveExceptionPermissionSpecifier(existingExceptionPermissionSpecifier);
                            }

                            // Because the loop runs downwards, this ends holding the lowest
                            // removed index. Removing rows 5 and 3 of 7 leaves 3, so row 2 is
                            // selected below.
                            selectedItem = selected.Index;
                            listViewExceptionObjects.Items.Remove(selected);
                        }
                    }
                }
            }

            listViewExceptionObjects.Focus();
            listViewExceptionObjects.Select();

            if (listViewExceptionObjects.Items.Count > 0)
            {
                // When the lowest removed row was the first one, there is no row above it, so
                // selection falls back to row 0.
                if ((selectedItem - 1) >= 0)
                {
                    listViewExceptionObjects.TopItem = listViewExceptionObjects.Items[selectedItem - 1];
                    listViewExceptionObjects.Items[selectedItem - 1].Selected = true;
                }
                else
                {
                    listViewExceptionObjects.TopItem = listViewExceptionObjects.Items[0];
                    listViewExceptionObjects.Items[0].Selected = true;
                }
            }

            // Remake the context menus
            EnableExceptionMenuButtons();

            // The grid reload runs while SelectedIndexChanged is still detached, so it happens
            // once for the whole removal.
            LoadExceptionsGridView();
            UpdateExceptionListCounts();

            // allow updates
            listViewExceptionObjects.Resize += new EventHandler(listViewExceptionObjects_Resize);
            listViewExceptionObjects.SelectedIndexChanged += new EventHandler(listViewExceptionObjects_SelectedIndexChanged);
        }

        /// <summary>
        /// Enables the remove, Select All and Select Selected buttons only while the exception list
        /// has at least one row, and disables them when it is empty.
        /// </summary>
        void EnableExceptionMenuButtons()
        {
            if (listViewExceptionObjects.Items.Count > 0)
            {
                // Enable the remove menu
                toolStripRemoveButton.Enabled = true;

                // Enable the 'Select All' menu
                toolStripDropDownButtonAllExObj.Enabled = true;

                // Enable the 'Select Selected' menu
                toolStripDropDownButtonSelectedExObj.Enabled = true;
            }
            else
            {
                // Disable the remove menu
                toolStripRemoveButton.Enabled = false;

                // Disable the 'Select All' menu
                toolStripDropDownButtonAllExObj.Enabled = false;

                // Disable the 'Select Selected' menu
                toolStripDropDownButtonSelectedExObj.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the defaults grid for the chosen node, then records the node's path so the
        /// position in the tree is kept.
        /// </summary>
        private void treeViewDefaults_AfterSelect(object sender, TreeViewEventArgs e)
        {
            LoadGridView(ref dataGridViewDefaults, e.Node, new ObjectKey(this.GetType(), int.MinValue));
            GetNodeIndexes(e.Node);
        }

        /// <summary>
        /// Gets the Indexes for the selected item in the TreeView
        /// Each Index contains the position in the tree grouping
        /// </summary>
        /// <param name="node">What Node have we selected</param>
        private void GetNodeIndexes(TreeNode node)
        {
            // Writes the path from the root to the node into _treeIndexes, one child index per
            // level, and sets _indexLevel to the depth. The local array has four slots, so a node
            // more than four levels deep would overflow it.
            int indexCount = 0;
            int[] localIndexes = new int[4];

            localIndexes[indexCount++] = node.Index;

            TreeNode loadNode = node.Parent;     
            while (loadNode != null)
            {
                // Climbs toward the root, so localIndexes is filled from the node upward.
                localIndexes[indexCount++] = loadNode.Index;
                loadNode = loadNode.Parent;
            }

            int offset = 0;
            // Reverses the order so that _treeIndexes starts at the root: a node at index 2 under
            // a parent at index 0 under a root at index 1 gives localIndexes 2,0,1 and
            // _treeIndexes 1,0,2 with _indexLevel 3.
            for (int index = indexCount - 1; index >= 0; index--)
            {
                _treeIndexes[offset++] = localIndexes[index];
            }

            _indexLevel = offset;
        }

        private void treeViewSystemTools_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Unlike the defaults and exceptions trees, this selection does not record the node
            // path.
            LoadGridView(ref dataGridViewSystemTools, e.Node, new ObjectKey(this.GetType(), int.MinValue));
        }

        private void treeViewExceptions_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Refills the exception object list for the chosen component and records the node
            // path.
            LoadExceptionsListView(e.Node);
            GetNodeIndexes(e.Node);
        }

        /// <summary>
        /// Fills each tab the first time it is shown, setting its _visitedTab flag first so later
        /// visits skip the load. The defaults tab always refreshes its selected node, and the
        /// exceptions tab refreshes its node on every visit after the first.
        /// </summary>
        private void tabControlPrivs_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch ((PRIVILEGE_CONTROL_TABS)this.tabControlPrivs.SelectedIndex)
            {
                case PRIVILEGE_CONTROL_TABS.DEFAULTS_TAB:
                    {
                        // update the things that may have changed and just need a refresh,
                        // example, an item could have been selected, then deleted from another
                        // privilege control.

                        UpdateSelectedNode(treeViewDefaults);
                        break;
                    }
                case PRIVILEGE_CONTROL_TABS.PARTITIONS_TAB:
                    {
                        if (!_visitedTab[(int)PRIVILEGE_CONTROL_TABS.PARTITIONS_TAB])
                        {
                            _visitedTab[(int)PRIVILEGE_CONTROL_TABS.PARTITIONS_TAB] = true;
                            this.ShowPartitionsTabPage();
                        }
                        break;
                    }
                case PRIVILEGE_CONTROL_TABS.OPERATOR_TAB:
                    {
                        if (!_visitedTab[(int)PRIVILEGE_CONTROL_TABS.OPERATOR_TAB])
                        {
                            _visitedTab[(int)PRIVILEGE_CONTROL_TABS.OPERATOR_TAB] = true;
                            this.ShowAllOperators();
                        }
                        break;
                    }
                case PRIVILEGE_CONTROL_TABS.EXCEPTIONS_TAB:
                    {
                        if (!_visitedTab[(int)PRIVILEGE_CONTROL_TABS.EXCEPTIONS_TAB])
                        {
                            _visitedTab[(int)PRIVILEGE_CONTROL_TABS.EXCEPTIONS_TAB] = true;

                            // The first exceptions load shows a wait cursor and restores the
                            // default cursor after ShowExceptionsTabPage returns.
                            Cursor.Current = Cursors.WaitCursor;

                            this.ShowExceptionsTabPage();

                            Cursor.Current = Cursors.Default;
                        }
                        else
                        {
                            UpdateSelectedNode(treeViewExceptions);
                        }
                        break;
                    }
                case PRIVILEGE_CONTROL_TABS.SYSTEM_TOOLS_TAB:
                    {
                        if (!_visitedTab[(int)PRIVILEGE_CONTROL_TABS.SYSTEM_TOOLS_TAB])
                        {
                            _visitedTab[(int)PRIVILEGE_CONTROL_TABS.SYSTEM_TOOLS_TAB] = true;
                            this.ShowSystemToolsTabPage();
                        }
                        break;
                    }
                case PRIVILEGE_CONTROL_TABS.VIEWABLE_MESSAGES_TAB:
                    {
                        if (!_visitedTab[(int)PRIVILEGE_CONTROL_TABS.VIEWABLE_MESSAGES_TAB])
                        {
                            _visitedTab[(int)PRIVILEGE_CONTROL_TABS.VIEWABLE_MESSAGES_TAB] = true;
                            this.LoadViewableMessagesTabPage();
                        }
                        break;
                    }
                case PRIVILEGE_CONTROL_TABS.MANUAL_ACTIONS_TAB:
                    {
                        if (!_visitedTab[(int)PRIVILEGE_CONTROL_TABS.MANUAL_ACTIONS_TAB])
                        {
                            _visitedTab[(int)PRIVILEGE_CONTROL_TABS.MANUAL_ACTIONS_TAB] = true;

                            // Only load the template values if this privilege has an active template.
                            if (_thisPrivilege.State != ObjectState.New &&
                                _thisPrivilege.ActiveTemplateID > int.MinValue)
                            {
                                // Setting these texts raises the TextChanged handlers below, which
                                // also write the template priorities into _thisPrivilege and move
                                // the track bars.
                                textBoxDefaultPriority.Text = _templateDefaultPriority.ToString();
                                textBoxMaximumPriority.Text = _templateMaximumPriority.ToString();
                                // ControlChanged is cleared after the text is set, so the values
                                // loaded from the template are left with the flag off.
                                textBoxMaximumPriority.ControlChanged = false;
                                textBoxDefaultPriority.ControlChanged = false;
                                checkBoxReqManActChall.Checked = _templateManualActionChallenge;
                            }
                        }
                        break;
                    }
                case PRIVILEGE_CONTROL_TABS.CLIENTS_TAB:
                    {
                        if (!_visitedTab[(int)PRIVILEGE_CONTROL_TABS.CLIENTS_TAB])
                        {
                            _visitedTab[(int)PRIVILEGE_CONTROL_TABS.CLIENTS_TAB] = true;
                            this.LoadClientsTabPage();
                        }
                        break;
                    }

                case PRIVILEGE_CONTROL_TABS.ACTIVE_TEMPLATE_TAB:
                    {
                        if (!_visitedTab[(int)PRIVILEGE_CONTROL_TABS.ACTIVE_TEMPLATE_TAB])
                        {
                            _visitedTab[(int)PRIVILEGE_CONTROL_TABS.ACTIVE_TEMPLATE_TAB] = true;
                            this.ShowActiveTemplateInformation();
                        }
                        break;
                    }
            }
        }
        

        /// <summary>
        /// With more than one exception object selected, the grid gets a 3D border and the group
        /// box title gets a suffix, showing that edits apply to all of them. With one or none
        /// selected, both go back to their normal state.
        /// </summary>
        private void listViewExceptionObjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewExceptionObjects.SelectedItems.Count > 1)
            {
                // Change the dataGridViewExceptions border style here to indicate that we are editing
                // multiple exception objects.  Change it back to the normal style, which is 
                // FixedSingle, when only a single item is selected.
                dataGridViewExceptions.BorderStyle = BorderStyle.Fixed3D;

                // The Contains check keeps the suffix from being appended again on each further
                // selection change.
                if (!this.groupBoxExceptionPermission.Text.Contains(Properties.Resources.ChangeAllSelectedObjects))
                {
                    this.groupBoxExceptionPermission.Text += (Properties.Resources.ChangeAllSelectedObjects);
                }
            }
            else
            {
                // We are only selecting a single object.
                dataGridViewExceptions.BorderStyle = BorderStyle.FixedSingle;

                this.groupBoxExceptionPermission.Text = _initialExceptionPermissionGroupBoxText;
            }

            // The grid is reloaded on every selection change so it shows the permissions of the
            // current selection.
            LoadExceptionsGridView();
        }

        /// <summary>
        /// Cycles the visible permission grid through three states: No Access becomes All but, All
        /// but becomes All, and anything else becomes No Access. It updates both the check cells in
        /// column 1 and the PermissionSpecifier in the grid's Tag.
        /// </summary>
        private void AllBut_Click(object sender, EventArgs e)
        {
            // Check to make sure we have permission columns enabled.
            DataGridView dgView = this.VisibleGridView();
            // A grid with only the No Access and All but rows has no single permissions to act on.
            if (dgView.Rows.Count <= 2)
            {
                return;
            }

            // Detached so that the cells set below do not run dgView_CellValueChanged; it is
            // attached again after RefreshEdit.
            dgView.CellValueChanged -= new DataGridViewCellEventHandler(dgView_CellValueChanged);
            // Column 1 cells hold bools; row 0 is read as No Access and row 1 as All but.
            if ((bool)dgView.Rows[0].Cells[1].Value)
            {
                // No Access selected, convert to All but.
                for (int i = 0; i < dgView.Rows.Count; i++)
                {
                    dgView.Rows[i].Cells[1].Value = false;
                }

                dgView.Rows[1].Cells[1].Value = true;
                PermissionSpecifier pSpec = (PermissionSpecifier)dgView.Tag;
                if (pSpec != null)
                {
                    // All but clears every grant bit and calls SetReadOnly on the specifier.
                    pSpec.Grant = 0L;
                    pSpec.SetReadOnly();
                }
            }
            else
                if ((bool)dgView.Rows[1].Cells[1].Value)
                {
                    // All but selected, convert to All.
                    PermissionSpecifier pSpec = (PermissionSpecifier)dgView.Tag;
                    long grant = 0L;
                    // Sets one bit per permission row, using the row index as the bit: with 5
                    // rows, bits 2, 3 and 4 give 4 + 8 + 16 = 28.
                    for (int i = 2; i < dgView.Rows.Count; i++)
                    {
                        grant |= 1L << i;
                        dgView.Rows[i].Cells[1].Value = true;
                    }

                    dgView.Rows[0].Cells[1].Value = false;
                    dgView.Rows[1].Cells[1].Value = false;
                    if (pSpec != null)
                    {
                        pSpec.Grant = grant;
                    }
                }
                else
                {
                    // All selected, convert to No Access
                    for (int i = 0; i < dgView.Rows.Count; i++)
                    {
                        dgView.Rows[i].Cells[1].Value = false;
                    }

                    dgView.Rows[0].Cells[1].Value = true;
                    PermissionSpecifier pSpec = (PermissionSpecifier)dgView.Tag;
                    if (pSpec != null)
                    {
                        pSpec.Grant = 0L;
                        // No Access clears the grant and calls SetNoAccess on the specifier.
                        pSpec.SetNoAccess();
                    }
                }

            dgView.RefreshEdit();
            dgView.CellValueChanged += new DataGridViewCellEventHandler(dgView_CellValueChanged);
        }

        /// <summary>
        /// Toggles between the All and All but states; No Access is not a possible state
        /// on this dialog, so we just move to and from All and All but.
        /// </summary>
        /// <param name="sender">Object that was sent to this method.</param>
        /// <param name="e">Event information.</param>
        private void AllBut_ClickExcludeNoAccess(object sender, EventArgs e)
        {
            // Check to make sure we have permission columns enabled.
            DataGridView dgView = this.VisibleGridView();
            // Same guard as AllBut_Click: without single permission rows there is nothing to
            // toggle.
            if (dgView.Rows.Count <= 2)
            {
                return;
            }

            dgView.CellValueChanged -= new DataGridViewCellEventHandler(dgView_CellValueChanged);
            // A checked All but row means switching to All. Any other state, including a checked
            // No Access row, switches to All but.
            if ((bool)dgView.Rows[1].Cells[1].Value)
            {
                // All but selected, convert to All.
                PermissionSpecifier pSpec = (PermissionSpecifier)dgView.Tag;
                long grant = 0L;
                for (int i = 2; i < dgView.Rows.Count; i++)
                {
                    // Same bit layout as AllBut_Click: the bit number equals the row index,
                    // starting at 2.
                    grant |= 1L << i;
                    dgView.Rows[i].Cells[1].Value = true;
                }

                dgView.Rows[0].Cells[1].Value = false;
                dgView.Rows[1].Cells[1].Value = false;
                if (pSpec != null)
                {
                    pSpec.Grant = grant;
                }
            }
            else
            {
                // All selected, convert to All but
                for (int i = 0; i < dgView.Rows.Count; i++)
                {
                    dgView.Rows[i].Cells[1].Value = false;
                }

                dgView.Rows[1].Cells[1].Value = true;
                PermissionSpecifier pSpec = (PermissionSpecifier)dgView.Tag;
                if (pSpec != null)
                {
                    pSpec.Grant = 0L;
                    pSpec.SetReadOnly();
                }
            }

            dgView.RefreshEdit();
            dgView.CellValueChanged += new DataGridViewCellEventHandler(dgView_CellValueChanged);
        }

        /// <summary>
        /// Get the DataGridView that is currently visible.
        /// </summary>
        /// <returns>DataGridView that is currently visible.</returns>
        private DataGridView VisibleGridView()
        {
            // Checks the defaults grid first, then the exceptions grid. When neither is visible
            // the system tools grid is returned without checking that it is visible.
            DataGridView dgView;
            if (this.dataGridViewDefaults.Visible)
            {
                dgView = this.dataGridViewDefaults;
            }
            else
                if (this.dataGridViewExceptions.Visible)
                {
                    dgView = this.dataGridViewExceptions;
                }
                else
                {
                    dgView = this.dataGridViewSystemTools;
                }

            return dgView;
        }

        private void trackBarDefaultPriority_Scroll(object sender, EventArgs e)
        {
            // Moving the track bar writes its value into the text box, which raises
            // textBoxDefaultPriority_TextChanged and stores the value in the privilege.
            textBoxDefaultPriority.Text = trackBarDefaultPriority.Value.ToString(CultureInfo.CurrentCulture.NumberFormat);
        }

        private void textBoxDefaultPriority_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (string.IsNullOrEmpty(textBoxDefaultPriority.Text))
            {
                return;
            }

            // Parsing uses the current culture; text that is not an integer makes int.Parse throw.
            value = int.Parse(textBoxDefaultPriority.Text, null);
            if (value > trackBarDefaultPriority.Maximum)
            {
                // Out-of-range input is clamped and written back; rewriting Text raises this
                // handler again with the clamped value. With a maximum of 100, typing 150 shows
                // 100 and stores 100.
                value = trackBarDefaultPriority.Maximum;
                textBoxDefaultPriority.Text = value.ToString(CultureInfo.CurrentCulture.NumberFormat);
            }

            if (value < trackBarDefaultPriority.Minimum)
            {
                value = trackBarDefaultPriority.Minimum;
                textBoxDefaultPriority.Text = value.ToString(CultureInfo.CurrentCulture.NumberFormat);
            }

            if (value != int.MinValue)
            {
                this.trackBarDefaultPriority.Value = value;
            }

            // The privilege always receives the clamped value, whether it came from the track bar
            // or from typing.
            this._thisPrivilege.ManualActionsDefaultPriority = value;
        }

        private void trackBarMaximumPriority_Scroll(object sender, EventArgs e)
        {
            // Same link as the default priority: the text box change carries the value into the
            // privilege.
            textBoxMaximumPriority.Text = trackBarMaximumPriority.Value.ToString(CultureInfo.CurrentCulture.NumberFormat);
        }

        private void textBoxMaximumPriority_TextChanged(object sender, EventArgs e)
        {
            int value;
            if (string.IsNullOrEmpty(textBoxMaximumPriority.Text))
            {
                return;
            }

            // As for the default priority, a non-integer text makes int.Parse throw and
            // out-of-range values are clamped to the track bar's range.
            value = int.Parse(textBoxMaximumPriority.Text, null);
            if (value > trackBarMaximumPriority.Maximum)
            {
                value = trackBarMaximumPriority.Maximum;
                textBoxMaximumPriority.Text = value.ToString(CultureInfo.CurrentCulture.NumberFormat);
            }

            if (value < trackBarMaximumPriority.Minimum)
            {
                value = trackBarMaximumPriority.Minimum;
                textBoxMaximumPriority.Text = value.ToString(CultureInfo.CurrentCulture.NumberFormat);
            }

            if (value != int.MinValue)
            {
                this.trackBarMaximumPriority.Value = value;
            }

            // Stores the clamped maximum priority on the privilege being edited.
            this._thisPrivilege.ManualActionsMaximumPriority = value;
        }

        /// <summary>
        /// Checks every message type and grants every verb of the specifier in
        /// listViewMessageTypes.Tag. Nothing happens when the Tag holds no specifier.
        /// </summary>
        private void toolStripButtonSelectAllViewableMessages_Click(object sender, EventArgs e)
        {
            PermissionSpecifier pSpec = (PermissionSpecifier)listViewMessageTypes.Tag;
            if (pSpec != null)
            {
                listViewMessageTypes.BeginUpdate();
                long grant;
                foreach (ListViewItem item in this.listViewMessageTypes.Items)
                {
                    item.Checked = true;
                }

                grant = 0L;
                // One bit per verb starting at bit 0, so three verbs give 1 + 2 + 4 = 7.
                for (int i = 0; i < pSpec.VerbNames.Count; i++)
                {
                    grant |= 1L << i;
                }
                pSpec.Grant = grant;
                listViewMessageTypes.EndUpdate();
            }
        }

        /// <summary>
        /// Unchecks every message type and sets the grant to 0, so no verb of the specifier remains
        /// granted.
        /// </summary>
        private void toolStripButtonDeselectAllViewableMessages_Click(object sender, EventArgs e)
        {
            PermissionSpecifier pSpec = (PermissionSpecifier)listViewMessageTypes.Tag;
            if (pSpec != null)
            {
                listViewMessageTypes.BeginUpdate();
                foreach (ListViewItem item in this.listViewMessageTypes.Items)
                {
                    item.Checked = false;
                }
                pSpec.Grant = 0L;
                listViewMessageTypes.EndUpdate();
            }
        }

        /// <summary>
        /// Only the check boxes change here; no privilege data is written by this handler itself.
        /// </summary>
        private void toolStripButtonDeselectAllClients_Click(object sender, EventArgs e)
        {
            listViewClients.BeginUpdate();
            foreach (ListViewItem item in this.listViewClients.Items)
            {
                item.Checked = false;
            }
            listViewClients.EndUpdate();
        }

        /// <summary>
        /// Checks every client in the list; like the deselect handler, it writes no privilege data
        /// itself.
        /// </summary>
        private void toolStripButtonSelectAllClients_Click(object sender, EventArgs e)
        {
            listViewClients.BeginUpdate();
            foreach (ListViewItem item in this.listViewClients.Items)
            {
                item.Checked = true;
            }
            listViewClients.EndUpdate();
        }

        /// <summary>
        /// Adds the partitions picked in the selection dialog, which offers only those the
        /// privilege does not apply in yet, to the privilege and shows the list again.
        /// </summary>
        private void toolStripButtonAddPartition_Click(object sender, EventArgs e)
        {
            SelectionControl selectionControl = new SelectionControl();
            selectionControl.FormHelpProvider = this.PrivilegesHelpProvider;
            selectionControl.DialogType = SelectionControlType.SelectionControl;
            selectionControl.MultiSelect = true;
            selectionControl.GroupsShown = false;
            selectionControl.EnableGroupButton = false;
            selectionControl.EnableObjectsButton = false;
            selectionControl.EnableToolbar = true;
            // Builds a filter that hides partitions the privilege already applies in; IDs 1 and 4
            // give "ObjectID != 1 AND ObjectID != 4", and an empty set gives an empty filter.
            selectionControl.WhereClause = string.Join(" AND ", _privilegeManager.ApplicablePartitionIDs.Select(id => string.Format(CultureInfo.InvariantCulture, "ObjectID != {0}", id)));

            selectionControl.DoSelectionControl(typeof(LanneDex.CrossFire.Common.Objects.Partition));
            if (selectionControl.DialogResult == DialogResult.OK && selectionControl.SelectedCount > 0)
            {
                for (int index = 0; index < selectionControl.SelectedCount; index++)
                {
                    // Selected items whose Tag is not an ObjectKey, or whose key has no values,
                    // are skipped.
                    ObjectKey objectKey = selectionControl[index].Tag as ObjectKey;
                    if (objectKey != null && objectKey.Values.GetLength(0) > 0)
                    {
                        // The first key value is taken as the partition id added to
                        // _privilegeManager.
                        _privilegeManager.AddPartition((int)objectKey.Values[0]);
                    }
                }
                // The partition list is rebuilt only when the user confirmed and picked something.
                ShowPartitionsTabPage();
            }
            selectionControl.Dispose();
        }

        /// <summary>
        /// Takes the selected partition off the privilege and shows the list again.
        /// </summary>
        private void toolStripButtonRemovePartition_Click(object sender, EventArgs e)
        {
            // Each selected row's Tag must hold the partition id as an int; any other type makes
            // the cast throw.
            foreach (ListViewItem item in listViewPartitions.SelectedItems)
            {
                _privilegeManager.RemovePartition((int)item.Tag);
            }
            // Rebuilds the partition list so the removed partitions disappear from it.
            ShowPartitionsTabPage();
        }

        void dgView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView dgView = sender as DataGridView;
            // Commits the edit at once, so a change to a check cell is written to its value
            // straight away and not when the cell loses focus.
            dgView.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
    }
}
