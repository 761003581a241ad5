/*
 * Edits one area object in a tabbed WinForms control. The area is bound to AreaBindingSource, and
 * its door links appear in two grids: an editable "in" grid of door, reader and adjacent area, and
 * a read-only "out" grid that shows the door's opposite reader. Setting DataObject stores the
 * area, builds the trigger control on the first set, and for non-template areas reloads both grids
 * and the where clauses that filter the selection pickers. When a grid cell starts editing,
 * EditingControlShowing attaches one accept handler per column; that handler writes the chosen key
 * into the link held in the row's Tag and copies it to the matching out row. Saving copies the
 * maintenance flag, then cancels on the first failed check of the grid or the antipassback
 * interval.
 */
using LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.AreaComponent
{
	/// <summary>
	/// Form for creating and editing areas.
	/// </summary>
	public class AreaEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
	{
        /// <summary>
        /// Verbose trace output from the constructor, the DataObject setter and Dispose is gated by
        /// this switch.
        /// </summary>
        private static System.Diagnostics.TraceSwitch _traceSwitch = new System.Diagnostics.TraceSwitch("AreaComponent", "AreaEdit Trace Switch");
        /// <summary>
        /// Stays null until DataObject is first set. ResetDataObject, Saving, the load routine and
        /// the grid handlers read it directly, so it must be set before any of them run.
        /// </summary>
        protected IArea _area;
        /// <summary>
        /// These three indices follow the order in which InitializeComponent adds the door, reader
        /// and adjacent-area columns to both grids; the editing switch and CreateDoorWhereClause
        /// rely on that order.
        /// </summary>
        private const int DOOR_COLUMN_INDEX = 0;
        private const int READER_COLUMN_INDEX = 1;
        private const int AREA_COLUMN_INDEX = 2;
        /// <summary>
        /// Upper bound for the antipassback interval: ValidateAPBInterval rejects anything greater
        /// than 7 days, so exactly 7 days 0 hours passes and 7 days 1 second fails.
        /// </summary>
        private TimeSpan MAX_APB_INTERVAL = new TimeSpan(7, 0, 0, 0);
        /// <summary>
        /// Built by SetRootDoorWhereClause when the area is loaded. CreateDoorWhereClause starts
        /// from it each time a door cell begins editing.
        /// </summary>
        protected string _rootDoorWhereClause;
        /// <summary>
        /// Created once, by InitializeTriggers on the first DataObject set, and reset by
        /// SetSaveAndNewProperties when a later object replaces the area.
        /// </summary>
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ActionControl _triggers;
        protected List<string> _triggerPropertyList;
        /// <summary>
        /// Not created by this control. AreaEditControl_Load looks it up by name on the parent
        /// form, and Saving reads its Checked state for non-template areas.
        /// </summary>
        private CheckBox maintenanceModeCheckBox;
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.ErrorProvider AreaErrorProvider;
        protected System.Windows.Forms.HelpProvider AreaHelpProvider;
        protected System.Windows.Forms.ToolTip AreaToolTip;
        protected System.Windows.Forms.BindingSource AreaBindingSource;
        protected System.Windows.Forms.TabControl tabControlArea;
        protected System.Windows.Forms.TabPage tabPageGeneral;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxAccessIn;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxAccessOut;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewAccessIn;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewAccessOut;
        protected System.Windows.Forms.ToolStrip toolStripAccess;
        protected System.Windows.Forms.ToolStripButton toolStripButtonInAccessAdd;
        protected System.Windows.Forms.ToolStripButton toolStripButtonAccessRemove;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn columnDoorOutGrid;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn columnReaderOutGrid;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn columnAdjacentOutGrid;
        protected System.Windows.Forms.TabPage tabPageAntipassback;
        protected System.Windows.Forms.Label labelTriggerTime;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxAntipassback;
        protected System.Windows.Forms.Label labelAPBType;
        protected System.Windows.Forms.TabPage tabPageTriggers;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxTriggers;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxAPBType;
        protected System.Windows.Forms.Label labelApbUnits;
        protected System.Windows.Forms.TabPage tabPageGroups;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxGroups;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TimeSpanEditor timeSpanEditorAPB;
        protected System.Windows.Forms.TabPage tabPageOccupancy;
        protected System.Windows.Forms.TabPage tabPageSupervisionBase;
        protected System.Windows.Forms.TabPage tabPageStatus;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxStatus;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn columnDoorInGrid;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn columnReaderInGrid;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn columnAdjacentInGrid;
        protected System.Windows.Forms.TabPage tabPageMuster;
		/// <summary>
		/// Holds the first key value of each door whose saved link was marked for deletion. Add
		/// checks Contains first, so no value appears twice; RestoreDeletedEntry takes the value
		/// out again. CreateDoorWhereClause puts these doors back into the door picker.
		/// </summary>
		protected System.Collections.ArrayList _removedDoors = new System.Collections.ArrayList();
		/// <summary>
		/// Runs the designer setup and then, outside design mode, sets every in and out selection
		/// column to the plain selection-control picker.
		/// </summary>
		public AreaEditControl()
		{
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In AreaEditControl constructor");
			InitializeComponent();
            // Returns before the column setup when the control is hosted in a designer.
            if (DesignMode)
            {
                return;
            }
			columnDoorInGrid.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
			columnReaderInGrid.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
			columnAdjacentInGrid.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
			columnReaderOutGrid.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
			columnDoorOutGrid.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
			columnAdjacentOutGrid.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
		}

        #region Back tab help support

        /// <summary>
        /// Relative path of the compiled help file. HelpKeyWord names the topic inside it.
        /// </summary>
        public string HelpNameSpace
        {
            get
            {
                return @"help\MainHelp.chm";
            }
        }

        public string HelpKeyWord
        {
            get
            {
                return "AreaZones.chm::/Area.htm";
            }
        }

        #endregion

		/// <summary>
		/// Area object to be edited in this control.
		/// </summary>
		public virtual IDataServiceObject DataObject
		{
            get
            {
				return _area;
            }
            set
            {
                // On the first set, the value is stored as the area and the trigger control is
                // built. On later sets, a value that is an IArea first resets the combo bindings
                // and triggers and then replaces the area; any other value leaves the old area in
                // place. A first value that is null or not an IArea leaves _area null, and the
                // Template read below then throws.
                Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "New Area DataObject Set");
				if (_area != null)
				{
					IArea copiedArea = value as IArea;
					if (copiedArea != null)
					{
						// Runs before the swap, so the rebinding inside it targets
						// AreaBindingSource while that source still points at the old area. The
						// assignment of DataSource below moves every binding to the new object.
						this.SetSaveAndNewProperties(copiedArea);
						_area = copiedArea;
					}
				}
				else
				{
					_area = value as IArea;
                    // Only the first set reaches this line, so the trigger group box gets a single
                    // ActionControl.
                    InitializeTriggers();
				}
                // Rebinding here updates every control bound to AreaBindingSource, including the
                // antipassback combo, to show the new area.
                AreaBindingSource.DataSource = _area;

				// In create mode, wait until after the save to reset the
				// data bases.
				if (!_area.Template)
				{
					ResetDataObject();
				}
            }
        }

        /// <summary>
        /// Builds the trigger editor, fills the trigger group box with it, and turns on its
        /// property-value and schedule columns. Each call adds another control to the group box, so
        /// it is called only once.
        /// </summary>
        private void InitializeTriggers()
        {
            _triggers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ActionControl();                          
            _triggers.Dock = System.Windows.Forms.DockStyle.Fill;
            _triggers.ActionFilterType = (ActionFilterTypes)(65535);
            _triggers.EnablePropertyValueColumns = true;
            _triggers.EnableScheduleColumn = true;
            _triggers.Resettable = false;
            groupBoxTriggers.Controls.Add(_triggers);
        }

		/// <summary>
		/// ErrorProvider control for this form.
		/// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return AreaErrorProvider;
            }
        }

		/// <summary>
		/// BindingSource control for this form.
		/// </summary>
        public BindingSource ComponentBindingSource
        {
            get
            {
                return AreaBindingSource;
            }
        }

		/// <summary>
		/// HelpProvider control for this form.
		/// </summary>
        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return AreaHelpProvider;
            }
        }

		/// <summary>
		/// ToolTip control for this form.
		/// </summary>
        public ToolTip ComponentToolTip
        {
            get
            {
                return AreaToolTip;
            }
        }

		/// <summary>
		/// Gets the behaviors for the CrossfireForm that contains this control.
		/// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behavior object is built on each read. It asks the hosting form for
                // partitioning, resizing and the maintenance-mode check box; AreaEditControl_Load
                // later finds that box by the name "checkBoxMaintenanceMode".
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.PartitionEnabled = true;
                behavior.Sizable = true;
                //Show the Maintenance Mode Check box in the crossfire form
                behavior.ShowMaintenanceMode = true;
                return behavior;
            }
        }

		/// <summary>
		/// Called after the object is saved in the database.
		/// </summary>
		public void Saved(object sender, SaveObjectEventArgs args)
		{
		}

		/// <summary>
		/// Called before the object is saved in the database.
		/// </summary>
        public virtual void Saving(object sender, SaveObjectEventArgs args)
        {
			// Don't save changing maint for templates.
			if (!_area.Template)
			{
				// The flag is copied before validation runs, so a save that is cancelled below has
				// already changed MaintenanceMode on the area.
				_area.MaintenanceMode = maintenanceModeCheckBox.Checked;
			}
			// Templates skip grid validation but still go through the interval check. On failure,
			// the tab with the marked rows is brought forward and the save is cancelled.
			if (!_area.Template && !ValidateGrid())
			{
				this.tabControlArea.SelectedTab = tabPageGeneral;
				args.CancelArgs.Cancel = true;
				return;
			}
            // This check also writes the editor's interval into the area when it passes, so it is
            // the step that stores TimedAPBInterval before the save.
            if (!ValidateAPBInterval())
            {
                this.tabControlArea.SelectedTab = tabPageAntipassback;
                args.CancelArgs.Cancel = true;
                return;
            }
        }

		/// <summary>
		/// Called on cancel.
		/// </summary>
		public void Canceled(object sender, EventArgs args)
		{
		}

		public ICommonTab[] CommonTabs
		{
			get
			{
				// Adds one shared state-images page to the form. A new page instance is made on
				// each read.
				return new ICommonTab[] { new StateImagesPage() };
			}
		}

        public TabControl CrossfireControlTabControl
        {
            get
            {
                // Gives the hosting form access to this control's tab pages.
                return tabControlArea;
            }
        }

		/// <summary>
		/// Overrides without calling the base method, so this control does not raise its
		/// Invalidated event.
		/// </summary>
		protected override void OnInvalidated(InvalidateEventArgs args)
		{
		}

        // Reset the DataObject
		private void ResetDataObject()
		{
			// Detached while the grids are rebuilt so that row changes do not toggle the remove
			// button, then attached again at the end. Removing first keeps the handler to a single
			// subscription when this method runs more than once.
			this.dataGridViewAccessIn.SelectionChanged -= new System.EventHandler(this.dataGridViewAccessIn_SelectionChanged);
			// Reloads the grids and then rebuilds both picker filters from the current area's ID
			// and state.
			LoadGrids();
			SetRootAdjacentAreaWhereClause();
            SetRootDoorWhereClause();

			// Remove the groups tab when not saved
			if (_area.State == ObjectState.New)
			{
				// New areas lose the groups tab. tabPageGroups_Enter also skips New areas.
				this.tabControlArea.TabPages.Remove(this.tabPageGroups);
			}
            // Loads the stored interval whatever the APB type is. SetApbOptions changes it only
            // when the type selection changes.
            timeSpanEditorAPB.Value = _area.TimedAPBInterval;
			this.dataGridViewAccessIn.SelectionChanged += new System.EventHandler(this.dataGridViewAccessIn_SelectionChanged);
		}

        //Loads the grids containing the in and out area links
        private void LoadGrids()
        {
			// Clear the rows.
			this.dataGridViewAccessIn.Rows.Clear();
			// Both grids are cleared first, because rows are only ever appended below.
			this.dataGridViewAccessOut.Rows.Clear();

			// Make a dictionary of the link displays to speed-up lookups.
			IDictionary<int, IDoorAreaLinkDisplay> linkDisplays =
				new Dictionary<int, IDoorAreaLinkDisplay>();
			// Display records give readable door, reader and area names for saved links. They are
			// keyed by link ObjectID; when IDs repeat, the first record wins.
			IDataServiceCollection dsc = ClientServerConnection.Instance.FindCollection(
				typeof(IDoorAreaLinkDisplay), "AreaID = ?", _area.ObjectID) as IDataServiceCollection;
			foreach (DataServiceObject dso in dsc)
			{
				IDoorAreaLinkDisplay linkDisplay = (IDoorAreaLinkDisplay)dso;
				if (!linkDisplays.ContainsKey(linkDisplay.ObjectID))
				{
					linkDisplays.Add(linkDisplay.ObjectID, linkDisplay);
				}
			}
			// The collection is only needed to fill the dictionary, so it is disposed before the
			// grid loop.
			dsc.Dispose();

			// All the in areas are defined like this.
			foreach (IDataServiceObject dso in _area.Container)
			{
				// Links without a door (null key or first value 0) are skipped. A link with both
				// door and reader goes to the in grid, which may also add an out row. A link with
				// a door but no reader gets only an out row. Without a display record, cells are
				// filled from the link's keys instead of names.
				DoorAreaLink accessInLink = dso as DoorAreaLink;
				// Make sure the door and reader are defined.
				if (accessInLink != null && accessInLink.DoorKey != null 
					&& (int)accessInLink.DoorKey.Values[0] != 0)
				{
					if (accessInLink.ReaderObjectKey != null 
						&& (int) accessInLink.ReaderObjectKey.Values[0] != 0)
					{
						if (linkDisplays.ContainsKey(accessInLink.ObjectID))
						{
							AddAreaAccessEntryToGrid(accessInLink, linkDisplays[accessInLink.ObjectID]);
						}
						else
						{
							AddAreaAccessEntryToGrid(accessInLink, null);
						}
					}
						// Handle out only area links.
					else if (linkDisplays.ContainsKey(accessInLink.ObjectID))
					{
						AddAreaAccessOutEntryToGrid(accessInLink, linkDisplays[accessInLink.ObjectID]);
					}
					else
					{
						AddAreaAccessOutEntryToGrid(accessInLink, null);
					}
				}
			}
            // Enables the add button and tab stops only after the grids are filled. Remove stays
            // under the control of the selection-changed handler.
            SetAccessToolstripButtonsEnabledState();
		}

		/// <summary>
		/// Limits the adjacent-area picker to non-template areas of the same class other than this
		/// one. For ID 42 and class C the filter is "Template = 0 AND ObjectID &lt;&gt; 42 AND
		/// ClassType = 'C'".
		/// </summary>
		protected virtual void SetRootAdjacentAreaWhereClause()
        {
            // This prevents users from selecting the area being edited itself.
            columnAdjacentInGrid.WhereClause = string.Format(
                CultureInfo.CurrentCulture,
                "Template = 0 AND ObjectID <> {0} AND ClassType = '{1}'",
                _area.ObjectID, _area.ClassType.ToString());
        }

		protected virtual void SetRootDoorWhereClause()
		{
			// Don't include the doors that are already picked automatically.
			// Assume that areas are doing something like this.
			StringBuilder excludeClause = new StringBuilder();
			// Finds OutIn links that belong to other areas; a new area uses 0 in place of its own
			// ID. Each such door is excluded from the picker.
			string filter = string.Format("AreaID <> {0} AND LinkType = {1}",
				(_area.State == ObjectState.New ? 0 : _area.ObjectID), 
				Convert.ToInt32(DoorLinkType.OutIn));
			IDataServiceCollection doorAreaLinkCollection = DataUtilities.Downcast<IDataServiceCollection>(
				ClientServerConnection.Instance.FindCollection(typeof(DoorAreaLink), filter, null));
            foreach (DoorAreaLink doorAreaLink in doorAreaLinkCollection)
            {
                excludeClause.AppendFormat(CultureInfo.CurrentCulture, " AND ObjectID <> {0}", doorAreaLink.DoorID);
            }
			// Example: if other areas hold OutIn links on doors 5 and 9, the result is the base
			// filter (non-template, not the named door class, at least one reader) followed by "
			// AND ObjectID <> 5 AND ObjectID <> 9".
			_rootDoorWhereClause = string.Format(CultureInfo.CurrentCulture, "Template = 0 AND ClassType <> '{0}' AND (InReaderID <> 0 OR OutReaderID <> 0) {1}",
				typeof(iStarAperioDoor).FullName, excludeClause.ToString());
		}

        //Adds an Area access to Area access listview
		void AddAreaAccessEntryToGrid(IDoorAreaLink areaAccessEntry, IDoorAreaLinkDisplay areaAccessEntryDisplay)
		{
			toolStripAccess.Focus();
			// The in row is added first; AddAreaAccessOutEntryToGrid then adds an out row only
			// when an opposite reader exists. The two grids can therefore differ in row count and
			// order, and getAreaOutRowNum matches rows by door name.
			int newRowIndex = dataGridViewAccessIn.Rows.Add();
			DataGridViewRow newRow = dataGridViewAccessIn.Rows[newRowIndex];
			SetRowEntries(areaAccessEntry, areaAccessEntryDisplay, newRow);
			AddAreaAccessOutEntryToGrid(areaAccessEntry, areaAccessEntryDisplay);
		}

		/// <summary>
		/// Tags the row with its link so the validators and accept handlers can reach it. Without a
		/// display record, each cell whose key is above 0 gets that key as value and Tag and is
		/// locked; cells with no key stay editable, which is how a new row lets the user pick. With
		/// a display record, names are shown and locked, but cell Tags stay unset.
		/// </summary>
		void SetRowEntries(IDoorAreaLink accessInLink, IDoorAreaLinkDisplay accessInLinkDisplay, DataGridViewRow newRow)
		{
			newRow.ErrorText = string.Empty;
            newRow.Tag = accessInLink;
			// The display could be null if the user just added it and hasn't saved.
			if (accessInLinkDisplay == null)
			{
				if (accessInLink.DoorKey != null 
					&& (int) accessInLink.DoorKey.Values[0] > 0)
				{
                    LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionCell acell = null;
                    acell = newRow.Cells["columnDoorInGrid"] as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionCell;
                    acell.Value = accessInLink.DoorKey;
					acell.Tag = accessInLink.DoorKey;
					acell.ReadOnly = true;
				}
				if (accessInLink.ReaderObjectKey != null
					&& (int) accessInLink.ReaderObjectKey.Values[0] > 0)
				{
                    LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionCell acell = null;
                    acell = newRow.Cells["columnReaderInGrid"] as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionCell;
                    acell.Value = accessInLink.ReaderObjectKey;
					acell.Tag = accessInLink.ReaderObjectKey;
					acell.ReadOnly = true;
				}
				if (accessInLink.AdjacentAreaKey != null 
					&& (int) accessInLink.AdjacentAreaKey.Values[0] > 0)
				{
                    LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionCell acell = null;
                    acell = newRow.Cells["columnAdjacentInGrid"] as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionCell;
                    acell.Value = accessInLink.AdjacentAreaKey;
					acell.Tag = accessInLink.AdjacentAreaKey;
					acell.ReadOnly = true;
				}
            }
			else
			{
                DataGridViewCell cell = null;
                cell = newRow.Cells["columnDoorInGrid"];
				cell.Value = accessInLinkDisplay.DoorName;
				cell.ReadOnly = true;

				// For an OutIn link, the in direction uses the door's in reader name; for any
				// other link type, the out reader name.
				cell = newRow.Cells["columnReaderInGrid"];
				// Inward is defined as in out, or read in then read out.
                if (accessInLink.LinkType == DoorLinkType.OutIn)
				{
					cell.Value = accessInLinkDisplay.InReaderName;
				}
				else
				{
					cell.Value = accessInLinkDisplay.OutReaderName;
				}
				cell.ReadOnly = true;

				cell = newRow.Cells["columnAdjacentInGrid"];
				cell.Value = accessInLinkDisplay.AdjacentAreaName;
				cell.ReadOnly = true;
			}
		}

		void AddAreaAccessOutEntryToGrid(IDoorAreaLink accessInLink, IDoorAreaLinkDisplay accessInLinkDisplay)
		{
			// Adds no out row unless the door has a reader other than the link's, with a first key
			// value above 0.
			ObjectKey oppositeReader = GetOppositeReader(accessInLink);
			if (oppositeReader != null && (int) oppositeReader.Values[0] > 0)
			{
				int newRowIndex = dataGridViewAccessOut.Rows.Add();
				DataGridViewRow newRow = dataGridViewAccessOut.Rows[newRowIndex];
				newRow.Tag = accessInLink;
                LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionCell acell;
				// For unsaved links, the door and adjacent-area cells always get the key in their
				// Tag, but get a value only when the key is above 0. The whole out grid is
				// read-only by design, so no cell is locked here.
				if (accessInLinkDisplay == null)
				{
                    acell = null;
                    acell = newRow.Cells["columnDoorOutGrid"] as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionCell;
                    if (accessInLink.DoorKey != null && (int)accessInLink.DoorKey.Values[0] > 0)
                    {
                        acell.Value = accessInLink.DoorKey;
                    }
                    acell.Tag = accessInLink.DoorKey;

                    acell = newRow.Cells["columnReaderOutGrid"] as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionCell;
                    acell.Value = oppositeReader;
					acell.Tag = oppositeReader;

                    acell = newRow.Cells["columnAdjacentOutGrid"] as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionCell;
                    if (accessInLink.AdjacentAreaKey != null 
						&& (int) accessInLink.AdjacentAreaKey.Values[0] > 0)
					{
						acell.Value = accessInLink.AdjacentAreaKey;
					}
					acell.Tag = accessInLink.AdjacentAreaKey;
				}
				else
				{
                    DataGridViewCell cell = null;
                    cell = newRow.Cells["columnDoorOutGrid"];
					cell.Value = accessInLinkDisplay.DoorName;
					cell.ReadOnly = true;

					cell = newRow.Cells["columnReaderOutGrid"];
					// Inward is defined as in out, or read in then read out.
                    if (accessInLink.LinkType == DoorLinkType.OutIn)
					{
						cell.Value = accessInLinkDisplay.OutReaderID > 0 ? 
							accessInLinkDisplay.OutReaderName : accessInLinkDisplay.InReaderName;
					}
					else
					{
						cell.Value = accessInLinkDisplay.InReaderName;
					}
					cell.ReadOnly = true;

					cell = newRow.Cells["columnAdjacentOutGrid"];
					cell.Value = accessInLinkDisplay.AdjacentAreaName;
					cell.ReadOnly = true;
				}
			}
		}

        /// <summary>
        /// Create a where clause that will exclude doors that apply.
        /// </summary>
        /// <returns>A where clause.</returns>
		protected virtual string CreateDoorWhereClause()
		{
			// Example: with base filter R, in rows tagged with doors 3 (the current row) and 7, an
			// out row tagged 7, and removed door 12, the result is "R AND ObjectID <> 7 AND
			// ObjectID <> 7 OR ObjectID = 12". The current row is left out so its own door stays
			// selectable, and repeated exclusions do no harm.
			StringBuilder whereClause = new StringBuilder(_rootDoorWhereClause);
			foreach (DataGridViewRow gridRow in dataGridViewAccessIn.Rows)
			{
				// Exclude the one we are testing now.
				if (gridRow != dataGridViewAccessIn.CurrentRow)
				{
					ObjectKey accessKey = gridRow.Cells[DOOR_COLUMN_INDEX].Tag as ObjectKey;
                    if (accessKey != null)
                    {
                        whereClause.AppendFormat(CultureInfo.CurrentCulture, " AND ObjectID <> {0}", (int)accessKey.Values[0]);
                    }
                }
			}
            // Exclude doors shown on the access/out grid
            foreach (DataGridViewRow gridRow in dataGridViewAccessOut.Rows)
            {
                // Out rows store the door key in the Tag of column 0, the same index as
                // DOOR_COLUMN_INDEX.
                ObjectKey accessKey = gridRow.Cells[0].Tag as ObjectKey;
			    if (accessKey != null)
			    {
					whereClause.AppendFormat(CultureInfo.CurrentCulture, " AND ObjectID <> {0}", (int)accessKey.Values[0]);
			    }
            }

			// The doors being removed also need to be available in the list.
			// This needs to happen on all grids.
			foreach (int removedID in _removedDoors)
			{
				// Doors whose saved link was removed during this edit are added back, so the user
				// can pick them again.
				whereClause.AppendFormat(CultureInfo.CurrentCulture, " OR ObjectID = {0}", removedID);
			}


			return whereClause.ToString();
		}

		/// <summary>
		/// Returns the first link in the area's container that is marked for deletion and whose
		/// DoorKey equals the given key under the == operator, or null when there is none.
		/// </summary>
		IDoorAreaLink FindDeletedDuplicate(ObjectKey doorObjectKey)
		{
			foreach (IDataServiceObject obj in _area.Container)
			{
				IDoorAreaLink link = obj as IDoorAreaLink;
                if (link != null && link.MarkForDeletion && link.DoorKey == doorObjectKey)
				{
					return link;
				}
			}
			return null;
        }

		/// <summary>
		/// The three checks fail when the key is missing or its first value is 0; any other value,
		/// negative included, passes.
		/// </summary>
		bool ValidateReader(IDoorAreaLink link)
		{
			if (link.ReaderObjectKey == null || (int)link.ReaderObjectKey.Values[0] == 0)
			{
				return false;
			}
			return true;
		}

		bool ValidateDoor(IDoorAreaLink link)
		{
			if (link.DoorKey == null || (int)link.DoorKey.Values[0] == 0)
			{
				return false;
			}
			return true;
		}

		bool ValidateArea(IDoorAreaLink link)
		{
			if (link.AdjacentAreaKey == null || (int)link.AdjacentAreaKey.Values[0] == 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Compares the row only with later rows and marks the later row, not this one. A matching
		/// door is checked first; a matching reader is checked only when the doors differ. Example:
		/// rows 0 and 2 share a door, so validating row 0 sets DuplicateDoorArea on row 2 and
		/// returns true.
		/// </summary>
		bool MarkDuplicateEntries(DataGridViewRow row)
		{
			IDoorAreaLink linkToTest = row.Tag as IDoorAreaLink;
            if (linkToTest == null)
			{
				return false;
			}

			bool foundAnError = false;
			for (int i = row.Index + 1; i < dataGridViewAccessIn.RowCount; i++)
			{
				IDoorAreaLink nextLink = dataGridViewAccessIn.Rows[i].Tag as IDoorAreaLink;
                if (nextLink != null)
				{
					if (linkToTest.DoorKey.Equals(nextLink.DoorKey))
					{
						dataGridViewAccessIn.Rows[i].ErrorText = Properties.Resources.DuplicateDoorArea;
						foundAnError = true;
					}
					else if (linkToTest.ReaderObjectKey.Equals(nextLink.ReaderObjectKey))
					{
						dataGridViewAccessIn.Rows[i].ErrorText = Properties.Resources.DuplicateReaderArea;
						foundAnError = true;
					}
				}
            }
            return foundAnError;
		}

		/// <summary>
		/// Set controls for the Area template.
		/// </summary>
		private void DoTemplateSetup()
		{
			// Templates cannot add or remove links, and the groups tab is dropped because
			// AreaEditControl_Load returns before attaching the groups handler for templates.
			toolStripButtonInAccessAdd.Enabled = false;
			toolStripButtonAccessRemove.Enabled = false;
			tabControlArea.TabPages.Remove(tabPageGroups);
		}

        //Sets user interface options for "APB" feature based on APB Type
        private void SetApbOptions()
        {
            // The selected combo item is read as an enumeration item and converted to the
            // enforcement level.
            LanneDex.NextGen.Common.SecurityObjectDefinitions.ApEnforcementLevel ApbType
                = (LanneDex.NextGen.Common.SecurityObjectDefinitions.ApEnforcementLevel)((LanneDex.CrossFire.Common.Shared.EnumerationItemAttribute)comboBoxAPBType.SelectedItem).EnumValue;
            switch (ApbType)
            {
                // Switching to timed reloads the interval stored on the area, not an earlier
                // unsaved edit. Any other type shows zero and disables the editor, and
                // ValidateAPBInterval then saves that zero on the area.
                case LanneDex.NextGen.Common.SecurityObjectDefinitions.ApEnforcementLevel.TimedAntipassback:
                    timeSpanEditorAPB.Value = _area.TimedAPBInterval;
                    timeSpanEditorAPB.Enabled = true;
                    break;
                default:
                    timeSpanEditorAPB.Value = TimeSpan.Zero;
                    timeSpanEditorAPB.Enabled = false;
                    break;
            }
        }

		private void SetSaveAndNewProperties(IArea newArea)
		{
            // Used when a new area replaces the current one. The combo's items and bindings are
            // cleared, the Text binding from InitializeComponent is added again, and the trigger
            // control is reset.
            comboBoxAPBType.DataBindings.Clear();
            comboBoxAPBType.Items.Clear();
            comboBoxAPBType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.AreaBindingSource, "ApEnforcementType", true));
            _triggers.Reset();
		}

		/// <summary>
		/// Validates the contents of the grids.
		/// </summary>
		/// <returns>True if grid data is good, else false.</returns>
		bool ValidateGrid()
		{
			// Every row is checked, not just the first bad one. Each row gets only the first error
			// that applies to it. ErrorText is not cleared here, so marks from an earlier failed
			// save remain until a cell edit or accept handler clears them.
			bool validated = true;
			foreach (DataGridViewRow gridRow in dataGridViewAccessIn.Rows)
			{
				IDoorAreaLink link = gridRow.Tag as IDoorAreaLink;
                // no row of data?  Should not ever be able to happen.
                if (link == null)
				{
					gridRow.ErrorText = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadGridDataArea;
					validated = false;
					continue;
				}
				if (!ValidateDoor(link))
				{
					gridRow.ErrorText = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadDoorSelectedArea;
					validated = false;
					continue;
				}
				if (!ValidateReader(link))
				{
					gridRow.ErrorText = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadReaderSelectedArea;
					validated = false;
					continue;
				}
				if (!ValidateArea(link))
				{
					gridRow.ErrorText = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadAdjacentArea;
					validated = false;
					continue;
				}
				if (MarkDuplicateEntries(gridRow))
				{
					validated = false;
					continue;
				}
			}
			return validated;
		}

		bool ValidateAPBInterval()
		{
			// Checks run in this order: the mask is incomplete, the interval is over 7 days, or
			// the type is timed with a zero interval. Each failure puts the message on the
			// editor's own error provider and returns false. Only a full pass writes the interval
			// into the area.
			if (!timeSpanEditorAPB.MaskCompleted)
			{
				timeSpanEditorAPB.FormErrorProvider.SetError(timeSpanEditorAPB, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.InvalidEntry);
				return false;
			}
			if (timeSpanEditorAPB.Value > MAX_APB_INTERVAL)
			{
				timeSpanEditorAPB.FormErrorProvider.SetError(timeSpanEditorAPB, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.APBIntervalClusterAreaLimits);
				return false;
			}
            LanneDex.NextGen.Common.SecurityObjectDefinitions.ApEnforcementLevel ApbType
                = (LanneDex.NextGen.Common.SecurityObjectDefinitions.ApEnforcementLevel)((LanneDex.CrossFire.Common.Shared.EnumerationItemAttribute)comboBoxAPBType.SelectedItem).EnumValue;
            if (ApbType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ApEnforcementLevel.TimedAntipassback
                && timeSpanEditorAPB.Value == TimeSpan.Zero)
			{
				timeSpanEditorAPB.FormErrorProvider.SetError(timeSpanEditorAPB, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.APBIntervalClusterAreaLimits);
				return false;
			}
			_area.TimedAPBInterval = timeSpanEditorAPB.Value;
			return true;
		}

        //Restores a mark for deleted Area link
        private void RestoreDeletedEntry(IDoorAreaLink deletedLink)
        {
			// Works on the current row, the one the door picker was opened from. The row's link is
			// taken out of the container, and the deleted link with the same door takes its place
			// in the Tag.
			_area.Container.Remove((IDataServiceObject)dataGridViewAccessIn.CurrentRow.Tag);
			dataGridViewAccessIn.CurrentRow.Tag = deletedLink;
			deletedLink.MarkForDeletion = false;
			// Child DoorAreaLinks under the restored link are unmarked as well, so the whole link
			// is kept on save.
			foreach (object o in deletedLink.Container)
			{
				DoorAreaLink link = o as DoorAreaLink;
				if (link != null)
				{
                    link.MarkForDeletion = false;
				}
			}
			// ArrayList compares with Equals, so the boxed door ID here matches the one added when
			// the row was removed.
			if (_removedDoors.Contains(deletedLink.DoorKey.Values[0]))
			{
				_removedDoors.Remove(deletedLink.DoorKey.Values[0]);
			}
            // The row is refilled from keys, with no display record, and an out row is added for
            // the restored link.
            SetRowEntries(deletedLink, null, dataGridViewAccessIn.CurrentRow);
			AddAreaAccessOutEntryToGrid(deletedLink, null);
        }

        /// <summary>
        /// Runs once per loaded area; each call adds the event handlers again. The combo handler is
        /// attached before the template check, so templates still update the interval editor. A
        /// non-template area needs ParentForm set, because the maintenance check box is found
        /// there.
        /// </summary>
        protected void AreaEditControl_Load()
		{
            comboBoxAPBType.SelectedIndexChanged += new System.EventHandler(comboBoxAPBType_SelectedIndexChanged);
            if (_area.Template)
            {
                DoTemplateSetup();
                return;
            }
            IClientComponent component = ClientComponentsManager.GetComponent(_area.ClassType);
            string componentTypeName = component.GetType().ToString();
            // The check box is enabled only when the operator may both turn maintenance mode on
            // and turn it off for this object; otherwise it is disabled but still shows the area's
            // current flag.
            if (ClientComponentsManager.TheCurrentOperator.CanDo(componentTypeName, MaintenanceModeOnExecutor.MenuID, _area.ObjectKey)
                && ClientComponentsManager.TheCurrentOperator.CanDo(componentTypeName, MaintenanceModeOffExecutor.MenuID, _area.ObjectKey))
            {
                maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                if (maintenanceModeCheckBox != null)
                {
                    MaintenanceModeUtilities.EnableCheckBox(maintenanceModeCheckBox);
                    AreaToolTip.SetToolTip(maintenanceModeCheckBox, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.AreaMaintenanceModeToolTipText);
                    maintenanceModeCheckBox.Checked = _area.MaintenanceMode;
                }
            }
            else
            {
                maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                MaintenanceModeUtilities.DisableCheckBox(maintenanceModeCheckBox);
                maintenanceModeCheckBox.Checked = _area.MaintenanceMode;
            }
			// Handlers for cell editing and the groups tab are attached only for non-template
			// areas.
			dataGridViewAccessIn.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridViewAccessIn_EditingControlShowing);
			this.tabPageGroups.Enter += new System.EventHandler(this.tabPageGroups_Enter);
		}

		/// <summary>
		/// Enables adding access entries and tabbing into the access controls.
		/// </summary>
		protected virtual void SetAccessToolstripButtonsEnabledState()
		{
			// Enables adding and tabbing into the in-access controls. The remove button is left to
			// the selection-changed handler.
			toolStripButtonInAccessAdd.Enabled = true;
			groupBoxAccessIn.TabStop = true;
			toolStripAccess.TabStop = true;
			dataGridViewAccessIn.TabStop = true;
		}

		#region Button Click Event Handlers

		/// <summary>
		/// Called when the add In Access Control button is clicked.
		/// </summary>
		protected void toolStripButtonAccessAdd_Click()
		{
			// The new link starts empty, so its in row has editable cells. An out row is added
			// only if GetOppositeReader finds a reader key above 0.
			DoorAreaLink newLink = (DoorAreaLink) ClientServerConnection.Instance.CreateObject(typeof(DoorAreaLink));
			_area.Container.Add(newLink);

			// Add to the grid.
			AddAreaAccessEntryToGrid(newLink, null);
		}

        /// <summary>
        /// Called when the remove In Access Control button is clicked
        /// </summary>
		protected void toolStripButtonAccessRemove_Click()
		{
			int accessOutRow = -1;
			// Rows are walked from last to first, so removing a row does not shift the indices
			// still to be visited.
			for (int i = dataGridViewAccessIn.Rows.Count - 1; i >= 0; --i)
			{
				DataGridViewRow gridRow = dataGridViewAccessIn.Rows[i];
				if (gridRow.Selected)
				{
					IDoorAreaLink link = gridRow.Tag as IDoorAreaLink;
					if (link != null)
					{
						// A link never saved is taken out of the container. A saved link is marked
						// for deletion instead, and its door is remembered so the door picker
						// offers it again.
						if (link.State == ObjectState.New)
						{
							_area.Container.Remove(link);
						}
						else
						{
							link.MarkForDeletion = true;
							if (!_removedDoors.Contains(link.DoorKey.Values[0]))
							{
								_removedDoors.Add(link.DoorKey.Values[0]);
							}
						}
					}
                    // remove parallel rows in accessout grid
                    accessOutRow = getAreaOutRowNum(i);
					dataGridViewAccessIn.Rows.Remove(gridRow);
					if (accessOutRow >= 0)
					{
                         dataGridViewAccessOut.Rows.RemoveAt(accessOutRow);
					}
				}
			}
		}

		#endregion Button Click Event Handlers


		/// <summary>
		/// Runs when a cell's picker control appears. It clears the row error, needs both a link in
		/// the row Tag and a selection-control editor, and limits the picker to global objects
		/// without the group button.
		/// </summary>
		private void dataGridViewAccessIn_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView senderDataGridView = (LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView)sender;
            senderDataGridView.CurrentRow.ErrorText = string.Empty;

			IDoorAreaLink accessInLink = senderDataGridView.CurrentRow.Tag as IDoorAreaLink;
			if (accessInLink == null)
			{
				senderDataGridView.CurrentRow.ErrorText = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadGridDataArea;
				return;
			}

            LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl ctrl = e.Control as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl;
			if (ctrl == null)
			{
				senderDataGridView.CurrentRow.ErrorText = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadGridDataArea;
				return;
			}

			ctrl.GlobalOnlyOverride = true;
			ctrl.EnableGroupButton = false;
			ctrl.ObjectsShown = true;

			try
			{
                switch(senderDataGridView.CurrentCell.ColumnIndex)
			    {
				    // The door filter is rebuilt each time from the current grid state. All three
				    // accept handlers are detached before the column's own handler is attached, so
				    // a picker shown again for another column keeps no earlier column's handler.
				    case DOOR_COLUMN_INDEX:
					    columnDoorInGrid.WhereClause = CreateDoorWhereClause();
					    ctrl.EnableGroupButton = false;
                        ctrl.AcceptHandler -= new System.EventHandler(this.doorSelection_AcceptHandler);
                        ctrl.AcceptHandler -= new System.EventHandler(this.readerSelection_AcceptHandler);
                        ctrl.AcceptHandler -= new System.EventHandler(this.areaSelection_AcceptHandler);
                        ctrl.AcceptHandler += new System.EventHandler(this.doorSelection_AcceptHandler);
					    break;
				    case READER_COLUMN_INDEX:
                        try
                        {
                            // AccessLink doors are all Doors so it is safe to cast without checking
					        if (accessInLink.OurDoor != null)
					        {
						        columnReaderInGrid.WhereClause = string.Format(CultureInfo.CurrentCulture,
							        "Template = 0 AND (ObjectID = {0} OR ObjectID = {1})",
							        accessInLink.OurDoor.InReaderID, accessInLink.OurDoor.OutReaderID);
                                ctrl.AcceptHandler -= new System.EventHandler(this.readerSelection_AcceptHandler);
                                ctrl.AcceptHandler -= new System.EventHandler(this.doorSelection_AcceptHandler);
                                ctrl.AcceptHandler -= new System.EventHandler(this.areaSelection_AcceptHandler);
                                ctrl.AcceptHandler += new System.EventHandler(this.readerSelection_AcceptHandler);
					        }													
                        }
                        catch(DataServiceException)
                        {
							// If reading the door fails, the filter becomes "ObjectID = 0", no
							// accept handler stays attached, and the row shows the invalid-door
							// message.
							columnReaderInGrid.WhereClause = string.Format(CultureInfo.CurrentCulture,
							    "ObjectID = 0");
                            ctrl.AcceptHandler -= new System.EventHandler(this.readerSelection_AcceptHandler);
                            ctrl.AcceptHandler -= new System.EventHandler(this.doorSelection_AcceptHandler);
                            ctrl.AcceptHandler -= new System.EventHandler(this.areaSelection_AcceptHandler);
							senderDataGridView.CurrentRow.ErrorText = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.DoorDataInvalidArea;
                        }
					    break;
				    // The adjacent-area picker keeps the filter set by
				    // SetRootAdjacentAreaWhereClause.
				    case AREA_COLUMN_INDEX:
                        ctrl.AcceptHandler -= new System.EventHandler(this.doorSelection_AcceptHandler);
                        ctrl.AcceptHandler -= new System.EventHandler(this.readerSelection_AcceptHandler);
                        ctrl.AcceptHandler -= new System.EventHandler(this.areaSelection_AcceptHandler);
                        ctrl.AcceptHandler += new System.EventHandler(this.areaSelection_AcceptHandler);
					    break;
			    }
			}
			catch (DataServiceException ex)
			{
                ctrl.AcceptHandler -= new System.EventHandler(this.readerSelection_AcceptHandler);
                ctrl.AcceptHandler -= new System.EventHandler(this.doorSelection_AcceptHandler);
                ctrl.AcceptHandler -= new System.EventHandler(this.areaSelection_AcceptHandler);
				// Other data-service failures detach all handlers and show the general message
				// followed by the fault message on a new line.
				senderDataGridView.CurrentRow.ErrorText = string.Format("{0}\n{1}",
					LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadGridDataArea, ex.Fault.Message);
			}
		}

        // Handle user pressing OK button on the door picker
		private void doorSelection_AcceptHandler(object sender, EventArgs e)
		{
			// Clears the row error, then requires a link Tag and a selection-control sender.
			dataGridViewAccessIn.CurrentRow.ErrorText = string.Empty;
			if (dataGridViewAccessIn.CurrentRow.Tag == null)
			{
				dataGridViewAccessIn.CurrentRow.ErrorText = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadGridDataArea;
				return;
			}
			LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl ctrl = sender as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl;
			if (ctrl == null)
			{
				dataGridViewAccessIn.CurrentRow.ErrorText = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadDoorSelectedArea;
				return;
			}
			ObjectKey selectedDoorObjectKey = (ObjectKey)((LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl)sender).Value;
			// Choosing a door whose saved link was removed during this edit brings that link back
			// instead of setting the door on the new link.
			IDoorAreaLink duplicateDeletedEntry = FindDeletedDuplicate(selectedDoorObjectKey);
            if (duplicateDeletedEntry != null)
            {
				RestoreDeletedEntry(duplicateDeletedEntry);
			}
			else
			{
				((DoorAreaLink)dataGridViewAccessIn.CurrentRow.Tag).DoorKey = selectedDoorObjectKey;
			}
			// The door cell Tag is what CreateDoorWhereClause reads, and the cell is locked so the
			// door cannot be picked again.
			dataGridViewAccessIn.CurrentCell.Tag = selectedDoorObjectKey;
			dataGridViewAccessIn.CurrentCell.ReadOnly = true;
			// Copies the door cell's value to the matching out row, if any.
			int rowToUpdateIndex = getAreaOutRowNum(dataGridViewAccessIn.CurrentRow.Index);
			if (rowToUpdateIndex >= 0)
			{
				dataGridViewAccessOut.Rows[rowToUpdateIndex].Cells[0].Value = dataGridViewAccessIn.CurrentCell.Value;
			}
		}

        //Handle Reader Selection for accessControl
		private void readerSelection_AcceptHandler(object sender, EventArgs e)
		{
			dataGridViewAccessIn.CurrentRow.ErrorText = string.Empty;
			if (dataGridViewAccessIn.CurrentRow.Tag == null)
			{
				dataGridViewAccessIn.CurrentRow.ErrorText = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadGridDataArea;
				return;
			}
			LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl ctrl = sender as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl;
			if (ctrl == null)
			{
				dataGridViewAccessIn.CurrentRow.ErrorText = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadGridDataArea;
				return;
			}
			// The reader cell is left editable. Without a door on the link, GetOppositeReader
			// yields null and no out row is touched.
			ObjectKey selectedReaderObjectKey = (ObjectKey)ctrl.Value;
			((DoorAreaLink)dataGridViewAccessIn.CurrentRow.Tag).ReaderObjectKey = selectedReaderObjectKey;
			dataGridViewAccessIn.CurrentCell.Tag = selectedReaderObjectKey;
			ObjectKey oppositeReader = GetOppositeReader((DoorAreaLink)dataGridViewAccessIn.CurrentRow.Tag);
			if (oppositeReader != null && (int)oppositeReader.Values[0] != 0)
			{
				int rowToUpdateIndex = getAreaOutRowNum(dataGridViewAccessIn.CurrentRow.Index);
				// Creates the out row if none matches yet; otherwise updates its reader cell value
				// and Tag.
				if (rowToUpdateIndex < 0)	// Generate an AccessOut row
				{
					AddAreaAccessOutEntryToGrid((DoorAreaLink)dataGridViewAccessIn.CurrentRow.Tag, null);
				}
				else
				{
					// Update the reader value for the matching accessOut row
					//	We've already set tag from above
					((LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionCell)this.dataGridViewAccessOut.Rows[rowToUpdateIndex].Cells[1]).Value = oppositeReader;
					this.dataGridViewAccessOut.Rows[rowToUpdateIndex].Cells[1].Tag = oppositeReader;
				}
			}
		}

		/// <summary>
		/// Returns the highest-index out row whose door value is null or equals the in row's door
		/// value, or -1 when none does. Example: in door "Lobby" with out rows ["Lobby", null]
		/// returns 1, because the scan from the end reaches the null row first.
		/// </summary>
		private int getAreaOutRowNum(int indexAreaIn)
		{
			int rowToUpdateIndex = -1;
			string matchingAreaName = (string)dataGridViewAccessIn.Rows[indexAreaIn].Cells[0].Value;
			string cellValue = null;
            for (int accessOutRowNum = dataGridViewAccessOut.Rows.Count - 1; accessOutRowNum >= 0; accessOutRowNum--)
			{
				cellValue = (string)dataGridViewAccessOut.Rows[accessOutRowNum].Cells[0].Value;
				if (cellValue == null || cellValue.Equals(matchingAreaName))
				{
					rowToUpdateIndex = accessOutRowNum;
					break;
				}
			}
			return rowToUpdateIndex;
		}

        // Gets the far door reader for a door
		private ObjectKey GetOppositeReader(IDoorAreaLink link)
		{
			// Returns the door's out reader unless that is the link's own reader, in which case it
			// returns the in reader. Example: door In = 11, Out = 12; link reader 12 gives 11, and
			// link reader 11 or 0 gives 12. A link without a door key gives null.
			Door oppositeReaderDoor = null;
			ObjectKey oppositeReader = null;
			// Access Is currently set on a door/reader pair so derive it
			// If its a door
            if (link.DoorKey != null)
			{
				oppositeReaderDoor = (Door)link.OurDoor;
			}
			if (oppositeReaderDoor != null)
			{
				oppositeReader = oppositeReaderDoor.OutReaderObjectKey;
				if ((int)oppositeReader.Values[0] == (int)link.ReaderObjectKey.Values[0])
				{
					oppositeReader = oppositeReaderDoor.InReaderObjectKey;
				}
			}
			return oppositeReader;
		}

        // Check that an Area has been selected
		private void areaSelection_AcceptHandler(object sender, EventArgs e)
		{
			// Stores the chosen adjacent area on the link and in the cell Tag, and copies the cell
			// value to column 2 of the matching out row. The area cell stays editable.
			dataGridViewAccessIn.CurrentRow.ErrorText = string.Empty;
			if (dataGridViewAccessIn.CurrentRow.Tag == null)
			{
				dataGridViewAccessIn.CurrentRow.ErrorText = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadGridDataArea;
				return;
			}
			LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl ctrl = sender as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl;
			if (ctrl == null)
			{
				dataGridViewAccessIn.CurrentRow.ErrorText = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadAdjacentArea;
				return;
			}
			ObjectKey selectedAreaObjectKey = (ObjectKey)((LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl)sender).Value;
            ((DoorAreaLink)dataGridViewAccessIn.CurrentRow.Tag).AdjacentAreaKey = selectedAreaObjectKey;
			dataGridViewAccessIn.CurrentCell.Tag = selectedAreaObjectKey;

			// The Grid has an updated In Access row - if there is an Access Out entry to update, 
			// return the row number - else -1
			int rowToUpdateIndex = getAreaOutRowNum(dataGridViewAccessIn.CurrentRow.Index);
			if (rowToUpdateIndex >= 0)
			{
				dataGridViewAccessOut.Rows[rowToUpdateIndex].Cells[2].Value = dataGridViewAccessIn.CurrentCell.Value;
			}
		}

		/// <summary>
        /// Handles the event where the selection changes.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void comboBoxAPBType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Refreshes the interval editor each time the APB type changes.
			SetApbOptions();
		}

		#region Groups Tab Methods

        //Event that fires when user selects the Group Tab
		protected void tabPageGroups_Enter(object sender, System.EventArgs e)
		{
            // initialize the Groups tab
            // if the CrossFireForm is available (if the user has permissions to view things)
            // and the object has been saved, intialize the groups control
			if (groupBoxGroups != null 
				&& _area.State != ObjectState.New)
			{
				GroupsPage.InitializeGroups(_area.ObjectID, groupBoxGroups, _area.GetType().FullName);
			}
        }

		#endregion Groups Tab Methods

		/// <summary>
		/// Called when the selected rows in the dataGridView change.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataGridViewAccessIn_SelectionChanged(object sender, EventArgs e)
		{
			// SelectedRows counts only whole selected rows, which matches the Selected check in
			// the remove handler.
			if (dataGridViewAccessIn.SelectedRows.Count > 0)
			{
				toolStripButtonAccessRemove.Enabled = true;
			}
			else
			{
				toolStripButtonAccessRemove.Enabled = false;
			}
		}

        protected override void Dispose(bool disposing)
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In AreaEditControl Dispose");
            // Disposes the components container along with the items created with it: the binding
            // source, error provider and tool tip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Designer Method InitializeComponent
        /// <summary>
        /// Designer layout. It builds the eight tab pages and the two grids, each with door, reader
        /// and adjacent-area selection columns in the order the index constants expect. The out
        /// grid is read-only and skipped by tabbing, and the in grid starts editing on enter. The
        /// APB combo's Text is bound to ApEnforcementType on the binding source.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AreaEditControl));
            this.AreaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.AreaErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.AreaHelpProvider = new System.Windows.Forms.HelpProvider();
            this.labelTriggerTime = new System.Windows.Forms.Label();
            this.AreaToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.comboBoxAPBType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.tabControlArea = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxAccessOut = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dataGridViewAccessOut = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.columnDoorOutGrid = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.columnReaderOutGrid = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.columnAdjacentOutGrid = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.groupBoxAccessIn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.toolStripAccess = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonInAccessAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAccessRemove = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewAccessIn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.columnDoorInGrid = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.columnReaderInGrid = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.columnAdjacentInGrid = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.tabPageAntipassback = new System.Windows.Forms.TabPage();
            this.groupBoxAntipassback = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.timeSpanEditorAPB = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TimeSpanEditor();
            this.labelApbUnits = new System.Windows.Forms.Label();
            this.labelAPBType = new System.Windows.Forms.Label();
            this.tabPageOccupancy = new System.Windows.Forms.TabPage();
            this.tabPageSupervisionBase = new System.Windows.Forms.TabPage();
            this.tabPageTriggers = new System.Windows.Forms.TabPage();
            this.groupBoxTriggers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.tabPageGroups = new System.Windows.Forms.TabPage();
            this.groupBoxGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.tabPageStatus = new System.Windows.Forms.TabPage();
            this.groupBoxStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.tabPageMuster = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.AreaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AreaErrorProvider)).BeginInit();
            this.tabControlArea.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxAccessOut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAccessOut)).BeginInit();
            this.groupBoxAccessIn.SuspendLayout();
            this.toolStripAccess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAccessIn)).BeginInit();
            this.tabPageAntipassback.SuspendLayout();
            this.groupBoxAntipassback.SuspendLayout();
            this.tabPageTriggers.SuspendLayout();
            this.tabPageGroups.SuspendLayout();
            this.tabPageStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // AreaBindingSource
            // 
            this.AreaBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.Area);
            // 
            // AreaErrorProvider
            // 
            this.AreaErrorProvider.ContainerControl = this;
            // 
            // labelTriggerTime
            // 
            resources.ApplyResources(this.labelTriggerTime, "labelTriggerTime");
            this.labelTriggerTime.Name = "labelTriggerTime";
            this.AreaHelpProvider.SetShowHelp(this.labelTriggerTime, ((bool)(resources.GetObject("labelTriggerTime.ShowHelp"))));
            // 
            // comboBoxAPBType
            // 
            this.comboBoxAPBType.AutoSetDropDownWidth = true;
            this.comboBoxAPBType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.AreaBindingSource, "ApEnforcementType", true));
            this.comboBoxAPBType.DisplayMember = "ApEnforcementType";
            this.comboBoxAPBType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxAPBType, "comboBoxAPBType");
            this.comboBoxAPBType.Name = "comboBoxAPBType";
            this.AreaToolTip.SetToolTip(this.comboBoxAPBType, resources.GetString("comboBoxAPBType.ToolTip"));
            this.comboBoxAPBType.ValueMember = "ApEnforcementType";
            // 
            // tabControlArea
            // 
            resources.ApplyResources(this.tabControlArea, "tabControlArea");
            this.tabControlArea.Controls.Add(this.tabPageGeneral);
            this.tabControlArea.Controls.Add(this.tabPageAntipassback);
            this.tabControlArea.Controls.Add(this.tabPageOccupancy);
            this.tabControlArea.Controls.Add(this.tabPageSupervisionBase);
            this.tabControlArea.Controls.Add(this.tabPageMuster);
            this.tabControlArea.Controls.Add(this.tabPageTriggers);
            this.tabControlArea.Controls.Add(this.tabPageGroups);
            this.tabControlArea.Controls.Add(this.tabPageStatus);
            this.tabControlArea.Name = "tabControlArea";
            this.tabControlArea.SelectedIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxAccessOut);
            this.tabPageGeneral.Controls.Add(this.groupBoxAccessIn);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxAccessOut
            // 
            resources.ApplyResources(this.groupBoxAccessOut, "groupBoxAccessOut");
            this.groupBoxAccessOut.Controls.Add(this.dataGridViewAccessOut);
            this.groupBoxAccessOut.ExtValue = 0;
            this.groupBoxAccessOut.Name = "groupBoxAccessOut";
            this.groupBoxAccessOut.TabStop = false;
            // 
            // dataGridViewAccessOut
            // 
            this.dataGridViewAccessOut.AllowUserToAddRows = false;
            this.dataGridViewAccessOut.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dataGridViewAccessOut, "dataGridViewAccessOut");
            this.dataGridViewAccessOut.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAccessOut.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewAccessOut.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAccessOut.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnDoorOutGrid,
            this.columnReaderOutGrid,
            this.columnAdjacentOutGrid});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAccessOut.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewAccessOut.Name = "dataGridViewAccessOut";
            this.dataGridViewAccessOut.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAccessOut.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewAccessOut.TabStop = false;
            // 
            // columnDoorOutGrid
            // 
            this.columnDoorOutGrid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnDoorOutGrid.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
            this.columnDoorOutGrid.EnableGroupButton = true;
            this.columnDoorOutGrid.EnableNewButton = false;
            this.columnDoorOutGrid.GlobalOnlyOverride = false;
            resources.ApplyResources(this.columnDoorOutGrid, "columnDoorOutGrid");
            this.columnDoorOutGrid.IsTemplate = false;
            this.columnDoorOutGrid.LocalOnly = false;
            this.columnDoorOutGrid.Name = "columnDoorOutGrid";
            this.columnDoorOutGrid.NoFilter = false;
            this.columnDoorOutGrid.ObjectType = null;
            this.columnDoorOutGrid.ReadOnly = true;
            this.columnDoorOutGrid.SelectionColumns = null;
            this.columnDoorOutGrid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.columnDoorOutGrid.WhereArgs = null;
            this.columnDoorOutGrid.WhereClause = "";
            // 
            // columnReaderOutGrid
            // 
            this.columnReaderOutGrid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnReaderOutGrid.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
            this.columnReaderOutGrid.EnableGroupButton = true;
            this.columnReaderOutGrid.EnableNewButton = false;
            this.columnReaderOutGrid.GlobalOnlyOverride = false;
            resources.ApplyResources(this.columnReaderOutGrid, "columnReaderOutGrid");
            this.columnReaderOutGrid.IsTemplate = false;
            this.columnReaderOutGrid.LocalOnly = false;
            this.columnReaderOutGrid.Name = "columnReaderOutGrid";
            this.columnReaderOutGrid.NoFilter = false;
            this.columnReaderOutGrid.ObjectType = null;
            this.columnReaderOutGrid.ReadOnly = true;
            this.columnReaderOutGrid.SelectionColumns = null;
            this.columnReaderOutGrid.WhereArgs = null;
            this.columnReaderOutGrid.WhereClause = "";
            // 
            // columnAdjacentOutGrid
            // 
            this.columnAdjacentOutGrid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnAdjacentOutGrid.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
            this.columnAdjacentOutGrid.EnableGroupButton = true;
            this.columnAdjacentOutGrid.EnableNewButton = false;
            this.columnAdjacentOutGrid.GlobalOnlyOverride = false;
            resources.ApplyResources(this.columnAdjacentOutGrid, "columnAdjacentOutGrid");
            this.columnAdjacentOutGrid.IsTemplate = false;
            this.columnAdjacentOutGrid.LocalOnly = false;
            this.columnAdjacentOutGrid.Name = "columnAdjacentOutGrid";
            this.columnAdjacentOutGrid.NoFilter = false;
            this.columnAdjacentOutGrid.ObjectType = null;
            this.columnAdjacentOutGrid.ReadOnly = true;
            this.columnAdjacentOutGrid.SelectionColumns = null;
            this.columnAdjacentOutGrid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.columnAdjacentOutGrid.WhereArgs = null;
            this.columnAdjacentOutGrid.WhereClause = "";
            // 
            // groupBoxAccessIn
            // 
            resources.ApplyResources(this.groupBoxAccessIn, "groupBoxAccessIn");
            this.groupBoxAccessIn.Controls.Add(this.toolStripAccess);
            this.groupBoxAccessIn.Controls.Add(this.dataGridViewAccessIn);
            this.groupBoxAccessIn.ExtValue = 0;
            this.groupBoxAccessIn.Name = "groupBoxAccessIn";
            this.groupBoxAccessIn.TabStop = false;
            // 
            // toolStripAccess
            // 
            this.toolStripAccess.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripAccess.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonInAccessAdd,
            this.toolStripButtonAccessRemove});
            resources.ApplyResources(this.toolStripAccess, "toolStripAccess");
            this.toolStripAccess.Name = "toolStripAccess";
            this.toolStripAccess.TabStop = true;
            // 
            // toolStripButtonInAccessAdd
            // 
            resources.ApplyResources(this.toolStripButtonInAccessAdd, "toolStripButtonInAccessAdd");
            this.toolStripButtonInAccessAdd.Name = "toolStripButtonInAccessAdd";
            // 
            // toolStripButtonAccessRemove
            // 
            resources.ApplyResources(this.toolStripButtonAccessRemove, "toolStripButtonAccessRemove");
            this.toolStripButtonAccessRemove.Name = "toolStripButtonAccessRemove";
            // 
            // dataGridViewAccessIn
            // 
            this.dataGridViewAccessIn.AllowUserToAddRows = false;
            resources.ApplyResources(this.dataGridViewAccessIn, "dataGridViewAccessIn");
            this.dataGridViewAccessIn.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAccessIn.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewAccessIn.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAccessIn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnDoorInGrid,
            this.columnReaderInGrid,
            this.columnAdjacentInGrid});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAccessIn.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewAccessIn.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewAccessIn.Name = "dataGridViewAccessIn";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAccessIn.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            // 
            // columnDoorInGrid
            // 
            this.columnDoorInGrid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnDoorInGrid.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
            this.columnDoorInGrid.EnableGroupButton = true;
            this.columnDoorInGrid.EnableNewButton = false;
            this.columnDoorInGrid.GlobalOnlyOverride = false;
            resources.ApplyResources(this.columnDoorInGrid, "columnDoorInGrid");
            this.columnDoorInGrid.IsTemplate = false;
            this.columnDoorInGrid.LocalOnly = false;
            this.columnDoorInGrid.Name = "columnDoorInGrid";
            this.columnDoorInGrid.NoFilter = false;
            this.columnDoorInGrid.ObjectType = null;
            this.columnDoorInGrid.SelectionColumns = null;
            this.columnDoorInGrid.WhereArgs = null;
            this.columnDoorInGrid.WhereClause = "";
            // 
            // columnReaderInGrid
            // 
            this.columnReaderInGrid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnReaderInGrid.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
            this.columnReaderInGrid.EnableGroupButton = true;
            this.columnReaderInGrid.EnableNewButton = false;
            this.columnReaderInGrid.GlobalOnlyOverride = false;
            resources.ApplyResources(this.columnReaderInGrid, "columnReaderInGrid");
            this.columnReaderInGrid.IsTemplate = false;
            this.columnReaderInGrid.LocalOnly = false;
            this.columnReaderInGrid.Name = "columnReaderInGrid";
            this.columnReaderInGrid.NoFilter = false;
            this.columnReaderInGrid.ObjectType = null;
            this.columnReaderInGrid.SelectionColumns = null;
            this.columnReaderInGrid.WhereArgs = null;
            this.columnReaderInGrid.WhereClause = "";
            // 
            // columnAdjacentInGrid
            // 
            this.columnAdjacentInGrid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnAdjacentInGrid.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
            this.columnAdjacentInGrid.EnableGroupButton = true;
            this.columnAdjacentInGrid.EnableNewButton = false;
            this.columnAdjacentInGrid.GlobalOnlyOverride = false;
            resources.ApplyResources(this.columnAdjacentInGrid, "columnAdjacentInGrid");
            this.columnAdjacentInGrid.IsTemplate = false;
            this.columnAdjacentInGrid.LocalOnly = false;
            this.columnAdjacentInGrid.Name = "columnAdjacentInGrid";
            this.columnAdjacentInGrid.NoFilter = false;
            this.columnAdjacentInGrid.ObjectType = null;
            this.columnAdjacentInGrid.SelectionColumns = null;
            this.columnAdjacentInGrid.WhereArgs = null;
            this.columnAdjacentInGrid.WhereClause = "";
            // 
            // tabPageAntipassback
            // 
            this.tabPageAntipassback.Controls.Add(this.groupBoxAntipassback);
            resources.ApplyResources(this.tabPageAntipassback, "tabPageAntipassback");
            this.tabPageAntipassback.Name = "tabPageAntipassback";
            this.tabPageAntipassback.UseVisualStyleBackColor = true;
            // 
            // groupBoxAntipassback
            // 
            resources.ApplyResources(this.groupBoxAntipassback, "groupBoxAntipassback");
            this.groupBoxAntipassback.Controls.Add(this.timeSpanEditorAPB);
            this.groupBoxAntipassback.Controls.Add(this.labelApbUnits);
            this.groupBoxAntipassback.Controls.Add(this.comboBoxAPBType);
            this.groupBoxAntipassback.Controls.Add(this.labelAPBType);
            this.groupBoxAntipassback.Controls.Add(this.labelTriggerTime);
            this.groupBoxAntipassback.ExtValue = 0;
            this.groupBoxAntipassback.Name = "groupBoxAntipassback";
            this.groupBoxAntipassback.TabStop = false;
            // 
            // timeSpanEditorAPB
            // 
            this.timeSpanEditorAPB.EnableCancel = true;
            resources.ApplyResources(this.timeSpanEditorAPB, "timeSpanEditorAPB");
            this.timeSpanEditorAPB.Name = "timeSpanEditorAPB";
            this.timeSpanEditorAPB.Value = System.TimeSpan.Parse("00:00:00");
            // 
            // labelApbUnits
            // 
            resources.ApplyResources(this.labelApbUnits, "labelApbUnits");
            this.labelApbUnits.Name = "labelApbUnits";
            // 
            // labelAPBType
            // 
            resources.ApplyResources(this.labelAPBType, "labelAPBType");
            this.labelAPBType.Name = "labelAPBType";
            // 
            // tabPageOccupancy
            // 
            resources.ApplyResources(this.tabPageOccupancy, "tabPageOccupancy");
            this.tabPageOccupancy.Name = "tabPageOccupancy";
            this.tabPageOccupancy.UseVisualStyleBackColor = true;
            // 
            // tabPageSupervisionBase
            // 
            resources.ApplyResources(this.tabPageSupervisionBase, "tabPageSupervisionBase");
            this.tabPageSupervisionBase.Name = "tabPageSupervisionBase";
            this.tabPageSupervisionBase.UseVisualStyleBackColor = true;
            // 
            // tabPageTriggers
            // 
            this.tabPageTriggers.Controls.Add(this.groupBoxTriggers);
            resources.ApplyResources(this.tabPageTriggers, "tabPageTriggers");
            this.tabPageTriggers.Name = "tabPageTriggers";
            this.tabPageTriggers.UseVisualStyleBackColor = true;
            // 
            // groupBoxTriggers
            // 
            resources.ApplyResources(this.groupBoxTriggers, "groupBoxTriggers");
            this.groupBoxTriggers.ExtValue = 0;
            this.groupBoxTriggers.Name = "groupBoxTriggers";
            this.groupBoxTriggers.TabStop = false;
            // 
            // tabPageGroups
            // 
            this.tabPageGroups.Controls.Add(this.groupBoxGroups);
            resources.ApplyResources(this.tabPageGroups, "tabPageGroups");
            this.tabPageGroups.Name = "tabPageGroups";
            this.tabPageGroups.UseVisualStyleBackColor = true;
            // 
            // groupBoxGroups
            // 
            resources.ApplyResources(this.groupBoxGroups, "groupBoxGroups");
            this.groupBoxGroups.ExtValue = 0;
            this.groupBoxGroups.Name = "groupBoxGroups";
            this.groupBoxGroups.TabStop = false;
            // 
            // tabPageStatus
            // 
            this.tabPageStatus.Controls.Add(this.groupBoxStatus);
            resources.ApplyResources(this.tabPageStatus, "tabPageStatus");
            this.tabPageStatus.Name = "tabPageStatus";
            this.tabPageStatus.UseVisualStyleBackColor = true;
            // 
            // groupBoxStatus
            // 
            resources.ApplyResources(this.groupBoxStatus, "groupBoxStatus");
            this.groupBoxStatus.ExtValue = 0;
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.groupBoxStatus.TabStop = false;
            // 
            // tabPageMuster
            // 
            resources.ApplyResources(this.tabPageMuster, "tabPageMuster");
            this.tabPageMuster.Name = "tabPageMuster";
            this.tabPageMuster.UseVisualStyleBackColor = true;
            // 
            // AreaEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlArea);
            this.Name = "AreaEditControl";
            this.AreaHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.AreaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AreaErrorProvider)).EndInit();
            this.tabControlArea.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxAccessOut.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAccessOut)).EndInit();
            this.groupBoxAccessIn.ResumeLayout(false);
            this.groupBoxAccessIn.PerformLayout();
            this.toolStripAccess.ResumeLayout(false);
            this.toolStripAccess.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAccessIn)).EndInit();
            this.tabPageAntipassback.ResumeLayout(false);
            this.groupBoxAntipassback.ResumeLayout(false);
            this.groupBoxAntipassback.PerformLayout();
            this.tabPageTriggers.ResumeLayout(false);
            this.tabPageGroups.ResumeLayout(false);
            this.tabPageStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
