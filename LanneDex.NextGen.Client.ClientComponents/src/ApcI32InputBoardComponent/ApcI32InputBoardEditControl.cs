/*
 * A Windows Forms editor for one input board: it shows the names of the add-on board and
 * controller above it, the board's slot index, two grids of sixteen inputs each, and a groups tab.
 * The host sets DataObject first, which binds the board and keeps it as an IApcBoard. On Load the
 * control finds the name text box and the enabled and maintenance check boxes on the parent form,
 * fills the read-only fields, and sets up both grids. After that, a validated name change rewrites
 * the row names in both grids. Entering the General tab refreshes the grids' configure column and
 * the add-all buttons for the board's partition.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities;
using System.Globalization;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Client.ClientComponents.ApcShared;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
using TextBox = System.Windows.Forms.TextBox;
using CheckBox = System.Windows.Forms.CheckBox;
using GroupBox = System.Windows.Forms.GroupBox;

namespace LanneDex.NextGen.Client.ClientComponents.ApcI32InputBoardComponent
{
    public partial class ApcI32InputBoardEditControl : UserControl, IClientComponentControlBuilder
    {
        // the longest board object name kept whole; a longer one is cut to this length
        internal const int DefaultLengthNameColumn = 149;
        #region Constructors

        /// <summary>
        /// Setup is deferred to the Load handler because it reads ParentForm and its controls,
        /// which are only reachable once this control sits on a form.
        /// </summary>
        public ApcI32InputBoardEditControl()
        {
            XFTrace( TraceLevel.Verbose, "In ApcI32InputBoardEditControl constructor" );
            InitializeComponent();
            Load += new EventHandler( ApcI32InputBoardEditControl_Load );
        }

        #endregion

        #region IClientComponentControlBuilder Interface

        /// <summary>
        /// Together with HelpKeyWord this names the main help file and a topic path inside a
        /// separate hardware help file, in the "file::/page" form.
        /// </summary>
        public string HelpNameSpace
        {
            get
            {
                return Utility.GetHelpNameSpace( @"help\MainHelp.chm" );
            }
        }

        public string HelpKeyWord
        {
            get
            {
                return "Hardware.chm::/apC_Input_Board_Editor.htm";
            }
        }

        /// <summary>
        /// The setter binds the value as given but keeps it only as an IApcBoard. Load and every
        /// handler read _boardObj, so the value must be an IApcBoard and must be set before the
        /// control loads.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                return _boardObj;
            }
            set
            {
                XFTrace( TraceLevel.Verbose, "New ApcI32InputBoard DataObject Set" );
                ApcI32InputBoardBindingSource.DataSource = value;
                _boardObj = value as IApcBoard;
            }
        }


        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return ApcI32InputBoardErrorProvider;
            }
        }

        public BindingSource ComponentBindingSource
        {
            get
            {
                return ApcI32InputBoardBindingSource;
            }
        }

        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return ApcI32InputBoardHelpProvider;
            }
        }

        public ToolTip ComponentToolTip
        {
            get
            {
                return ApcI32InputBoardToolTip;
            }
        }

        /// <summary>
        /// A new behavior object is built on each read: a fixed-size dialog without Save-and-New,
        /// with the partition and maintenance-mode controls shown.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();

                behavior.Sizable = false;
                behavior.ShowDefaultControls = true;
                behavior.ShowToolBar = true;
                behavior.ShowSaveAndNew = false;

                behavior.PartitionEnabled = true;
                behavior.ShowMaintenanceMode = true;
                return behavior;
            }

        }
        #endregion
    #region Private methods

        /// <summary>
        /// The empty override keeps the base class from raising the Invalidated event for this
        /// control.
        /// </summary>
        protected override void OnInvalidated( InvalidateEventArgs e )
        {
        }

        /// <summary>
        /// Only rows whose Tag is null are renamed. Column 3 holds the object name, and its value
        /// must be non-null on those rows. For example, "In5-Old" with the new board name "Door"
        /// becomes "In5-Door".
        /// </summary>
        private static void ResetNameColumn( DataGridView dataGridView, string strName )
        {
            // Re-initialize
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                DataGridViewRow row = dataGridView.Rows[i];

                if (row.Tag == null) // then this is an existing object
                {
                    string partialname = row.Cells[3].Value.ToString();
                    // The name is cut at the first '-', so the first segment is kept and the board
                    // name after it is replaced. A name with no '-' is kept whole.
                    int dashIndex = partialname.IndexOf('-');
                    if (dashIndex >= 0)
                    {
                        partialname = partialname.Substring(0, dashIndex);
                    }

                    string objectname = String.Format(CultureInfo.InvariantCulture, "{0}-{1}", partialname, strName);
                    // The rebuilt name is capped at 149 characters: a 160-character result keeps
                    // only its first 149.
                    if (objectname.Length <= DefaultLengthNameColumn)
                    {
                        row.Cells[3].Value = objectname;
                    }
                    else
                    {
                        row.Cells[3].Value = objectname.Substring(0, 149);
                    }
                }
            }
        }

        /// <summary>
        /// Groups are loaded only for a board that is past the New state. For a new board, Load
        /// removes the Group tab altogether.
        /// </summary>
        private void GroupPage_Enter( object sender, EventArgs e )
        {
            if ( groupBoxGroups != null && _boardObj.State != ObjectState.New )
            {
                GroupsPage.InitializeGroups( _boardObj.ObjectID, groupBoxGroups, typeof( ApcI32InputBoard ).FullName );
            }
        }

        /// <summary>
        /// The order of steps matters. The form controls are looked up first because nameTextBox
        /// and enabledCheckBox are used further down this method.
        /// </summary>
        private void ApcI32InputBoardEditControl_Load( object sender, EventArgs e )
        {
            // Only the parent form's top-level controls are searched, by exact Name. A control
            // nested inside a panel would not be found.
            foreach (Control ctl in ParentForm.Controls)
            {
                if (ctl.Name == "nameTextBox")
                {
                    nameTextBox = ctl as TextBox;
                }
                else if ("enabledCheckBox" == ctl.Name)
                {
                    enabledCheckBox = ctl as CheckBox;
                }
            }

            
            ApcController apcController = null;

            // The parent chain is board, then add-on board, then controller. The add-on board's
            // name is read without a null check, but the controller may be absent.
            ApcAddOnBoard apcAddOnBoardObject = _boardObj.Parent as ApcAddOnBoard;
            apcController = apcAddOnBoardObject.Parent as ApcController;
            textBoxBoard.Text = (string)apcAddOnBoardObject.Property["Name"];
            if ( apcController != null )
            {
                textBoxController.Text = (string)apcController.Property["Name"];
                // The board takes its controller's partition. DataGridViewPage_Enter later uses
                // that PartitionID to configure the grid columns and the add-all buttons.
                _boardObj.PartitionID = apcController.PartitionID;
            }

            textBoxBoardIndex.Text = _boardObj.SlotIndex.ToString(CultureInfo.InvariantCulture);
            // A board with no controller parent is shown as not enabled.
            enabledCheckBox.Checked = apcController != null && apcController.Enabled;
            enabledCheckBox.Enabled = false;

            // The component registered for the board's class type supplies the type name that
            // serves as the key for both permission checks below.
            IClientComponent clientComponent = ClientComponentsManager.GetComponent( _boardObj.ClassType );
            string cCName = clientComponent.GetType().ToString();

            // The maintenance check box is enabled only when the operator may switch maintenance
            // mode both on and off for this object. Lacking either right disables it.
            if ( ClientComponentsManager.TheCurrentOperator.CanDo(
                    clientComponent.GetType().ToString(),
                    MaintenanceModeOnExecutor.MenuID,
                    _boardObj.ObjectKey ) &&
                ClientComponentsManager.TheCurrentOperator.CanDo(
                    clientComponent.GetType().ToString(),
                    MaintenanceModeOffExecutor.MenuID,
                    _boardObj.ObjectKey))
            {
                maintenanceModeCheckBox = ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                if ( maintenanceModeCheckBox != null )
                {
                    MaintenanceModeUtilities.EnableCheckBox(maintenanceModeCheckBox);
                    ApcI32InputBoardToolTip.SetToolTip( maintenanceModeCheckBox, Properties.Resources.ApcI32InputBoardMaintenanceModeToolTipText );
                    // The check box shows the controller's maintenance state and stays unchecked
                    // when there is no controller.
                    maintenanceModeCheckBox.Checked = apcController != null && apcController.MaintenanceMode;
                }
            }
            else
            {
                maintenanceModeCheckBox = ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                MaintenanceModeUtilities.DisableCheckBox(maintenanceModeCheckBox);
            }

            // Both grids hold 16 inputs. The last argument is 1 here and 17 for the second grid,
            // matching the tab names Input1_16 and Input17_32.
            this.dataGridViewInputs1.GridType = typeof( ApcInput );
            this.dataGridViewInputs1.DataObject = _boardObj;
            ApcUtilities.InitDataGridView(
            this.dataGridViewInputs1,
            16,
            true,
            _boardObj,
            1 );

            this.dataGridViewInputs2.GridType = typeof( ApcInput );
            this.dataGridViewInputs2.DataObject = _boardObj;
            ApcUtilities.InitDataGridView(
                this.dataGridViewInputs2,
                16,
                true,
                _boardObj,
                17 );

            // Validated fires once, after the user leaves a valid name box, so the grid names are
            // rewritten per edit rather than per keystroke.
            nameTextBox.Validated += new EventHandler( ApcBoardNameChanged );

            // Only the General tab is wired here, so DataGridViewPage_Enter receives the General
            // page as its sender.
            General.Enter += new EventHandler( DataGridViewPage_Enter );

            // On both input tabs, the "create" button runs the shared select-all handler and the
            // "delete" button runs the deselect handler.
            this.toolStripButtonCreateInputs1.Click += new EventHandler( ApcUtilities.toolStripButtonSelectAll_Click );
            this.toolStripButtonDeleteInputs1.Click += new EventHandler( ApcUtilities.toolStripButtonDeselect_Click );

            this.toolStripButtonCreateInputs2.Click += new EventHandler( ApcUtilities.toolStripButtonSelectAll_Click );
            this.toolStripButtonDeleteInputs2.Click += new EventHandler( ApcUtilities.toolStripButtonDeselect_Click );

            if ( _boardObj.State == ObjectState.New )
            {
                this.tabControl1.TabPages.Remove( Group );
            }
        }

        /// <summary>
        /// The board's Name is updated first. Both grids are then renamed with the same string, so
        /// all three stay consistent.
        /// </summary>
        private void ApcBoardNameChanged( object sender, EventArgs e )
        {
            string strBoardName = nameTextBox.Text;
            _boardObj.Name = strBoardName;

            ResetNameColumn( this.dataGridViewInputs1, strBoardName );
            ResetNameColumn( this.dataGridViewInputs2, strBoardName );

        }

        /// <summary>
        /// Column 2 of each grid is set up for the board's partition, and one partition check
        /// governs the two add-all buttons and all three tool strips. Then, on the entered page,
        /// each grid found directly inside a GroupBox gets its first cell made current, provided it
        /// has rows.
        /// </summary>
        private void DataGridViewPage_Enter( object sender, EventArgs e )
        {
            TabPage tabPage = sender as TabPage;
            CommonObjectUtilities.InitializeConfigureColumn( dataGridViewInputs1.Rows, typeof( ApcInput ), _boardObj.PartitionID, 2 );

            CommonObjectUtilities.InitializeConfigureColumn( dataGridViewInputs2.Rows, typeof( ApcInput ), _boardObj.PartitionID, 2 );

            this.toolStripButtonCreateInputs1.Enabled = CommonObjectUtilities.InitializeAddAllButton( typeof( ApcInput ), _boardObj.PartitionID );
            this.toolStripButtonCreateInputs2.Enabled = CommonObjectUtilities.InitializeAddAllButton( typeof( ApcInput ), _boardObj.PartitionID );
            this.toolStripInputs.Enabled = CommonObjectUtilities.InitializeAddAllButton( typeof( ApcInput ), _boardObj.PartitionID );

            this.toolStripInputs1.Enabled = CommonObjectUtilities.InitializeAddAllButton( typeof( ApcInput ), _boardObj.PartitionID );
            this.toolStripInputs2.Enabled = CommonObjectUtilities.InitializeAddAllButton( typeof( ApcInput ), _boardObj.PartitionID );

            if ( tabPage != null )
            {
                foreach ( Control control in tabPage.Controls )
                {
                    GroupBox groupBox = control as GroupBox;
                    if ( groupBox != null )
                    {
                        foreach ( Control inGroupBoxControl in groupBox.Controls )
                        {
                            DataGridView dataGridView = inGroupBoxControl as DataGridView;
                            if ( ( dataGridView != null ) && ( dataGridView.Rows.Count > 0 ) )
                            {
                                dataGridView.CurrentCell = dataGridView.Rows[0].Cells[0];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The TraceSwitch takes its level from the application configuration entry of this name,
        /// and every trace in this class checks it.
        /// </summary>
        private const string TRACESWITCH = "ApcI32InputBoardComponent";
        private static TraceSwitch _traceSwitch =
        new TraceSwitch( TRACESWITCH, "ApcI32InputBoardEdit Trace Switch" );

        /// <summary>
        /// The level is mapped to the matching switch flag, so any other level, such as Off, writes
        /// nothing. The message is formatted with the invariant culture, so numbers and dates look
        /// the same on every machine.
        /// </summary>
        private static void XFFormattedTrace( TraceLevel level, string format, params object[] args )
        {
            bool bTrace = false;
            switch ( level )
            {
                case TraceLevel.Info:
                    bTrace = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    bTrace = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    bTrace = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    bTrace = _traceSwitch.TraceVerbose;
                    break;
            }

            if ( bTrace == true )
            {
                string text = string.Format( CultureInfo.InvariantCulture, format, args );
                Trace.WriteLine( text );
            }
        }

        /// <summary>
        /// Each argument's ToString is appended with no separator. For example, ("Count ", 3) is
        /// written as "Count 3".
        /// </summary>
        private static void XFTrace( TraceLevel level, params object[] source )
        {
            bool bTrace = false;
            switch ( level )
            {
                case TraceLevel.Info:
                    bTrace = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    bTrace = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    bTrace = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    bTrace = _traceSwitch.TraceVerbose;
                    break;
            }

            if ( bTrace == true )
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                foreach ( object obj in source )
                {
                    sb.Append( obj.ToString() );
                }
                Trace.WriteLine( sb.ToString() );
            }
        }

        /// <summary>
        /// components holds the binding source, error provider and tool tip created with it in
        /// InitializeComponent, so they are disposed with this control.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            XFTrace( TraceLevel.Verbose, "In ApcI32InputBoardEditControl Dispose" );
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion
    }
}
