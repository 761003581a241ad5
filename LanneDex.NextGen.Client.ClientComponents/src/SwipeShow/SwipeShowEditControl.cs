/*
 * Edits one swipe-and-show data object in a Windows Forms control: it unpacks the object's single
 * layout integer into a view list, three check boxes and an image count, and lists its door and
 * elevator child entries in two grids. The DataObject setter must run before Load, because Load
 * reads _dataObject and its Container straight away. Add and remove buttons change the container
 * at once, by adding new child objects or flagging them for deletion. Saving then packs the layout
 * integer back and copies each remaining grid row's selected key, group flag and message code into
 * the child object held in that row's Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

namespace LanneDex.NextGen.Client.ClientComponents.SwipeShow
{
    public partial class SwipeShowEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// Does the setup that can run before a data object exists. _dataObject can only be filled
        /// through the DataObject setter once construction is done, so reading the data object is
        /// left to the Load handler hooked here.
        /// </summary>
        public SwipeShowEditControl()
        {
            InitializeComponent();
            //Doors control
            Doors.DialogType = SelectionControlType.Unique;
            // These assignments run after InitializeComponent, so they replace the designer
            // values, which set ObjectType to null and NoFilter to false.
            Doors.ObjectType = typeof(Door);
            Doors.NoFilter = true;

            // Elevator control
            Elevators.DialogType = SelectionControlType.Unique;
            Elevators.ObjectType = typeof(Elevator);
            Elevators.NoFilter = true;

            // Only the door grid gets this handler. The elevator column's group button comes from
            // its designer setting alone.
            dataGridView.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridView_EditingControlShowing);
            Load += new EventHandler(SwipeShowEditControl_Load);
        }

        /// <summary>
        /// Fills every control from _dataObject, which must already be set. Setting the view index
        /// here raises _viewsComboBox_SelectedIndexChanged, which decides whether the image count
        /// is visible.
        /// </summary>
        private void SwipeShowEditControl_Load(object sender, EventArgs e)
        {
            // Do not run this in design mode
             if (DesignMode) return;

            // Assigning Checked raises CheckedChanged only when the value differs, so the legacy
            // enable and disable logic runs here only in that case.
            _checkBoxLegacy.Checked = _dataObject.Legacy;
            // DefaultView packs every layout setting into one int. Bits 0–3 hold the view index,
            // bit 4 thumbnails, bit 5 flashing, bit 6 automatic view change, and bits 7 and up the
            // image count. Saving builds the same layout. For example, view 3 with thumbnails,
            // flashing and 8 images gives 3 | 0x10 | 0x20 | (8 << 7) = 1075.
            _viewsComboBox.SelectedIndex = _dataObject.DefaultView & 0x000f;

            // A right shift by 4 and a mask with 1 isolate the thumbnail bit. For 1075, which is
            // binary 100 0011 0011, bits 4 and 5 are 1 and bit 6 is 0, so thumbnails and flashing
            // are ticked and automatic view change is not.
            int views = ((_dataObject.DefaultView >> 4) & 0x0001);
            if (views == 1)
            {
                _checkBoxThumbnail.Checked = true;
            }
            else
            {
                _checkBoxThumbnail.Checked = false;
            }

            views = ((_dataObject.DefaultView >> 5) & 0x0001);
            if (views == 1)
            {
                _checkBoxFlashing.Checked = true;
            }
            else
            {
                _checkBoxFlashing.Checked = false;
            }

            views = ((_dataObject.DefaultView >> 6) & 0x0001);
            if (views == 1)
            {
                _checkBoxChangeView.Checked = true;
            }
            else
            {
                _checkBoxChangeView.Checked = false;
            }
            // The image count is everything above bit 6, so 1075 >> 7 = 8. A stored count of 0 or
            // 1 is shown as 8.
            views = _dataObject.DefaultView >> 7;
            if (views <= 1)
                views = 8;

            // The count is written to Text, not SelectedIndex, and Saving reads it back from Text.
            // The round trip therefore goes through the displayed string.
            _NumberOfImages.Text = views.ToString();

            //Add existing doors
            foreach (IDataServiceObject dataObject in (_dataObject).Container)
            {
                // Doors and elevators share the ISwipeAndShowDoors child type. DoorID > 0 puts an
                // entry in the door grid, otherwise ElevatorID > 0 puts it in the elevator grid.
                // Entries with neither are not shown.
                LanneDex.NextGen.Common.SecurityObjectDefinitions.ISwipeAndShowDoors obj = dataObject as LanneDex.NextGen.Common.SecurityObjectDefinitions.ISwipeAndShowDoors;
                // Container items that are not swipe-and-show child entries are ignored.
                if (obj == null) continue;

                // Entries removed during this edit stay in the container flagged for deletion, so
                // they are skipped here.
                if (obj.MarkForDeletion) continue;

                // Doors / Groups
                if (obj.DoorID > 0)
                {
                    // Rows.Add() returns the index of the new empty row. Users cannot add rows, so
                    // this call is the only way door rows appear.
                    int index = dataGridView.Rows.Add();
                    DataGridViewRow row = dataGridView.Rows[index];

                    // The row's Tag links it to its child object. Saving and removeBtn_Click reach
                    // the object only through this Tag.
                    row.Tag = obj;
                    // IsGroup decides whether the id is looked up as a Group or as a Door.
                    IDataServiceObject objDoor;
                    if (obj.IsGroup)
                    {
                        objDoor = ClientServerConnection.Instance.FindObject(typeof(Group),
                                                                                                        obj.DoorID, false)
                                                                                                            as IDataServiceObject;
                    }
                    else
                    {
                        objDoor = ClientServerConnection.Instance.FindObject(typeof(LanneDex.NextGen.Common.SecurityObjects.Door),
                                                                                                       obj.DoorID, false)
                                                                                                            as IDataServiceObject;
                    }
                    // If the door or group is not found, the row keeps its Tag but gets no name or
                    // key, and Saving then treats it as unselected.
                    if (objDoor != null)
                    {
                        // The cell shows only the display name. Saving cannot get a key from this
                        // value, which is why the key is stored separately.
                        row.Cells["Doors"].Value = objDoor.Property["Name"];
                        // The key goes in the cell Tag because the cell Value here is only the
                        // name. Saving falls back to this Tag when the user has not picked again.
                        row.Cells["Doors"].Tag = objDoor.ObjectKey;
                        // MessageID codes are 1 for both admitted and rejected, 2 for admitted
                        // only, 3 for rejected only and 0 for neither. Saving writes the same
                        // codes.
                        row.Cells["Admitted"].Value = obj.MessageID == 1 || obj.MessageID == 2;
                        row.Cells["Rejected"].Value = obj.MessageID == 1 || obj.MessageID == 3;
                    }

                }
                else if (obj.ElevatorID > 0)
                {
                    // Same steps as the door branch, but on the elevator grid and its column
                    // names.
                    int index = dataGridView2.Rows.Add();
                    DataGridViewRow row = dataGridView2.Rows[index];

                    row.Tag = obj;
                    // IsGroup decides whether the id is looked up as a Group or as an Elevator.
                    IDataServiceObject objElevator;
                    if (obj.IsGroup)
                    {
                        objElevator = ClientServerConnection.Instance.FindObject(typeof(Group),
                                                                                                        obj.ElevatorID, false)
                                                                                                            as IDataServiceObject;
                    }
                    else
                    {
                        objElevator = ClientServerConnection.Instance.FindObject(typeof(Elevator),
                                                                                                       obj.ElevatorID, false)
                                                                                                            as IDataServiceObject;
                    }
                    // A missing elevator or group leaves the row blank. At save its key is null,
                    // so the entry is flagged for deletion, whereas a blank door row stops the
                    // save.
                    if (objElevator != null)
                    {
                        row.Cells["Elevators"].Value = objElevator.Property["Name"];
                        row.Cells["Elevators"].Tag = objElevator.ObjectKey;
                        row.Cells["AdmittedElevator"].Value = obj.MessageID == 1 || obj.MessageID == 2;
                        row.Cells["RejectedElevator"].Value = obj.MessageID == 1 || obj.MessageID == 3;
                    }
                }
            }

        }
        /// <summary>
        /// The new child object joins the container when the row is added, not when it is saved.
        /// Saving only fills in its ids and message code.
        /// </summary>
        private void AddBtn_Click(object sender, EventArgs e)
        {
            // The row is added before the object is created. If CreateObject returns null, the row
            // has no Tag and Saving skips it.
            int index = dataGridView.Rows.Add();
            DataGridViewRow row = dataGridView.Rows[index];

            ISwipeAndShowDoors obj = ClientServerConnection.Instance.CreateObject(typeof(SwipeAndShowDoors)) as ISwipeAndShowDoors;
            if (obj != null)
            {
                row.Tag = obj;
                // From here on the object belongs to the data object's container. Removing the row
                // later flags it rather than taking it out.
                _dataObject.Container.Add(obj);
            }
        }

        private void removeBtn_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView.SelectedRows)
            {
                // The object stays in the container flagged for deletion rather than being
                // removed. Load and Saving both skip flagged objects.
                dataGridView.Rows.Remove(row);
                // A row keeps its Tag after it leaves the grid, so the child object can still be
                // reached here. A row with no Tag is simply dropped.
                ISwipeAndShowDoors obj = row.Tag as ISwipeAndShowDoors;
                if (obj != null) obj.MarkForDeletion = true;
            }
        }

        /// <summary>
        /// Same as AddBtn_Click, but for the elevator grid. Both kinds of entry are created as the
        /// same SwipeAndShowDoors type.
        /// </summary>
        private void AddElevatorButton_Click(object sender, EventArgs e)
        {
            // The row is added before the object is created. If CreateObject returns null, the row
            // has no Tag and Saving skips it.
            int index = dataGridView2.Rows.Add();
            DataGridViewRow row = dataGridView2.Rows[index];

            ISwipeAndShowDoors obj = ClientServerConnection.Instance.CreateObject(typeof(SwipeAndShowDoors)) as ISwipeAndShowDoors;
            if (obj != null)
            {
                row.Tag = obj;
                _dataObject.Container.Add(obj);
            }
        }

        /// <summary>
        /// Same as removeBtn_Click, but for the elevator grid.
        /// </summary>
        private void RemoveElevatorButton_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView2.SelectedRows)
            {
                dataGridView2.Rows.Remove(row);
                ISwipeAndShowDoors obj = row.Tag as ISwipeAndShowDoors;
                if (obj != null) obj.MarkForDeletion = true;
            }
        }

        /// <summary>
        /// Fires each time a grid cell starts editing. The exact type comparison means a control
        /// derived from SelectionControl does not match.
        /// </summary>
        private void dataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Set show group = true on door selection control
            if (e.Control.GetType() == typeof(LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl))
            {
                LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControl = e.Control as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl;
                // This turns on group picking in the door selector. Saving recognises a picked
                // group because the key's ClassType is Group.
                selectionControl.EnableGroupButton = true;
            }
        }

        /// <summary>
        /// Wired to _checkBoxLegacy's CheckedChanged in InitializeComponent.
        /// </summary>
        private void checkBoxHybrid_CheckedChanged(object sender, EventArgs e)
        {
            // The data object's flag follows the box as soon as it changes, not only at save.
            // Legacy mode disables every layout setting and hides the image count.
            if (_checkBoxLegacy.Checked)
            {
                // Set the data object's legacy flag
                _dataObject.Legacy = true;

                // Disable Views combo box
                this._viewsComboBox.Enabled = false;
                // Disable Thumbnails check box
                this._checkBoxThumbnail.Enabled = false;
                // Disable Flashing check box
                this._checkBoxFlashing.Enabled = false;

                // Hidden and disabled controls keep their values. Saving still packs the view
                // index, the three flags and the image count text when Legacy is ticked.
                this.NoImagesLabel.Visible = false;
                this._NumberOfImages.Visible = false;
                this._checkBoxChangeView.Enabled = false;

            }
            else
            {
                // Set the data object's legacy flag
                _dataObject.Legacy = false;

                // Enable Thumbnail check box
                this._checkBoxThumbnail.Enabled = true;

                // Enable Flasshing check box
                this._checkBoxFlashing.Enabled = true;

                // Enable Views combo box
                this._viewsComboBox.Enabled = true;

                // When leaving legacy mode, the image count is shown again only if the current
                // view needs it, using the same rule as _viewsComboBox_SelectedIndexChanged.
                this._checkBoxChangeView.Enabled = true;
                // Only views 3 and 4 use the image count, so the count picker is shown for those
                // alone.
                if (this._viewsComboBox.SelectedIndex == 3 ||
                   this._viewsComboBox.SelectedIndex == 4)
                {
                    this.NoImagesLabel.Visible = true;
                    this._NumberOfImages.Visible = true;

                }
                else
                {
                    this.NoImagesLabel.Visible = false;
                    this._NumberOfImages.Visible = false;
                }
            }
        }

        /// <summary>
        /// Raised by user picks and by Load's assignment of the stored index. For example, index 3
        /// or 4 shows the count picker, and index 0 hides it.
        /// </summary>
        private void _viewsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._viewsComboBox.SelectedIndex == 3 || this._viewsComboBox.SelectedIndex == 4)
            {
                this.NoImagesLabel.Visible = true;
                this._NumberOfImages.Visible = true;
            }
            else
            {
                this.NoImagesLabel.Visible = false;
                this._NumberOfImages.Visible = false;
            }
        }

        /// <summary>
        /// The components container owns the binding source, tool tip and error provider created
        /// with it in InitializeComponent. Disposing it here disposes all three before the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and loads most text, sizes and positions from resources. It wires
        /// the button clicks, the view list change and the legacy box change. The view list gets
        /// six items, indexes 0 to 5, and the image count list gets nine. The selection columns'
        /// ObjectType and NoFilter values set here are replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SwipeShowEditControl));
            this.SwipeShowHelpProvider = new System.Windows.Forms.HelpProvider();
            this.dataGridView = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.Doors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.Admitted = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Rejected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridView2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.Elevators = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.AdmittedElevator = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.RejectedElevator = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.AddElevatorButton = new System.Windows.Forms.ToolStripButton();
            this.RemoveElevatorButton = new System.Windows.Forms.ToolStripButton();
            this._viewsComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this._checkBoxFlashing = new System.Windows.Forms.CheckBox();
            this._checkBoxThumbnail = new System.Windows.Forms.CheckBox();
            this._checkBoxChangeView = new System.Windows.Forms.CheckBox();
            this.NoImagesLabel = new System.Windows.Forms.Label();
            this.SwipeShowBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.SwipeShowToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SwipeShowErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.AddBtn = new System.Windows.Forms.ToolStripButton();
            this.removeBtn = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this._checkBoxLegacy = new System.Windows.Forms.CheckBox();
            this._NumberOfImages = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SwipeShowBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SwipeShowErrorProvider)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Doors,
            this.Admitted,
            this.Rejected});
            this.dataGridView.ControlChanged = true;
            resources.ApplyResources(this.dataGridView, "dataGridView");
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.PropertiesToCompareOnBind = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridView.PropertiesToCompareOnBind")));
            this.dataGridView.PropertiesToSetOnCreate = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridView.PropertiesToSetOnCreate")));
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.ShowEditingIcon = false;
            this.SwipeShowHelpProvider.SetShowHelp(this.dataGridView, ((bool)(resources.GetObject("dataGridView.ShowHelp"))));
            // 
            // Doors
            // 
            this.Doors.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Doors.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.InputOutput;
            this.Doors.EnableGroupButton = true;
            this.Doors.EnableNewButton = false;
            this.Doors.GlobalOnlyOverride = false;
            this.Doors.GroupWhereClause = "";
            resources.ApplyResources(this.Doors, "Doors");
            this.Doors.IsTemplate = false;
            this.Doors.LocalOnly = false;
            this.Doors.Name = "Doors";
            this.Doors.NoFilter = false;
            this.Doors.ObjectType = null;
            this.Doors.SelectionColumns = null;
            this.Doors.ValidProperties = null;
            this.Doors.WhereArgs = null;
            this.Doors.WhereClause = "";
            // 
            // Admitted
            // 
            resources.ApplyResources(this.Admitted, "Admitted");
            this.Admitted.Name = "Admitted";
            // 
            // Rejected
            // 
            resources.ApplyResources(this.Rejected, "Rejected");
            this.Rejected.Name = "Rejected";
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeColumns = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Elevators,
            this.AdmittedElevator,
            this.RejectedElevator});
            this.dataGridView2.ControlChanged = true;
            resources.ApplyResources(this.dataGridView2, "dataGridView2");
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.PropertiesToCompareOnBind = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridView2.PropertiesToCompareOnBind")));
            this.dataGridView2.PropertiesToSetOnCreate = ((System.Collections.Generic.Dictionary<string, object>)(resources.GetObject("dataGridView2.PropertiesToSetOnCreate")));
            this.dataGridView2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.ShowEditingIcon = false;
            this.SwipeShowHelpProvider.SetShowHelp(this.dataGridView2, ((bool)(resources.GetObject("dataGridView2.ShowHelp"))));
            // 
            // Elevators
            // 
            this.Elevators.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Elevators.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.InputOutput;
            this.Elevators.EnableGroupButton = true;
            this.Elevators.EnableNewButton = false;
            this.Elevators.GlobalOnlyOverride = false;
            this.Elevators.GroupWhereClause = "";
            resources.ApplyResources(this.Elevators, "Elevators");
            this.Elevators.IsTemplate = false;
            this.Elevators.LocalOnly = false;
            this.Elevators.Name = "Elevators";
            this.Elevators.NoFilter = false;
            this.Elevators.ObjectType = null;
            this.Elevators.SelectionColumns = null;
            this.Elevators.ValidProperties = null;
            this.Elevators.WhereArgs = null;
            this.Elevators.WhereClause = "";
            // 
            // AdmittedElevator
            // 
            this.AdmittedElevator.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this.AdmittedElevator, "AdmittedElevator");
            this.AdmittedElevator.Name = "AdmittedElevator";
            // 
            // RejectedElevator
            // 
            this.RejectedElevator.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this.RejectedElevator, "RejectedElevator");
            this.RejectedElevator.Name = "RejectedElevator";
            // 
            // toolStrip2
            // 
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddElevatorButton,
            this.RemoveElevatorButton});
            this.toolStrip2.Name = "toolStrip2";
            this.SwipeShowHelpProvider.SetShowHelp(this.toolStrip2, ((bool)(resources.GetObject("toolStrip2.ShowHelp"))));
            // 
            // AddElevatorButton
            // 
            resources.ApplyResources(this.AddElevatorButton, "AddElevatorButton");
            this.AddElevatorButton.Name = "AddElevatorButton";
            this.AddElevatorButton.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.AddElevatorButton.Click += new System.EventHandler(this.AddElevatorButton_Click);
            // 
            // RemoveElevatorButton
            // 
            resources.ApplyResources(this.RemoveElevatorButton, "RemoveElevatorButton");
            this.RemoveElevatorButton.Name = "RemoveElevatorButton";
            this.RemoveElevatorButton.Click += new System.EventHandler(this.RemoveElevatorButton_Click);
            // 
            // _viewsComboBox
            // 
            this._viewsComboBox.FormattingEnabled = true;
            this._viewsComboBox.Items.AddRange(new object[] {
            resources.GetString("_viewsComboBox.Items"),
            resources.GetString("_viewsComboBox.Items1"),
            resources.GetString("_viewsComboBox.Items2"),
            resources.GetString("_viewsComboBox.Items3"),
            resources.GetString("_viewsComboBox.Items4"),
            resources.GetString("_viewsComboBox.Items5")});
            resources.ApplyResources(this._viewsComboBox, "_viewsComboBox");
            this._viewsComboBox.Name = "_viewsComboBox";
            this.SwipeShowHelpProvider.SetShowHelp(this._viewsComboBox, ((bool)(resources.GetObject("_viewsComboBox.ShowHelp"))));
            this._viewsComboBox.SelectedIndexChanged += new System.EventHandler(this._viewsComboBox_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.SwipeShowHelpProvider.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // _checkBoxFlashing
            // 
            resources.ApplyResources(this._checkBoxFlashing, "_checkBoxFlashing");
            this._checkBoxFlashing.Name = "_checkBoxFlashing";
            this.SwipeShowHelpProvider.SetShowHelp(this._checkBoxFlashing, ((bool)(resources.GetObject("_checkBoxFlashing.ShowHelp"))));
            this._checkBoxFlashing.UseVisualStyleBackColor = true;
            // 
            // _checkBoxThumbnail
            // 
            resources.ApplyResources(this._checkBoxThumbnail, "_checkBoxThumbnail");
            this._checkBoxThumbnail.Name = "_checkBoxThumbnail";
            this.SwipeShowHelpProvider.SetShowHelp(this._checkBoxThumbnail, ((bool)(resources.GetObject("_checkBoxThumbnail.ShowHelp"))));
            this._checkBoxThumbnail.UseVisualStyleBackColor = true;
            // 
            // _checkBoxChangeView
            // 
            resources.ApplyResources(this._checkBoxChangeView, "_checkBoxChangeView");
            this._checkBoxChangeView.Name = "_checkBoxChangeView";
            this.SwipeShowHelpProvider.SetShowHelp(this._checkBoxChangeView, ((bool)(resources.GetObject("_checkBoxChangeView.ShowHelp"))));
            this._checkBoxChangeView.UseVisualStyleBackColor = true;
            // 
            // NoImagesLabel
            // 
            resources.ApplyResources(this.NoImagesLabel, "NoImagesLabel");
            this.NoImagesLabel.Name = "NoImagesLabel";
            this.SwipeShowHelpProvider.SetShowHelp(this.NoImagesLabel, ((bool)(resources.GetObject("NoImagesLabel.ShowHelp"))));
            // 
            // SwipeShowErrorProvider
            // 
            this.SwipeShowErrorProvider.ContainerControl = this;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddBtn,
            this.removeBtn});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // AddBtn
            // 
            resources.ApplyResources(this.AddBtn, "AddBtn");
            this.AddBtn.Name = "AddBtn";
            this.AddBtn.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.AddBtn.Click += new System.EventHandler(this.AddBtn_Click);
            // 
            // removeBtn
            // 
            resources.ApplyResources(this.removeBtn, "removeBtn");
            this.removeBtn.Name = "removeBtn";
            this.removeBtn.Click += new System.EventHandler(this.removeBtn_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // _checkBoxLegacy
            // 
            resources.ApplyResources(this._checkBoxLegacy, "_checkBoxLegacy");
            this._checkBoxLegacy.Name = "_checkBoxLegacy";
            this._checkBoxLegacy.UseVisualStyleBackColor = true;
            this._checkBoxLegacy.CheckedChanged += new System.EventHandler(this.checkBoxHybrid_CheckedChanged);
            // 
            // _NumberOfImages
            // 
            this._NumberOfImages.FormattingEnabled = true;
            this._NumberOfImages.Items.AddRange(new object[] {
            resources.GetString("_NumberOfImages.Items"),
            resources.GetString("_NumberOfImages.Items1"),
            resources.GetString("_NumberOfImages.Items2"),
            resources.GetString("_NumberOfImages.Items3"),
            resources.GetString("_NumberOfImages.Items4"),
            resources.GetString("_NumberOfImages.Items5"),
            resources.GetString("_NumberOfImages.Items6"),
            resources.GetString("_NumberOfImages.Items7"),
            resources.GetString("_NumberOfImages.Items8")});
            resources.ApplyResources(this._NumberOfImages, "_NumberOfImages");
            this._NumberOfImages.Name = "_NumberOfImages";
            // 
            // SwipeShowEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._NumberOfImages);
            this.Controls.Add(this.NoImagesLabel);
            this.Controls.Add(this._checkBoxChangeView);
            this.Controls.Add(this._checkBoxThumbnail);
            this.Controls.Add(this._checkBoxFlashing);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._viewsComboBox);
            this.Controls.Add(this._checkBoxLegacy);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.toolStrip1);
            this.Name = "SwipeShowEditControl";
            this.SwipeShowHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SwipeShowBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SwipeShowErrorProvider)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region HELP SETUP

        public string HelpNameSpace
        {
            get
            {
                // Utility.GetHelpNameSpace receives the relative path of the main help file.
                return Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }

        public string HelpKeyWord
        {
            get
            {
                // The returned keyword names a topic page inside a help file.
                return "DataViews.chm::/Swipe_and_Show.htm";
            }
        }

        #endregion HELP SETUP

        #region IClientComponentControlBuilder Members

        /// <summary>
        /// Each read builds a new behavior object. It turns off the default controls and the
        /// save-and-new option and takes the title from resources.
        /// </summary>
        public LanneDex.CrossFire.Client.Core.ClientComponentFormBehavior Behavior
        {
            get
            {
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.ShowDefaultControls = false;
                behavior.Title = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.SwipeShowDisplayName;
                behavior.ShowSaveAndNew = false;
                return behavior;
            }
        }

        public System.Windows.Forms.BindingSource ComponentBindingSource
        {
            get { return SwipeShowBindingSource; }
        }

        public System.Windows.Forms.ErrorProvider ComponentErrorProvider
        {
            get { return SwipeShowErrorProvider; }
        }

        public System.Windows.Forms.HelpProvider ComponentHelpProvider
        {
            get { return SwipeShowHelpProvider; }
        }

        public System.Windows.Forms.ToolTip ComponentToolTip
        {
            get { return SwipeShowToolTip; }
        }

        /// <summary>
        /// The getter returns _dataObject, which is typed as ISwipeAndShow. If the assigned value
        /// is not an ISwipeAndShow, _dataObject becomes null while the binding source still
        /// receives the value.
        /// </summary>
        public LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject DataObject
        {
            get
            {
                return _dataObject;
            }
            set
            {
                _dataObject = (value as ISwipeAndShow);
                SwipeShowBindingSource.DataSource = value;
            }
        }

        #endregion

        #region IClientComponentControlEvents Members

        /// <summary>
        /// Required by IClientComponentControlEvents. No work is done here on cancel, nor in Saved
        /// below.
        /// </summary>
        public void Canceled(object sender, EventArgs args)
        {

        }

        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Runs before the object is saved. Setting args.CancelArgs.Cancel stops the save. The
        /// layout integer is written first, then the door rows, then the elevator rows.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // Set checkbox and combobox values

            _dataObject.Legacy = this._checkBoxLegacy.Checked;

            // With no view selected, SelectedIndex is -1. OR-ing any flags into -1 leaves -1, so
            // DefaultView would be saved as -1.
            int comboValue = this._viewsComboBox.SelectedIndex;

            if (this._checkBoxThumbnail.Checked)
            {
                comboValue = comboValue | 0x0010;
            }

            if (this._checkBoxFlashing.Checked)
            {
                comboValue = comboValue | 0x0020;
            }
            if (this._checkBoxChangeView.Checked)
            {
                comboValue = comboValue | 0x0040;
            }

            // Convert.ToInt32 throws on text that is not a whole number. The count is shifted into
            // bits 7 and up, so 8 becomes 1024.
            comboValue = comboValue | (Convert.ToInt32(_NumberOfImages.Text) << 7);

            // For example, view 4 with thumbnails only and 6 images gives 4 | 0x10 | (6 << 7) = 4
            // + 16 + 768 = 788.
            _dataObject.DefaultView = comboValue;

            // Force cell validation, before onsave
            dataGridView.EndEdit();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                if (row.Tag != null)
                {
                    ISwipeAndShowDoors obj = row.Tag as ISwipeAndShowDoors;

                    if (obj.MarkForDeletion) continue;

                    DataGridViewSelectionCell cell = row.Cells["Doors"] as DataGridViewSelectionCell;
                    // After the user picks in the selection cell, Value is a ListViewItem whose
                    // Tag is the key. Rows loaded and left untouched hold only the name, with the
                    // key in the cell Tag.
                    ListViewItem item = cell.Value as ListViewItem;
                    // The key is taken from the newly picked item if there is one, otherwise from
                    // the key that Load stored in the cell Tag.
                    LanneDex.CrossFire.Common.Core.ObjectKey objKey = null;
                    if (item != null)
                    {
                        objKey = item.Tag as LanneDex.CrossFire.Common.Core.ObjectKey;
                    }
                    else
                    {
                        objKey = row.Cells["Doors"].Tag as LanneDex.CrossFire.Common.Core.ObjectKey;
                    }

                    // Ensure door has been selected.
                    if (objKey == null)
                    {
                        MessageBox.Show(
                        global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.SwipeShowObjectInvalid, 
                        global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.SwipeShowObjectInvalidTitle); 
                        // A door row without a selection cancels the whole save. Legacy and
                        // DefaultView have already been written to the data object by this point,
                        // and elevator rows are not processed.
                        args.CancelArgs.Cancel = true;
                        return;
                    }

                    // A key whose class is Door gives false. The same id field then holds either a
                    // door id or a group id, depending on this flag.
                    obj.IsGroup = objKey.ClassType == typeof(Group);
                                        
                    // The key's Values is an object array whose first element is the integer id.
                    obj.DoorID = (int)objKey.Values[0];

                    DataGridViewCheckBoxCell cellAdmitted = row.Cells["Admitted"] as DataGridViewCheckBoxCell;
                    DataGridViewCheckBoxCell cellRejected = row.Cells["Rejected"] as DataGridViewCheckBoxCell;

                    // FormattedValue is read instead of Value because a never-ticked cell on a new
                    // row has a null Value, which formats as false.
                    bool chkAdmitted = (bool)cellAdmitted.FormattedValue;
                    bool chkRejected = (bool)cellRejected.FormattedValue;

                    // This is the reverse of Load's mapping. For example, only Rejected ticked
                    // gives 3, and both ticked gives 1, which Load shows as both ticked again.
                    if (chkAdmitted && chkRejected) obj.MessageID = 1;
                    else if (chkAdmitted) obj.MessageID = 2;
                    else if (chkRejected)obj.MessageID = 3;
                    else obj.MessageID = 0;
                    
                }
            }

            // Force cell validation, before onsave
            dataGridView2.EndEdit();
            foreach (DataGridViewRow row in dataGridView2.Rows)
            {
                if (row.Tag != null)
                {
                    ISwipeAndShowDoors obj = row.Tag as ISwipeAndShowDoors;

                    if (obj.MarkForDeletion) continue;

                    DataGridViewSelectionCell cell = row.Cells["Elevators"] as DataGridViewSelectionCell;
                    ListViewItem item = cell.Value as ListViewItem;
                    LanneDex.CrossFire.Common.Core.ObjectKey objKey = null;
                    if (item != null)
                    {
                        objKey = item.Tag as LanneDex.CrossFire.Common.Core.ObjectKey;
                    }
                    else
                    {
                        objKey = row.Cells["Elevators"].Tag as LanneDex.CrossFire.Common.Core.ObjectKey;
                    }

                    // Ensure elevator has been selected.
                    if (objKey == null)
                    {
                        obj.MarkForDeletion = true;
                        // Unlike a door row, an unselected elevator row is dropped by flagging it
                        // for deletion, and the save goes on.
                        continue;
                    }

                    obj.IsGroup = objKey.ClassType == typeof(Group);
                    // As for doors, Values[0] must be a boxed int, or the unboxing cast throws
                    // InvalidCastException.
                    obj.ElevatorID = (int)objKey.Values[0];

                    DataGridViewCheckBoxCell cellAdmitted = row.Cells["AdmittedElevator"] as DataGridViewCheckBoxCell;
                    DataGridViewCheckBoxCell cellRejected = row.Cells["RejectedElevator"] as DataGridViewCheckBoxCell;

                    // FormattedValue turns a null Value on a new row into false.
                    bool chkAdmitted = (bool)cellAdmitted.FormattedValue;
                    bool chkRejected = (bool)cellRejected.FormattedValue;

                    // Same codes as the door rows: 1 for both, 2 for admitted only, 3 for rejected
                    // only, 0 for neither.
                    if (chkAdmitted && chkRejected) obj.MessageID = 1;
                    else if (chkAdmitted) obj.MessageID = 2;
                    else if (chkRejected) obj.MessageID = 3;
                    else obj.MessageID = 0;

                }
            }
        }
        #endregion
    }
}
