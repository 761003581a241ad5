/*
 * Edits the list of action items held in a bound data object's Container, showing one grid row per
 * item and hosting the chosen action's own editor in the right-hand panel. On Load it builds a
 * DataTable whose columns depend on the property/value, resettable, schedule and time zone
 * switches, binds it to the grid and fills it from the container, leaving out items it cannot use.
 * Each grid row's Tag is a two-element array holding the IActionItem and its IActionConfiguration
 * (null until an action type is chosen), and most methods read that shared state. Property, value,
 * schedule and time zone cells are edited through an overlay control placed over the cell, which
 * DeActivateEditingCell commits and CancelEditing tears down. Saving walks the rows in grid order,
 * validates them, copies action, schedule, time zone and property data into each item, and then
 * rejects duplicates.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Diagnostics;
using System.Drawing;
using System.Security.Permissions;
using System.Text;
using TORLEVO.Enterprise.Common.Services;
using Infragistics.Win.UltraWinGrid;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.VideoActions;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using Resources = LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
  /// <summary>
  /// A user control that allows for the configuration of actions.
  /// </summary>
  public class ActionControl : UserControl, ICrossfireUserControl, ICrossfireReadOnly
  {
    #region Private Members

    /// <summary>
    /// Trace output in this control is written only when this switch's level reaches TraceError;
    /// the switch is looked up by its name, so its level comes from application configuration.
    /// </summary>
    private static TraceSwitch _trace = new TraceSwitch("Action Control", "Action control trace switch");

    /// <summary>
    /// Schedule id given to new items and used as the forced value in Populate; Saving warns when
    /// some action types carry a different id. The TimeSpec with this id supplies the default
    /// schedule cell text in ResetScheduleEditable.
    /// </summary>
    private const Int32 ALWAYS_SCHEDULE_ID = 2;

    /// <summary>
    /// Supplied by the host form; the help and error providers are handed to each overlay editor
    /// while it is open.
    /// </summary>
    private ToolTip _formToolTip = null;
    private HelpProvider _formHelpProvider = null;
    private IDataServiceObject _dataObject = null;
    private ErrorProvider _formErrorProvider = null;
    /// <summary>
    /// Backs IsChanged: set by cell updates, row adds and removals, and committed overlay edits;
    /// Populate resets it to false after filling, because filling the grid itself fires
    /// AfterCellUpdate.
    /// </summary>
    private Boolean _controlChanged = false;
    /// <summary>
    /// Read in CreateDataSource, SetupEventHandlers and Saving, so it must be set before the
    /// control loads; it adds the property and value columns and the overlay editing handlers, and
    /// switches Saving from the fixed ActiveStatus trigger to per-row property values.
    /// </summary>
    private Boolean _enablePropertyValueColumns = false;
    private System.Collections.Generic.List<String> _validProperties = null;
    /// <summary>
    /// Also needs to be set before Load: it adds the schedule column, and the time zone column can
    /// only appear when this is true.
    /// </summary>
    private Boolean _enableScheduleColumn = false;
    /// <summary>
    /// Set by showTimeZone when the controller class type mentions ApcController;
    /// BeforeEnterEditMode then refuses the time zone overlay even though the column exists.
    /// </summary>
    private Boolean _disableTimeZoneColumn = false;
    private Boolean _showTimeZoneColumn = false;

    /// <summary>
    /// A specialized action filter type that is supported.
    /// </summary>
    private ActionFilterTypes _actionFilter = ActionFilterTypes.Unknown;

    /// <summary>
    /// Holds the item of the first row reported by BeforeRowsDeleted until AfterRowsDeleted marks
    /// it for deletion.
    /// </summary>
    private IActionItem _actionItemforDelete = null;

    /// <summary>
    /// Column ordinals in _dt, assigned in CreateDataSource; a column that is not created keeps -1.
    /// </summary>
    private Int32 _propertyColumnIndex = -1;
    private Int32 _valueColumnIndex = -1;
    private Int32 _actionColumnIndex = -1;
    private Int32 _scheduleColumnIndex = -1;
    private Int32 _resettableColumnIndex = -1;
    private Int32 _detailsColumnIndex = -1;
    private Int32 _timezoneColumnIndex = -1; 
    /// <summary>
    /// The single overlay editor currently placed over a grid cell, or null when no overlay edit is
    /// open; DeActivateEditingCell and CancelEditing test this for null.
    /// </summary>
    private Control _editControl = null;
    /// <summary>
    /// Binds the overlay editor to the active row's ActionItem; created in BeforeEnterEditMode and
    /// disposed together with the editor in CancelEditing.
    /// </summary>
    private BindingSource _bindingSource = null;
    /// <summary>
    /// Action types offered in the action drop-down, rebuilt each time
    /// gridViewAction_InitializeLayout runs.
    /// </summary>
    private IList<System.Type> _validActionTypes = null;
    /// <summary>
    /// Integer enum values that ApplyEnumValueFilter removes from value combos; reset to null
    /// before SelectedPropertyValueChanging so handlers can refill it through AddEnumFilterValue.
    /// </summary>
    private List<Int32> _enumPropertyValueFilter = null;
    /// <summary>
    /// Keyed by action configuration type; when it has entries only those types are offered, and
    /// their where clauses, group settings, schedule rule and target subtype drive the editors.
    /// </summary>
    private Dictionary<System.Type, ActionControlConstraint> _validActionConstraints = null;

    /// <summary>
    /// These names are both the DataTable column names and the grid column keys, so cells are
    /// reached by these strings as well as by the index fields.
    /// </summary>
    private String _actionColumnName = Resources.Action;
    private String _detailsColumnName = Resources.Details;
    private String _scheduleColumnName = Resources.Schedule;
    private String _propertyColumnName = Resources.Property;
    private String _valueColumnName = Resources.Value;
    private String _resettableColumnName = Resources.Resettable;
    private String _timezoneColumnName = Resources.TimeZone; 
    /// <summary>
    /// Read in CreateDataSource and Saving; when true a boolean resettable column is created and
    /// its value is copied into each item on save.
    /// </summary>
    private Boolean _resettable = true;
    private Boolean _localOnly = false;
    private Boolean _globalOnlyOverride = false;
    /// <summary>
    /// Backing table for the grid; columns are added once in CreateDataSource and rows are added or
    /// removed in step with grid rows, so a grid row index is also used as a DataTable row index.
    /// </summary>
    private DataTable _dt = new DataTable();
    private System.ComponentModel.IContainer components;
    private ToolStrip toolStrip1;
    private ToolStripButton addToolStripButton;
    private ToolStripButton removeToolStripButton;
    private SplitContainer splitContainer1;
    private UltraGrid gridViewAction;

    #endregion

    #region Constructor
    /// <summary>
    /// Most grid handlers are registered here; InitializeLayout, CellChange and AfterRowActivate
    /// are wired in InitializeComponent, and the overlay editing and deletion handlers in
    /// SetupEventHandlers at Load.
    /// </summary>
    public ActionControl()
    {
      InitializeComponent();
      // CreateDataSource later replaces this locale with CurrentUICulture.
      _dt.Locale = System.Windows.Forms.Application.CurrentCulture;
      _validActionConstraints = new Dictionary<Type, ActionControlConstraint>();

      this.gridViewAction.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.gridViewAction_AfterSelectChange);
      this.gridViewAction.AfterCellUpdate += new CellEventHandler(gridViewAction_AfterCellUpdate);

      this.gridViewAction.BeforeColRegionScroll += new BeforeColRegionScrollEventHandler(gridViewAction_BeforeColRegionScroll);
      this.gridViewAction.BeforeRowRegionScroll += new BeforeRowRegionScrollEventHandler(gridViewAction_BeforeRowRegionScroll);
      this.gridViewAction.AfterColPosChanged += new AfterColPosChangedEventHandler(gridViewAction_AfterColPosChanged);
      this.gridViewAction.AfterCardsScroll += new AfterCardsScrollEventHandler(gridViewAction_AfterCardsScroll);
      this.gridViewAction.BeforeRowInsert += new BeforeRowInsertEventHandler(gridViewAction_BeforeRowInsert);
      this.gridViewAction.BeforeRowActivate += new RowEventHandler(gridViewAction_BeforeRowActivate);
      this.gridViewAction.KeyDown += new KeyEventHandler(gridViewAction_KeyDown);
      this.gridViewAction.Enter += new EventHandler(this.gridViewAction_Enter);

      Validate(false);

      if (!DesignMode)
      {
        ResourceMgr.SetupInfragisticsResources();
      }

    }

    /// <summary>
    /// When focus enters the grid with rows but no active cell, the first cell of the first row
    /// becomes active and the only selected cell, so keyboard input has a target.
    /// </summary>
    private void gridViewAction_Enter(object sender, EventArgs e)
    {
      if (this.gridViewAction.Rows.Count > 0 &&
        this.gridViewAction.ActiveCell == null)
      {
        this.gridViewAction.ActiveCell = this.gridViewAction.Rows[0].Cells[0];
        this.gridViewAction.Selected.Cells.Clear();
        this.gridViewAction.Selected.Cells.Add(this.gridViewAction.ActiveCell);
      }
    }

    /// <summary>
    /// Handles Tab in the grid: with no active cell the first cell is activated; on the last cell
    /// of the last row the active cell and selection are cleared and the method returns, letting
    /// focus leave; otherwise the selection is set to just the active cell.
    /// </summary>
    private void gridViewAction_KeyDown(object sender, KeyEventArgs e)
    {
      Keys keyCode = e.KeyCode;
      if (keyCode == Keys.Tab && this.gridViewAction.Rows.Count > 0)
      {
        UltraGridCell curCell = this.gridViewAction.ActiveCell;
        if (curCell == null)
        {
          this.gridViewAction.ActiveCell = this.gridViewAction.Rows[0].Cells[0];
        }
        else
        {
          // The last cell uses the cell count of row 0, since every row has the same columns.
          // Example: 3 rows of 5 cells gives Rows[2].Cells[4].
          UltraGridCell lastCell = this.gridViewAction.Rows[this.gridViewAction.Rows.Count - 1].Cells[this.gridViewAction.Rows[0].Cells.Count - 1];
          if (this.gridViewAction.ActiveCell == lastCell)
          {
            this.gridViewAction.ActiveCell = null;
            this.gridViewAction.Selected.Cells.Clear();
            return;
          }
        }

        this.gridViewAction.Selected.Cells.Clear();
        this.gridViewAction.Selected.Cells.Add(this.gridViewAction.ActiveCell);
      }
    }

    /// <summary>
    /// Commits the grid into the bound items and returns true, or false when the user declines
    /// after a validation warning. Order: accept table changes and close any open overlay so its
    /// value reaches the row; then per row validate, save the configuration and copy action,
    /// target, operator, resettable, schedule, time zone and property data into the item; finally
    /// look for duplicates. Any other failure is thrown after the enclosing tab page is brought to
    /// the front.
    /// </summary>
    bool ICrossfireUserControl.Saving()
    {
      try
      {
        // Items are renumbered from 1 in grid order on each save, counting only rows with a Tag.
        // Example: three tagged rows get indexes 1, 2 and 3.
        int nextItemIndex = 1;
        this._dt.AcceptChanges();
        this.DeActivateEditingCell();
        bool ownershipChangeAccepted = false;
        string duplicateMessage;

        foreach (UltraGridRow row in this.gridViewAction.Rows)
        {
          this.SetErrorInGrid(row.Index, string.Empty);
          // Rows without a Tag, such as a row whose item could not be created in
          // addToolStripButton_Click, are skipped entirely.
          if (row.Tag != null)
          {
            object[] tag = row.Tag as object[];
            IActionItem item = tag[0] as IActionItem;
            IActionConfiguration actionConfiguration = tag[1] as IActionConfiguration;
            // Only action objects implementing IActionValidation are checked; a CrossFireException
            // becomes a Yes/No warning with No as the default button, and No stops the save by
            // returning false with nothing thrown.
            IActionValidation actionValidation = ((actionConfiguration != null) ? actionConfiguration.ActionObject : null) as IActionValidation;
            if (actionValidation != null)
            {
              try
              {
                actionValidation.ValidateAction();
              }
              catch (CrossFireException exception)
              {
                DialogResult result = MessageBox.Show(exception.Message + Environment.NewLine + Environment.NewLine + Resources.Proceed, Resources.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.No)
                {
                  return false;
                }
              }
            }
            // A row whose action was never chosen has a null configuration. With property and
            // value columns that row is rejected here, before actionConfiguration is used below.
            if ((actionConfiguration == null) && this._enablePropertyValueColumns)
            {
              this.SetErrorInGrid(row.Index, Resources.ActionControlBadAction);
              DataServiceException badActionException = new DataServiceException("ActionControlBadAction", typeof(ClientComponentAttribute));
              badActionException.ReasonCode = DataServiceLayerExceptionCode.GeneralDataAccessError;
              throw badActionException;
            }
            // The configuration writes its editor state into its action object here; any failure
            // is shown on the row and rethrown, which ends the save.
            try
            {
              actionConfiguration.Saving();
            }
            catch (Exception saveException)
            {
              this.SetErrorInGrid(row.Index, saveException.Message);
              throw saveException;
            }
            item.ActionItemIndex = nextItemIndex++;
            item.ActionObject = actionConfiguration.ActionObject;
            // Target id and type are copied from the action object for both ICauseListAction and
            // ITargetAction; the type name is resolved through TypeManager, and an empty or
            // unresolved name leaves the item's TargetType as it was.
            ICauseListAction actionObject = item.ActionObject as ICauseListAction;
            if (actionObject != null)
            {
              item.TargetID = actionObject.TargetId;
              if ((actionObject.TargetType != null) && (actionObject.TargetType.Length != 0))
              {
                Type objType = TypeManager.Instance[actionObject.TargetType];
                if (objType != null)
                {
                  item.TargetType = objType;
                }
              }
            }
            ITargetAction targetAction = item.ActionObject as ITargetAction;
            if (targetAction != null)
            {
              item.TargetID = targetAction.TargetId;
              if (!string.IsNullOrEmpty(targetAction.TargetType))
              {
                Type type = TypeManager.Instance[targetAction.TargetType];
                if (type != null)
                {
                  item.TargetType = type;
                }
              }
            }
            // Sound actions are matched by configuration type name; the target becomes the Sound
            // type and the sound id, and the PlaySound object is disposed after its id is read.
            if (actionConfiguration.ActionObject.ConfigurationType == "LanneDex.CrossFire.Client.Actions.PlaySound")
            {
              item.TargetType = typeof(Sound);
              PlaySound sound = actionConfiguration.ActionObject as PlaySound;
              if (sound != null)
              {
                item.TargetID = sound.SoundID;
                sound.Dispose();
              }
            }
            // Privileged actions take the current operator as owner. The confirmation appears only
            // when the action belongs to another operator (a positive id different from the
            // current one), and only once per save: after one Yes, later rows pass. Answering No
            // throws, which the outer catch rethrows after switching tabs.
            IPrivilegedAction privilegedAction = item.ActionObject as IPrivilegedAction;
            if (privilegedAction != null)
            {
              if (!(ownershipChangeAccepted || (privilegedAction.OperatorId <= 0L) || privilegedAction.OperatorId == ClientComponentsManager.TheCurrentOperator.DataServiceObject.ObjectID))
              {
                ownershipChangeAccepted = DialogResult.Yes == MessageBox.Show(this, Resources.ActionControlOwnerChanging, Resources.Warning, MessageBoxButtons.YesNo);
                if (!ownershipChangeAccepted)
                {
                  throw new Exception();
                }
              }
              privilegedAction.OperatorId = ClientComponentsManager.TheCurrentOperator.DataServiceObject.ObjectID;
              item.OperatorID = privilegedAction.OperatorId;
            }
            if (this._resettable)
            {
              // The cast needs the resettable cell to hold a bool; new rows get the item's value
              // in addToolStripButton_Click and loaded rows the item's Resettable property.
              item.Resettable = (bool) row.Cells[this._resettableColumnIndex].Value;
            }
            // The schedule is read from the cell Tag, an ObjectKey whose first value is the
            // TimeSpec id; an id of 0 or an empty displayed name rejects the row. With the column
            // off or no Tag, the else branch stores 0.
            if (this._enableScheduleColumn && (row.Cells[this._scheduleColumnIndex].Tag != null))
            {
              int scheduleId = Convert.ToInt32(((row.Cells[this._scheduleColumnIndex].Tag as ObjectKey).Values)[0], CultureInfo.CurrentCulture);
              if ((scheduleId == 0) || ((string)row.Cells[this._scheduleColumnIndex].Value == string.Empty))
              {
                this.SetErrorInGrid(row.Index, Resources.ActionControlScheduleRequired);
                DataServiceException scheduleException = new DataServiceException("ActionControlScheduleRequired", typeof(ClientComponentAttribute));
                scheduleException.ReasonCode = DataServiceLayerExceptionCode.GeneralDataAccessError;
                throw scheduleException;
              }
              item.ScheduleID = Convert.ToInt32(((row.Cells[this._scheduleColumnIndex].Tag as ObjectKey).Values)[0], CultureInfo.CurrentCulture);
              // For items whose ActionTypeString equals the e-mail, CCTV or video camera resource
              // names, a schedule other than ALWAYS_SCHEDULE_ID produces a warning; after OK the
              // loop continues with the next row, so this item's time zone and property fields are
              // not assigned in this pass.
              if ((item.ScheduleID != ALWAYS_SCHEDULE_ID) &&
                  ((string.Compare(item.ActionTypeString, Resources.SendEmail) == 0) || (string.Compare(item.ActionTypeString, Resources.CCTVAction) == 0) || (string.Compare(item.ActionTypeString, Resources.VideoCameraAction) == 0)))
              {
                DialogResult scheduleWarningResult = MessageBox.Show(Resources.ScheduleShouldBeAlways, Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                if (scheduleWarningResult == DialogResult.OK)
                {
                  continue;
                }
              }
            }
            else
            {
              item.ScheduleID = 0;
            }
            // The time zone id comes from the time zone cell Tag in the same ObjectKey form;
            // without the column or a Tag it is 0.
            if ((this._showTimeZoneColumn && (row.Cells[this._timezoneColumnIndex].Tag != null)))
            {
              item.TimeZoneID = Convert.ToInt32(((row.Cells[this._timezoneColumnIndex].Tag as ObjectKey).Values)[0], CultureInfo.CurrentCulture);
            }
            else
            {
              item.TimeZoneID = 0;
            }
            // Without property columns every item is triggered on ActiveStatus, with the value
            // stored as the integer of EventStateCode.Active written in invariant culture.
            if (!this._enablePropertyValueColumns)
            {
              item.PropertyName = "ActiveStatus";
              int enumValue = Convert.ToInt32(Enum.Parse(typeof(EventStateCode), EventStateCode.Active.ToString()), CultureInfo.InvariantCulture);
              item.PropertyValue = enumValue.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
              // With property columns the property name comes from the property cell Tag, not its
              // translated display text; new rows start with an empty Tag, which fails here until
              // a property is picked.
              string propertyName = (string)row.Cells[this._propertyColumnIndex].Tag;
              if ((propertyName == null) || (propertyName.Length == 0))
              {
                this.SetErrorInGrid(row.Index, Resources.ActionControlInvalidPropertyName);
                DataServiceException propertyNameException = new DataServiceException("ActionControlInvalidPropertyName", typeof(ClientComponentAttribute));
                propertyNameException.ReasonCode = DataServiceLayerExceptionCode.GeneralDataAccessError;
                throw propertyNameException;
              }
              Type propertyValueType = this._dataObject.Property[propertyName].GetType();
              item.PropertyName = propertyName;
              // The value Tag is null after the property changes, because DeActivateEditingCell
              // clears it, so a new value must be picked; the missing-value message names the
              // displayed property.
              if (row.Cells[this._valueColumnIndex].Tag == null)
              {
                this.SetErrorInGrid(row.Index, string.Format(Resources.ActionControlMissingValue, row.Cells[this._propertyColumnIndex].Value));
                DataServiceException missingValueException = new DataServiceException(string.Format(Resources.ActionControlMissingValue, row.Cells[this._propertyColumnIndex].Value));
                missingValueException.ReasonCode = DataServiceLayerExceptionCode.GeneralDataAccessError;
                throw missingValueException;
              }
              item.PropertyValue = row.Cells[this._valueColumnIndex].Tag.ToString();
            }
          }
        }
        // Duplicates are checked only after every row has been copied into its item, since
        // FindDuplicateAction compares item fields rather than cells.
        duplicateMessage = null;
        if (this.FindDuplicateAction(out duplicateMessage))
        {
          throw new DataServiceException(duplicateMessage);
        }
        return true;
      }
      catch (Exception saveFailure)
      {
        // Walks up the parents to the nearest TabPage and selects it in its TabControl so the grid
        // showing the error is visible, then rethrows; with no TabPage ancestor it only rethrows.
        Control parent = this.Parent;
        while (!(parent is TabPage) && (parent != null))
        {
          parent = parent.Parent;
        }
        if (parent != null)
        {
          TabControl tabControl = parent.Parent as TabControl;
          if (tabControl != null)
          {
            tabControl.SelectedTab = (TabPage) parent;
          }
        }
        throw saveFailure;
      }
    }

    [System.ComponentModel.Description("This is the tool tip object for the parent form")]
    [System.ComponentModel.Category("Misc")]
    public ToolTip FormToolTip
    {
      get { return _formToolTip; }
      set { _formToolTip = value; }
    }

    [System.ComponentModel.Description("This is the help provider used to display help")]
    [System.ComponentModel.Category("Misc")]
    public HelpProvider FormHelpProvider
    {
      get { return _formHelpProvider; }
      set { _formHelpProvider = value; }
    }

    /// <summary>
    /// The object whose Container lists the action items; it also supplies property types, time
    /// zone and controller data, and Populate, addToolStripButton_Click and Saving all need it set
    /// before Load.
    /// </summary>
    [System.ComponentModel.Description("This is the object which is bound to the control and will be used to save")]
    [System.ComponentModel.Category("Misc")]
    public IDataServiceObject DataObject
    {
      get { return _dataObject; }
      set { _dataObject = value; }
    }

    /// <summary>
    /// Passed to each overlay editor in DisplayEditControl and detached from it in CancelEditing.
    /// </summary>
    public ErrorProvider FormErrorProvider
    {
      get
      {
        return _formErrorProvider;
      }
      set
      {
        _formErrorProvider = value;
      }
    }

    void ICrossfireUserControl.Initialized()
    {
    }

    /// <summary>
    /// Cancelling on the host form discards any open overlay edit without writing it back.
    /// </summary>
    void ICrossfireUserControl.Cancel()
    {
      CancelEditing();
    }

    /// <summary>
    /// Clears the table rows (columns stay) and removes the hosted action editor; the items in the
    /// data object's Container are not touched.
    /// </summary>
    public void Reset()
    {
      _dt.Clear();
      splitContainer1.Panel2.Controls.Clear();
    }

    /// <summary>
    /// True after any cell update, row add or removal, or committed overlay edit since Populate
    /// finished.
    /// </summary>
    public Boolean IsChanged
    {
      get
      {
        return _controlChanged;
      }
    }

    public Boolean Resettable
    {
      get
      {
        return _resettable;
      }
      set
      {
        _resettable = value;
      }
    }

    [System.ComponentModel.Description("true to enable the PropertyValue Columns")]
    [System.ComponentModel.Category("Misc")]
    public Boolean EnablePropertyValueColumns
    {
      get
      {
        return _enablePropertyValueColumns;
      }
      set
      {
        _enablePropertyValueColumns = value;
      }
    }

    public ActionFilterTypes ActionFilterType
    {
      get
      {
        return _actionFilter;
      }
      set
      {
        _actionFilter = value;
      }
    }

    /// <summary>
    /// When set, restricts the properties offered by the property picker opened from the property
    /// column.
    /// </summary>
    public System.Collections.Generic.List<String> ValidProperties
    {
      get
      {
        return _validProperties;
      }
      set
      {
        _validProperties = value;
      }
    }

    [System.ComponentModel.Description("true to enable the schedule column")]
    [System.ComponentModel.Category("Misc")]
    public Boolean EnableScheduleColumn
    {
      get
      {
        return _enableScheduleColumn;
      }
      set
      {
        _enableScheduleColumn = value;
      }
    }

    /// <summary>
    /// Copied into IActionConfigurationRestriction editors each time ShowActionControl shows one;
    /// GlobalOnlyOverride is copied the same way.
    /// </summary>
    public Boolean LocalOnly
    {
      get
      {
        return _localOnly;
      }
      set
      {
        _localOnly = value;
      }
    }

    public Boolean GlobalOnlyOverride
    {
      get
      {
        return _globalOnlyOverride;
      }
      set
      {
        _globalOnlyOverride = value;
      }
    }


    /// <summary>
    /// A constraint with no where clause and no schedule.
    /// </summary>
    public void AddActionConstraint(System.Type actionType, Boolean allowMultiple)
    {
      // Also sets no target subtype limit.
      AddActionConstraint(actionType, allowMultiple, null, null, false);
    }

    /// <summary>
    /// Adds a constraint only when none exists for this type, so the first registration wins; an
    /// ArgumentException from the ActionControlConstraint constructor is swallowed and the type is
    /// then not added. Constraints need to be added before the grid's InitializeLayout runs, since
    /// it reads them to build the drop-down list.
    /// </summary>
    public void AddActionConstraint(System.Type actionType, Boolean allowMultiple, String whereClause, object[] whereArgs, Boolean configureSchedule)
    {
      ActionControlConstraint actionConstraint = null;
      if (_validActionConstraints != null)
      {
        try
        {
          actionConstraint = new ActionControlConstraint(actionType, allowMultiple, whereClause, whereArgs, configureSchedule, null);
          if ((actionConstraint != null) && !_validActionConstraints.ContainsKey(actionType))
          {
            _validActionConstraints.Add(actionType, actionConstraint);
          }
        }
        catch (ArgumentException)
        {
        }
      }
    }

    /// <summary>
    /// Same as the previous overload plus limitToTargetSubType, a type name that CellChange
    /// resolves and writes into the new action's TargetType.
    /// </summary>
    public void AddActionConstraint(System.Type actionType, Boolean allowMultiple, String whereClause, object[] whereArgs, Boolean configureSchedule, string limitToTargetSubType)
    {
      ActionControlConstraint actionConstraint = null;
      if (_validActionConstraints != null)
      {
        try
        {
          actionConstraint = new ActionControlConstraint(actionType, allowMultiple, whereClause, whereArgs, configureSchedule, limitToTargetSubType);
          if ((actionConstraint != null) && !_validActionConstraints.ContainsKey(actionType))
          {
            _validActionConstraints.Add(actionType, actionConstraint);
          }
        }
        catch (ArgumentException)
        {
        }
      }
    }

    /// <summary>
    /// Adds a group where clause and its arguments, which ShowActionControl hands to the
    /// configuration in place of the GroupsEnabled flag.
    /// </summary>
    public void AddActionConstraint(Type actionType, bool allowMultiple, string whereClause, object[] whereArgs, string groupWhereClause, object[] groupWhereArgs, bool configureSchedule, string limitToTargetSubType)
    {
      ActionControlConstraint actionConstraint = null;
      if (_validActionConstraints != null)
      {
        try
        {
          actionConstraint = new ActionControlConstraint(actionType, allowMultiple, whereClause, whereArgs, groupWhereClause, groupWhereArgs, configureSchedule, limitToTargetSubType);
          if ((actionConstraint != null) && !_validActionConstraints.ContainsKey(actionType))
          {
            _validActionConstraints.Add(actionType, actionConstraint);
          }
        }
        catch (ArgumentException)
        {
        }
      }
    }

    /// <summary>
    /// Also carries allowGroups; ShowActionControl applies the constraint's GroupsEnabled value
    /// only when no group where clause is given.
    /// </summary>
    public void AddActionConstraint(System.Type actionType, bool allowMultiple, string whereClause, object[] whereArgs, bool allowGroups, string groupWhereClause, object[] groupWhereArgs, bool configureSchedule, string limitToTargetSubType)
    {
      ActionControlConstraint actionConstraint = null;
      if (_validActionConstraints != null)
      {
        try
        {
          actionConstraint = new ActionControlConstraint(actionType, allowMultiple, whereClause, whereArgs, allowGroups, groupWhereClause, groupWhereArgs, configureSchedule, limitToTargetSubType);
          if ((actionConstraint != null) && !_validActionConstraints.ContainsKey(actionType))
          {
            _validActionConstraints.Add(actionType, actionConstraint);
          }
        }
        catch (ArgumentException)
        {
        }
      }
    }

    /// <summary>
    /// Removing a type that was never added does nothing; a null type raises ArgumentNullException
    /// from the dictionary, which is rethrown.
    /// </summary>
    public void RemoveActionConstraint(System.Type actionType)
    {
      if (_validActionConstraints != null)
      {
        try
        {
          _validActionConstraints.Remove(actionType);
        }
        catch (ArgumentNullException e)
        {
          throw e;
        }
      }
    }

    /// <summary>
    /// Finds the row whose item ExactEquals the given item and shows the message there; if none
    /// matches, the message goes on the first row so it is still visible. The given item must be a
    /// DataServiceObject for the cast.
    /// </summary>
    public void SetErrorInGrid(IActionItem actionItem, String message)
    {
      foreach (UltraGridRow row in gridViewAction.Rows)
      {
        if (row.Tag != null)
        {
          object[] rowTag = row.Tag as object[];
          IActionItem rowItem = rowTag[0] as IActionItem;
          if (((DataServiceObject)actionItem).ExactEquals(rowItem))
          {
            this.SetErrorInGrid(row.Index, message);
            return;
          }
        }
      }
      if (gridViewAction.Rows.Count > 0)
      {
        this.SetErrorInGrid(0, message);
      }
    }

    /// <summary>
    /// Adds an enum value to the filter that ApplyEnumValueFilter removes from value combos;
    /// non-enum arguments are ignored. The unboxing cast requires the enum's underlying type to be
    /// Int32.
    /// </summary>
    public void AddEnumFilterValue(object enumValue)
    {
      if (!enumValue.GetType().IsEnum)
        return;

      Int32 eValue = (Int32)enumValue;

      if (_enumPropertyValueFilter == null)
        _enumPropertyValueFilter = new List<Int32>();

      _enumPropertyValueFilter.Add(eValue);

    }

    #endregion

    #region Event handlers
    /// <summary>
    /// After a selection change, shows the hosted editor for whatever row holds the active cell.
    /// </summary>
    private void gridViewAction_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
    {
      if (gridViewAction.ActiveCell != null)
      {
        ShowActionControl(gridViewAction.ActiveCell.Row.Index);
      }
    }

    /// <summary>
    /// The order matters: SetupEventHandlers and CreateDataSource read the configuration switches,
    /// CreateDataSource creates the columns and index fields that Populate writes into, and it
    /// throws when no DataObject is set.
    /// </summary>
    private void ActionControl_Load(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;

      SetupEventHandlers();
      CreateDataSource();
      Populate();
    }

    /// <summary>
    /// Only the first deleted row is recorded; its item is marked for deletion in AfterRowsDeleted.
    /// </summary>
    private void gridViewAction_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
    {
      object[] tag = e.Rows[0].Tag as object[];
      _actionItemforDelete = tag[0] as IActionItem;
    }

    private void gridViewAction_AfterRowsDeleted(object sender, EventArgs e)
    {
      _controlChanged = true;
      if (_actionItemforDelete != null)
      {
        _actionItemforDelete.MarkForDeletion = true;
      }
    }

    /// <summary>
    /// Asks the server for ITimeZone objects matching "Enabled = 1"; any result means time zones
    /// are enabled, while a null or empty collection means they are not.
    /// </summary>
    private Boolean AreTimeZonesEnabled()
    {
      Boolean timeZones = false;
      IDataServiceCollection timeZoneCollection = ClientServerConnection.Instance.FindCollection(typeof(ITimeZone), "Enabled = 1", null) as IDataServiceCollection;
      if (timeZoneCollection != null)
      {
        if (timeZoneCollection.Count > 0)
        {
          timeZones = true;
        }
      }

      return timeZones;
    }

    /// <summary>
    /// Runs when the grid lays out its bound table: sets single-row selection and row/cell error
    /// display, then builds the action drop-down. Types come from the constraints when any are
    /// registered, otherwise from every type implementing IActionConfiguration known to
    /// TypeManager.
    /// </summary>
    private void gridViewAction_InitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
      e.Layout.Override.SelectTypeCol = SelectType.None;
      e.Layout.Override.SelectTypeRow = SelectType.Single;
      e.Layout.Override.AllowColSizing = AllowColSizing.Free;
      e.Layout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
      e.Layout.Override.RowSelectorWidth = 32;

      Infragistics.Win.UltraWinEditors.DefaultEditorOwnerSettings ownerSettings =
        new Infragistics.Win.UltraWinEditors.DefaultEditorOwnerSettings();

      Infragistics.Win.ValueList myValList = new Infragistics.Win.ValueList();
      myValList.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;

      if ((_validActionConstraints == null) || (_validActionConstraints.Count == 0))
      {
        _validActionTypes = TypeManager.Instance.FindTypesByInterface(typeof(IActionConfiguration));
      }
      else
      {
        _validActionTypes = new List<Type>();
        foreach (KeyValuePair<Type, ActionControlConstraint> pair in _validActionConstraints)
        {
          _validActionTypes.Add(pair.Key);
        }
      }

      // BIsXFEvent is true when the bound object is an XFEvent, and BIsHostEvent additionally
      // requires its ControllerID to be nonzero; both decide which action types are listed below.
      bool BIsHostEvent = false;
      bool BIsXFEvent = false;
      if(this._dataObject is XFEvent)
      {
        BIsXFEvent = true;
        if ((this._dataObject as XFEvent).ControllerID != 0)
        {
          BIsHostEvent = true;
        }
      }

      // When the entry assembly carries the same strong-name public key as this assembly, action
      // types from assemblies with a different key are listed only if
      // TypeManager.IsAssemblyAuthorized accepts their assembly; otherwise no key check is made.
      Assembly currentAssembly = Assembly.GetExecutingAssembly();
      StrongNamePublicKeyBlob blobCurrent = new StrongNamePublicKeyBlob(currentAssembly.GetName().GetPublicKey());

      StrongNamePublicKeyBlob blobEntry = new StrongNamePublicKeyBlob(Assembly.GetEntryAssembly().GetName().GetPublicKey());
      bool useBlobCheck = (blobEntry != null) && blobCurrent.Equals(blobEntry);

      foreach (Type type2 in _validActionTypes)
      {
        try
        {
          if (useBlobCheck)
          {
            StrongNamePublicKeyBlob blob2 = new StrongNamePublicKeyBlob(type2.Assembly.GetName().GetPublicKey());

            if (!blobCurrent.Equals(blob2))
            {
              if (!TypeManager.IsAssemblyAuthorized(type2.Assembly))
              {
                Trace.WriteLine(String.Format("The type: {0} could not be loaded since it is not correctly signed.", type2.Name));
                continue;
              }
            }
          }

          ActionFilterAttribute customAttribute = (ActionFilterAttribute) Attribute.GetCustomAttribute(type2, typeof(ActionFilterAttribute));

          // Types excluded by name: ActivateEventOutsideTimeSpec when the bound object is an
          // XFEvent, PinRequired always, and SyncLogAction when BIsHostEvent is true, the
          // multi-server environment is not authorized, or this application server is the master.
          string sPluginActionType2 = "LanneDex.CrossFire.Client.Actions.ActivateEventOutsideTimeSpec";
          Type pluginEventActionType2 = TypeManager.Instance[sPluginActionType2];

          if (type2 == pluginEventActionType2 && BIsXFEvent == true)
          {
            continue;
          }

          if (type2 == TypeManager.Instance["LanneDex.NextGen.Client.Actions.PinRequired"])
          {
            continue;
          }

          if (type2 == TypeManager.Instance["LanneDex.CrossFire.Client.Actions.SyncLogAction"])
          {
            if (BIsHostEvent || !ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized || ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
            {
              continue;
            }
          }

          // ActionFilterAttribute rules: Host types are listed only when BIsHostEvent is true,
          // Unknown types never, and EventAction types not when property columns are on. Types
          // without the attribute pass.
          if (customAttribute != null)
          {
            if (!BIsHostEvent && (customAttribute.Filter == ActionFilterTypes.Host))
            {
              continue;
            }

            if (customAttribute.Filter == ActionFilterTypes.Unknown)
            {
              continue;
            }

            if (this._enablePropertyValueColumns && customAttribute.Filter == ActionFilterTypes.EventAction)
            {
              continue;
            }
          }

          // Each list item's data value is the Type itself and its display text the translated
          // name; Populate stores a Type in the action cell so it matches these items. An
          // ArgumentException or InvalidOperationException skips just that type.
          myValList.ValueListItems.Add(type2, CoreUtilities.GetTranslatedNameFromType(type2));
        }
        catch (ArgumentException e2)
        {
          if (_trace.TraceError)
          {
            Trace.WriteLine(String.Format("The action type: {0} could not be loaded. {1}", type2.Name, e2.Message));
          }
        }
        catch (InvalidOperationException e3)
        {
          if (_trace.TraceError)
          {
            Trace.WriteLine(String.Format("The action type: {0} could not be loaded. {1}", type2.Name, e3.Message));
          }
        }
      }


      ownerSettings.ValueList = myValList;
      ownerSettings.DataType = typeof (System.Type);
      Infragistics.Win.EmbeddableEditorBase control = new Infragistics.Win.EditorWithCombo(new Infragistics.Win.UltraWinEditors.DefaultEditorOwner(ownerSettings));

      Infragistics.Win.ValueList valList = new Infragistics.Win.ValueList();
      Infragistics.Win.ValueListItem vi = valList.ValueListItems.Add(control, "Action List");
      vi.Tag = control;


      // The action column becomes a drop-down list of these types and the details column cannot be
      // activated, since its text is written by Populate and editor_Leave from the configuration.
      e.Layout.Bands[0].Columns[_actionColumnName].ValueList = myValList;
      e.Layout.Bands[0].Columns[_actionColumnName].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
      e.Layout.Bands[0].Columns[_actionColumnName].ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnRowActivate;
      e.Layout.Bands[0].Columns[_detailsColumnName].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;



      // Right-to-left: cells align right and columns are laid out in reverse. Example: with 4
      // columns the first gets visible position 3, then 2, 1 and 0.
      if (this.RightToLeft == RightToLeft.Yes)
      {
        myValList.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
        int columnIndex = e.Layout.Bands[0].Columns.Count;
        foreach (UltraGridColumn c in e.Layout.Bands[0].Columns)
        {
          c.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
          c.Header.VisiblePosition = --columnIndex;
        }
      }

    }

    /// <summary>
    /// Adds an empty row: commits any open overlay, appends a DataRow (the grid adds the matching
    /// last row), selects it and clears the hosted editor. The new ActionItem is created through
    /// the server with ALWAYS_SCHEDULE_ID, added to the data object's Container and stored in the
    /// row Tag with a null configuration until CellChange applies an action type.
    /// </summary>
    private void addToolStripButton_Click(object sender, EventArgs e)
    {
      DeActivateEditingCell();
      _controlChanged = true;
      DataRow row = _dt.NewRow();
      _dt.Rows.Add(row);
      UltraGridRow gridRow = this.gridViewAction.Rows[this.gridViewAction.Rows.Count - 1];
      this.gridViewAction.Selected.Rows.Clear();
      this.gridViewAction.Selected.Rows.Add(gridRow);
      splitContainer1.Panel2.Controls.Clear();
      if (this._enablePropertyValueColumns)
      {
        // Empty-string Tags let Saving and MakeActionControlEventArgs read the property and value
        // Tags as strings before anything is chosen.
        gridRow.Cells[this._propertyColumnIndex].Tag = string.Empty;
        gridRow.Cells[this._valueColumnIndex].Tag = string.Empty;
      }

      try
      {
        IActionItem item = ClientServerConnection.Instance.CreateObject(typeof(ActionItem)) as IActionItem;
        if (this._resettable)
        {
          gridRow.Cells[this._resettableColumnName].Value = item.Resettable;
        }
        item.ScheduleID = ALWAYS_SCHEDULE_ID;

        // The new item takes the data object's TimeZoneID when it has one; the cell shows that
        // time zone and stays disabled, since edits are enabled only by the rules in
        // CreateExistingItemRow and editor_Leave.
        if ((_showTimeZoneColumn))
        {
          if (_dataObject.GetType().GetProperty("TimeZoneID") != null)
          {
            item.TimeZoneID = (Int32)_dataObject.Property["TimeZoneID"];
            if (item.TimeZoneID > 0)
            {
              LanneDex.CrossFire.Common.Objects.TimeZone tmpTimeZone = (LanneDex.CrossFire.Common.Objects.TimeZone)ClientServerConnection.Instance.FindObject(typeof(LanneDex.CrossFire.Common.Objects.TimeZone), item.TimeZoneID);
              if (tmpTimeZone != null)
              {
                gridRow.Cells[this._timezoneColumnIndex].Value = tmpTimeZone.ToString();
                gridRow.Cells[this._timezoneColumnIndex].Tag = tmpTimeZone.ObjectKey;
              }
            }
          }

          gridRow.Cells[this._timezoneColumnIndex].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
        }

        // Server, argument and data-service failures are only traced; the grid row then stays
        // without a Tag and Saving skips it.
        _dataObject.Container.Add(item);
        gridRow.Tag = new object[] { item, null };

        if (this.gridViewAction.Rows.Count > 0)
        {
          removeToolStripButton.Enabled = true;
        }
      }
      catch (System.Runtime.Remoting.RemotingException re)
      {
        if (_trace.TraceError)
        {
          Trace.WriteLine(String.Format("Could not connect to the server. {0}", re.Message));
        }
      }
      catch (ArgumentException ae)
      {
        if (_trace.TraceError)
        {
          Trace.WriteLine(String.Format("Could not create a new action. {0}", ae.Message));
        }
      }
      catch (DataServiceException dse)
      {
        if (_trace.TraceError)
        {
          Trace.WriteLine(String.Format("Could not create a new action. {0}", dse.Message));
        }
      }
    }

    /// <summary>
    /// Action column: disposes the old configuration, creates a new one for the chosen type through
    /// its public parameterless constructor, attaches its action object to the row's item, applies
    /// any LimitToTargetSubType, stores it in the Tag, raises SelectedActionChanged, shows its
    /// editor, resets the schedule to the default and clears details and target. Any exception
    /// marks the row as corrupted instead of propagating.
    /// </summary>
    private void gridViewAction_CellChange(object sender, CellEventArgs e)
    {
      try
      {
        SetErrorInGrid(e.Cell.Row.Index, string.Empty);
        int col = e.Cell.Column.Index;
        if (col == this._actionColumnIndex)
        {
          object[] tag = this.gridViewAction.Rows[e.Cell.Row.Index].Tag as object[];
          if ((tag != null) && (tag[1] != null))
          {
            IDisposable disposable = tag[1] as IDisposable;
            if (disposable != null)
            {
              disposable.Dispose();
            }
          }
          this.splitContainer1.Panel2.Controls.Clear();
          // The chosen Type is read from the resolved value list by its selected index, not from
          // the cell value.
          Type type = e.Cell.ValueListResolved.GetValue(e.Cell.ValueListResolved.SelectedItemIndex) as Type;
          if (type != null)
          {
            IActionConfiguration configuration = type.InvokeMember(null, BindingFlags.Instance | BindingFlags.Public | BindingFlags.CreateInstance | BindingFlags.DeclaredOnly, null, null, null, CultureInfo.InvariantCulture) as IActionConfiguration;
            IActionItem item = tag[0] as IActionItem;
            item.ActionObject = configuration.ActionObject;

            if (this._validActionConstraints.ContainsKey(configuration.GetType()) &&
                this._validActionConstraints[configuration.GetType()].LimitToTargetSubType != null)
            {
              Type targetType = TypeManager.Instance[this._validActionConstraints[configuration.GetType()].LimitToTargetSubType];
              ITargetAction actionObject = item.ActionObject as ITargetAction;
              if (targetType != null)
                actionObject.TargetType = targetType.FullName.ToString();
            }

            tag[1] = configuration;
            SelectedActionChangedHandler handler = SelectedActionChanged;
            if (handler != null)
            {
              handler(this, MakeActionControlEventArgs(gridViewAction.ActiveCell.Row));
            }
            this.ShowActionControl(e.Cell.Row.Index);
            this.ResetScheduleEditable(e.Cell.Row, type, true);
            e.Cell.Row.Cells[this._detailsColumnIndex].Value = string.Empty;

            // Target id 0 and a null TargetType clear any target left by the previous action type;
            // the new editor sets them again.
            item.TargetID = 0;
            item.SetNull("TargetType");
          }
        }
        else if (col == this._resettableColumnIndex)
        {
          // Clicking the resettable cell toggles the stored bool directly.
          bool wasResettable = (bool)e.Cell.Row.Cells[this._resettableColumnName].Value;
          e.Cell.Row.Cells[this._resettableColumnName].Value = !wasResettable;
        }
      }
      catch
      {
        this.SetErrorInGrid(e.Cell.Row.Index, Resources.CorruptedActionData);
      }
    }


    /// <summary>
    /// Each activation rebuilds the action list so single-use types already used on other rows are
    /// hidden, then raises ActiveRow and shows that row's editor.
    /// </summary>
    private void gridViewAction_AfterRowActivate(object sender, EventArgs e)
    {
      ResetActionsValueList();
      ActiveRowHandler handler = ActiveRow;
      if (handler != null)
      {
        handler(this, MakeActionControlEventArgs(gridViewAction.ActiveRow));
      }
      ShowActionControl(gridViewAction.ActiveRow.Index);
    }

    /// <summary>
    /// Removes the row of the first selected cell, or else the first selected row; with nothing
    /// selected nothing happens. An item still New is removed from the Container; a saved one is
    /// only marked for deletion, and a DataServiceException from that is ignored.
    /// </summary>
    private void removeToolStripButton_Click(object sender, EventArgs e)
    {
      UltraGridRow gridRow;
      if (this.gridViewAction.Selected.Cells.Count != 0)
      {
        gridRow = this.gridViewAction.Rows[this.gridViewAction.Selected.Cells[0].Row.Index];
      }
      else
      {
        if ((this.gridViewAction.Selected == null) || (this.gridViewAction.Selected.Rows.Count == 0))
        {
          return;
        }
        else
        {
          gridRow = this.gridViewAction.Selected.Rows[0];
        }
      }
      if (gridRow == null)
      {
        return;
      }
      _controlChanged = true;
      int previousRowIndex = gridRow.Index;
      if (gridRow.Tag != null)
      {
        object[] tag = gridRow.Tag as object[];
        if (tag[0] != null)
        {
          IDataServiceObject dataObject = tag[0] as IDataServiceObject;
          if (dataObject.State == ObjectState.New)
          {
            _dataObject.Container.Remove(dataObject);
          }
          else
          {
            try
            {
              (tag[0] as IActionItem).MarkForDeletion = true;
            }
            catch (DataServiceException)
            {
            }
          }
        }
      }
      // The grid row index is used as the DataTable row index, relying on the grid listing rows in
      // table order.
      _dt.Rows.RemoveAt(gridRow.Index);

      if (this.gridViewAction.Rows.Count == 0)
      {
        if (this.gridViewAction.Selected.Cells.Count != 0)
        {
          ShowActionControl(this.gridViewAction.Selected.Cells[0].Row.Index);
        }
        else
        {
          this.splitContainer1.Panel2.Controls.Clear();
        }
        this.removeToolStripButton.Enabled = false;
      }
      else
      {
        // After removal the row now at the same index shows its editor; when the last row was
        // removed the new last row is selected instead. Example: removing index 4 of 5 rows leaves
        // 4, so index 3 is selected.
        if (previousRowIndex >= this.gridViewAction.Rows.Count)
        {
          this.gridViewAction.Selected.Rows.Add(this.gridViewAction.Rows[this.gridViewAction.Rows.Count - 1]);
        }
        else
        {
          ShowActionControl(previousRowIndex);
        }

        this.removeToolStripButton.Enabled = true;
      }

      ClearGridErrors();
    }


    /// <summary>
    /// Scrolling, column moves, row insertion and row activation all discard an open overlay,
    /// because it was placed once at fixed pixel coordinates over the cell and would no longer sit
    /// over it.
    /// </summary>
    private void gridViewAction_AfterCardsScroll(object sender, AfterCardsScrollEventArgs e)
    {
      this.CancelEditing();
    }
    private void gridViewAction_AfterColPosChanged(object sender, AfterColPosChangedEventArgs e)
    {
      this.CancelEditing();
    }
    private void gridViewAction_BeforeRowRegionScroll(object sender, BeforeRowRegionScrollEventArgs e)
    {
      this.CancelEditing();
    }
    private void gridViewAction_BeforeColRegionScroll(object sender, BeforeColRegionScrollEventArgs e)
    {
      this.CancelEditing();
    }
    private void gridViewAction_BeforeRowInsert(object sender, BeforeRowInsertEventArgs e)
    {
      this.CancelEditing();
    }
    private void gridViewAction_BeforeRowActivate(object sender, RowEventArgs e)
    {
      this.CancelEditing();
    }
    /// <summary>
    /// Any cell value change counts for IsChanged, including the ones made while Populate fills the
    /// grid.
    /// </summary>
    private void gridViewAction_AfterCellUpdate(object sender, CellEventArgs e)
    {
      this._controlChanged = true;
    }

    #endregion

    #region Grid Handling
    /// <summary>
    /// Display the control for configuring an action.
    /// <param name="rowIndex">The index of the action to display</param>
    /// </summary>
    private void ShowActionControl(int rowIndex)
    {
      // Rows with no Tag or no configuration show an empty panel. Otherwise the constraint's where
      // clause and group settings and the LocalOnly and GlobalOnlyOverride flags are pushed into
      // the configuration before its Editor is placed in the panel.
      UltraGridRow row = this.gridViewAction.Rows[rowIndex];
      object[] tag = row.Tag as object[];
      if ((tag == null) || (tag[1] == null))
      {
        this.splitContainer1.Panel2.Controls.Clear();
      }
      else
      {
        IActionConfiguration configuration = tag[1] as IActionConfiguration;
        if (configuration == null)
        {
          this.splitContainer1.Panel2.Controls.Clear();
        }
        else
        {
          if ((this._validActionConstraints != null) &&
            (this._validActionConstraints.Count > 0) &&
            (configuration is IActionConfigurationConstraint) &&
            this._validActionConstraints.ContainsKey(configuration.GetType()))
          {
            String whereClause = _validActionConstraints[configuration.GetType()].WhereClause;
            object[] whereArgs = _validActionConstraints[configuration.GetType()].WhereClauseArgs;
            // The where clause and its arguments are copied only when a clause exists; a group
            // clause is copied when present, and ShowGroupsInEditor is set only when there is
            // none.
            if (whereClause != null)
            {
              ((IActionConfigurationConstraint)configuration).WhereClause = _validActionConstraints[configuration.GetType()].WhereClause;
              ((IActionConfigurationConstraint)configuration).WhereClauseArgs = _validActionConstraints[configuration.GetType()].WhereClauseArgs;
            }
            String groupClause = _validActionConstraints[configuration.GetType()].GroupWhereClause;
            object[] groupClauseArgs = _validActionConstraints[configuration.GetType()].GroupWhereArgs;
            if (groupClause != null)
            {
              ((IActionConfigurationConstraint)configuration).GroupWhereClause = groupClause;
              ((IActionConfigurationConstraint)configuration).GroupWhereClauseArgs = groupClauseArgs;
            }
            else
            {
              bool itemGroupEnabled = _validActionConstraints[configuration.GetType()].GroupsEnabled;
              ((IActionConfigurationConstraint)configuration).ShowGroupsInEditor = itemGroupEnabled;
            }
          }

          if (configuration is IActionConfigurationRestriction)
          {
            ((IActionConfigurationRestriction)configuration).LocalOnly = this.LocalOnly;
            ((IActionConfigurationRestriction)configuration).GlobalOnlyOverride = this.GlobalOnlyOverride;
          }

          // The editor fills Panel2; a right-to-left editor has its child positions mirrored here
          // and its own RightToLeft set to Inherit. Each display adds a Leave handler that
          // refreshes the details column.
          this.splitContainer1.Panel2.Controls.Clear();
          Control actionConfigurationControl = configuration.Editor;
          if (actionConfigurationControl != null)
          {
            actionConfigurationControl.Dock = DockStyle.Fill;
            actionConfigurationControl.Width = this.splitContainer1.Panel2.Width;
            actionConfigurationControl.Height = this.splitContainer1.Panel2.Height;
            if (actionConfigurationControl.RightToLeft == RightToLeft.Yes)
            {
              HandleRightToLeft(actionConfigurationControl, true);
              actionConfigurationControl.RightToLeft = RightToLeft.Inherit;
            }

            this.splitContainer1.Panel2.Controls.Add(actionConfigurationControl);
            actionConfigurationControl.Leave += new EventHandler(editor_Leave);
          }
        }
      }
    }

    /// <summary>
    /// Mirrors child positions for right-to-left. Tab controls get RightToLeftLayout instead of
    /// being moved; at the top level other children are flipped within the container, and deeper
    /// down a group box, tab page or panel has its children flipped. Example: in a 300-pixel-wide
    /// container a child at Left 20, Width 100 moves to 300 - 120 = 180.
    /// </summary>
    private void HandleRightToLeft(Control container, Boolean fromPanel)
    {
      foreach (Control c in container.Controls)
      {
        if (c is TabControl)
        {
            TabControl cTabControl = c as TabControl;
            cTabControl.RightToLeftLayout = true;
        }
        else if (fromPanel)
        {
          c.Left = container.Width - (c.Left + c.Width);
        }
        else if ((c is System.Windows.Forms.GroupBox) ||
                 (c is TabPage) ||
                 (c is TabControl) ||
                 (c is GroupBox) ||
                 (c is Panel))
        {
          foreach (Control innerController in c.Controls)
          {
            innerController.Left = c.Width - (innerController.Left + innerController.Width);
          }
        }
        if (c.Controls.Count > 0)
        {
          this.HandleRightToLeft(c, false);
        }
      }
    }


    /// <summary>
    /// With no constraints the full list from InitializeLayout stays. Otherwise the list is rebuilt
    /// from the constraint types, and each type that disallows multiples and is already used on
    /// another row is removed. Because the value list is shared by the whole column, such rows then
    /// show the translated name as text in place of the Type value.
    /// </summary>
    public void ResetActionsValueList()
    {
      if ((_validActionConstraints == null) || (_validActionConstraints.Count == 0))
      {
        return;
      }

      Infragistics.Win.ValueList myValList =
        this.gridViewAction.Rows.Band.Columns[this._actionColumnIndex].ValueList;

      myValList.ValueListItems.Clear();

      foreach (KeyValuePair<Type, ActionControlConstraint> pair in _validActionConstraints)
      {
        Type actionType = pair.Key;
        myValList.ValueListItems.Add(actionType, CoreUtilities.GetTranslatedNameFromType(actionType));
      }

      // Example: constraints A (single) and B (multiple); row 0 uses A and row 1 is active, so the
      // list offers only B and row 0 displays A's name as text.
      foreach (UltraGridRow row in this.gridViewAction.Rows)
      {
        if (row != this.gridViewAction.ActiveRow &&
            row.Tag != null &&
            ((object[])row.Tag)[1] != null)
        {
          Type actionType = ((object[])row.Tag)[1].GetType();
          try
          {
            if (_validActionConstraints.ContainsKey(actionType))
            {
              ActionControlConstraint constraint = _validActionConstraints[actionType];
              if (!constraint.AllowMultiple)
              {
                Infragistics.Win.ValueListItem item = myValList.FindByDataValue(actionType);
                if (item != null)
                {
                  myValList.ValueListItems.Remove(item);
                  row.Cells[this._actionColumnIndex].Value = CoreUtilities.GetTranslatedNameFromType(actionType);
                }
              }
            } 
            else
            {
              row.Cells[this._actionColumnIndex].Value = CoreUtilities.GetTranslatedNameFromType(actionType);
            }
          }
          catch
          {
          }
        }
      }
    }

    /// <summary>
    /// Sets the schedule cell's editability for a row's action type, and only when the schedule
    /// column is on. With initialize true the cell first gets the ALWAYS_SCHEDULE_ID TimeSpec's
    /// name and key. When constraints exist the type must be one of them, since the indexer throws
    /// otherwise; editing is allowed only if its ConfigureSchedule is set.
    /// </summary>
    private void ResetScheduleEditable(UltraGridRow row, Type actionType, Boolean initialize)
    {
      if ((!_enableScheduleColumn) ||
           (row == null) ||
           (actionType == null))
      {
        return;
      }

      UltraGridCell cell = row.Cells[this._scheduleColumnIndex];
      if (initialize)
      {
        ObjectKey alwaysKey = new ObjectKey(typeof(TimeSpec), ALWAYS_SCHEDULE_ID);
        TimeSpec alwaysTimeSpec = DataUtilities.Downcast<TimeSpec>(ClientServerConnection.Instance.FindObject(alwaysKey));
        cell.Value = alwaysTimeSpec.Name;
        cell.Tag = alwaysKey;
      }

      if ((_validActionConstraints != null) &&
           (_validActionConstraints.Count > 0))
      {
        ActionControlConstraint actionConstraint = _validActionConstraints[actionType];
        if (!actionConstraint.ConfigureSchedule)
        {
          cell.Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
        }
        else
        {
          cell.Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
        }
      }
      else
      {
        row.Cells[this._scheduleColumnIndex].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
      }
    }

    /// <summary>
    /// Errors are attached to the DataTable row's first column; the grid shows them because
    /// InitializeLayout turns on data error info for rows and cells. An empty message clears the
    /// error, and out-of-range indexes are ignored.
    /// </summary>
    private void SetErrorInGrid(Int32 rowIndex, String errorMessage)
    {

      if ((this.gridViewAction.Rows.Count == 0) ||
          (rowIndex >= this.gridViewAction.Rows.Count))
      {
        return;
      }

      DataColumn col = ((DataTable)this.gridViewAction.DataSource).Columns[0];
      ((DataTable)this.gridViewAction.DataSource).Rows[rowIndex].SetColumnError(col, errorMessage);
    }

    private void ClearGridErrors()
    {
      foreach (UltraGridRow row in gridViewAction.Rows)
      {
        SetErrorInGrid(row.Index, string.Empty);
      }
    }

    /// <summary>
    /// Compares each tagged row with every later tagged row. Rows match when property name and
    /// value, schedule, target type and id, and action type string are all equal; some action types
    /// then need further fields to match. The first duplicate found is flagged on the later row and
    /// its message returned.
    /// </summary>
    private Boolean FindDuplicateAction(out String errorMessage)
    {
      errorMessage = null;
      foreach (UltraGridRow row in this.gridViewAction.Rows)
      {
        if (row.Tag != null)
        {
          object[] tag = row.Tag as object[];
          IActionItem item = tag[0] as IActionItem;
          Int32 displayViewerCount = 0;

          for (Int32 i = row.Index + 1; i < this.gridViewAction.Rows.Count; i++)
          {
            UltraGridRow compareRow = this.gridViewAction.Rows[i];
            if (compareRow.Tag != null)
            {
              object[] compareTag = compareRow.Tag as object[];
              IActionItem compareAction = compareTag[0] as IActionItem;

              if ((compareAction.PropertyName == item.PropertyName) && 
                (compareAction.PropertyValue == item.PropertyValue) &&
                (compareAction.ScheduleID == item.ScheduleID) && 
                (compareAction.TargetType == item.TargetType) && 
                (compareAction.TargetID == item.TargetID) &&
                compareAction.ActionTypeString.Equals(item.ActionTypeString))
              {
                // For CCTV commands, video camera commands, backup tasks, displayed messages and
                // e-mails, a difference in the type-specific fields means the rows are distinct,
                // so the search goes on.
                if (compareAction.ActionObject is CCTVCommand)
                {
                  CCTVCommand actionCCTVCommand = compareAction.ActionObject as CCTVCommand;
                  CCTVCommand itemCCTVCommand = item.ActionObject as CCTVCommand;
                  
                  if (actionCCTVCommand.SwitchId != itemCCTVCommand.SwitchId
                      || actionCCTVCommand.CommandId != itemCCTVCommand.CommandId
                      || actionCCTVCommand.Arguments != itemCCTVCommand.Arguments)
                  {
                    continue;
                  }
                }
                else if (compareAction.ActionObject is VideoCameraCommand)
                {
                  VideoCameraCommand compareVideoCameraCommand = compareAction.ActionObject as VideoCameraCommand;
                  VideoCameraCommand itemVideoCameraCommand = item.ActionObject as VideoCameraCommand;
                  
                  if (compareVideoCameraCommand.ActionType != itemVideoCameraCommand.ActionType
                      || compareVideoCameraCommand.ServerObjectID != itemVideoCameraCommand.ServerObjectID
                      || compareVideoCameraCommand.CameraObjectID != itemVideoCameraCommand.CameraObjectID
                      || compareVideoCameraCommand.PostAlarmTime != itemVideoCameraCommand.PostAlarmTime
                      || compareVideoCameraCommand.PreAlarmTime != itemVideoCameraCommand.PreAlarmTime
                      || compareVideoCameraCommand.Pattern != itemVideoCameraCommand.Pattern
                      || compareVideoCameraCommand.Preset != itemVideoCameraCommand.Preset)
                  {
                    continue;
                  }
                }
                else if (compareAction.ActionObject is DatabaseBackupTask)
                {
                  DatabaseBackupTask compareBackupTask = compareAction.ActionObject as DatabaseBackupTask;
                  DatabaseBackupTask itemBackupTask = item.ActionObject as DatabaseBackupTask;

                  if (compareBackupTask.DatabaseName != itemBackupTask.DatabaseName)
                  {
                    continue;
                  }
                }
                else if (compareAction.ActionObject is DisplayViewer)
                {
                  // Display viewer rows: the counter is per outer row, so up to three identical
                  // later rows are allowed. Example: at counts 0, 1 and 2 the first three matches
                  // continue; the fourth match, at count 3, reports too many.
                  if (displayViewerCount++ < 3)
                  {
                    continue;
                  }
                  errorMessage = Resources.TooManyDisplayViewerActions;
                  this.SetErrorInGrid(compareRow.Index, Resources.TooManyDisplayViewerActions);
                  return true;
                }
                else if (compareAction.ActionObject is DisplayMessageAction)
                {
                  DisplayMessageAction compareAttention = compareAction.ActionObject as DisplayMessageAction;
                  DisplayMessageAction itemAttention = item.ActionObject as DisplayMessageAction;

                  if (compareAttention.Message != itemAttention.Message)
                  {
                    continue;
                  }
                }
                else if (compareAction.ActionObject is SendEmail)
                {
                  SendEmail compareEmail = compareAction.ActionObject as SendEmail;
                  SendEmail itemEmail = item.ActionObject as SendEmail;

                  if (compareEmail.EmailAddress != itemEmail.EmailAddress)
                  {
                    continue;
                  }
                }
                else if (string.Compare(compareAction.ActionObject.ToString(), "LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalCommand") == 0)
                {
                    continue;
                }
                else if (string.Compare(compareAction.ActionObject.ToString(), "LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalDynamicActionCommand") == 0)
                {
                    continue;
                }

                // Any other full match is a duplicate.
                errorMessage = Resources.ActionControlDuplicateActions;
                this.SetErrorInGrid(compareRow.Index, Resources.ActionControlDuplicateActions);
                return true;
              }
            }
          }
        }
      }

      return false;
    }


    /// <summary>
    /// This apply's any filters provided to an enumeration value.
    /// </summary>
    private void ApplyEnumValueFilter(ComboBox combo, String propertyName)
    {
      // Without a combo there is nothing to filter, and the Unknown value is not added either.
      if (combo == null)
      {
        return;
      }

      // A value named Unknown or unknown in the property's enum type is always added to the
      // filter; lookup failures are ignored.
      try
      {
        Type propertyEnumType = _dataObject.GetType().GetProperty(propertyName).PropertyType;
        if (Enum.IsDefined(propertyEnumType, "Unknown"))
        {
          AddEnumFilterValue(Enum.Parse(propertyEnumType, "Unknown", true));
        }
        else if (Enum.IsDefined(propertyEnumType, "unknown"))
        {
          AddEnumFilterValue(Enum.Parse(propertyEnumType, "unknown", true));
        }
      }
      catch
      {
      }

      if (_enumPropertyValueFilter != null)
      {
        // Items are removed from the end backward so removing one does not shift the indexes still
        // to visit. When the item being shown is removed, index 0 is selected first. Each item
        // must be an EnumerationItemAttribute.
        for (Int32 count = combo.Items.Count - 1; count >= 0; count--)
        {
          EnumerationItemAttribute enumItem = combo.Items[count] as EnumerationItemAttribute;
          if (_enumPropertyValueFilter.Contains(Convert.ToInt32(enumItem.EnumValue, CultureInfo.InvariantCulture)))
          {
            if (combo.Text.Equals(enumItem.ToString()))
            {
              combo.SelectedIndex = 0;
            }
            combo.Items.RemoveAt(count);
          }
        }
      }
    }

    /// <summary>
    /// Builds event data from a row: the property and value cell Tags, the configuration's runtime
    /// type if one is set, and the row's item. The property and value cells are read
    /// unconditionally.
    /// </summary>
    private ActionControlEventArgs MakeActionControlEventArgs(UltraGridRow row)
    {
      Type configurationType = null;
      IActionItem actionItem = null;

      String propertyValue = (string)row.Cells[this._propertyColumnIndex].Tag;
      Object value = row.Cells[this._valueColumnIndex].Tag;

      if (row.Tag != null)
      {
        actionItem = ((object[])row.Tag)[0] as IActionItem;
        if (((object[])row.Tag)[1] != null)
        {
          configurationType = ((object[]) row.Tag)[1].GetType();
        }
      }
      return new ActionControlEventArgs(
        propertyValue,
        value,
        configurationType,
        actionItem);
    }

    /// <summary>
    /// Fills a loaded row from its item. With property columns the value is shown as translated
    /// text for enums, as a check box for booleans and as raw text otherwise, while the Tags keep
    /// the stored name and value that Saving reads back. The property type is the runtime type of
    /// the data object's current value.
    /// </summary>
    private void CreateExistingItemRow(IDataServiceObject action, IActionItem actionItem, UltraGridRow gridRow)
    {
      if (actionItem.PropertyName != null && 
          actionItem.PropertyName.Length > 0  && 
          _enablePropertyValueColumns)
      {
        string property = actionItem.PropertyName;
        Type propertyType = _dataObject.Property[property].GetType();
        if (propertyType.IsEnum)
        {
          // Enum display text comes from a resource id made of the enum type name, an underscore
          // and the value's name. Example: value 3 of an enum Mode named Fast gives the id
          // Mode_Fast.
          string enumId = propertyType.Name + "_" +
          Enum.GetName(propertyType,
            Convert.ToInt32(actionItem.PropertyValue, CultureInfo.InvariantCulture));
          gridRow.Cells[_valueColumnIndex].Value =
            CoreUtilities.GetTranslatedStringFromResourceId(_dataObject.GetType(), enumId, CultureInfo.CurrentUICulture);
        }
        else if (propertyType == typeof(Boolean))
        {
          gridRow.Cells[_valueColumnIndex].Value = actionItem.PropertyValue;
          gridRow.Cells[_valueColumnIndex].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
        }
        else
        {
          gridRow.Cells[_valueColumnIndex].Value = actionItem.PropertyValue;
        }
        gridRow.Cells[_valueColumnIndex].Tag = actionItem.PropertyValue;
        gridRow.Cells[_propertyColumnIndex].Tag = property;
        gridRow.Cells[_propertyColumnIndex].Value =
          CoreUtilities.GetTranslatedStringFromResourceId(_dataObject.GetType(), property, CultureInfo.CurrentUICulture);
      }

      if (this._resettable)
      {
        gridRow.Cells[this._resettableColumnName].Value = action.Property["Resettable"];
      }
      // A schedule id that no longer resolves to a TimeSpec marks the row corrupted and the item
      // for deletion; id 0 leaves the cell empty.
      if (_enableScheduleColumn)
      {
        if (actionItem.ScheduleID != 0)
        {
          TimeSpec schedule = (TimeSpec)ClientServerConnection.Instance.FindObject(typeof(TimeSpec), actionItem.ScheduleID);
          if (schedule != null)
          {
            gridRow.Cells[_scheduleColumnIndex].Value = schedule.ToString();
            gridRow.Cells[_scheduleColumnIndex].Tag = schedule.ObjectKey;
          }
          else
          {
            this.SetErrorInGrid(gridRow.Index, Resources.CorruptedActionData);
            actionItem.MarkForDeletion = true;
          }
        }
      }
      // Time zone cells start disabled; editing is enabled only when the controller class type
      // mentions iStarController, the target is an XFEvent for which isTargetHostEvent is true,
      // and the data object's own TimeZoneID is positive.
      if(_showTimeZoneColumn)
      {
          gridRow.Cells[this._timezoneColumnIndex].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

          if(actionItem.TimeZoneID > 0)
          {
              LanneDex.CrossFire.Common.Objects.TimeZone tmpTimeZone = (LanneDex.CrossFire.Common.Objects.TimeZone)ClientServerConnection.Instance.FindObject(typeof(LanneDex.CrossFire.Common.Objects.TimeZone), actionItem.TimeZoneID);
              if (tmpTimeZone != null)
              {
                  gridRow.Cells[this._timezoneColumnIndex].Value = tmpTimeZone.ToString();
                  gridRow.Cells[this._timezoneColumnIndex].Tag = tmpTimeZone.ObjectKey;
              }
          }

          if ((this._dataObject.GetType().GetProperty("ControllerClassType") != null)
              && this._dataObject.GetType().GetProperty("ControllerClassType").GetValue(this._dataObject, null).ToString().Contains("iStarController")
              && actionItem.TargetType == typeof(XFEvent)
              && isTargetHostEvent(actionItem))
          {
              if (((LanneDex.CrossFire.Common.ObjectDefinitions.ITimeZoneAware)this._dataObject).TimeZoneID > 0)
              {
                  gridRow.Cells[this._timezoneColumnIndex].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
              }
          }
      }
    }

    /// <summary>
    /// Used when property columns are off: items whose action object type carries a TriggerAction
    /// filter are marked for deletion and false is returned so Populate skips them.
    /// </summary>
    private bool RemoveBadEventActions(IActionItem actionItem)
    {
      Type actionObjectType = actionItem.ActionObject.GetType();
      if (actionObjectType != null)
      {
        ActionFilterAttribute customAttribute = (ActionFilterAttribute)Attribute.GetCustomAttribute(actionObjectType, typeof(ActionFilterAttribute));
        if ((customAttribute != null) && (customAttribute.Filter == ActionFilterTypes.TriggerAction))
        {
          actionItem.MarkForDeletion = true;
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Used when property columns are on. Returns true for items without an IActionExecutor or with
    /// an unresolved configuration type. EventAction types are marked for deletion with no message.
    /// Otherwise target name, schedule name, constraint and property type are looked up; any
    /// exception marks the item for deletion and returns false with a message describing it.
    /// </summary>
    private bool RemoveBadTriggers(IActionItem actionItem, out string message)
    {
      message = null;
      IActionExecutor actionObject = actionItem.ActionObject as IActionExecutor;
      if (actionObject != null)
      {
        Type type = TypeManager.Instance[actionObject.ConfigurationType];
        String actionTargetName = String.Empty;
        // Defaults used in the message when the lookups below fail.
        String scheduleName = Resources.NoScheduleAssigned;
        if (type != null)
        {
          ActionFilterAttribute customAttribute = (ActionFilterAttribute)Attribute.GetCustomAttribute(type, typeof(ActionFilterAttribute));
          if ((customAttribute != null) && (customAttribute.Filter == ActionFilterTypes.EventAction))
          {
            actionItem.MarkForDeletion = true;
            return false;
          }
          else
          {
            try
            {
              if (actionItem.TargetID > 0 && actionItem.TargetType != null)
              {
                // The target name is looked up only for a positive id with a type, and taken from
                // the object's Name property when it has one.
                DataServiceObject targetObject = (DataServiceObject)ClientServerConnection.Instance.FindObject(actionItem.TargetType, actionItem.TargetID, false);
                if (targetObject != null && targetObject.Property.Contains("Name"))
                {
                  actionTargetName = (string)targetObject.Property["Name"];
                }
              }

              if (actionItem.ScheduleID > 0)
              {
                DataServiceObject scheduleObject = (DataServiceObject)ClientServerConnection.Instance.FindObject(actionItem.ScheduleObjectKey, false);
                if (scheduleObject != null && scheduleObject.Property.Contains("Name"))
                {
                  scheduleName = (string)scheduleObject.Property["Name"];
                }
              }

              // When constraints exist, a configuration type without one makes this indexer throw,
              // which sends the item to the catch below and removes it.
              if(_validActionConstraints.Count > 0)
              {
                ActionControlConstraint constraint = _validActionConstraints[type];
              }

              if (!string.IsNullOrEmpty(actionItem.PropertyName) && this._enablePropertyValueColumns)
              {
                string property = actionItem.PropertyName;
                Type propertyType = this._dataObject.Property[property].GetType();
                if (propertyType.IsEnum)
                {
                  String enumValue = string.Empty;

                  if ( string.IsNullOrWhiteSpace(actionItem.PropertyValue))
                  {
                    enumValue = Enum.GetName(propertyType, Convert.ToInt32(actionItem.PropertyValue, CultureInfo.InvariantCulture));
                  }
                }
              }
            }
            catch
            {
              // The message names the action type (translated name, or the type name when that is
              // blank), the target when one was found, the property, its value and the schedule;
              // if the property value cannot be read, the shorter invalid-value message is used
              // instead.
              string propertyName = actionItem.PropertyName;
              string propertyValue = string.Empty;
              try
              {
                propertyValue = ActionItem.GetPropertyValue(actionItem, _dataObject);
              }
              catch
              {
                message = string.Format(Resources.ActionControlInvalidPropertyValue, propertyName);
              }

              if (string.IsNullOrWhiteSpace(message))
              {
                String actionTypeName = CoreUtilities.GetTranslatedNameFromType(type);
                if (string.IsNullOrWhiteSpace(actionTypeName))
                  actionTypeName = type.ToString();

                if (String.IsNullOrEmpty(actionTargetName))
                {
                  message = String.Format(Resources.InvalidActionType,
                                          actionTypeName,
                                          propertyName,
                                          propertyValue,
                                          scheduleName);
                }
                else
                {
                  message = String.Format(Resources.InvalidActionType2,
                                          actionTypeName,
                                          actionTargetName,
                                          propertyName,
                                          propertyValue,
                                          scheduleName);
                }
              }
              actionItem.MarkForDeletion = true;
              return (false);
            }
          }
        }
      }

      return (true);
    }

    /// <summary>
    /// Determines whether the time zone column is shown for the bound object.
    /// </summary>
    /// <returns>true if the time zone column is shown</returns>
    private Boolean showTimeZone()
    {
      // Shown only for ITimeZoneAware objects whose controller class type is set and does not
      // mention ISCController, or whose ClassType mentions IntrusionZone, and then only when the
      // schedule column is on and the server has enabled time zones. An ApcController also sets
      // _disableTimeZoneColumn.
      Boolean show = false;

      if ((_dataObject != null) && (_dataObject is ITimeZoneAware))
      {
          if (this._dataObject.GetType().GetProperty("ControllerClassType") != null
              && this._dataObject.GetType().GetProperty("ControllerClassType").GetValue(this._dataObject, null) != null
              && !this._dataObject.GetType().GetProperty("ControllerClassType").GetValue(this._dataObject, null).ToString().Contains("ISCController"))
          {
              show = true;
          }

          if (this._dataObject.GetType().GetProperty("ControllerClassType") != null
              && this._dataObject.GetType().GetProperty("ControllerClassType").GetValue(this._dataObject, null) != null
              && this._dataObject.GetType().GetProperty("ControllerClassType").GetValue(this._dataObject, null).ToString().Contains("ApcController"))
          {
              this._disableTimeZoneColumn = true;
          }

          if (this._dataObject.GetType().GetProperty("ClassType") != null
              && this._dataObject.GetType().GetProperty("ClassType").GetValue(this._dataObject, null) != null
              && this._dataObject.GetType().GetProperty("ClassType").GetValue(this._dataObject, null).ToString().Contains("IntrusionZone"))
          {
              show = true;
          }

      }

      return (this.AreTimeZonesEnabled() && this._enableScheduleColumn) && show;
    }

    /// <summary>
    /// Columns are created in a fixed order and their ordinals saved. Example with everything on:
    /// Property 0, Value 1, Action 2, Details 3, Resettable 4, Schedule 5, TimeZone 6; without
    /// property columns Action is 0. It runs once per load, since adding the same column names
    /// again throws DuplicateNameException.
    /// </summary>
    private void CreateDataSource()
    {
      _dt.Locale = System.Globalization.CultureInfo.CurrentUICulture;
      _showTimeZoneColumn = showTimeZone();

      if (_enablePropertyValueColumns)
      {
        _dt.Columns.Add(_propertyColumnName, typeof(string));
        _dt.Columns.Add(_valueColumnName, typeof(object));
        _valueColumnIndex = _dt.Columns[_valueColumnName].Ordinal;
        _propertyColumnIndex = _dt.Columns[_propertyColumnName].Ordinal;
      }

      _dt.Columns.Add(_actionColumnName, typeof(object));
      _dt.Columns.Add(_detailsColumnName, typeof(object));
      _detailsColumnIndex = _dt.Columns[_detailsColumnName].Ordinal;
      _actionColumnIndex = _dt.Columns[_actionColumnName].Ordinal;
      
      if (_resettable)
      {
        _dt.Columns.Add(_resettableColumnName, typeof(bool));
        _resettableColumnIndex = _dt.Columns[_resettableColumnName].Ordinal;
      }

      if (_enableScheduleColumn)
      {
        _dt.Columns.Add(_scheduleColumnName, typeof(object));
        _scheduleColumnIndex = _dt.Columns[_scheduleColumnName].Ordinal;
      }

      if (_showTimeZoneColumn)
      {
        _dt.Columns.Add(_timezoneColumnName, typeof(object));
        _timezoneColumnIndex = _dt.Columns[_timezoneColumnName].Ordinal;
      }
      // Binding the table raises the grid's InitializeLayout, which reads the constraints. The
      // null data object check comes after binding, so the grid is bound even when it throws.
      this.gridViewAction.DataSource = _dt;

      if (_dataObject == null)
      {
        throw new NullReferenceException();
      }
    }

    /// <summary>
    /// Overlay editing handlers are attached only with property columns, so without them the grid
    /// edits every cell itself; deletion handlers are always attached. Each call adds the handlers
    /// again, so it runs once, from Load.
    /// </summary>
    private void SetupEventHandlers()
    {
      if (this._enablePropertyValueColumns)
      {
        this.gridViewAction.BeforeEnterEditMode +=
          new System.ComponentModel.CancelEventHandler(gridViewAction_BeforeEnterEditMode);
        this.gridViewAction.BeforeCellDeactivate +=
          new System.ComponentModel.CancelEventHandler(gridViewAction_BeforeCellDeactivate);
        this.gridViewAction.BeforeRowDeactivate +=
          new System.ComponentModel.CancelEventHandler(gridViewAction_BeforeRowDeactivate);
        this.gridViewAction.ExitEditModeOnLeave = true;
      }
      this.gridViewAction.BeforeRowsDeleted +=
        new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(gridViewAction_BeforeRowsDeleted);
      this.gridViewAction.AfterRowsDeleted +=
        new System.EventHandler(gridViewAction_AfterRowsDeleted);
    }

    /// <summary>
    /// Decides how the active cell is edited. Filter, resettable, details and action cells, and a
    /// value cell with no property yet, are left to the grid (the action cell also raises
    /// SelectedActionChanging). All others cancel native editing and get an overlay: a schedule or
    /// time zone picker, a property picker, or a value editor for the chosen property, which
    /// DisplayEditControl places over the cell.
    /// </summary>
    private void gridViewAction_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
    {
      int col = this.gridViewAction.ActiveCell.Column.Index;
      int rwIndex = this.gridViewAction.ActiveCell.Row.Index;
      String property = (String)this.gridViewAction.Rows[rwIndex].Cells[_propertyColumnIndex].Tag;
      String value = _dt.Rows[rwIndex][_valueColumnIndex].ToString();
      SetErrorInGrid(rwIndex, string.Empty);
      if (gridViewAction.ActiveCell is UltraGridFilterCell)
      {
        return;
      }
      if ((col == this._resettableColumnIndex) ||
          (col == this._detailsColumnIndex))
      {
        return;
      }
      if (col == this._actionColumnIndex)
      {
        SelectedActionChangingHandler handler = SelectedActionChanging;
        if (handler != null)
        {
          handler(this, MakeActionControlEventArgs(gridViewAction.ActiveCell.Row));
        }
        return;
      }
      if ((string.IsNullOrEmpty(property) &&
          (col == this._valueColumnIndex)))
      {
        return;
      }

      e.Cancel = true;
      UltraGridCell activeCell = this.gridViewAction.ActiveCell;
      if (activeCell == null)
      {
        return;
      }
      // The overlay's position comes from the cell's UI element; a cell with no element gets no
      // overlay.
      CellUIElement element = (CellUIElement)activeCell.GetUIElement(this.gridViewAction.ActiveRowScrollRegion, this.gridViewAction.ActiveColScrollRegion);
      if (element == null)
      {
        return;
      }

      // The binding source points at the row's ActionItem; value overlays bind PropertyValue
      // through it, and DeActivateEditingCell ends its edit before reading values.
      _bindingSource = new BindingSource();
      _bindingSource.DataSource = typeof(ActionItem);
      _bindingSource.DataSource = ((object[])gridViewAction.ActiveRow.Tag)[0];

      // When a SelectedScheduleChanging handler exists, it runs first and the cell's editability
      // is recomputed; a disabled cell then gets no overlay. Without a handler the picker always
      // opens. It lists TimeSpecs with Template = 0 and starts on the item's schedule.
      if (col == this._scheduleColumnIndex)
      {
        SelectedScheduleChangingHandler handler = SelectedScheduleChanging;
        if (handler != null)
        {
          handler(this, MakeActionControlEventArgs(gridViewAction.ActiveCell.Row));
          if (((object[])gridViewAction.ActiveRow.Tag)[1] != null)
          {
            ResetScheduleEditable(gridViewAction.ActiveRow, ((object[])gridViewAction.ActiveRow.Tag)[1].GetType(), false);
          }
          if (gridViewAction.ActiveCell.Activation == Infragistics.Win.UltraWinGrid.Activation.Disabled)
          {
            e.Cancel = true;
            return;
          }
        }

        SelectionControl scheduleSelectControl = new SelectionControl();
        scheduleSelectControl.DialogType = SelectionControlType.SelectionControl;
        scheduleSelectControl.Value = new ObjectKey(typeof(TimeSpec), ((ActionItem)((object[])gridViewAction.ActiveRow.Tag)[0]).ScheduleID);
        scheduleSelectControl.Text = _dt.Rows[rwIndex][_scheduleColumnIndex].ToString();
        scheduleSelectControl.WhereClause = "Template = 0";
        scheduleSelectControl.EnableGroupButton = false;
        scheduleSelectControl.EnableToolbar = true;
        _editControl = scheduleSelectControl;
      }
      else if (col == this._timezoneColumnIndex)
      {
        if(this._disableTimeZoneColumn || (gridViewAction.ActiveCell.Activation == Infragistics.Win.UltraWinGrid.Activation.Disabled))
        {
            e.Cancel = true;
            return;
        }
        

        SelectionControl timezoneControl = new SelectionControl();
        timezoneControl.DialogType = SelectionControlType.SelectionControl;
        timezoneControl.Value = new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.TimeZone), ((ActionItem)((object[])gridViewAction.ActiveRow.Tag)[0]).TimeZoneID);


        timezoneControl.Text = _dt.Rows[rwIndex][_timezoneColumnIndex].ToString();

        // Time zone choices are limited to the data object's own time zone id, written as "
        // ObjectID = n"; a data object that isn't ITimeZoneAware gives an empty clause.
        StringBuilder whereclause = new StringBuilder();

        if (_dataObject is ITimeZoneAware)
        {
            Int32 id = ((ITimeZoneAware)_dataObject).TimeZoneID;
            whereclause.AppendFormat(" ObjectID = {0}", id);
        }

        timezoneControl.WhereClause = whereclause.ToString();
        _editControl = timezoneControl;
      }
      else if (col == this._propertyColumnIndex)
      {
        // The property picker lists properties of the data object's type, limited by
        // ValidProperties when set; Tab in it moves to the next cell through
        // selControl_TabKeyPressed.
        SelectionControl propSelectControl = new SelectionControl();
        propSelectControl.TabKeyPressed += new SelectionControl.OnTabKeyPressedEventHandler(selControl_TabKeyPressed);
        propSelectControl.DialogType = SelectionControlType.PropertySelection;
        propSelectControl.Value = new ObjectKey(this._dataObject.GetType(), 0);
        if (this._validProperties != null)
        {
          propSelectControl.ValidProperties = this._validProperties;
        }
        propSelectControl.Text = _dt.Rows[rwIndex][_propertyColumnIndex].ToString();
        this._editControl = propSelectControl;
      }
      else
      {
        // The value editor is chosen by SelectionColumn for the property, first bound to the data
        // object so it can set up its choices, then rebound to the row item's PropertyValue. The
        // enum filter is reset before SelectedPropertyValueChanging so handlers start from an
        // empty filter. An editor that isn't an ICrossfireUserControl is not displayed.
        SelectedPropertyValueChangingHandler handler = SelectedPropertyValueChanging;

        if (handler != null)
        {
          _enumPropertyValueFilter = null;
          handler(this, MakeActionControlEventArgs(gridViewAction.ActiveCell.Row));
        }


        BindingSource propertyBindingSource = new BindingSource();
        propertyBindingSource.DataSource = this._dataObject.GetType();
        propertyBindingSource.DataSource = this._dataObject;
        SelectionColumn column = new SelectionColumn(this._dataObject.GetType(), property);
        this._editControl = column.GetBoundUserControl(propertyBindingSource, this._dataObject.GetType());
        ICrossfireUserControl userControl = this._editControl as ICrossfireUserControl;
        if (userControl == null)
        {
          return;
        }
        ComboBox comboTemp = this._editControl as ComboBox;
        if (comboTemp != null)
        {
          comboTemp.UseFilter = true;
        }
        userControl.DataObject = this._dataObject;
        userControl.Initialized();
        ApplyEnumValueFilter(userControl as ComboBox, property);
        this._editControl.DataBindings.Clear();
        propertyBindingSource.Dispose();
        this._editControl.DataBindings.Add(new Binding(column.EditControlBindingProperty, this._bindingSource, "PropertyValue", true));
        // An empty value becomes "False" for a check box and "" otherwise, written to both the
        // table and the item so the binding starts from a defined value.
        if (value.Length == 0)
        {
          String dfltValue = "";
          if (_editControl is CheckBox)
          {
            dfltValue = "False";
            value = dfltValue;
          }
          this._dt.Rows[rwIndex][this._valueColumnIndex] = dfltValue;
          (((object[]) this.gridViewAction.ActiveRow.Tag)[0] as ActionItem).PropertyValue = dfltValue;
        }
        else if (!(this._editControl is CheckBox))
        {
          this._editControl.Text = value;
        }
      }
      DisplayEditControl(element);
    }

    /// <summary>
    /// Adds the overlay to this control at the cell's pixel position. Example: a cell rectangle at
    /// (40, 20) under a 22-pixel header in a grid whose client rectangle starts at (0, 0) gives
    /// (40, 47), including the fixed 5-pixel offset. The overlay's DataObject is the row's item and
    /// it shares the form's providers; KeyUp handles Escape, Enter and Ctrl+A.
    /// </summary>
    private void DisplayEditControl(CellUIElement objCellUIElement)
    {
      if (this._editControl != null)
      {
        this.Controls.Add(this._editControl);
        this._editControl.KeyUp += new KeyEventHandler(this.gridViewActionEditControl_KeyUp);
        int x = objCellUIElement.RectInsideBorders.Location.X + this.gridViewAction.ClientRectangle.X;
        int y = (objCellUIElement.Column.Header.Height + objCellUIElement.RectInsideBorders.Location.Y) + this.gridViewAction.ClientRectangle.Y + 5;
        int width = objCellUIElement.RectInsideBorders.Width;
        int height = objCellUIElement.RectInsideBorders.Height;
        this._editControl.SetBounds(x, y, width, height);
        ICrossfireUserControl overlayUserControl = this._editControl as ICrossfireUserControl;
        overlayUserControl.DataObject = ((object[])this.gridViewAction.ActiveRow.Tag)[0] as IDataServiceObject;
        overlayUserControl.FormHelpProvider = this.FormHelpProvider;
        overlayUserControl.FormErrorProvider = this.FormErrorProvider;
        if (this._editControl is CheckBox)
        {
          CheckBox overlayCheckBox = this._editControl as CheckBox;
          if (overlayCheckBox != null)
          {
            overlayCheckBox.CheckAlign = ContentAlignment.MiddleCenter;
          }
        }
        this._editControl.Show();
        this._editControl.Visible = true;
        this._editControl.Focus();
        this._editControl.BringToFront();
        this._editControl.Parent = this;
        this._editControl.Refresh();
        this._editControl.Select();
        this._editControl.BackColor = Color.AliceBlue;
      }
    }

    /// <summary>
    /// Tab in the property picker moves to the next cell, wrapping to the first cell of the next
    /// row. Example: with 4 cells per row, row 0 cell 3 leads to row 1 cell 0. On the last cell of
    /// the last row the active cell and selection are cleared.
    /// </summary>
    private void selControl_TabKeyPressed(object sender, EventArgs e)
    {
      if (this.gridViewAction.Rows.Count > 0)
      {
        UltraGridCell activeCell = this.gridViewAction.ActiveCell;
        if (activeCell == null)
        {
          this.gridViewAction.ActiveCell = this.gridViewAction.Rows[0].Cells[0];
        }
        else
        {
          UltraGridCell lastCell = this.gridViewAction.Rows[this.gridViewAction.Rows.Count - 1].Cells[this.gridViewAction.Rows[0].Cells.Count - 1];
          if (this.gridViewAction.ActiveCell == lastCell)
          {
            this.gridViewAction.ActiveCell = null;
            this.gridViewAction.Selected.Cells.Clear();
          }
          else
          {
            int nextColumnIndex = activeCell.Column.Index + 1;
            int index = this.gridViewAction.ActiveCell.Row.Index;
            if (nextColumnIndex == this.gridViewAction.Rows[0].Cells.Count)
            {
              nextColumnIndex = 0;
              index++;
            }
            UltraGridCell nextCell = this.gridViewAction.Rows[index].Cells[nextColumnIndex];
            this.gridViewAction.Selected.Cells.Clear();
            this.gridViewAction.Selected.Cells.Add(nextCell);
            this.gridViewAction.ActiveCell = nextCell;
          }
        }
      }
    }

    /// <summary>
    /// Leaving a cell commits any open overlay.
    /// </summary>
    private void gridViewAction_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
    {
      DeActivateEditingCell();
    }

    /// <summary>
    /// Commits an open overlay into the active row: ends the binding edit, lets the editor save,
    /// copies its result into the cell Value (display) and Tag (stored value) by column, updates
    /// the item, raises the property or value changed event, then disposes the overlay through
    /// CancelEditing. Row errors are cleared afterwards whether or not an overlay was open.
    /// </summary>
    private void DeActivateEditingCell()
    {
      if (_editControl != null)
      {
        _controlChanged = true;
        UltraGridCell cell = this.gridViewAction.ActiveCell;
        System.Int32 index = cell.Row.ListIndex;
        SetErrorInGrid(index, string.Empty);
        _bindingSource.EndEdit();
        ((ICrossfireUserControl)_editControl).Saving();
        SelectionControl scell;
        if (cell.Column.Index == this._propertyColumnIndex)
        {
          Boolean valueOK = true;
          scell = this._editControl as SelectionControl;
          if (scell != null)
          {
            // The Tab handler added when the picker opened is removed before the picker is
            // disposed.
            scell.TabKeyPressed -= new SelectionControl.OnTabKeyPressedEventHandler(selControl_TabKeyPressed);
            // A property is accepted only when the picker's Value is a string, the property name.
            // Accepting clears the value cell and its Tag, since the old value belongs to the old
            // property; a non-string Value leaves the row as it was.
            if (scell.Value is String)
            {
              this.gridViewAction.Rows[index].Cells[this._propertyColumnIndex].Value = scell.Text;
              this.gridViewAction.Rows[index].Cells[this._propertyColumnIndex].Tag = scell.Value;
              ((ActionItem)(((object[])this.gridViewAction.ActiveRow.Tag))[0]).PropertyName = scell.Value as string;
              SelectedPropertyChangedHandler handler = SelectedPropertyChanged;
              if (handler != null)
              {
                handler(this, MakeActionControlEventArgs(gridViewAction.ActiveCell.Row));
              }
            }
            else
              valueOK = false;
          }
          CancelEditing();
          if (valueOK == true)
          {
            this.gridViewAction.Rows[index].Cells[this._valueColumnIndex].Value = string.Empty;
            this.gridViewAction.Rows[index].Cells[this._valueColumnIndex].Tag = null;
          }
        }
        else if (cell.Column.Index == this._valueColumnIndex)
        {
          // Enum combo: the cell shows the item's Name and the Tag keeps its EnumValue as text;
          // with no selection the cell is unchanged. Other editors copy PropertyValue from the
          // bound item into both Value and Tag. The item's PropertyValue is then set from the Tag,
          // which must be a string.
          ComboBox box = this._editControl as ComboBox;
          if (box != null)
          {
            if (box.SelectedIndex >= 0)
            {
              EnumerationItemAttribute item = box.Items[box.SelectedIndex] as EnumerationItemAttribute;
              this.gridViewAction.Rows[index].Cells[this._valueColumnIndex].Value = item.Name;
              this.gridViewAction.Rows[index].Cells[this._valueColumnIndex].Tag = item.EnumValue.ToString();
            }
          }
          else
          {
            CheckBox checkBox = this._editControl as CheckBox;
            if (checkBox != null)
            {
              this.gridViewAction.Rows[index].Cells[this._valueColumnIndex].Value = (this._bindingSource.Current as IDataServiceObject).Property["PropertyValue"];
              this.gridViewAction.Rows[index].Cells[this._valueColumnIndex].Tag = (this._bindingSource.Current as IDataServiceObject).Property["PropertyValue"];
              this.gridViewAction.Rows[index].Cells[this._valueColumnIndex].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            }
            else
            {
              this.gridViewAction.Rows[index].Cells[this._valueColumnIndex].Value = (this._bindingSource.Current as IDataServiceObject).Property["PropertyValue"];
              this.gridViewAction.Rows[index].Cells[this._valueColumnIndex].Tag = (this._bindingSource.Current as IDataServiceObject).Property["PropertyValue"];
            }
          }
          CancelEditing();
          (((object[]) this.gridViewAction.ActiveRow.Tag)[0] as ActionItem).PropertyValue = (String)this.gridViewAction.Rows[index].Cells[this._valueColumnIndex].Tag;
          SelectedPropertyValueChangedHandler handler = SelectedPropertyValueChanged;
          if (handler != null)
          {
            handler(this, MakeActionControlEventArgs(gridViewAction.ActiveCell.Row));
          }
        }
        else if (cell.Column.Index == this._scheduleColumnIndex)
        {
          // Schedule and time zone pickers store their ObjectKey in the Tag, which Saving reads,
          // and their text in the cell.
          scell = this._editControl as SelectionControl;
          ObjectKey value = scell.Value as ObjectKey;
          if (value == null)
          {
            this.gridViewAction.Rows[index].Cells[this._scheduleColumnIndex].Value = "Bug in Action Control";
          }
          else
          {
            this.gridViewAction.Rows[index].Cells[this._scheduleColumnIndex].Tag = value;
            this.gridViewAction.Rows[index].Cells[this._scheduleColumnIndex].Value = scell.Text;
          }
          CancelEditing();
        }
        else if (cell.Column.Index == this._timezoneColumnIndex)
        {
            scell = this._editControl as SelectionControl;
            LanneDex.CrossFire.Common.Core.ObjectKey tzvalue = scell.Value as LanneDex.CrossFire.Common.Core.ObjectKey;
            if (tzvalue == null)
            {
                this.gridViewAction.Rows[index].Cells[this._timezoneColumnIndex].Value = "Bug in Action Control";
            }
            else
            {
                this.gridViewAction.Rows[index].Cells[this._timezoneColumnIndex].Tag = tzvalue;
                this.gridViewAction.Rows[index].Cells[this._timezoneColumnIndex].Value = scell.Text;
            }
            CancelEditing();
        }
      }
      ClearGridErrors();
    }

    /// <summary>
    /// Tears down the overlay without saving: clears the active row's error, detaches the form
    /// providers and event handlers, suspends and clears the bindings, removes and disposes the
    /// overlay and its binding source, and nulls both fields so later calls see no open edit. With
    /// no overlay it only clears the error.
    /// </summary>
    private void CancelEditing()
    {
      if (gridViewAction.ActiveCell != null)
      {
        SetErrorInGrid(gridViewAction.ActiveCell.Row.ListIndex, string.Empty);
      }
      if (_editControl != null)
      {
        if (_editControl is ICrossfireUserControl)
        {
          ICrossfireUserControl ctrl = _editControl as ICrossfireUserControl;
          // The providers belong to the parent form. They are detached from the editor, not
          // disposed.
          ctrl.FormErrorProvider = null;
          ctrl.FormHelpProvider = null;
        }
        _editControl.Leave -= new System.EventHandler(editor_Leave);
        _editControl.KeyUp -= new KeyEventHandler(gridViewActionEditControl_KeyUp);
        _bindingSource.SuspendBinding();
        _editControl.DataBindings.Clear();
        Controls.Remove(_editControl);
        _editControl.Dispose();
        _bindingSource.Dispose();
        _editControl = null;
        _bindingSource = null;
      }
    }

    /// <summary>
    /// Escape discards the overlay, Enter commits it, and Ctrl+A selects every grid row; other keys
    /// are ignored.
    /// </summary>
    private void gridViewActionEditControl_KeyUp(object sender, KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case Keys.Escape:
          CancelEditing();
          return;
        case Keys.Return:
          {
            DeActivateEditingCell();
            return;
          }
        case Keys.A:
          {
            if (!e.Control)
            {
              return;
            }
            this.gridViewAction.Selected.Rows.Clear();
            this.gridViewAction.Selected.Rows.AddRange(this.gridViewAction.Rows.All);
            return;
          }
      }
      return;
    }

    private void gridViewAction_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
    {
    }

    /// <summary>
    /// Runs when a hosted action editor loses focus: refreshes every configured row's details text
    /// (a video camera command shows its ActionType) and, where the time zone column exists,
    /// recomputes time zone editability. For iStarController objects with XFEvent targets the cell
    /// is enabled when isTargetHostEvent is true and the object has a time zone; other such rows
    /// are reset to the data object's time zone and disabled.
    /// </summary>
    private void editor_Leave(object sender, EventArgs e)
    {
      if ((this.gridViewAction != null) && (this.gridViewAction.Rows != null) && (this.gridViewAction.Rows.Count > 0))
      {
        foreach (UltraGridRow row in this.gridViewAction.Rows)
        {
            object[] tag = row.Tag as object[];
            if ((tag != null) && (tag[1] != null))
            {
                IActionConfiguration configuration = tag[1] as IActionConfiguration;
                string actionDetails = configuration.Details;

                IActionExecutor actionObject = configuration.ActionObject;
                if (actionObject is VideoCameraCommand)
                {
                    VideoCameraCommand cameraAction = actionObject as VideoCameraCommand;
                    actionDetails = cameraAction.ActionType.ToString();
                }

                if (actionDetails != null)
                {
                    row.Cells[this._detailsColumnIndex].Value = actionDetails;

                    if (this._showTimeZoneColumn)
                    {
                        row.Cells[this._timezoneColumnIndex].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

                        if ((this._dataObject.GetType().GetProperty("ControllerClassType") != null) &&
                        (this._dataObject.GetType().GetProperty("ControllerClassType").GetValue(this._dataObject, null) != null) &&
                        this._dataObject.GetType().GetProperty("ControllerClassType").GetValue(this._dataObject, null).ToString().Contains("iStarController"))
                        {
                            IActionExecutor tempActionObj = ((IActionConfiguration)tag[1]).ActionObject;

                            if (tempActionObj is ITargetAction && ((ITargetAction)tempActionObj).TargetType == "LanneDex.CrossFire.Common.Objects.XFEvent")
                            {
                                if (isTargetHostEvent((ITargetAction)tempActionObj)
                                    && ((LanneDex.CrossFire.Common.ObjectDefinitions.ITimeZoneAware)this._dataObject).TimeZoneID > 0)
                                {
                                    row.Cells[this._timezoneColumnIndex].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                                }
                                else
                                {
                                    LanneDex.CrossFire.Common.Objects.TimeZone tmpTimeZone = (LanneDex.CrossFire.Common.Objects.TimeZone)ClientServerConnection.Instance.FindObject(typeof(LanneDex.CrossFire.Common.Objects.TimeZone), (Int32)this._dataObject.Property["TimeZoneID"]);
                                    if (tmpTimeZone != null)
                                    {
                                        row.Cells[this._timezoneColumnIndex].Value = tmpTimeZone.ToString();
                                        row.Cells[this._timezoneColumnIndex].Tag = tmpTimeZone.ObjectKey;
                                    }

                                    row.Cells[this._timezoneColumnIndex].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                                }
                            }
                        }
                    }
                }
            }
        }
      }
    }


    /// <summary>
    /// Returns true only when the target id is positive and the XFEvent found for it has
    /// ControllerID 0; a missing object gives false. The overload below does the same from an
    /// IActionItem's TargetID.
    /// </summary>
    private bool isTargetHostEvent(ITargetAction targetAction)
    {
      if ((targetAction != null) && (targetAction.TargetId > 0))
      {
        IDataServiceObject dataObject = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(XFEvent), targetAction.TargetId)) as IDataServiceObject;
        if ((dataObject != null) && ((dataObject as XFEvent).ControllerID == 0))
        {
          return true;
        }
      }

      return false;
    }

    private bool isTargetHostEvent(IActionItem targetAction)
    {
      if ((targetAction != null) && (targetAction.TargetID > 0))
      {
        IDataServiceObject dataObject = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(XFEvent), targetAction.TargetID)) as IDataServiceObject;
        if ((dataObject != null) && ((dataObject as XFEvent).ControllerID == 0))
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Substring match on the action type string, so any name containing one of these fragments
    /// qualifies; for example a name ending in UnlockDoor matches both UnlockDoor and LockDoor.
    /// </summary>
    private bool IsChangeableActionType(string actionType)
    {
      bool isChangeableActionType = false;
      if(actionType.Contains("ActivateOutput")
      || actionType.Contains("DeactivateOutput")
      || actionType.Contains("DoorEntranceReader")
      || actionType.Contains("DoorExitReader")
      || actionType.Contains("DoorRex")
      || actionType.Contains("DoorUnlock")
      || actionType.Contains("DoorLock")
      || actionType.Contains("Flash")
      || actionType.Contains("Momentary")
      || actionType.Contains("Slow")
      || actionType.Contains("Fast")
      || actionType.Contains("PulseOutput")
      || actionType.Contains("UnlockDoor")
      || actionType.Contains("TrackLinkMode")
      || actionType.Contains("UnLockDoor")
      || actionType.Contains("LockDoor"))
      {
        isChangeableActionType = true;
      }
      return isChangeableActionType;
    }

    #endregion

    #region Module level methods
    /// <summary>
    /// True when the grid shows at least one row, whether or not its items have been saved.
    /// </summary>
    public bool HasActions()
    {
      return gridViewAction.Rows.Count > 0;
    }

    /// <summary>
    /// Fills the grid from the data object's Container; only ActionItem entries are considered.
    /// Items rejected by RemoveBadTriggers or RemoveBadEventActions, or already marked for
    /// deletion, get no row. The rest get a row, a configuration rebuilt from the action object's
    /// ConfigurationType, and a Tag. Collected trigger messages are shown together at the end, and
    /// the first row is activated.
    /// </summary>
    public void Populate()
    {
      IList<IDataServiceObject> actions = _dataObject.Container;
      if (actions.Count == 0)
      {
        return;
      }

      UltraGridRow gridRow = null;

      Int32 usuallyScheduleID = ALWAYS_SCHEDULE_ID;
      List<string> invalidTriggers = new List<string>();
      foreach (IDataServiceObject action in actions)
      {
        if (action is ActionItem)
        {
          IActionItem actionItem = action as IActionItem;
          if (this._enablePropertyValueColumns)
          {
            string message;

            if (!RemoveBadTriggers(actionItem, out message))
            {
              if (!string.IsNullOrWhiteSpace(message))
              {
                // Each message is kept once, compared case-insensitively.
                if (!invalidTriggers.Contains(message, StringComparer.OrdinalIgnoreCase))
                {
                  invalidTriggers.Add(message);
                }
              }
              continue;
            }
            if (actionItem.MarkForDeletion)
            {
              continue;
            }

            // With property columns some sources must use ALWAYS_SCHEDULE_ID: every ISCController
            // item, and ISCInput items on ShuntedStatus or on ISCInputHWStatus, except that an
            // ISCInputHWStatus value of "2" may keep its schedule when IsChangeableActionType
            // accepts the action type. Each forced change shows its own message box.
            if (actionItem.ScheduleID != usuallyScheduleID)
            {
              if (actionItem.SourceType.Name == "ISCController")
              {
                actionItem.ScheduleID = usuallyScheduleID;
                MessageBox.Show(Resources.ISCControllerActionsMustHaveAlwaysScheduleWarning);
              }
              
              if (actionItem.SourceType.Name == "ISCInput")
              {
                  if (actionItem.PropertyName == "ShuntedStatus")
                  {
                      actionItem.ScheduleID = usuallyScheduleID;
                      MessageBox.Show(Resources.ISCInputShuntedStatusActionsMustHaveAlwaysScheduleWarning);
                  }

                  if (actionItem.PropertyName == "ISCInputHWStatus")
                  {
                      if(!actionItem.PropertyValue.Equals("2"))
                      {
                          actionItem.ScheduleID = usuallyScheduleID;
                          MessageBox.Show(Resources.ISCInputISCInputHWStatusNotArbnormalActionsMustHaveAlwaysScheduleWarning);
                      }
                      else if(!IsChangeableActionType(actionItem.ActionType))
                      {
                          actionItem.ScheduleID = usuallyScheduleID;
                          MessageBox.Show(Resources.ISCInputISCInputHWStatusArbnormalActionswithCertainActionTypesMustHaveAlwaysScheduleWarning);
                      }
                  }
              }
            }
          }
          else
          {
              if (!RemoveBadEventActions(actionItem) || actionItem.MarkForDeletion)
            {
              continue;
            }
          }

          // The DataRow is added first so the matching grid row exists to fill; it is the grid's
          // last row.
          try
          {
            DataRow row = _dt.NewRow();
            _dt.Rows.Add(row);
            gridRow = this.gridViewAction.Rows[this.gridViewAction.Rows.Count - 1];
            CreateExistingItemRow(action, actionItem, gridRow);
            IActionExecutor actionObject = actionItem.ActionObject as IActionExecutor;
            if (actionObject != null)
            {
              // A missing or unresolved ConfigurationType marks the row corrupted and the item for
              // deletion but keeps the row; an unresolved type also disables it. Such rows get no
              // Tag, so Saving skips them.
              if (actionObject.ConfigurationType == null)
              {
                this.SetErrorInGrid(gridRow.Index, Resources.CorruptedActionData);
                action.MarkForDeletion = true;
                continue;
              }
              Type type = TypeManager.Instance[actionObject.ConfigurationType];
              if (type == null)
              {
                this.SetErrorInGrid(gridRow.Index, Resources.CorruptedActionData);
                action.MarkForDeletion = true;
                gridRow.Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                continue;
              }
              IActionConfiguration configuration = type.InvokeMember(null, BindingFlags.Instance | BindingFlags.Public | BindingFlags.CreateInstance | BindingFlags.DeclaredOnly, null, null, null, CultureInfo.InvariantCulture) as IActionConfiguration;
              if (configuration == null)
              {
                throw new NullReferenceException();
              }
              // The configuration wraps the stored action object; the Tag becomes [item,
              // configuration], and the action cell gets the Type so it matches the drop-down's
              // data values.
              configuration.ActionObject = actionObject;
              Infragistics.Win.UltraWinGrid.UltraGridCell cell = gridRow.Cells[this._detailsColumnName];
              if (configuration.Details != null)
              {
                cell.Value = configuration.Details;
              }
              object[] objArray = new object[] { action, configuration };
              gridRow.Tag = objArray;
              gridRow.Cells[this._actionColumnName].Value = type;
              this.ResetScheduleEditable(gridRow, configuration.GetType(), false);
            }
          }
          catch (MissingMethodException mme)
          {
            // A configuration type without a public parameterless constructor is only traced;
            // other failures mark the row corrupted.
            if (_trace.TraceError)
            {
              Trace.WriteLine(mme.Message);
            }
          }
          catch
          {
            if (gridRow != null)
            {
              this.SetErrorInGrid(gridRow.Index, Resources.CorruptedActionData);
            }
          }
        }
      }
      if (invalidTriggers.Any())
      {
        StringBuilder sb = new StringBuilder();
        foreach (string invalidTrigger in invalidTriggers)
        {
          sb.AppendLine(invalidTrigger);
        }
        MessageBox.Show(sb.ToString(), Resources.ActionControlInvalidTriggersTitle);
      }

      if (_dt.Rows.Count > 0)
      {
        // Activating row 0 raises AfterRowActivate, which rebuilds the action list and shows that
        // row's editor.
        this.gridViewAction.ActiveRow = this.gridViewAction.Rows[0];
        this.removeToolStripButton.Enabled = true;
      }
      else
      {
        this.removeToolStripButton.Enabled = false;
      }
      Cursor.Current = Cursors.Default;
      // Filling the cells raised AfterCellUpdate, which set the changed flag; it is reset so a
      // freshly loaded control reports no changes.
      _controlChanged = false;
    }
    #endregion

    #region Eventdefintions

    /// <summary>
    /// SelectedPropertyChanged follows a committed property, SelectedPropertyValueChanging precedes
    /// a value editor (handlers may add filter values), SelectedPropertyValueChanged follows a
    /// committed value, SelectedActionChanging precedes editing the action cell,
    /// SelectedScheduleChanging precedes the schedule picker, SelectedActionChanged follows a new
    /// action type, and ActiveRow follows row activation. All carry ActionControlEventArgs from
    /// MakeActionControlEventArgs.
    /// </summary>
    public delegate void SelectedPropertyChangedHandler(object sender, ActionControlEventArgs e);
    public delegate void SelectedPropertyValueChangingHandler(object sender, ActionControlEventArgs e);
    public delegate void SelectedPropertyValueChangedHandler(object sender, ActionControlEventArgs e);
    public delegate void SelectedActionChangingHandler(object sender, ActionControlEventArgs e);
    public delegate void SelectedScheduleChangingHandler(object sender, ActionControlEventArgs e);
    public delegate void SelectedActionChangedHandler(object sender, ActionControlEventArgs e);
    public delegate void ActiveRowHandler(object sender, ActionControlEventArgs e);
    public event SelectedPropertyChangedHandler SelectedPropertyChanged;
    public event SelectedPropertyValueChangingHandler SelectedPropertyValueChanging;
    public event SelectedPropertyValueChangedHandler SelectedPropertyValueChanged;
    public event SelectedActionChangingHandler SelectedActionChanging;
    public event SelectedScheduleChangingHandler SelectedScheduleChanging;
    public event SelectedActionChangedHandler SelectedActionChanged;
    public event ActiveRowHandler ActiveRow;

    #endregion

    #region ICrossfireReadOnly Members

    /// <summary>
    /// Read-only mode disables the whole control, including the grid, toolbar and hosted editor.
    /// </summary>
    public void MakeReadOnly()
    {
      Enabled = false;
    }

    #endregion

    #region Clean up
    /// <summary>
    /// With disposing true and a components container, detaches toolbar, load and grid handlers and
    /// disposes the objects this control holds, including the data object, form providers and tool
    /// tip it was given, before disposing its components; the base disposal always runs.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        if (_formHelpProvider != null)
        {
          _formHelpProvider.Dispose();
          _formHelpProvider = null;
        }
        if (_formErrorProvider != null)
        {
          _formErrorProvider.Dispose();
          _formErrorProvider = null;
        }
        if (addToolStripButton != null)
        {
          addToolStripButton.Click -= new System.EventHandler(this.addToolStripButton_Click);
        }
        if (removeToolStripButton != null)
        {
          removeToolStripButton.Click -= new System.EventHandler(this.removeToolStripButton_Click);
        }
        Load -= new System.EventHandler(this.ActionControl_Load);
        if (_dataObject != null)
        {
          _dataObject.Dispose();
          _dataObject = null;
        }
        if (_validProperties != null)
        {
          _validProperties.Clear();
          _validProperties = null;
        }
        if (_validActionConstraints != null)
        {
          _validActionConstraints.Clear();
          _validActionConstraints = null;
        }
        if (_formToolTip != null)
        {
          _formToolTip.Dispose();
          _formToolTip = null;
        }
        if (_enumPropertyValueFilter != null)
        {
          _enumPropertyValueFilter.Clear();
          _enumPropertyValueFilter = null;
        }
        if (_dt != null)
        {
          _dt.Dispose();
          _dt = null;
        }
        if (_bindingSource != null)
        {
          _bindingSource.Dispose();
          _bindingSource = null;
        }
        if (_actionItemforDelete != null)
        {
          _actionItemforDelete.Dispose();
          _actionItemforDelete = null;
        }
        if (gridViewAction != null)
        {
          this.gridViewAction.AfterSelectChange -= 
            new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.gridViewAction_AfterSelectChange);

          this.gridViewAction.AfterCellUpdate -= new CellEventHandler(gridViewAction_AfterCellUpdate);

          this.gridViewAction.BeforeColRegionScroll -= new BeforeColRegionScrollEventHandler(gridViewAction_BeforeColRegionScroll);
          this.gridViewAction.BeforeRowRegionScroll -= new BeforeRowRegionScrollEventHandler(gridViewAction_BeforeRowRegionScroll);
          this.gridViewAction.AfterColPosChanged -= new AfterColPosChangedEventHandler(gridViewAction_AfterColPosChanged);
          this.gridViewAction.AfterCardsScroll -= new AfterCardsScrollEventHandler(gridViewAction_AfterCardsScroll);
          this.gridViewAction.BeforeRowInsert -= new BeforeRowInsertEventHandler(gridViewAction_BeforeRowInsert);
          this.gridViewAction.BeforeRowActivate -= new RowEventHandler(gridViewAction_BeforeRowActivate);
          this.gridViewAction.KeyDown -= new KeyEventHandler(gridViewAction_KeyDown);
          this.gridViewAction.Enter -= new EventHandler(gridViewAction_Enter);
          this.gridViewAction.BeforeEnterEditMode -=
            new System.ComponentModel.CancelEventHandler(this.gridViewAction_BeforeEnterEditMode);
          this.gridViewAction.BeforeCellDeactivate -=
            new System.ComponentModel.CancelEventHandler(this.gridViewAction_BeforeCellDeactivate);
          this.gridViewAction.BeforeRowDeactivate -=
            new System.ComponentModel.CancelEventHandler(this.gridViewAction_BeforeRowDeactivate);
          this.gridViewAction.BeforeRowsDeleted -=
            new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.gridViewAction_BeforeRowsDeleted);
          this.gridViewAction.AfterRowsDeleted -=
            new System.EventHandler(this.gridViewAction_AfterRowsDeleted);
          this.gridViewAction.InitializeLayout -=
            new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridViewAction_InitializeLayout);
          this.gridViewAction.CellChange -=
            new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridViewAction_CellChange);
          this.gridViewAction.AfterRowActivate -=
            new System.EventHandler(this.gridViewAction_AfterRowActivate);
          // The grid's rows are disposed before the grid, and the field is nulled so later calls
          // skip it.
          this.gridViewAction.Rows.Dispose();
          this.gridViewAction.Dispose();
          this.gridViewAction = null;
        }

        components.Dispose();
      }


      base.Dispose(disposing);

    }
    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionControl));
      Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.addToolStripButton = new System.Windows.Forms.ToolStripButton();
      this.removeToolStripButton = new System.Windows.Forms.ToolStripButton();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.gridViewAction = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.toolStrip1.SuspendLayout();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridViewAction)).BeginInit();
      this.SuspendLayout();
      // 
      // toolStrip1
      // 
      this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripButton,
            this.removeToolStripButton});
      resources.ApplyResources(this.toolStrip1, "toolStrip1");
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.TabStop = true;
      // 
      // addToolStripButton
      // 
      resources.ApplyResources(this.addToolStripButton, "addToolStripButton");
      this.addToolStripButton.Name = "addToolStripButton";
      this.addToolStripButton.Click += new System.EventHandler(this.addToolStripButton_Click);
      // 
      // removeToolStripButton
      // 
      resources.ApplyResources(this.removeToolStripButton, "removeToolStripButton");
      this.removeToolStripButton.Name = "removeToolStripButton";
      this.removeToolStripButton.Click += new System.EventHandler(this.removeToolStripButton_Click);
      this.removeToolStripButton.Enabled = false;
      // 
      // splitContainer1
      // 
      resources.ApplyResources(this.splitContainer1, "splitContainer1");
      this.splitContainer1.Name = "splitContainer1";
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.Controls.Add(this.gridViewAction);
      // 
      // gridViewAction
      // 
      this.gridViewAction.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
      ultraGridBand1.GroupHeadersVisible = false;
      this.gridViewAction.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
      this.gridViewAction.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
      this.gridViewAction.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
      this.gridViewAction.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
      this.gridViewAction.DisplayLayout.Override.RowSelectorStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      this.gridViewAction.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
      this.gridViewAction.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
      this.gridViewAction.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
      this.gridViewAction.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Deferred;
      this.gridViewAction.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
      resources.ApplyResources(this.gridViewAction, "gridViewAction");
      this.gridViewAction.Name = "gridViewAction";
      this.gridViewAction.TabStop = true;
      this.gridViewAction.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridViewAction_InitializeLayout);
      this.gridViewAction.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridViewAction_CellChange);
      this.gridViewAction.AfterRowActivate += new System.EventHandler(this.gridViewAction_AfterRowActivate);
      // 
      // ActionControl
      // 
      this.Controls.Add(this.splitContainer1);
      this.Controls.Add(this.toolStrip1);
      this.Name = "ActionControl";
      resources.ApplyResources(this, "$this");
      this.Load += new System.EventHandler(this.ActionControl_Load);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridViewAction)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
