/*
 * Fills and maintains the privilege editor's list views: exception objects for the component
 * selected in the tree, partitions, viewable journal message types and application clients.
 * LoadExceptionsListView reads the component's permission specifiers from _privilegeManager and
 * splits them into group and non-group sets. FillExceptionListView queries the server once per
 * set, adds one row per object returned, and adds placeholder rows for IDs the query missed.
 * UpdateExceptionListCounts then rewrites the count label and the tree node texts;
 * NodesWithExceptionsToolStripMenuItem_Click passes the same delimiters to SearchForNode to find
 * nodes that carry a count. The message-type and client tabs push the user's checks back: the
 * ItemCheck handler flips bits in a specifier's Grant mask, and SaveExcludedClients copies check
 * states into the privilege's client list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TORLEVO.Enterprise.Common.Journal;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using Privilege = LanneDex.CrossFire.Common.Objects.Privilege;
using TypeManager = LanneDex.CrossFire.Common.Core.TypeManager;
using ListView = System.Windows.Forms.ListView;
using LanneDex.CrossFire.Common.LogMessageFormats;

using static LanneDex.CrossFire.Client.ClientComponents.Logs.AuditLogSystemToolClientComponent;
using LanneDex.CrossFire.Client.ClientComponents.CustomerLabel;
using LanneDex.CrossFire.Client.ClientComponents.ApplicationServer;
using LanneDex.CrossFire.Client.ClientComponents.ManualAction;

namespace LanneDex.CrossFire.Client.ClientComponents.Privileges
{
    /// <summary>
    /// This class displays an embedded privilege editor.
    /// </summary>
    public partial class PrivilegesEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// Loads the exception ListView based on the selected treeview node.
        /// </summary>
        /// <param name="treeNode"></param>
        private void LoadExceptionsListView(TreeNode treeNode)
        {
            // A null node changes nothing. A node whose Tag is null carries no component, so the
            // exception list and grid are emptied, every toolbar action is turned off and the
            // count label is refreshed.
            if (treeNode == null) return;

            if (treeNode.Tag == null)
            {
                toolStripAddButton.Enabled = false;
                listViewExceptionObjects.Items.Clear();
                dataGridViewExceptions.Rows.Clear();
                toolStripRemoveButton.Enabled = false;
                toolStripDropDownButtonAllExObj.Enabled = false;
                toolStripDropDownButtonSelectedExObj.Enabled = false;
                UpdateExceptionListCounts();
                return;
            }

            // A Tag that is not a ClientComponentBase returns without touching any control, so
            // whatever list was shown before stays on screen.
            var ccBase = treeNode.Tag as ClientComponentBase;
            if (ccBase == null) return;

            //For these components, no definition exceptions are allowed, don't show the Add button.
            if (ccBase is ManualActionClientComponent
                || ccBase is ApplicationServerSynchronizationConflictsClientComponent
                || ccBase is AuditLogClientComponent
                || ccBase is JournalLogClientComponent
                || ccBase is CustomerLabelsObjectClientComponent
                || ccBase.GetType().ToString().Equals("LanneDex.NextGen.Client.ClientComponents.SystemVariablesComponent.SystemVariablesObjectClientComponent")
                || ccBase.GetType().ToString().Equals("LanneDex.NextGen.Client.ClientComponents.AccessRequestDraft.AccessRequestInfoClientComponent")
                )
            {
                // The last two types are matched by their full type-name string, so renaming or
                // moving either of them makes this test fail and turns Add back on for them.
                toolStripAddButton.Enabled = false;
            }
            else
            {
                toolStripAddButton.Enabled = true;
            }

            // Specifiers are looked up by the component's full type name. A null result means no
            // exceptions are recorded, so the list and grid are cleared and only the Add button
            // keeps the state set above.
            var permSpecDictionary = _privilegeManager.GetExceptionPermissionSpecDictionary(ccBase.GetType().ToString());
            if (permSpecDictionary == null)
            {
                if (listViewExceptionObjects.Items.Count > 0) listViewExceptionObjects.Items.Clear();
                if (dataGridViewExceptions.Rows.Count > 0) dataGridViewExceptions.Rows.Clear();
                toolStripRemoveButton.Enabled = false;
                toolStripDropDownButtonAllExObj.Enabled = false;
                toolStripDropDownButtonSelectedExObj.Enabled = false;
                UpdateExceptionListCounts();
                return;
            }
            // These actions are turned on here and turned off again below if neither fill adds a
            // row.
            toolStripRemoveButton.Enabled = true;
            toolStripDropDownButtonAllExObj.Enabled = true;
            toolStripDropDownButtonSelectedExObj.Enabled = true;
            // Every early return happens before BeginUpdate, so each BeginUpdate on this path is
            // matched by the EndUpdate at the end of the method.
            listViewExceptionObjects.BeginUpdate();

            listViewExceptionObjects.Items.Clear();
            
            // Group exceptions are looked up in the Group class and not in the component's object
            // class, so the two sets need separate queries. For example, specifiers for IDs 4
            // (group), 9 and 12 give one Group query for {4} and one object-class query for {9,
            // 12}. Each dictionary is consumed by FillExceptionListView, which removes every ID it
            // finds.
            var isGroupExceptionObjectIDs = permSpecDictionary.Values.Where(p => p.IsExceptionGroup).Select(p => (object)p.ExceptionObjectID).ToArray();
            Dictionary<int, IPermissionSpecifier> isGroupNotFoundObjects = permSpecDictionary.Values.Where(p => p.IsExceptionGroup).ToDictionary(p => p.ExceptionObjectID, p => p);
            // ToArray and ToDictionary return non-null collections, so in effect only a non-empty
            // set triggers a server query.
            if (isGroupExceptionObjectIDs != null && isGroupExceptionObjectIDs.Count() > 0 && isGroupNotFoundObjects != null && isGroupNotFoundObjects.Count() > 0)
            {
                FillExceptionListView(ccBase, isGroupExceptionObjectIDs, isGroupNotFoundObjects, true);
            }

            var notIsGroupExceptionObjectIDs = permSpecDictionary.Values.Where(p => !p.IsExceptionGroup).Select(p => (object)p.ExceptionObjectID).ToArray();
            Dictionary<int, IPermissionSpecifier> notIsGroupNotFoundObjects = permSpecDictionary.Values.Where(p => !p.IsExceptionGroup).ToDictionary(p => p.ExceptionObjectID, p => p);
            if (notIsGroupExceptionObjectIDs != null && notIsGroupExceptionObjectIDs.Count() > 0 && notIsGroupNotFoundObjects != null && notIsGroupNotFoundObjects.Count() > 0)
            {
                FillExceptionListView(ccBase, notIsGroupExceptionObjectIDs, notIsGroupNotFoundObjects);
            }

            // When no rows were added, the details grid is cleared and the actions that work on
            // exception rows are disabled again.
            if (listViewExceptionObjects.Items.Count > 0)
            {
                listViewExceptionObjects.Items[0].Selected = true;
            }
            else
            {
                dataGridViewExceptions.Rows.Clear();
                toolStripRemoveButton.Enabled = false;
                toolStripDropDownButtonAllExObj.Enabled = false;
                toolStripDropDownButtonSelectedExObj.Enabled = false;
            }

            // The resize handler is called directly with a throwaway sender, so the list's resize
            // logic runs for the new contents before repainting resumes.
            listViewExceptionObjects_Resize(new object(), new EventArgs());
            listViewExceptionObjects.EndUpdate();
            UpdateExceptionListCounts();
        }

        /// <summary>
        /// Runs only when the list is visible and more than one row is selected. In that case it
        /// copies permSpec.Grant onto the specifier of every selected row, found from the tree's
        /// selected component type and the row's ObjectKey Tag; a specifier that is not found is
        /// skipped.
        /// </summary>
        private void UpdatePermissionsIfListIsMultiSelect(PermissionSpecifier permSpec)
        {
            if (listViewExceptionObjects.Visible && listViewExceptionObjects.SelectedItems.Count > 1 )
            {
                List<ObjectKey> objectKeyList = listViewExceptionObjects.SelectedItems.Cast<ListViewItem>().Select(item => item.Tag as ObjectKey).ToList();
                var baseClass = treeViewExceptions.SelectedNode.Tag as ClientComponentBase;
                if (baseClass != null)
                {
                    foreach (ObjectKey objKey in objectKeyList)
                    {
                        IPermissionSpecifier spec = _privilegeManager.GetExceptionPermissionSpecifier(baseClass.GetType().ToString(), objKey);
                        if (spec != null) { spec.Grant = permSpec.Grant; }
                    }
                }
            }
        }

        /// <summary>
        /// Queries Partition objects whose ObjectID is in the given array, reading only ObjectID,
        /// Name and Description. It appends one row per object with the int ID as Tag, unlike
        /// exception rows, which hold an ObjectKey. Existing items are not cleared, so a caller
        /// that refills the list must clear it first.
        /// </summary>
        private void FillPartitionListView(object[] partitionObjectID)
        {
            InStatementInfo info = new InStatementInfo(typeof(LanneDex.CrossFire.Common.Objects.Partition).FullName, "ObjectID", partitionObjectID);
            CollectionCriteria criteria = new CollectionCriteria(typeof(LanneDex.CrossFire.Common.Objects.Partition).FullName, null, null);
            criteria.InStatementInfo = info;
            criteria.Properties = new string[] { "ObjectID", "Name", "Description" };

            var partitionCollection = ClientServerConnection.Instance.FindCollection(criteria) as DataServiceCollection;

            foreach (DataRow row in partitionCollection.DataTable.Rows)
            {
                if (row != null)
                {
                    string[] itemValues = new string[2];

                    itemValues[0] = (string)row["Name"];
                    // A DBNull description fails the string cast, so the catch leaves the second
                    // column empty.
                    try
                    {
                        itemValues[1] = (string)row["Description"];
                    }
                    catch
                    {
                        itemValues[1] = string.Empty;
                    }

                    var listViewItem = new ListViewItem(itemValues);
                    var id = (int)row["ObjectID"];

                    listViewItem.Tag = id;

                    listViewPartitions.Items.Add(listViewItem);
                }
            }

            // Once the collection is disposed, the list takes focus; when it has rows, the first
            // row is scrolled to the top and selected.
            partitionCollection.Dispose();
            listViewPartitions.Focus();
            listViewPartitions.Select();

            if (listViewPartitions.Items.Count > 0)
            {
                listViewPartitions.TopItem = listViewPartitions.Items[0];
                listViewPartitions.Items[0].Selected = true;
            }
        }

        private void FillExceptionListView(ClientComponentBase componentBase, object[] exceptionObjectIDs, Dictionary<int, IPermissionSpecifier> notFoundObjects, bool isGroup  = false)
        {
            try
            {
                // Group exceptions always query the Group class, and all others query the
                // component's ObjectClass; the same name is used below to build each row's
                // ObjectKey.
                String strClassName = isGroup ? "LanneDex.CrossFire.Common.Objects.Group" : componentBase.ObjectClass.ToString();

                var info = new InStatementInfo(strClassName, "ObjectID", exceptionObjectIDs);
                var criteria = new CollectionCriteria(strClassName, null, null);
                criteria.InStatementInfo = info;

                // build the list of filter items
                //Manual actiondoesn't have Description (PersistentPropertyAttribute) property
                var classType = DataUtilities.FindTypeByName(strClassName);
                // Description is requested only when the class's Description property carries
                // PersistentPropertyAttribute. Classes without it are queried for ObjectID and
                // Name only, and their second column stays blank.
                var descriptionProps = TypeDescriptor.GetProperties(classType)["Description"];
                var attr = descriptionProps.Attributes[typeof(PersistentPropertyAttribute)] as PersistentPropertyAttribute;
                var  bDescription = attr != null;

                if (bDescription)
                {
                    criteria.Properties = new string[] { "ObjectID", "Name", "Description" };
                }
                else
                {
                    criteria.Properties = new string[] { "ObjectID", "Name" };
                }

                var thisCollection = ClientServerConnection.Instance.FindCollection(criteria) as DataServiceCollection;

                foreach (DataRow row in thisCollection.DataTable.Rows)
                {
                    if (row != null)
                    {
                        // Each row has two columns: the name, then the description or an empty
                        // string.
                        string[] itemValues = new string[2];

                        itemValues[0] = (string)row["Name"];

                        if (bDescription)
                        {
                            try
                            {
                                // DBNull is tested explicitly so an empty description does not
                                // reach the cast; the catch covers any other failure reading the
                                // column.
                                if (row["Description"].GetType().Equals(typeof(DBNull))) itemValues[1] = string.Empty;
                                else itemValues[1] = (string)row["Description"];
                            }
                            catch (Exception)
                            {
                                itemValues[1] = string.Empty;
                            }
                        }
                        else itemValues[1] = string.Empty;

                        var listViewItem = new ListViewItem(itemValues);
                        var id = (int)row["ObjectID"];

                        // The Tag pairs the queried type with the ID.
                        // UpdatePermissionsIfListIsMultiSelect reads it back to find each row's
                        // specifier.
                        listViewItem.Tag = new ObjectKey(TypeManager.Instance[strClassName], id);

                        listViewExceptionObjects.Items.Add(listViewItem);

                        // Removing each returned ID leaves in notFoundObjects only the specifiers
                        // the query did not return. For example, asking for {9, 12} and receiving
                        // only 9 leaves 12.
                        if (notFoundObjects.ContainsKey(id))
                        {
                            notFoundObjects.Remove(id);
                        }

                    }
                }

                // these are the objects that were not found!
                foreach (PermissionSpecifier spec in notFoundObjects.Values)
                {
                    // we need to check if this object is really missing or not
                    // because of the "hide deleted" feature, we need to switch that off
                    // and see if it is REALLY gone!
                    try
                    {
                        // Only the one missing ID is re-queried, with deleted objects included and
                        // without committing.
                        string criteriaExpression = "ObjectID = ?";
                        var type = TypeManager.Instance[strClassName];
                        var fc = ClientServerConnection.Instance.FindCollection(type, criteriaExpression, new object[] { spec.ExceptionObjectID }, null, CollectionOptions.NoCommit | CollectionOptions.DoNotHideDeletedObjects) as DataServiceCollection;
                        var itemValues = new string[2];
                        // If the object is absent even with deleted objects included, the row
                        // shows ItemMarkedForDeletion in both columns and the specifier is flagged
                        // MarkForDeletion. Otherwise the row shows the NoPrivilege text. These
                        // placeholder rows get no Tag.
                        if (fc != null && fc.Count == 0)
                        {
                            itemValues[0] = Resources.ItemMarkedForDeletion;
                            itemValues[1] = Resources.ItemMarkedForDeletion;
                            spec.MarkForDeletion = true;
                        }
                        else
                        {
                            itemValues[0] = Resources.NoPrivilege;
                            itemValues[1] = Resources.NoPrivilege;
                        }
                        var listViewItem = new ListViewItem(itemValues);
                        listViewExceptionObjects.Items.Add(listViewItem);
                        fc.Dispose();
                    }
                    catch
                    {
                        // Any failure during this check also flags the specifier for deletion, but
                        // no row is added for it.
                        spec.MarkForDeletion = true;
                    }
                }
                // The caller's dictionary is left empty once every leftover specifier has been
                // handled.
                notFoundObjects.Clear();
            }
            catch (ArgumentException e)
            {
                // Argument and data-service errors are shown to the user and the host form is
                // closed; other exception types propagate to the caller.
                HandleException(e);
                FindForm().Close();
            }
            catch (DataServiceException e)
            {
                HandleException(e);
                FindForm().Close();
            }
        }

        private void UpdatePartitionCount()
        {
            // The count is formatted with the current culture's number format before it is joined
            // to the label prefix.
            var countText = listViewPartitions.Items.Count.ToString(CultureInfo.CurrentCulture.NumberFormat);
            var label = toolStripLabelPartitionCount.Text;
            // The label keeps its text up to and including the last colon and the count is
            // appended, so "Count:  3" becomes "Count:  5".
            label = label.Substring(0, label.LastIndexOf(':') + 1);
            label = string.Format("{0}  {1}", label, countText);
            toolStripLabelPartitionCount.Text = label;
        }

        private void UpdateExceptionListCounts()
        {
            try
            {
                var countText = listViewExceptionObjects.Items.Count.ToString(CultureInfo.CurrentCulture.NumberFormat);

                var label = toolStripLabelCount.Text;
                label = label.Substring(0, label.LastIndexOf(':') + 1);
                label = string.Format("{0}  {1}", label, countText);
                toolStripLabelCount.Text = label;

                // The selected node's component decides which tree nodes get their text rewritten.
                var selectedNode = treeViewExceptions.SelectedNode;
 
                if (selectedNode != null && selectedNode.Tag != null)
                {
                    var pBase = (ClientComponentBase)selectedNode.Tag;
                    var newSelectedNodeText = string.Empty;

                    // With rows present and the tree visible, the node text becomes the class
                    // name, " - ", then the count wrapped in LEFT_EXCEPT_DELIM and
                    // RIGHT_EXCEPT_DELIM. With no rows it reverts to the bare class name, which
                    // removes the node from the next-exception search.
                    if (listViewExceptionObjects.Items.Count > 0 && treeViewExceptions.Visible)
                        newSelectedNodeText = pBase.ObjectClassName + " - " + LEFT_EXCEPT_DELIM + countText + RIGHT_EXCEPT_DELIM; 
                    else
                        newSelectedNodeText = pBase.ObjectClassName;

                    // Nodes.Find matches node keys, not display text, across all levels, so every
                    // node keyed by this component's type name receives the same text.
                    TreeNode[] nodes = treeViewExceptions.Nodes.Find(pBase.GetType().ToString(), true);
                    foreach (TreeNode node in nodes)
                    {
                        node.Text = newSelectedNodeText;

                        // Any '-' in the top-level text triggers the cut, which ends one character
                        // before the last '-' to drop " - " and what follows. For example,
                        // "Accounts - x" has its last '-' at index 9, so Substring(0, 8) gives
                        // "Accounts". NumberOfExceptionsOnNode's text is then appended.
                        TreeNode topLevelParentNode = GetTopLevelParent(node);
                        if (topLevelParentNode != null)
                        {
                            string strNodeText = topLevelParentNode.Text;
                            if (topLevelParentNode.Text.Contains('-'))
                                strNodeText = topLevelParentNode.Text.Substring(0, topLevelParentNode.Text.LastIndexOf('-') - 1);
                            topLevelParentNode.Text = strNodeText + NumberOfExceptionsOnNode(topLevelParentNode);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure while relabelling is shown to the user and closes the host form.
                HandleException(ex);
                FindForm().Close();
            }
        }


        #region Granted Messages Event Handlers and Methods
        /// <summary>
        /// Performs post-construction message type listview initialization.
        /// </summary>
        private void LoadViewableMessagesTabPage()
        {
            // The handler is detached while rows are built, so setting Checked here does not write
            // back to Grant; it is attached again at the end.
            listViewMessageTypes.ItemCheck -= listViewMessageTypes_ItemCheck;

            listViewMessageTypes.BeginUpdate();
            // Populate granted message type listview.
            // load from the PermissionSpecifier list for JournalLogBase classes
            // load message types from the global journal format object list.
            // display names from the format objects localize the messages.
            // If missing, these messages display in English solely.
            listViewMessageTypes.Items.Clear();

            // Message types come from the class-level specifier for JournalLogTypeBase. Without
            // one, the list stays empty and its Tag is left unchanged.
            IPermissionSpecifier spec = _privilegeManager.GetClassPermissionSpecHashItem(typeof(JournalLogTypeBase).ToString());
            if (spec != null)
            {
                string friendlyName = string.Empty;
                int index = 0;
                var verbGrant = new List<bool>(spec.GrantList);
                ITypeCollection logTypeBases = JournalFormatObjects.LogTypeBases;
                ITypeCollectionItem logTypeBase = null;
                IList<string> listViewMessageString = new List<string>(spec.VerbNames.Count);
                // index follows the position in VerbNames and picks the matching GrantList entry.
                // It also advances for verbs that are skipped, whether unknown or repeated. For
                // example, verbs A, B (unknown) and C with grants [true, false, true] give A the
                // first grant, skip B, and give C the third grant.
                foreach (string verb in spec.VerbNames)
                {
                    if (logTypeBases != null) logTypeBase = logTypeBases.GetInstanceFromName(verb);
                    if (logTypeBase != null && listViewMessageString != null && !listViewMessageString.Contains(verb))
                    {
                        listViewMessageString.Add(verb);
                        friendlyName = logTypeBase.DisplayName(CultureInfo.CurrentCulture);
                        if (String.IsNullOrEmpty(friendlyName)) friendlyName = verb;
                        var listViewItem = new ListViewItem(friendlyName);
                        if (verbGrant.Count > index) listViewItem.Checked = verbGrant[index++];
                        else listViewItem.Checked = false;
                        listViewMessageTypes.Items.Add(listViewItem);
                    }
                    else index++;
                }
                // The specifier is stored in the Tag so that listViewMessageTypes_ItemCheck can
                // reach it.
                listViewMessageTypes.Tag = spec;
            }
            listViewMessageTypes.EndUpdate();

            // The first column is narrowed by the vertical scrollbar width.
            ColumnHeader header = listViewMessageTypes.Columns[0];
            if (header != null) header.Width -= SystemInformation.VerticalScrollBarWidth;
            listViewMessageTypes.ItemCheck += listViewMessageTypes_ItemCheck;
        }

        /// <summary>
        /// Event handler for the <see cref="ListView.ItemCheck"/> event. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>
        /// Updates the hash item for messages viewable after a check or uncheck.
        /// </remarks>
        private void listViewMessageTypes_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the check state changes, so the new state is read from
            // e.NewValue. Row e.Index controls bit e.Index of Grant; for example, checking row 2
            // turns 0b0001 into 0b0101, and unchecking row 0 then gives 0b0100. Grant is written
            // only when the mask actually changed.
            var spec = (PermissionSpecifier)(sender as ListView).Tag;
            if (spec != null)
            {
                var newState = e.NewValue == CheckState.Checked;
                var grant = spec.Grant;
                if (newState) grant |= (1L << e.Index);
                else grant &= ~(1L << e.Index);

                if (grant != spec.Grant)
                {
                    spec.Grant = grant;
                }
            }
        }

        #endregion


        #region Excluded clients
        private void LoadClientsTabPage()
        {
            listViewClients.BeginUpdate();
            listViewClients.Items.Clear();
            ApplicationClients clientGuids;
            // in template maintenance we have to use a NEW client compoenent
            if (_thisPrivilege.ActiveTemplateID > Int32.MinValue)
            {
                clientGuids = (ApplicationClients)_templateExcludedClientTypes;
            }
            else
            {
                clientGuids = (ApplicationClients)_thisPrivilege.ApplicationClientsXML;
            }

            // for Access and CrossFire use ProductLine instead of IsProductSpecific
            string productLine = "ProductLine = 0 OR ProductLine = 1 OR ProductLine = 2 ";

            // There is a view joining Dictionary and Module tables 
            var clients = ClientServerConnection.Instance.FindCollection(typeof(ApplicationClientView), productLine) as DataServiceCollection;
            if (clients != null)
            {
                foreach (ApplicationClientView client in clients)
                {
                    // build the item for the listview
                    string itemText = client.Name;
                    //check if there are any parameters and format the item text properly
                    string[] itemValues = client.Name.Split('|');
                    if (itemValues != null && itemValues.Length > 1)
                    {
                        //Using the current sshared resources assembly as the base for all clients and GUIs
                        Type resourceType = typeof(Resources);
                        PropertyInfo pi = resourceType.GetProperty(itemValues[0], BindingFlags.Static | BindingFlags.Public);
                        if (pi != null)
                        {
                            if (pi.GetValue(null) is string)
                            {
                                itemText = String.Format((string)pi.GetValue(null), itemValues.ToList().GetRange(1, itemValues.Length  - 1).ToArray());
                            }
                        }
                    }

                    // build the item for the listview
                    var i = new ListViewItem(itemText) { Tag = client.GUID.ToString() };
                        
                    // find the exclusion for the client-privilege
                    ApplicationClient clientExclusion = null;
                    if (clientGuids != null && clientGuids.Count > 0)
                    {
                        clientExclusion = clientGuids.ApplicationClient.FirstOrDefault(item => item.ClientGUID == client.GUID);
                    }
                    
                    // An existing exclusion entry decides the check (checked unless excluded).
                    // Without one, a new privilege leaves clients with a nonzero ProductLine
                    // unchecked; every other case uses ClientAvailableByDefault.
                    if(clientExclusion != null) 
                    { 
                        i.Checked = !clientExclusion.IsExcluded; 
                    }
                    else
                    {
                        if (_thisPrivilege.State == ObjectState.New && client.ProductLine != 0) i.Checked = false;
                        else i.Checked = client.ClientAvailableByDefault;
                    }
                    listViewClients.Items.Add(i);           
                }
                // The whole client collection is kept on the list's Tag.
                listViewClients.Tag = clients;
            }
            listViewClients.EndUpdate();
        }

        /// <summary>
        /// For each row, the matching entry in the privilege's client list gets IsExcluded set to
        /// the opposite of the check state. A row with no matching entry is appended as a new
        /// ApplicationClient. Only the privilege's list is written, never the template list.
        /// </summary>
        private void SaveExcludedClients()
        {
            var list = (ApplicationClients)_thisPrivilege.ApplicationClientsXML;
            foreach (ListViewItem item in listViewClients.Items)
            {
                ApplicationClient foundItem = null;
                Guid itemTag = new Guid(item.Tag.ToString());
                if (list != null && list.Count > 0) foundItem = list.ApplicationClient.FirstOrDefault(client => client.ClientGUID == itemTag);
                if (foundItem != null)
                {
                    foundItem.IsExcluded = !item.Checked;
                }
                else
                {
                    ApplicationClient newClient = new ApplicationClient();
                    newClient.ClientGUID = new Guid(item.Tag.ToString());
                    newClient.IsExcluded = !item.Checked;
                    list.Add(newClient);
                }
            }
        }
        #endregion

        internal static void HandleException(Exception ex)
        {
            var errorMessage = string.Format(CultureInfo.CurrentCulture, Resources.ExceptionFormatString, ex.Message, ex.StackTrace.Substring(ex.StackTrace.LastIndexOf("\\") + 1, (ex.StackTrace.Length - ex.StackTrace.LastIndexOf("\\") - 1)));
            Trace.WriteLine(errorMessage);
            // The text also goes to Trace, and the message box follows the control's right-to-left
            // reading setting.
            MessageBox.Show(errorMessage, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, _rightToLeftReading);
        }

        /// <summary>
        /// Handles the user clicking on the arrow button to search for next item with exceptions and returns the focus to the next node with an exception
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event arguments</param>
        private void NodesWithExceptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string[] stringSeparators = { LEFT_EXCEPT_DELIM, RIGHT_EXCEPT_DELIM };

            TreeNode nodeFound;
            // On the first search, or with nothing selected, the search starts at the first root.
            // Otherwise it starts at the selected node's next sibling, then the parent's next
            // sibling, then the top-level parent's next sibling.
            if (_bSearchExceptionsFirstTime || treeViewExceptions.SelectedNode == null)
            {
                nodeFound = treeViewExceptions.Nodes[0];
                _bSearchExceptionsFirstTime = false;
            }
            else
            {
                if (treeViewExceptions.SelectedNode.NextNode != null)
                    nodeFound = treeViewExceptions.SelectedNode.NextNode;
                else if (treeViewExceptions.SelectedNode.Parent.NextNode != null)
                    nodeFound = treeViewExceptions.SelectedNode.Parent.NextNode;
                else // go to next parent tree node
                    nodeFound = GetTopLevelParent(treeViewExceptions.SelectedNode).NextNode;
            }

            // A match is selected, expanded and focused. If nothing matches from the starting
            // node, the search wraps to the first root once before reporting that nothing was
            // found.
            var subMatch = SearchForNode(stringSeparators, nodeFound);
            if (subMatch != null)
            {
                treeViewExceptions.SelectedNode = subMatch;
                treeViewExceptions.SelectedNode.Expand();
                treeViewExceptions.Select();
            }
            else // search again
            {
                subMatch = SearchForNode(stringSeparators, treeViewExceptions.Nodes[0]);
                if (subMatch != null)
                {
                    treeViewExceptions.SelectedNode = subMatch;
                    treeViewExceptions.SelectedNode.Expand();
                    treeViewExceptions.Select();
                }
                else
                {
                    var strError = Resources.Permissions + " " + Resources.NotFound;
                    MessageBox.Show(strError, Resources.NotFound, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, _rightToLeftReading);
                }
            }

        }

    }
}
