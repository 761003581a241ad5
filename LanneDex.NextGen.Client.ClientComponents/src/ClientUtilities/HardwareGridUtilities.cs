using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using System.Globalization;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;

namespace LanneDex.NextGen.Client.ClientComponents.ClientUtilities
{
    /// <summary>
    /// Static helpers shared by the hardware grids; column positions are fixed at edit 0, slot 1,
    /// configured 2, name 3 and template 4, and the handlers below index cells by those numbers
    /// directly.
    /// </summary>
    public class HardwareGridUtilities
    {
        private const int EDIT_COLUMN_INDEX = 0;
        private const int SLOT_COLUMN_INDEX = 1;
        private const int CONFIGURED_COLUMN_INDEX = 2;
        private const int NAME_COLUMN_INDEX = 3;
        private const int TEMPLATE_COLUMN_INDEX = 4;

        /// <summary>
        /// Generated row names longer than this are cut to one character less than the limit, so a
        /// 120 character name is stored as 99 characters.
        /// </summary>
        private const int MaximumObjectNameLength = 100;

        /// <summary>
        ///     Publically exposed static methods to setup the grid
        ///     called in each components IInitializeGUI
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="gridType"></param>
        /// <param name="rowCount"></param>
        /// <param name="addAll"></param>
        /// <param name="cellClick"></param>
        public static void InitializeHardwareGrid(DataGridView dgv, Type gridType, int rowCount, bool showDataGridViewRowHeaders, DataGridViewRowsAddedEventHandler addAll, DataGridViewCellEventHandler cellClick)
        {
            // Rows and columns are cleared before GridRows is set so that a grid reused by another
            // component starts empty.
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.DisplayColumns.Clear();
            dgv.GridRows = rowCount;
            dgv.GridType = gridType;

            dgv.RowHeadersVisible = false;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // This assignment overrides the one two lines above, so the caller's flag alone
            // decides whether row headers show.
            dgv.RowHeadersVisible = showDataGridViewRowHeaders;
            // Sizing reads GridRows and needs a parent, so it must run after GridRows is set and
            // once the grid is placed in its group box.
            SizeGridToGroupBox(dgv);

            // Removing each handler before adding it keeps repeated initialisation from attaching
            // it twice, which would fire rename or edit twice per event.
            dgv.RowsAdded -= addAll;
            dgv.RowsAdded += addAll;
            dgv.CellContentClick -= cellClick;
            dgv.CellContentClick += cellClick;
        }

        /// <summary>
        /// Event Handler for the DataGridView.DataGridViewChunk.OnCurrentCellDirtyStateChanged event
        /// fired when the value of a cell is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void dataGridViewHardware_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (dgv != null)
            {
                // Only checkbox cells are committed at once, so the configured tick reaches the
                // data while the cell still has focus; text cells commit in the normal way.
                if (dgv.CurrentCell.GetType().Equals(typeof(DataGridViewCheckBoxCell)))
                {
                    // Check if the CurrentCell has been changed,
                    if (dgv.IsCurrentCellDirty)
                    {
                        //If it has been changed then commit it to the underlying datasource.
                        dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    }
                }
            }
        }

        /// <summary>
        ///     Sets the grid height to fit within the GroupBox. Measurements based on eyeball and tested rows/grid heights.
        /// </summary>
        private static void SizeGridToGroupBox(DataGridView dgv)
        {
            // Height is the header plus GridRows rows plus 3 pixels; with a 23 pixel header, 22
            // pixel rows and 10 rows that gives 246.
            dgv.Height = (dgv.ColumnHeadersHeight + (dgv.GridRows * dgv.RowTemplate.Height) + 3);
            // The grid must leave 38 pixels of the parent free; if it does not, whole rows are
            // removed one at a time until it fits.
            if (dgv.Height > dgv.Parent.Height - 38)
            {
                int rows = dgv.GridRows;
                while (dgv.Height > dgv.Parent.Height - 38)
                {
                    rows--; 
                    dgv.Height = (dgv.ColumnHeadersHeight + (rows * dgv.RowTemplate.Height) + 3);
                }
            }
        }
 
