/*
 * Drives the iStar door editor's secondary inbound and outbound reader pickers, and also sets up
 * handlers, bindings, tooltips, status visibility, the Aperio 485 layout and random screening. The
 * two setup methods use the door and its primary readers to decide whether each secondary picker
 * is shown. When a picker is shown, its setup hooks the press and accept handlers, reads the
 * current reader ID into the matching field, and fills the list from Bluetooth readers cached
 * under the primary reader's parent. When a picker has no static list, its press handler builds a
 * where clause from the controller ID, controller class type and the known reader IDs. The reader
 * ID fields, the cached Bluetooth list and the last built clause are shared by all these methods.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using Infragistics.Win.UltraWinTabControl;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;


namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
  public partial class iStarDoorEditControl : CC8xDoorEditControl
  {
    #region Variables

    /// <summary>
    /// The door being edited; every reader filter below is built from its controller ID and class
    /// type.
    /// </summary>
    /// <summary>
    /// Secondary reader IDs use zero for none; every where clause below depends on that convention.
    /// </summary>
    /// <summary>
    /// The last where clause built for either secondary control; it is overwritten on every
    /// selection press.
    /// </summary>
    /// <summary>
    /// Bluetooth readers under the primary reader's parent, cached for the life of the control.
    /// </summary>

    #endregion

    #region Private Methods

    

    private void SecondaryInboundReaderSetup( bool isPIM )
    {
      // The inbound check uses the key currently in the entrance reader picker, whereas the
      // outbound setup builds its key from the door's saved OutReaderID.
      ObjectKey readerKeyO = (ObjectKey) selectionControlEntranceReader.Value; 
      // The secondary inbound picker is offered only when secondary readers are supported, an
      // entrance reader is set, the door's class name differs from iStarAperioDoor's, isPIM is
      // false, and the chosen reader fails both the BLE test and FromOfflineModeIPACM. Failing any
      // one of these tests takes the else branch.
      if ( _supportSecondaryReader &&
           _iStarDoor.InReaderID > 0 &&
           String.Compare( _iStarDoor.ClassType.Name, typeof( iStarAperioDoor ).Name ) != 0 &&
           !isPIM && !_iStarDoor.InReaderIsBLE( readerKeyO ) && !_iStarDoor.FromOfflineModeIPACM( readerKeyO ) )
      {
        // Each pass through this branch adds the handlers again, so a second pass makes each
        // handler run twice per press or accept.
        selectionControlSecondaryInboundReader.SelectionPressedHandler += selectionControlSecondaryInboundReader_SelectionPressedHandler;
        selectionControlSecondaryInboundReader.AcceptHandler += selectionControlSecondaryInboundReader_AcceptHandler;

        selectionControlSecondaryInboundReader.Visible = true;
        labelSecondaryInboundReader.Visible = true;

        // Requires the picker's Value to already hold an ObjectKey whose first key value is the
        // reader ID; a null Value would throw here.
        _secondaryInReaderID = (int)(((ObjectKey)selectionControlSecondaryInboundReader.Value).Values)[0];
         

        // The reader is fetched only to learn its ParentID, whose Bluetooth readers feed the list;
        // it is disposed as soon as that has been read.
        iStarReader reader = ClientServerConnection.Instance.FindObject( readerKeyO, false ) as iStarReader;
        if ( reader != null )
        {          
          // _BLEReaders is shared with the outbound setup, so whichever setup first finds its
          // reader fills the cache and the other reuses it. An empty result is looked up again on
          // the next call.
          if ( _BLEReaders.Count == 0 )
            _BLEReaders = GetBLEReadersFromPrimaryReader( reader.ParentID );

          // With no Bluetooth readers the picker keeps a null static list, and its press handler
          // then builds a where clause instead.
          if ( _BLEReaders.Count > 0 )
            selectionControlSecondaryInboundReader.StaticDisplayList = _BLEReaders;

          reader.Dispose();
        }
      }
      else
      {
        // Hiding the picker goes with zeroing both the field and the door property, so a door that
        // no longer qualifies loses its secondary inbound reader.
        SetupSecondaryInboundReaderVisibility( false );

        _secondaryInReaderID = 0;
        _iStarDoor.SecondaryInReaderID = 0;
        // Both pickers' static lists are cleared, not only this one, so the outbound picker also
        // falls back to its where clause.
        selectionControlSecondaryInboundReader.StaticDisplayList = null;
        selectionControlSecondaryOutboundReader.StaticDisplayList = null;
      }
    }

    private void SecondaryOutboundReaderSetup()
    {
      // The key is built from the door's stored out reader ID rather than read from a picker.
      ObjectKey readerKeyO = new ObjectKey( typeof( iStarReader ), _iStarDoor.OutReaderID );
      // Same gate as the inbound setup, except the PIM test is made on the out reader through
      // IsPIM485Device instead of a parameter.
      if ( _supportSecondaryReader &&
           _iStarDoor.OutReaderID > 0 &&
           String.Compare( _iStarDoor.ClassType.Name, typeof( iStarAperioDoor ).Name ) != 0 &&
           !_iStarDoor.IsPIM485Device( readerKeyO ) && !_iStarDoor.OutReaderIsBLE( readerKeyO ) && !_iStarDoor.FromOfflineModeIPACM( readerKeyO ) )
      {
        selectionControlSecondaryOutboundReader.SelectionPressedHandler += selectionControlSecondaryOutboundReader_SelectionPressedHandler;
        selectionControlSecondaryOutboundReader.AcceptHandler += selectionControlSecondaryOutboundReader_AcceptHandler;

        selectionControlSecondaryOutboundReader.Visible = true;
        labelSecondaryOutboundReader.Visible = true;

        // Same precondition as the inbound setup: Value must hold an ObjectKey whose first key
        // value is the reader ID.
        _secondaryOutReaderID = (int)(((ObjectKey)selectionControlSecondaryOutboundReader.Value).Values)[0];

        iStarReader reader = ClientServerConnection.Instance.FindObject( readerKeyO, false) as iStarReader;
        if ( reader != null )
        {
          // Shares the inbound setup's cache; if that setup already filled _BLEReaders, no lookup
          // happens here.
          if ( _BLEReaders.Count == 0 )
            _BLEReaders = GetBLEReadersFromPrimaryReader( reader.ParentID );

          if ( _BLEReaders.Count > 0 )
            selectionControlSecondaryOutboundReader.StaticDisplayList = _BLEReaders;

          reader.Dispose();
        }
      }
      else
      {
        // Zeroes the field and the door property so a door that no longer qualifies loses its
        // secondary outbound reader; both static lists are cleared as on the inbound side.
        SetupSecondaryOutboundReaderVisibility( false );

        _secondaryOutReaderID = 0;
        _iStarDoor.SecondaryOutReaderID = 0;
        selectionControlSecondaryInboundReader.StaticDisplayList = null;
        selectionControlSecondaryOutboundReader.StaticDisplayList = null;
      }
    }

    /// <summary>
    /// Hides the four advanced door monitoring status labels and boxes and turns LiveData off on
    /// each box. Double swipe and conditional access status are left untouched.
    /// </summary>
    private void SetAdvancedDoorMonitoringStatusValuesandLabelToNotShownNotLive()
    {
      labelDoorOpenAlarmStatus.Visible = false;
      textBoxDoorOpenAlarmStatus.Visible = false;
      textBoxDoorOpenAlarmStatus.LiveData = false;
      labelLockUnsecuredStatus.Visible = false;
      textBoxLockUnsecuredStatus.Visible = false;
      textBoxLockUnsecuredStatus.LiveData = false;
      labelLockTamperStatus.Visible = false;
      textBoxLockTamperStatus.Visible = false;
      textBoxLockTamperStatus.LiveData = false;
      labelDSMTamperStatus.Visible = false;
      textBoxDSMTamperStatus.Visible = false;
      textBoxDSMTamperStatus.LiveData = false;
    }

    /// <summary>
    /// Shows the double swipe and conditional access status pairs and all seven change-time labels
    /// and boxes, turning LiveData on for every box it shows.
    /// </summary>
    private void SetControlsVisiblewithLiveData()
    {
      labelDoubleSwipeStatus.Visible = true;
      textBoxDoubleSwipeStatus.Visible = true;
      textBoxDoubleSwipeStatus.LiveData = true;
      labelConditionalAccessStatus.Visible = true;
      textBoxConditionalAccessStatus.Visible = true;
      textBoxConditionalAccessStatus.LiveData = true;
      textBoxCrashBarChangeTime.Visible = true;
      textBoxBondSensorChangeTime.Visible = true;
      textBoxLatchBoltChangeTime.Visible = true;
      textBoxCamSensorChangeTime.Visible = true;
      textBoxDSMSideAChangeTime.Visible = true;
      textBoxDSMSideBChangeTime.Visible = true;
      textBoxRTEChangeTime.Visible = true;
      textBoxCrashBarChangeTime.LiveData = true;
      textBoxBondSensorChangeTime.LiveData = true;
      textBoxLatchBoltChangeTime.LiveData = true;
      textBoxCamSensorChangeTime.LiveData = true;
      textBoxDSMSideAChangeTime.LiveData = true;
      textBoxDSMSideBChangeTime.LiveData = true;
      textBoxRTEChangeTime.LiveData = true;
      labelCrashBarChangeTime.Visible = true;
      labelBondSensorChangeTime.Visible = true;
      labelLatchBoltChangeTime.Visible = true;
      labelCamSensorChangeTime.Visible = true;
      labelDSMSideAChangeTime.Visible = true;
      labelDSMSideBChangeTime.Visible = true;
      labelRTEChangeTime.Visible = true;
    }

    /// <summary>
    /// Each call adds another subscription to the three trigger events, so a second call would make
    /// each handler run twice per change.
    /// </summary>
    private void SetupTriggerHandlers()
    {
      _triggers.SelectedPropertyChanged += _triggers_SelectedPropertyChanged;
      _triggers.SelectedActionChanging += _triggers_SelectedActionChanging;
      _triggers.SelectedPropertyValueChanged += _triggers_SelectedPropertyValueChanged;
    }

    /// <summary>
    /// The four checkboxes and seven change-time boxes have no data binding, so their tooltips come
    /// straight from resource strings.
    /// </summary>
    private void SetupUnboundTooltips()
    {
      DoorToolTip.SetToolTip(checkBoxAlwaysShuntExpire, Resources.AlwaysShuntExpireTooltip);
      DoorToolTip.SetToolTip(checkBoxDelayRelockValid, Resources.DelayRelockValidTooltip);
      DoorToolTip.SetToolTip(checkBoxShuntFullTime, Resources.ShuntFullTimeTooltip);
      DoorToolTip.SetToolTip(checkBoxReportNonAlarms, Resources.ReportNonAlarmsTooltip);

      DoorToolTip.SetToolTip(textBoxCrashBarChangeTime, Resources.iStarDoorCrashBarChangeTimeToolTip);
      DoorToolTip.SetToolTip(textBoxBondSensorChangeTime, Resources.iStarDoorBondSensorChangeTimeToolTip);
      DoorToolTip.SetToolTip(textBoxLatchBoltChangeTime, Resources.iStarDoorLatchBoltChangeTimeToolTip);
      DoorToolTip.SetToolTip(textBoxCamSensorChangeTime, Resources.iStarDoorCamSensorChangeTimeToolTip);
      DoorToolTip.SetToolTip(textBoxDSMSideAChangeTime, Resources.iStarDoorDSMSideAChangeTimeToolTip);
      DoorToolTip.SetToolTip(textBoxDSMSideBChangeTime, Resources.iStarDoorDSMSideBChangeTimeToolTip);
      DoorToolTip.SetToolTip(textBoxRTEChangeTime, Resources.iStarDoorRTEChangeTimeToolTip);
    }

    /// <summary>
    /// Binds two selection controls and the response time box to door properties through
    /// DoorBindingSource, with formatting enabled. WinForms throws if a second binding targets the
    /// same Value property, so this must run only once per control.
    /// </summary>
    private void SetupConditionalAccessDataBindings()
    {
      selectionControlConditionalAccessSchedule.DataBindings.Add("Value", DoorBindingSource,"ConditionalAccessScheduleObjectKey", true);
      selectionControlConditionalAccessEvent.DataBindings.Add("Value", DoorBindingSource, "ConditionalAccessEventObjectKey", true);
      numericConditionalAccessResponseTime.DataBindings.Add("Value", DoorBindingSource, "ConditionalAccessDelay", true);
    }

    private void SetupSelectionControlHandlers()
    {
      // For each of the five pickers, the existing handler is removed before its replacement is
      // added, so a press or accept runs only the replacement. Removing a handler that is not
      // attached does nothing.
      selectionControlDSM.SelectionPressedHandler -= selectionControlDSM_SelectionPressedHandler;
      selectionControlDSM.SelectionPressedHandler += selectionControlDSM_SPH;
      selectionControlDSM.AcceptHandler -= selectionControlDSM_AcceptHandler;
      selectionControlDSM.AcceptHandler += selectionControlDSM_AH;

      selectionControlDoorLock.SelectionPressedHandler -= selectionControlDoorLock_SelectionPressedHandler;
      selectionControlDoorLock.SelectionPressedHandler += selectionControlDLR_SPH;
      selectionControlDoorLock.AcceptHandler -= selectionControlDoorLock_AcceptHandler;
      selectionControlDoorLock.AcceptHandler += selectionControlDLR_AH;

      selectionControlEntranceReader.SelectionPressedHandler -= selectionControlEntranceReader_SelectionPressedHandler;
      selectionControlEntranceReader.SelectionPressedHandler += selectionControlETR_SPH;
      selectionControlEntranceReader.AcceptHandler -= selectionControlEntranceReader_AcceptHandler;
      selectionControlEntranceReader.AcceptHandler += selectionControlETR_AH;

      selectionControlExitReader.SelectionPressedHandler -= selectionControlExitReader_SelectionPressedHandler;
      selectionControlExitReader.SelectionPressedHandler += selectionControlEXR_SPH;
      selectionControlExitReader.AcceptHandler -= selectionControlExitReader_AcceptHandler;
      selectionControlExitReader.AcceptHandler += selectionControlEXR_AH;

      selectionControlRTE.SelectionPressedHandler -= selectionControlRTE_SelectionPressedHandler;
      selectionControlRTE.SelectionPressedHandler += selectionControlRTE_SPH;
      selectionControlRTE.AcceptHandler -= selectionControlRTE_AcceptHandler;
      selectionControlRTE.AcceptHandler += selectionControlRTE_AH;
    }

    /// <summary>
    /// Label and picker are always shown or hidden together.
    /// </summary>
    private void SetupSecondaryInboundReaderVisibility( bool setting )
    {
      selectionControlSecondaryInboundReader.Visible = setting;
      labelSecondaryInboundReader.Visible = setting;
    }

    private void SetupSecondaryOutboundReaderVisibility( bool setting )
    {
      selectionControlSecondaryOutboundReader.Visible = setting;
      labelSecondaryOutboundReader.Visible = setting;
    }

    /// <summary>
    /// Reacts to a secondary outbound choice by narrowing the inbound picker's where clause. Both
    /// branches below can run on one call, and when they do, the second branch's clause and args
    /// replace the first's.
    /// </summary>
    private void selectionControlSecondaryOutboundReader_AcceptHandler( object sender, EventArgs e )
    {
      if ( selectionControlSecondaryOutboundReader.Value != null )
      {
        // Converts the chosen reader ID to a board ID so the inbound clause can be limited to
        // readers on that board.
        _secondaryOutReaderID = (int)(((ObjectKey)selectionControlSecondaryOutboundReader.Value).Values)[0];
        int secondaryOutReaderBoardId = _iStarDoor.ConvertReaderIDToBoardID( _secondaryOutReaderID );
        // With _outReaderId 4, _inReaderId 2, secondary out 7 and board 3, the clause contains
        // "ObjectID <> 4 OR ObjectID <> 2 OR ObjectID <> 7" and ends "AND BoardID = 3". The {2}
        // and {6} slots hold the In direction and BLE type values.
        selectionControlSecondaryInboundReader.WhereClause
          = String.Format(
                          CultureInfo.CurrentCulture,
            "(ControllerID = {0} AND ControllerClassType='{1}') AND (ReaderDirection = {2}  OR ObjectID <> {3} OR ObjectID <> {4} OR ObjectID <> {5}) AND ReaderType = {6} AND BoardID = {7}",
            _iStarDoor.ControllerID,
            _iStarDoor.ControllerClassType,
            (int)LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderDirectionValue.In,
            _outReaderId,
            _inReaderId,
            _secondaryOutReaderID,
            (short)LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.BLE,
            secondaryOutReaderBoardId);
        // Args are null because every value is already written into the clause text.
        selectionControlSecondaryInboundReader.SetCollectionArgs(null);
      }

      // Empty picker text means the secondary outbound reader was cleared, so its ID returns to
      // zero and the board filter is dropped.
      if ( String.IsNullOrEmpty( selectionControlSecondaryOutboundReader.Text ) )
      {
        _secondaryOutReaderID = 0;
        // This clause leaves the two primary reader IDs as ? placeholders, which are filled from
        // _args below in order.
        selectionControlSecondaryInboundReader.WhereClause
          = String.Format(
                          CultureInfo.CurrentCulture,
            "(ControllerID = {0} AND ControllerClassType='{1}') AND (ReaderDirection = {2}  OR ObjectID <> ? OR ObjectID <> ?) AND ReaderType = {3}",
            _iStarDoor.ControllerID,
            _iStarDoor.ControllerClassType,
            (int)LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderDirectionValue.In,
            (short)LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.BLE);

        // The order must match the placeholders above: out reader first, then in reader.
        _args = new object[] { _outReaderId, _inReaderId };
        selectionControlSecondaryInboundReader.SetCollectionArgs( _args );
      }
    }

    /// <summary>
    /// Runs before the outbound picker opens. It changes the query only when no Bluetooth static
    /// list was set, and it always returns true so the picker opens.
    /// </summary>
    private Boolean selectionControlSecondaryOutboundReader_SelectionPressedHandler()
    {
      Boolean result = true;

      if ( selectionControlSecondaryOutboundReader.StaticDisplayList == null )
      {
        selectionControlSecondaryOutboundReader.ObjectType = typeof( iStarReader );
        // A null WhereClause means none has been set yet, so one is built naming both secondary
        // IDs and the primary out reader.
        if ( selectionControlSecondaryOutboundReader.WhereClause == null )
        {
          // With secondary out 0, secondary in 5 and out reader 4, the ID part reads "ObjectID <>
          // 0 OR ObjectID <> 5 OR ObjectID <> 4".
          _secondaryreaderWhereClause
            = String.Format(
                            CultureInfo.CurrentCulture,
              "(ControllerID = {0} AND ControllerClassType='{1}') AND (ReaderDirection = {2}  OR ObjectID <> {3} OR ObjectID <> {4} OR ObjectID <> {5}) AND ReaderType = {6}",
              _iStarDoor.ControllerID,
              _iStarDoor.ControllerClassType,
              (int)LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderDirectionValue.In,
              _secondaryOutReaderID,
              _secondaryInReaderID,
                                        _outReaderId,
                                        (short)LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.BLE);
          selectionControlSecondaryOutboundReader.WhereClause = _secondaryreaderWhereClause;

          selectionControlSecondaryOutboundReader.SetCollectionArgs( null );
        }
        else if ( _secondaryInReaderID > 0 )
        {
          // A clause already exists and a secondary inbound reader is set. The clause is rebuilt
          // naming the secondary inbound ID, plus the secondary outbound ID only when that is
          // non-zero.
          if ( _secondaryOutReaderID == 0 )
          {
            _secondaryreaderWhereClause
              = String.Format(
                              CultureInfo.CurrentCulture,
                "(ControllerID = {0} AND ControllerClassType='{1}') AND (ReaderDirection = {2}  OR ObjectID <> {3}) AND ReaderType = {4}",
                _iStarDoor.ControllerID,
                _iStarDoor.ControllerClassType,
                (int)LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderDirectionValue.In,
                _secondaryInReaderID,
                (short)LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.BLE);
            selectionControlSecondaryOutboundReader.WhereClause = _secondaryreaderWhereClause;

            selectionControlSecondaryOutboundReader.SetCollectionArgs( null );
          }
          else
          {
            _secondaryreaderWhereClause
              = String.Format(
                              CultureInfo.CurrentCulture,
                "(ControllerID = {0} AND ControllerClassType='{1}') AND (ReaderDirection = {2}  OR ObjectID <> {3} OR ObjectID <> {4}) AND ReaderType = {5}",
                _iStarDoor.ControllerID,
                _iStarDoor.ControllerClassType,
                (int)LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderDirectionValue.In,
                _secondaryOutReaderID,
                _secondaryInReaderID,
                (short)LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.BLE);
            selectionControlSecondaryOutboundReader.WhereClause = _secondaryreaderWhereClause;

            selectionControlSecondaryOutboundReader.SetCollectionArgs( null );
          }
        }
        else if (_inReaderId == 0)
        {
          // A clause exists but neither secondary nor primary inbound reader is set, so the
          // current clause is kept and only its args become the out reader ID. In the remaining
          // case, clause and args stay as they were.
          _args = new object[] { _outReaderId };
          selectionControlSecondaryOutboundReader.SetCollectionArgs( _args );
        }
      }

      return result;
    }

    /// <summary>
    /// When ContainsAperio485 is true, this dims controls, removes four tabs, hides four status
    /// rows and moves two of those rows up into the freed positions.
    /// </summary>
    private void ConfigureForAperio485()
    {

      if (ContainsAperio485())
      {
        DimControlsForAperio();
        tabControlDoor.TabPages.Remove(tabPageDoorMonitoring);
        tabControlDoor.TabPages.Remove(tabPageAreasZones);
        tabControlDoor.TabPages.Remove(tabPageDoubleSwipe);
        tabControlDoor.TabPages.Remove(tabPageConditionalAccess);

        labelDoubleSwipeStatus.Visible = false;
        textBoxDoubleSwipeStatus.Visible = false;
        textBoxDoubleSwipeStatus.LiveData = false;
        labelConditionalAccessStatus.Visible = false;
        textBoxConditionalAccessStatus.Visible = false;
        textBoxConditionalAccessStatus.LiveData = false;
        labelEntranceReaderStatus.Visible = false;
        textBoxEntranceReaderStatus.Visible = false;
        textBoxEntranceReaderStatus.LiveData = false;
        labelRexStatus.Visible = false;
        textBoxRexStatus.Visible = false;
        textBoxRexStatus.LiveData = false;

        // Order matters here: Rex copies the entrance reader row's position before that row moves
        // into the double swipe slot. Swapping the two blocks would put both rows at the double
        // swipe position.
        labelRexStatus.Location = labelEntranceReaderStatus.Location;
        labelRexStatus.Size = labelEntranceReaderStatus.Size;
        textBoxRexStatus.Location = textBoxEntranceReaderStatus.Location;

        labelEntranceReaderStatus.Location = labelDoubleSwipeStatus.Location;
        labelEntranceReaderStatus.Size = labelDoubleSwipeStatus.Size;
        textBoxEntranceReaderStatus.Location = textBoxDoubleSwipeStatus.Location;

        // Only saved doors whose full class name matches iStarAperioDoor lose the DSM, entrance
        // reader and RTE pickers; new doors keep them editable. This test compares full names,
        // while the secondary reader setups compare short names.
        if (_iStarDoor.State != ObjectState.New && string.Compare(_iStarDoor.ClassType.FullName, typeof(iStarAperioDoor).FullName) == 0)
        {
          selectionControlDSM.Enabled = false;
          selectionControlEntranceReader.Enabled = false;
          selectionControlRTE.Enabled = false;
        }
      }
    }

    /// <summary>
    /// Loads the door's random screening object or makes one, binds it to the control and links it
    /// into the door's container. Any exception is traced, and the control is left as far as it
    /// got.
    /// </summary>
    private void InitializeRandomScreeningControl()
    {
      try
      {
        RandomScreening randomScreening = ClientServerConnection.Instance.FindObject(typeof(RandomScreening),
          "ParentID = ?", new object[] { _iStarDoor.ObjectID }, false) as RandomScreening;

        // Fallbacks run in order: server lookup, then a server-created object, then a locally
        // constructed one, so randomScreening is non-null from here on.
        if (randomScreening == null)
        {
          randomScreening = (RandomScreening)ClientServerConnection.Instance.CreateObject(typeof(RandomScreening));
        }

        if (randomScreening == null)
        {
          randomScreening = new RandomScreening();
        }

        // The control's choices are limited to non-template items whose ControllerID equals this
        // door's controller or 0.
        randomScreeningControl1.BindControl(randomScreening,
          string.Format(" Template = 0 AND (ControllerID = {0} OR ControllerID = 0)", _iStarDoor.ControllerID));

        // The Contains check stops the same object from being added to the door's container twice
        // when this method runs again.
        if (!_iStarDoor.Container.Contains(randomScreening))
        {
          _iStarDoor.Container.Add(randomScreening);
        }
        randomScreeningControl1.EnableRandomScreening.Checked = randomScreening != null && randomScreening.Enabled;
        randomScreeningControl1.Percent = randomScreening.Percent;

        // Int32.MinValue serves as the no-event value; only a real event ID with a key leads to
        // the lookup that shows the event's name.
        if (randomScreening.EventID != Int32.MinValue && randomScreening.EventKey != null)
        {
          XFEvent xfEvent = (XFEvent)ClientServerConnection.Instance.FindObject(randomScreening.EventKey, false);
          if (xfEvent != null)
          {
            randomScreeningControl1.SelectionScreeningEvent.Text = xfEvent.Name;
          }
        }
      }
      catch (Exception exc)
      {
        // Failures are only traced, so the door editor still opens with random screening partly or
        // not bound.
        Trace.WriteLine("Error loading RandomScreening object for door: " + exc.ToString());
      }
    }

    /// <summary>
    /// Runs before the inbound picker opens. Like the outbound handler, it changes the query only
    /// without a Bluetooth static list and always returns true; each branch writes both the clause
    /// and null args.
    /// </summary>
    private Boolean selectionControlSecondaryInboundReader_SelectionPressedHandler()
    {
      Boolean result = true;

      if ( selectionControlSecondaryInboundReader.StaticDisplayList == null )
      {
        selectionControlSecondaryInboundReader.ObjectType = typeof( iStarReader );
        // No clause has been set yet, so one is built naming both secondary IDs and the primary in
        // reader.
        if ( selectionControlSecondaryInboundReader.WhereClause == null )
        {
          _secondaryreaderWhereClause
            = String.Format(
                            CultureInfo.CurrentCulture,
              "(ControllerID = {0} AND ControllerClassType='{1}') AND (ReaderDirection = {2}  OR ObjectID <> {3} OR ObjectID <> {4} OR ObjectID <> {5}) AND ReaderType = {6}",
              _iStarDoor.ControllerID,
              _iStarDoor.ControllerClassType,
              (int)LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderDirectionValue.In,
              _secondaryOutReaderID,
              _secondaryInReaderID,
                                        _inReaderId,
                                        (short)LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.BLE);
          selectionControlSecondaryInboundReader.WhereClause = _secondaryreaderWhereClause;

          selectionControlSecondaryInboundReader.SetCollectionArgs( null );
        }
        else if ( _secondaryOutReaderID > 0 )
        {
          // A secondary outbound reader is chosen, so the same three-ID clause as the first branch
          // is rebuilt. This replaces any board-filtered clause the outbound accept handler set.
          _secondaryreaderWhereClause
            = String.Format(
                            CultureInfo.CurrentCulture,
              "(ControllerID = {0} AND ControllerClassType='{1}') AND (ReaderDirection = {2}  OR ObjectID <> {3} OR ObjectID <> {4} OR ObjectID <> {5}) AND ReaderType = {6}",
              _iStarDoor.ControllerID,
              _iStarDoor.ControllerClassType,
              (int)LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderDirectionValue.In,
              _secondaryOutReaderID,
              _secondaryInReaderID,
                                        _inReaderId,
                                        (short)LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.BLE);
          selectionControlSecondaryInboundReader.WhereClause = _secondaryreaderWhereClause;

          selectionControlSecondaryInboundReader.SetCollectionArgs( null );
        }
        else if ( _outReaderId == 0 )
        {
          // With no secondary outbound reader and no primary out reader, only the secondary
          // inbound ID and primary in reader are named.
          _secondaryreaderWhereClause
            = String.Format(
                            CultureInfo.CurrentCulture,
              "(ControllerID = {0} AND ControllerClassType='{1}') AND (ReaderDirection = {2}  OR ObjectID <> {3} OR ObjectID <> {4}) AND ReaderType = {5}",
              _iStarDoor.ControllerID,
              _iStarDoor.ControllerClassType,
              (int)LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderDirectionValue.In,
              _secondaryInReaderID,
              _inReaderId,
                                        (short)LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.BLE);
          selectionControlSecondaryInboundReader.WhereClause = _secondaryreaderWhereClause;

          selectionControlSecondaryInboundReader.SetCollectionArgs( null );
        }
        else
        {
          // Otherwise both primary reader IDs are named and the secondary inbound ID is left out:
          // with in 2 and out 4, the ID part reads "ObjectID <> 2 OR ObjectID <> 4".
          _secondaryreaderWhereClause
            = String.Format(
                            CultureInfo.CurrentCulture,
              "(ControllerID = {0} AND ControllerClassType='{1}') AND (ReaderDirection = {2}  OR ObjectID <> {3} OR ObjectID <> {4} ) AND ReaderType = {5}",
              _iStarDoor.ControllerID,
              _iStarDoor.ControllerClassType,
              (int)LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderDirectionValue.In,
              _inReaderId,
              _outReaderId,
                                        (short)LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.BLE);
          selectionControlSecondaryInboundReader.WhereClause = _secondaryreaderWhereClause;

          selectionControlSecondaryInboundReader.SetCollectionArgs( null );
        }
      }

      return result;
    }

    #endregion
  }
}
