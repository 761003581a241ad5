/*
 * Edits one cluster area through the form controls declared below. The DataObject setter binds the
 * area, resets the selections when a later area is assigned, and for non-template areas rebuilds
 * the filters used by the door, demuster, lockout and adjacent-area pickers. Saving runs a chain
 * of checks after the base checks. Each failing check sets an error on its control, switches to
 * the matching tab and sets Cancel on the shared event arguments. The filters are where-clause
 * strings built from the area's ObjectID, UnitID and flags, so the area must be assigned before
 * any filter is built. A cross-cluster area turns off the occupancy, muster, pass-through and
 * escort options.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using CheckBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox;
using ComboBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
using GroupBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox;
using NumericUpDown = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown;
using TextBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox;

namespace LanneDex.NextGen.Client.ClientComponents.AreaComponent
{
	public partial class ClusterAreaEditControl : AreaEditControl, ISupportedCommonTabs
	{
		/// <summary>
		/// Holds the edited area. The DataObject setter also hands it to the base class and the
		/// binding source, and every validation and filter method below reads it.
		/// </summary>
		protected IClusterArea _clusterArea;
		private IContainer components;
		private CheckBox checkBoxExitClearsTimer;
		private CheckBox checkBoxEnforceTimedOnly;
		private GroupBox groupBoxCluster;
		private SelectionControl selectionControlCluster;
		private Label labelCluster;
		private GroupBox groupBoxOccupancyAll;
		private GroupBox groupBoxOccupancyGroupOptions;
		private GroupBox groupBoxOccupancyGroups;
		private ToolStrip toolStripOccupancyGroups;
		private DataGridView dataGridViewPersonnelGroups;
		private CheckBox checkBoxCountAccess;
		private CheckBox checkBoxLimitAccess;
		private Label labelMaximumOccupancy;
		private ComboBox comboBoxMinimumOccupancyType;
		private ComboBox comboBoxMaximumOccupancyType;
		private Label labelMinimumOccupancy;
		private NumericUpDown numericUpDownMaximum;
		private Label labelMinimumLimit;
		private Label labelMaximumLimit;
		private NumericUpDown numericUpDownMinimum;
		private ToolStripButton toolStripButtonOccupancyGroupAdd;
		private ToolStripButton toolStripButtonOccupancyGroupRemove;
		private GroupBox groupBoxLockout;
		private SelectionControl selectionControlLockout;
		private CheckBox checkBoxLockoutReject;
		private TimeSpanEditor timeSpanAreaLockoutTime;
		private Label labelLockoutTime;
		private Label labelLockout;
		private Label labelLockoutTimeUnits;
		private GroupBox groupBoxSupervision;
		private CheckBox checkBoxEscortRequired;
		private GroupBox groupBoxTriggersGroupSelect;
		private GroupBox groupBoxGroupTriggers;
		private Label labelPersonnelGroup;
		private SelectionControl selectionControlTriggersGroup;
		private GroupBox groupBoxPassThrough;
		private Label labelPassThroughTime;
		private TimeSpanEditor timeSpanEditorAreaWide;
		private Label labelPassThroughUnits;
		private TextBox textBoxOccupancyTestingStatus;
		private TextBox textBoxVisitorStatus;
		private TextBox textBoxEscortStatus;
		private TextBox textBoxGroupMinStatus;
		private TextBox textBoxGroupMaxStatus;
		private TextBox textBoxMinStatus;
		private TextBox textBoxMaxStatus;
		private TextBox textBoxUserCountStatus;
		private GroupBox groupBoxGroupStatus;
		private Label labelOccupancyTestingStatus;
		private Label labelVisitorCount;
		private Label labelEscortCount;
		private Label labelGroupMinStatus;
		private Label labelGroupMaxStatus;
		private Label labelMinStatus;
		private Label labelMaxStatus;
		private Label labelUserCountStatus;
		private Label labelCommStatus;
		private TextBox textBoxCommStatus;
		private TextBox textBoxMaxNone;
		private DataGridView dataGridViewGroupTriggers;
		private ToolStrip toolStrip1;
		private DataGridViewTextBoxColumn Column1;
		private DataGridViewTextBoxColumn Column2;
		private DataGridViewTextBoxColumn Column3;
		private DataGridViewTextBoxColumn Column4;
		private DataGridViewTextBoxColumn Column5;
		private DataGridViewTextBoxColumn Column6;
		private ToolStripButton toolStripButton1;
		private ToolStripButton toolStripButton2;
		private TextBox textBoxMinNone;
		private ComboBox comboBoxEscortEnforcement;
		private Label labelEntranceOptions;
		private GroupBox groupBoxMuster;
		private Label labelDemusterToArea;
		private SelectionControl selectionControlDemusterArea;
		private CheckBox checkBoxMusteringArea;
		private ComboBox comboBoxAreaType;
		private Label labelGlobalAntipassbackiSTARArea;
		private Label labelAreaType;
		private CheckBox checkBoxAllowAnyPerson;
		private CheckBox checkBoxCarpoolArea;
		private CheckBox checkBoxEnableDynamicAreaManager;
		private Label labelAreaManagerCount;
		private TextBox textBoxAreaManagerCount;
		private Label labelConditionallyAdmittedCount;
		private TextBox textBoxConditionallyAdmittedCount;
		private Label labelManagedPersonnelCount;
		private TextBox textBoxManagedPersonnelCount;
		private CheckBox setPassThroughBeforeTimerExpires;
		private Label label1;
		private DataGridViewSelectionColumn columnPersonnelGroup;
		private DataGridViewTextBoxColumn columnGroupMaximumOccupancy;
		private DataGridViewTextBoxColumn columnGroupMinimumOccupancy;
		private DataGridViewSelectionColumn columnGroupPassthroughType;
		private DataGridViewCheckBoxColumn Timed;
		private CheckBox checkBoxSupervised;
		private Label labelSupervisorCount;
		private TextBox textBoxSupervisorCountStatus;
		private Label labelSuperviseeCountStatus;
		private TextBox textBoxSuperviseeCountStatus;

		public override IDataServiceObject DataObject
		{
			get
			{
				return _clusterArea;
			}
			set
			{
				// The first assignment only stores the value. Later assignments also reset the
				// cluster picker, the area type combo and the cross-cluster flag, so a newly
				// assigned area starts as a plain cluster area.
				if (_clusterArea == null)
				{
					_clusterArea = value as IClusterArea;
				}
				else
				{
					// A value that is not a cluster area is ignored here, and the rest of the
					// setter rebinds the area already held.
					IClusterArea clusterArea = value as IClusterArea;
					if (clusterArea != null)
					{
						// Sets the picker to a Cluster key with ID 0.
						selectionControlCluster.Value = new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Cluster), 0);
						_clusterArea = clusterArea;
						comboBoxAreaType.SelectedIndex = 0;
						_clusterArea.IsCrossClusterArea = false;
						SetAccessToolstripButtonsEnabledState();
						SetSaveAndNewProperties(clusterArea);
					}
				}
				base.DataObject = _clusterArea;
				AreaBindingSource.DataSource = _clusterArea;
				// A negative UnitID is raised to 0. Saving treats a UnitID of 0 as no cluster
				// selected unless the area is cross-cluster.
				if (_clusterArea.UnitID < 0)
				{
					_clusterArea.UnitID = 0;
				}
				LoadPersonnelGroups();
				SetAreaLockoutValues();
				SetUpPassThrough();
				// Templates stop after the three loaders above. The where clauses, limits display,
				// status and enabled states below are set only for non-template areas.
				if (_clusterArea.Template)
				{
					return;
				}
				SetClusterSelectionControlEnabledState();
				SetRootDoorWhereClause();
				SetMaxMinLimitsDisplay();
				LoadPersonnelGroupStatus();
				SetDemusterWhereClause();
				SetAreaLockoutWhereClause();
				// Both flags hold the same value, so a cross-cluster area disables all four group
				// boxes and the escort-required check box.
				bool isEnabled = !_clusterArea.IsCrossClusterArea;
				bool isOccupancyEnabled = isEnabled;
				groupBoxOccupancyAll.Enabled = isOccupancyEnabled;
				groupBoxMuster.Enabled = isOccupancyEnabled;
				groupBoxOccupancyGroupOptions.Enabled = isEnabled;
				groupBoxPassThrough.Enabled = isEnabled;
				SetEscortedTabOptionsEnabled(_clusterArea.IsCrossClusterArea);
			}
		}

		/// <summary>
		/// In design mode the constructor returns right after InitializeComponent, so the column
		/// object types, hidden features and Load handler are set up only at run time.
		/// </summary>
		public ClusterAreaEditControl()
		{
			InitializeComponent();
			if (base.DesignMode)
			{
				return;
			}
			columnDoorInGrid.ObjectType = typeof(iStarDoor);
			columnReaderInGrid.ObjectType = typeof(iStarReader);
			columnAdjacentInGrid.ObjectType = typeof(ClusterArea);
			columnPersonnelGroup.DialogType = SelectionControlType.SelectionControl;

			columnPersonnelGroup.ObjectType = typeof(Group);
			HideUnusedFeatures();
			base.Load += ClusterAreaEditControl_Load;
		}

		private void SetEscortedTabOptionsEnabled(bool isCrossClusterArea)
		{
			checkBoxEscortRequired.Enabled = !isCrossClusterArea;
		}

		/// <summary>
		/// Copies the stored interval into the editor. ValidatePassthrough writes the edited value
		/// back on save.
		/// </summary>
		private void SetUpPassThrough()
		{
			timeSpanEditorAreaWide.Value = _clusterArea.PassthroughInterval;
		}

		/// <summary>
		/// Returns at once if the base checks already cancelled the save. A missing cluster or a
		/// failed occupancy check returns immediately. The later checks all run even after one
		/// fails, so several errors can be flagged, and the last failing check decides which tab is
		/// shown.
		/// </summary>
		public override void Saving(object sender, SaveObjectEventArgs args)
		{
			base.Saving(sender, args);
			if (args.CancelArgs.Cancel)
			{
				return;
			}
			if (!_clusterArea.Template)
			{
				// Clears any earlier error so that a now-valid selection shows none.
				selectionControlCluster.FormErrorProvider.SetError(selectionControlCluster, string.Empty);
				// A non-template, non-cross-cluster area needs a cluster. A UnitID of 0 counts as
				// missing even when the picker holds a value.
				if (selectionControlCluster.Value == null || _clusterArea.UnitID == 0)
				{
					if (!_clusterArea.IsCrossClusterArea)
					{
						selectionControlCluster.FormErrorProvider.SetError(
							selectionControlCluster,
							Resources.MustSelectCluster);
						tabControlArea.SelectedTab = tabPageGeneral;
						args.CancelArgs.Cancel = true;
						return;
					}
				}
			}
			if (!ValidateOccupancy())
			{
				tabControlArea.SelectedTab = tabPageOccupancy;
				args.CancelArgs.Cancel = true;
				return;
			}
			// A trigger failure does not return, so the carpool, lockout, muster and pass-through
			// checks still run after it.
			if (!ValidateTriggers())
			{
				tabControlArea.SelectedTab = tabPageTriggers;
				args.CancelArgs.Cancel = true;
			}
			if (!ValidateCarpoolAntipassback())
			{
				args.CancelArgs.Cancel = true;
			}
			if (!ValidateAreaLockoutTimeDuration())
			{
				tabControlArea.SelectedTab = tabPageAntipassback;
				args.CancelArgs.Cancel = true;
			}
			// These adjustments run even when an earlier check has set Cancel. A demuster ID of 0
			// is stored as null rather than as 0.
			if (_clusterArea.DemusterAreaID == 0)
			{
				_clusterArea.SetNull("DemusterAreaID");
			}
			// With no lockout target (ID 0 or less), the known-card lockout flag and the lockout
			// interval are cleared, so no lockout settings remain without a target.
			if (_clusterArea.LockoutTargetAreaID <= 0)
			{
				_clusterArea.AnyKnownCardCausesLockout = false;
				_clusterArea.LockoutTimeInterval = new TimeSpan(0L);
			}
			// Only a saved area (ObjectID above 0) marked as mustering is checked. For example,
			// area 7 with IsMusteringArea set fails when any cluster area has DemusterAreaID = 7.
			if (_clusterArea.ObjectID > 0 && _clusterArea.IsMusteringArea)
			{
				checkBoxMusteringArea.FormErrorProvider.SetError(checkBoxMusteringArea, string.Empty);
				string whereClause = "DemusterAreaID = ?";
				IDataServiceCollection demusteringAreas = ClientServerConnection.Instance.FindCollection(typeof(ClusterArea), whereClause, new object[] { _clusterArea.ObjectID }, null, CollectionOptions.GetReferencingData) as IDataServiceCollection;
				if (demusteringAreas != null && demusteringAreas.Count > 0)
				{
					demusteringAreas.Dispose();
					checkBoxMusteringArea.FormErrorProvider.SetError(checkBoxMusteringArea, Resources.DemusteringAreaCannotBeMusteringArea);
					tabControlArea.SelectedTab = tabPageMuster;
					args.CancelArgs.Cancel = true;
				}
			}
			// The supervised configuration is checked only when pass-through passes.
			// ValidateSupervised sets Cancel itself, so its return value is not needed here.
			if (!ValidatePassthrough())
			{
				tabControlArea.SelectedTab = tabPageOccupancy;
				args.CancelArgs.Cancel = true;
			}
			else
			{
				ValidateSupervised(args);
			}
		}

		/// <summary>
		/// The cast requires the bound object to be the concrete ClusterArea class. A failed cast
		/// throws inside the try, so it is reported the same way as a conflict: as error text on
		/// the supervised check box, with the save cancelled.
		/// </summary>
		private bool ValidateSupervised(SaveObjectEventArgs args)
		{
			try
			{
				var clusterArea = (ClusterArea)_clusterArea;
				clusterArea.CheckSupervisedConfigurationConflict();
			}
			catch (Exception exception)
			{
				checkBoxSupervised.FormErrorProvider.SetError(checkBoxSupervised, exception.Message);
				tabControlArea.SelectedTab = tabPageOccupancy;
				args.CancelArgs.Cancel = true;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Rejects an incomplete mask and any interval longer than 45 days. For example,
		/// 45.00:00:00 passes and 45.00:00:01 fails. Only a valid value is copied to
		/// PassthroughInterval, so a failed check leaves the stored interval unchanged.
		/// </summary>
		private bool ValidatePassthrough()
		{
			if (!timeSpanEditorAreaWide.MaskCompleted)
			{
				timeSpanEditorAreaWide.FormErrorProvider.SetError(timeSpanEditorAreaWide, Resources.InvalidEntry);
				return false;
			}
			if (timeSpanEditorAreaWide.Value > new TimeSpan(45, 0, 0, 0))
			{
				timeSpanEditorAreaWide.FormErrorProvider.SetError(timeSpanEditorAreaWide, CoreUtilities.GetTranslatedStringFromResourceId(typeof(Area), "PassthroughTimeMaxError"));
				return false;
			}
			_clusterArea.PassthroughInterval = timeSpanEditorAreaWide.Value;
			return true;
		}

		/// <summary>
		/// The carpool checks run only when the carpool box is ticked, and they stop at the first
		/// failure. First the area type is checked, then enforcement other than None, then the
		/// area's own adjacent-area rules, whose fault message is shown on the carpool box.
		/// AllowAnyCardToExit is copied only when these checks pass or do not apply.
		/// </summary>
		private bool ValidateCarpoolAntipassback()
		{
			if (checkBoxCarpoolArea.Checked)
			{
				if (!DoCarpoolAreaTypeValidation())
				{
					tabControlArea.SelectedTab = tabPageGeneral;
					return false;
				}
				if (_area.ApEnforcementType == ApEnforcementLevel.None)
				{
					comboBoxAPBType.FormErrorProvider.SetError(comboBoxAPBType, Resources.CarpoolAreaMustHaveAPB);
					tabControlArea.SelectedTab = tabPageAntipassback;
					return false;
				}
				try
				{
					_clusterArea.ValidateCarpoolAdjacentAreas();
				}
				catch (DataServiceException exception)
				{
					checkBoxCarpoolArea.FormErrorProvider.SetError(checkBoxCarpoolArea, exception.Fault.Message);
					tabControlArea.SelectedTab = tabPageAntipassback;
					return false;
				}
			}
			_clusterArea.AllowAnyCardToExit = checkBoxAllowAnyPerson.Checked;
			return true;
		}

		
		/// <summary>
		/// This builds the filter for doors offered for this area. It excludes a door when its in
		/// and out readers are the same, when it already has an inbound link to another area or to
		/// this area's unsaved links, or, for a cross-cluster area, when its cluster is not listed
		/// in LanneDex.NextGen.Common.SecurityObjects.Cluster.AllClustersSupportGAPB. For example, door 12 with in reader 5 and out reader
		/// 5 adds " AND ObjectID &lt;&gt; 12".
		/// </summary>
		protected override void SetRootDoorWhereClause()
		{
			// The builder is declared outside the try so that the catch can still use the
			// exclusions collected before a failure.
			StringBuilder stringBuilder = new StringBuilder();
			try
			{
				IDataServiceCollection doors = null;
				ArrayList gapbClusters = null;
				// Only the four columns needed for the exclusion tests are fetched for every door.
				doors = DataUtilities.Downcast<IDataServiceCollection>(ClientServerConnection.Instance.FindCollection(typeof(iStarDoor), null, null, new string[]
				{
					"ObjectID",
					"InReaderID",
					"OutReaderID",
					"ClusterID"
				}));
				// The supporting-cluster list is read only for cross-cluster areas. Otherwise
				// gapbClusters stays null and the cluster test below is skipped.
				if (_clusterArea.IsCrossClusterArea)
				{
					gapbClusters = new ArrayList(LanneDex.NextGen.Common.SecurityObjects.Cluster.AllClustersSupportGAPB);
				}
				IDictionary<int, int> linkedDoorIDs = null;
				// Used as a set of door IDs that already have an inbound link.
				linkedDoorIDs = new Dictionary<int, int>();
				if (doors != null)
				{
					// Reads the inbound links held by every other area, excluding this one by
					// ObjectID.
					DataServiceCollection inboundLinks = ClientServerConnection.Instance.FindCollection(typeof(DoorAreaLink), "AreaID <> ? AND LinkType = ?",
					new object[]
					{
						_clusterArea.ObjectID,
						(int)DoorLinkType.Inbound
					}) as DataServiceCollection;
					foreach (DoorAreaLink doorAreaLink in inboundLinks)
					{
						// ContainsKey keeps duplicate door IDs out. An exception from a single
						// link is swallowed and that link is skipped.
						try
						{
							if (!linkedDoorIDs.ContainsKey(doorAreaLink.DoorID))
							{
								linkedDoorIDs.Add(doorAreaLink.DoorID, doorAreaLink.DoorID);
							}
						}
						catch
						{
						}
					}
					inboundLinks.Dispose();
					// Inbound links still in this area's container are added as well, so links
					// made here before saving count too.
					foreach (object item in _clusterArea.Container)
					{
						if (item is DoorAreaLink)
						{
							DoorAreaLink ownLink = item as DoorAreaLink;
							try
							{
								if (ownLink.LinkType == DoorLinkType.Inbound && !linkedDoorIDs.ContainsKey(ownLink.DoorID))
								{
									linkedDoorIDs.Add(ownLink.DoorID, ownLink.DoorID);
								}
							}
							catch
							{
							}
						}
					}
					// Each door gets at most one exclusion, and the first matching test wins. For
					// example, door 20 with readers 3 and 4 in cluster 9, on a cross-cluster area
					// whose list lacks 9, adds " AND ObjectID <> 20".
					foreach (DataRow dataRow in doors.DataTable.Rows)
					{
						int doorID = (int)dataRow["ObjectID"];
						int inReaderID = (int)dataRow["InReaderID"];
						int outReaderID = (int)dataRow["OutReaderID"];
						if (inReaderID == outReaderID)
						{
							stringBuilder.AppendFormat(CultureInfo.CurrentCulture, " AND ObjectID <> {0}", doorID);
						}
						else if (linkedDoorIDs.ContainsKey(doorID))
						{
							stringBuilder.AppendFormat(CultureInfo.CurrentCulture, " AND ObjectID <> {0}", doorID);
						}
						else if (_clusterArea.IsCrossClusterArea && gapbClusters != null && !gapbClusters.Contains((int)dataRow["ClusterID"]))
						{
							stringBuilder.AppendFormat(CultureInfo.CurrentCulture, " AND ObjectID <> {0}", doorID);
						}
					}
					// Cross-cluster areas search every cluster, while normal areas are limited to
					// their own UnitID. Both forms drop templates and one door class and require
					// at least one reader ID other than 0.
					if (_clusterArea.IsCrossClusterArea)
					{
						_rootDoorWhereClause = string.Format(CultureInfo.CurrentCulture, "Template = 0 AND ClassType <> '{0}' AND (InReaderID <> 0 OR OutReaderID <> 0) {1}", typeof(iStarAperioDoor).FullName, stringBuilder.ToString());
					}
					else
					{
						_rootDoorWhereClause = string.Format(CultureInfo.CurrentCulture, "Template = 0  AND ClassType <> '{0}' AND ClusterID = {1} AND (InReaderID <> 0 OR OutReaderID <> 0) {2}", typeof(iStarAperioDoor).FullName, _clusterArea.UnitID, stringBuilder.ToString());
					}
					doors.Dispose();
				}
			}
			catch
			{
				// Any failure falls back to the single-cluster form with the exclusions gathered
				// so far, even for a cross-cluster area. When doors is null, no clause is assigned
				// and the previous one stays.
				_rootDoorWhereClause = string.Format(CultureInfo.CurrentCulture, "Template = 0 AND ClassType <> '{0}' AND ClusterID = {1} AND (InReaderID <> 0 OR OutReaderID <> 0) {2}", typeof(iStarAperioDoor).FullName, _clusterArea.UnitID, stringBuilder.ToString());
			}
		}

		
		/// <summary>
		/// Picks the adjacent-area filter from three cases. The first is same-cluster areas when
		/// the cluster does not enforce global antipassback. The second is those same areas plus
		/// any cross-cluster area when it does. The third covers a cross-cluster area or one
		/// without a Cluster object: any CrossClusterArea except itself, returned before the
		/// carpool rules are applied.
		/// </summary>
		protected override void SetRootAdjacentAreaWhereClause()
		{
			LanneDex.NextGen.Common.SecurityObjects.Cluster cluster = _clusterArea.Cluster as LanneDex.NextGen.Common.SecurityObjects.Cluster;
			if (cluster != null && !cluster.EnforceGlobalAntipassback && !_clusterArea.IsCrossClusterArea)
			{
				columnAdjacentInGrid.ObjectType = typeof(ClusterArea);
				columnAdjacentInGrid.WhereClause = string.Format(CultureInfo.CurrentCulture, "ObjectID <> {0} AND ClassType = '{1}' AND UnitID = {2} AND Template = 0 ", _clusterArea.ObjectID, _clusterArea.ClassType.ToString(), _clusterArea.UnitID);
			}
			else if (cluster != null && cluster.EnforceGlobalAntipassback && !_clusterArea.IsCrossClusterArea)
			{
				columnAdjacentInGrid.ObjectType = typeof(ClusterArea);
				columnAdjacentInGrid.WhereClause = string.Format(CultureInfo.CurrentCulture, "(ObjectID <> {0} AND ClassType = '{1}' AND UnitID = {2} AND Template = 0) OR IsCrossClusterArea = 1", _clusterArea.ObjectID, _clusterArea.ClassType.ToString(), _clusterArea.UnitID);
			}
			else
			{
				columnAdjacentInGrid.ObjectType = typeof(CrossClusterArea);
				columnAdjacentInGrid.WhereClause = string.Format(CultureInfo.CurrentCulture, "ObjectID <> {0}", _clusterArea.ObjectID);
				return;
			}
			// For a carpool area the clause is replaced rather than extended. The class and UnitID
			// terms are dropped, and other carpool areas are allowed, as are non-mustering,
			// non-cross-cluster areas whose ApEnforcementType equals 3.
			if (_clusterArea.CarpoolArea)
			{
				columnAdjacentInGrid.WhereClause = string.Format(CultureInfo.CurrentCulture, "ObjectID <> {0} AND Template = 0 AND (CarpoolArea = 1 OR (IsMusteringArea = 0 AND IsCrossClusterArea = 0 AND ApEnforcementType = {1}))", _clusterArea.ObjectID, 3);
				return;
			}
			// Mustering areas, areas with enforcement and areas with a lockout target keep the
			// chosen clause but exclude carpool areas. For example, ObjectID 4 in unit 2 without
			// global enforcement gets "(ObjectID <> 4 AND ... UnitID = 2 AND Template = 0 ) AND
			// CarpoolArea = 0".
			if (_clusterArea.IsMusteringArea || _clusterArea.ApEnforcementType != ApEnforcementLevel.None || _clusterArea.LockoutTargetAreaID > 0)
			{
				columnAdjacentInGrid.WhereClause = "(" + columnAdjacentInGrid.WhereClause + ") AND CarpoolArea = 0";
			}
		}
	}
}