        /// <summary>
        ///     Add columns to the grid in the order that they are to be displayed.
        ///     This method uses the DataGridViewChunk class from the framework.
        ///     
        ///     In this class we want to display columns in a different order to the default 
        ///     appearance of the SelectionColumnCollection however, see also the the method 
        ///     SelectionColumnCollection.Refresh, otherwise. Normally, if there are four
        ///     columns in the SelectionColumnCollection with the initial setup of 0,1,2,3
        ///     and we call SelectionColumnCollect.Remove(1) for example, then the gap  
        ///     is not removed, SelectionColumnCollection.Refresh, however, does the
        ///     reordering that we need to do.
        /// 
        ///     The method AddAll along with SelectionColumnCollection.Refresh can work together 
        ///     -- but ONLY when adding groups, NOT when add AllHardware to the grid.
        ///     
        /// </summary>
        /// <param name="addGroups"></param>
        public static void InitializeHardwareGridColumns(DataGridView dataGridView, int startIndex, bool bShowTemplate)
        {
            // Column width weights in display order edit, slot, configured, name and template;
            // with no template the spare weight goes to slot and name.
            int [] array;
            if (bShowTemplate)
            {
                array = new int[5] { 2, 3, 3, 8, 4 };
            }
            else
            {
                array = new int[5] { 2, 4, 3, 11, 0 };
            }

            // Edit the row
            SelectionColumn selCol = new SelectionColumn( SelectionColumnGridColType.EditButton , Resources.Edit, "", array[0], 20);
            dataGridView.DisplayColumns.Add(selCol);

            selCol = new SelectionColumn(SelectionColumnGridColType.String, Resources.Index, "SlotIndex", array[1], 20);
            // The slot column numbers rows from startIndex, and DataGridView_RowsAdded builds
            // default names from the same value.
            selCol.IndexStartingValue = startIndex;
            dataGridView.DisplayColumns.Add(selCol);

            selCol = new SelectionColumn(SelectionColumnGridColType.Configured, Resources.Configured, "", array[2], 20);
            dataGridView.DisplayColumns.Add(selCol);

            selCol = new SelectionColumn(SelectionColumnGridColType.String, Resources.Name, "Name", array[3], 20);
            dataGridView.DisplayColumns.Add(selCol);

            if (bShowTemplate)
            {
                selCol = new SelectionColumn(SelectionColumnGridColType.Template, Resources.Template, "", array[4], 20);
                dataGridView.DisplayColumns.Add(selCol);
            }

            //If the data object is not null when setting up the
            //columns then, when we add the columns to the 
            //grid the vent handlers will no be invoked.
            //Therefore, Initialized must be called explicitly
            if (dataGridView.DataObject != null)
            {
                dataGridView.Initialized();
            }
        }

       
        /// <summary>
        /// Gives every new row with an empty name cell a default name of translated type name, slot
        /// number, a dash and the parent object's name.
        /// </summary>
        public static void DataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            DataGridView hardWareGridView = sender as DataGridView;

            // With no data object or no parent name there is nothing to build a name from, so the
            // row is left blank.
            if (hardWareGridView.DataObject == null || hardWareGridView.DataObject.Property["Name"] == null)          
                return;

            // work out what index we should start with. Appliations can rely on some board indexs.
            if (hardWareGridView[3, e.RowIndex].Value == null && hardWareGridView.GridType != null)
            {
                string strName = hardWareGridView.DataObject.Property["Name"] as string;
                string translatedName = LanneDex.CrossFire.Common.Core.CoreUtilities.GetTranslatedNameFromType(hardWareGridView.GridType);
                hardWareGridView[3, e.RowIndex].Value = String.Format(CultureInfo.InvariantCulture,
                                                                "{0}{1}-{2}",
                                                                translatedName,
                                                                hardWareGridView.DisplayColumns[1].IndexStartingValue + e.RowIndex,
                                                                strName);
            }
        }

        /// <summary>
        /// This method is called whne the hardvware grid name changes. This updates form the hardwarter controller name.
        /// It assumes this name is a suixf to the board name. In this case this makes sense.
        /// </summary>
        public static void ResetNameColumn(DataGridView dataGridView, string strName)
        {
            // Renames only rows with no Tag, which hold generated names rather than saved objects.
            if (dataGridView.GridType == null)
            {
                return;
            }

            DataGridViewRowCollection rows = dataGridView.Rows;
            string translatedName = CoreUtilities.GetTranslatedNameFromType(dataGridView.GridType);
            // If the translated type name itself contains a dash, the search for the separating
            // dash starts after it so the type name is not split.
            int lengthTranslatedName = (translatedName.IndexOf('-') > 0)? translatedName.Length : 0;

            try
            {
                for (int i = 0; i < rows.Count; i++)
                {
                    DataGridViewRow dgvRow = rows[i];

                    if (dgvRow.Tag == null)
                    {
                        string name = dgvRow.Cells[3].Value.ToString();
                        // Keeps everything before the dash that separates the generated prefix
                        // from the old parent name, then appends the new parent name.
                        name = name.Substring(0, name.IndexOf('-', lengthTranslatedName));
                        string newname = string.Format(CultureInfo.InvariantCulture, "{0}-{1}", name, strName);
                        if (newname.Length <= MaximumObjectNameLength)
                        {
                            dgvRow.Cells[3].Value = newname;
                        }
                        else
                        {
                            // A row whose name has no dash throws ArgumentOutOfRangeException here
                            // and the catch below ends the loop, leaving later rows unchanged.
                            dgvRow.Cells[3].Value = newname.Substring(0, MaximumObjectNameLength - 1);
                        }
                    }
                }
            }
            catch (ArgumentOutOfRangeException)
            {
            }
        }

        /// <summary>
        /// Appends the controller name to each untagged row name that does not already contain it;
        /// an empty name changes nothing.
        /// </summary>
        public static void ResetHubNameColumn(DataGridView dataGridView, string strName)
        {
            if (dataGridView.GridType == null)
            {
                return;
            }

            DataGridViewRowCollection rows = dataGridView.Rows;
            string translatedName = CoreUtilities.GetTranslatedNameFromType(dataGridView.GridType);
            int lengthTranslatedName = (translatedName.IndexOf('-') > 0) ? translatedName.Length : 0;

            try
            {
                for (int i = 0; i < rows.Count; i++)
                {
                    DataGridViewRow dgvRow = rows[i];

                    if (dgvRow.Tag != null)
                    {
                        continue;
                    }

                    string  name = dgvRow.Cells[3].Value.ToString();
                    if (!string.IsNullOrEmpty(strName) && !name.Contains(strName))
                    {
                        string newname = string.Format(CultureInfo.InvariantCulture, "{0}{1}", name, strName);   //   (strName = controller name)
                        if (newname.Length <= MaximumObjectNameLength)
                        {
                            dgvRow.Cells[3].Value = newname;
                        }
                        else
                        {
                            dgvRow.Cells[3].Value = newname.Substring(0, MaximumObjectNameLength - 1);
                        }
                    }

                }
            }
            catch (ArgumentOutOfRangeException)
            {
            }
        }
        /// <summary>
        /// Handle the cell contents click event where the row is clicked - this verifies if the row is selectable
        /// before anything else. It hands off work to the EditExecutor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void DataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on the edit button column of a real row are handled; a header click has
            // row index -1.
            if (e.ColumnIndex == 0  && e.RowIndex >= 0)
            {
                DataGridView dgv = sender as DataGridView;
                DataGridViewRow hardWareRow = dgv.Rows[e.RowIndex];

                // Only rows tagged with a saved data object can be edited; untagged rows are just
                // placeholders for objects not yet created.
                if (hardWareRow.Tag != null)
                {
                    //Verify there is a dataObject associated with the row tag and display it.
                    IDataServiceObject dataObject = hardWareRow.Tag as IDataServiceObject;
                    if (dataObject == null)
                    {
                        return;
                    }

                    //Find the client component associated with this objects type.
                    IClientComponent component = ClientComponentsManager.GetComponent(dataObject.GetType());
                    if (component != null)
                    {
                        //Make certain we can edit the components data object
                        if (ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", dataObject.ObjectKey))
                        {
                            //Launch the edit verb
                            component.DataObjects.Add(dataObject);

                            ExecutorEventArgs eargs = new ExecutorEventArgs();
                            // The editor is modal and does not save on close, so the edited object
                            // is saved with its parent.
                            eargs.ModelessForm = false;
                            eargs.SaveObjectOnClose = false;

                            //Open the edit screen
                            object dialogResult = component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", eargs);
                            if (dialogResult != null && (DialogResult)dialogResult == DialogResult.OK)
                            {
                                //If the editing was OK, update the name from the object because it 
                                //might be different from when it was loaded
                                hardWareRow.Cells[3].Value = dataObject.Property["Name"].ToString();
                            }
                            else
                            {
                                // We must discard any new cild objects created by the cancel action
                                DoCancel(dataObject);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Common set up for initializing buttons.
        /// </summary>
        /// <param name="allButton"></param>
        /// <param name="deleteButton"></param>
        /// <param name="dgv"></param>
        public static void InitializeToolbarButtons(ToolStripButton allButton, ToolStripButton deleteButton, DataGridView dgv)
        {
            // The Tag carries the grid, so the shared click handlers know which grid to change.
            allButton.Tag = dgv;
            allButton.Click -= ToolStripButtonSelectAll_Click;
            allButton.Click += ToolStripButtonSelectAll_Click;
            deleteButton.Tag = dgv;
            deleteButton.Click -= ToolStripButtonDeselect_Click;
            deleteButton.Click += ToolStripButtonDeselect_Click;
            ManageHardwareGridPrivileges(allButton, deleteButton, dgv);
        }

        /// <summary>
        /// Common set up for deleting all of a particular sub type.
        /// </summary>
        /// <param name="deleteButton"></param>
        /// <param name="dgv"></param>
        public static void InitializeDeleteAllToolbarButtons(ToolStripButton deleteButton, DataGridView dgv)
        {
            deleteButton.Tag = dgv;
            deleteButton.Click -= ToolStripButtonDeselect_Click;
            deleteButton.Click += ToolStripButtonDeselect_Click;
            ManageHardwareGridPrivilegesDeleteOnly(deleteButton, dgv);
        }

        /// <summary>
        /// Controls the visibility of the toolbar buttons for the grid. 
        /// Done on INitializeGUI and also when SecurityControlling (when the boards reader type changes).
        /// </summary>
        /// <param name="allButton"></param>
        /// <param name="deleteButton"></param>
        /// <param name="dgv"></param>
        public static void ManageHardwareGridPrivileges(ToolStripButton allButton, ToolStripButton deleteButton, DataGridView dgv)
        {
            // Privileges depend on the partition, so nothing is changed until the data object has
            // a PartitionID and the grid has a type.
            if (dgv.DataObject != null && dgv.DataObject.Property.Contains("PartitionID") && dgv.GridType != null)
            {
                deleteButton.Enabled = allButton.Enabled = CommonObjectUtilities.InitializeAddAllButton(dgv.GridType,
                                                                                                       (int) dgv.DataObject.Property["PartitionID"]);
                // Applies the configure rules to column 2, the configured checkbox column.
                CommonObjectUtilities.InitializeConfigureColumn(dgv.Rows, dgv.GridType, (int)dgv.DataObject.Property["PartitionID"], 2);
            }
        }

        /// <summary>
        /// Controls the visibility of the toolbar buttons for the grid.
        /// Used in security controlling (when the boards reader type changes).
        /// </summary>
        /// <param name="deleteButton"></param>
        /// <param name="dgv"></param>
        public static void ManageHardwareGridPrivilegesDeleteOnly(ToolStripButton deleteButton, DataGridView dgv)
        {
            if (dgv.DataObject != null && dgv.DataObject.Property.Contains("PartitionID") && dgv.GridType != null)
            {
                deleteButton.Enabled = CommonObjectUtilities.InitializeAddAllButton(dgv.GridType,
                                                                                    (int) dgv.DataObject.Property["PartitionID"]);
            }
        }

        public static void ToolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            ToolStripButton btn = sender as ToolStripButton;
            DataGridView dgv = btn.Tag as DataGridView;
            if (dgv == null)
            {
                throw new Exception("bogus Add All button");
            }

            foreach (DataGridViewRow row in dgv.Rows)
            {
                // Column 2 must be a checkbox cell or this cast throws; read only rows are skipped
                // so ineligible hardware is never selected.
                DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell) row.Cells[2];
                if ( (bool) chk.FormattedValue == false &&
                    row.ReadOnly == false )
                {
                    chk.Value = true;
                }
            }
        
            // Pushes the new values into any cell that is open for editing so the screen matches
            // the data.
            dgv.RefreshEdit(); //Make sure UI change has occured
        }

        public static void ToolStripButtonDeselect_Click(object sender, EventArgs e)
        {
            ToolStripButton btn = sender as ToolStripButton;
            DataGridView dgv = btn.Tag as DataGridView;
            if (dgv == null)
            {
                throw new Exception("bogus Delete All button");
            }
            foreach (DataGridViewRow row in dgv.Rows)
            {
                DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell) row.Cells[2];
                if ( (bool) chk.FormattedValue)
                {
                    chk.Value = false;
                }
            }

            dgv.RefreshEdit(); //Make sure UI change has occured
        }

        /// <summary>
        ///     This is called after a new boardcreated is destroyed.
        ///     The idea is to look for child objects that have the NEW state and get rid of them.
        /// </summary>
        /// <param name="dataObject"></param>
        private static void DoCancel(IDataServiceObject dataObject)
        {
            //Iterate down the children array and make certain we don't refer to any new objects that
            //may have been expanded.
            for(int i = dataObject.Container.Count -1; i >= 0; i--)
            {
                if (dataObject.Container[i].State == ObjectState.New)
                {
                    IDataServiceObject child = dataObject.Container[i];
                    dataObject.Container.RemoveAt(i);
                    child.Dispose();
                }
            }
        }

        /// <summary>
        /// Resting a grid allows the one to formatt it in different ways
        /// In this case, everything has to be 'read only
        /// but we need to show the hardware sufficiently to tell if its configured
        ///
        /// Some desired behaviour in the grid is regardless of 'read only' i.e - 'Edit'
        /// grid and 'EDIT'able cells appear 
        ///
        /// We cannot use DataGridView.ReadOnly for this we need to set row styles
        ///
        /// I note -- 'ReadOnly affects the behaviour of the grid as a whole, if we want more 
        /// flexibility we should be setting the individual column/cell styles in the grid 
        /// as this enables us to fine tune when values are editable or not within the grid. 
        /// </summary>
        /// <param name="dataGridView"></param>
        public static void MakeAllGridRowsEligible(DataGridView dataGridView)
        {
            if (dataGridView != null && dataGridView.Rows != null)
            {
                foreach (DataGridViewRow aRow in dataGridView.Rows)
                {
                    HardwareGridUtilities.SetGridRowEligibilty(aRow, true);
                }
            }
        }

        /// <summary>
        /// Sets all remaining Grid rows ineligible for manual panel
        /// asa we move the picklist we need to change Gimick to highlight in a grey colour available rows
        /// </summary>
        /// <param name="dataGridView"></param>
        public static void MakeAllUnusedGridRowsIneligible(DataGridView dataGridView)
        {
            if (dataGridView != null && dataGridView.Rows != null)
            {
                foreach (DataGridViewRow aRow in dataGridView.Rows)
                {
                    if (aRow.Tag == null)
                    {    
                        HardwareGridUtilities.SetGridRowEligibilty(aRow, false);
                    }
                }
            }
        }

        public static void MarkDeletedGridRowsDisabled(LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridView)
        {
            if (dataGridView != null && dataGridView.Rows != null)
            {
                foreach (DataGridViewRow aRow in dataGridView.Rows)
                {
                    // Matches only editable rows already coloured light blue and makes them read
                    // only; the colour is kept.
                    if ((aRow.ReadOnly == false) && (aRow.DefaultCellStyle.BackColor == System.Drawing.Color.LightBlue))
                    {
                        aRow.DefaultCellStyle.BackColor = System.Drawing.Color.LightBlue;
                        aRow.ReadOnly = true;
                    }
                }
            }
        }

        public static void SetGridRowEligibilty(DataGridViewRow dataGridViewRow, bool makeEligible)
        {
            System.Drawing.Color backColor = System.Drawing.Color.Empty;

            if (makeEligible == false)
            {
                // When the system control colour is the default, light grey is used; with other
                // colour schemes ControlDark keeps unusable rows visible.
                if (System.Drawing.SystemColors.Control.ToArgb() == -986896)
                {
                    backColor = System.Drawing.Color.LightGray;
                }
                else
                {
                    backColor = System.Drawing.SystemColors.ControlDark;
                }
            }

            // An eligible row gets Color.Empty, so it falls back to the grid's default style.
            dataGridViewRow.DefaultCellStyle.BackColor = backColor;
            dataGridViewRow.ReadOnly = !makeEligible;
        }

        /// <summary>
        /// The whole grid becomes read only only when a component exists for the type and the
        /// operator lacks edit rights in that partition; it is also returned to the caller.
        /// </summary>
        public static bool ShouldGridBeReadOnly(ref DataGridView dgv, Type t, int partitionID)
        {
            bool readonlyState = false;
            // Find the client component associated with this object's type.
            IClientComponent component = ClientComponentsManager.GetComponent(t);
            if (component != null)
            {
                //Make certain we can edit the childrens data object
                if (!ClientComponentsManager.TheCurrentOperator.CanDoType(t.FullName, "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", partitionID ))
                {
                    readonlyState = true;
                }
            }
            
            dgv.ReadOnly = readonlyState;

            return readonlyState;
        }

        /// <summary>
        /// This updates the grid readers type if the board com port type is changed
        /// This happens legally if board is offline, otherwise we are 'do it again'
        /// 
        /// This has impact on toolstrip buttons as reader color (eligibity) is based upon board type/supported reader
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <param name="prot"></param>
        public static void UpdateReadersGridReaderType(DataGridView dataGridView, iStarComBoardProtocol protocol)
        {
            // Zero means no match, so a protocol not listed below leaves the readers unchanged.
            ReaderTypes readerType = 0;
            switch (protocol)
            {
                case iStarComBoardProtocol.Magnum:
                    readerType = ReaderTypes.MagnumReaders;
                    break;
                case iStarComBoardProtocol.ProxPro:
                    readerType = ReaderTypes.ProxProReaders;
                    break;
                case iStarComBoardProtocol.VertX:
                    readerType = ReaderTypes.VertXReaders;
                    break;
            }

            if (readerType != 0)
            {
                UpdateReadersGridReaderType (dataGridView, readerType);
            }
        }

        /// <summary>
        /// This updates the grid readers type if the board com port type is changed
        /// This happens legally if board is offline, otherwise we are 'do it again'
        /// 
        /// This has impact on toolstrip buttons as reader color (eligibity) is based upon board type/supported reader
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <param name="prot"></param>
        public static void UpdateReadersGridReaderType(DataGridView dataGridView, ReaderTypes readerType)
        {
            foreach (DataGridViewRow dgvRow in dataGridView.Rows)
            {
                iStarReader iStarRd = dgvRow.Tag as iStarReader;

                // Only readers still in the new state take the new type; saved readers keep
                // theirs.
                if (iStarRd != null && iStarRd.State == ObjectState.New)
                {
                    iStarRd.ReaderType = readerType;
                }
            }
        }
    }
}
