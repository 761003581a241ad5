/*
 * Backs an editor for one controller object, whose form controls are built in InitializeComponent
 * and bound through _IStarBindingSource. Setting DataObject has to come before the Load handler.
 * That setter binds the controller and collects its parent cluster and its main and COM boards,
 * all of which later steps read. Load then reaches into the host form for the name, enabled,
 * description and maintenance-mode controls and sets up each tab page; template objects take a
 * shorter path. Saving runs the MAC, time zone and IP checks in a fixed order and names the
 * boards, and cancels the save through args when a check fails. The protected grid helpers and
 * click handlers are shared with subclasses that build the board grids.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using Point = System.Drawing.Point;
using Utility = LanneDex.CrossFire.Common.Misc.Utility;
using CheckBox = System.Windows.Forms.CheckBox;
using GroupBox = System.Windows.Forms.GroupBox;
using TextBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
using System.Globalization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientComponents.UdfFieldDefs;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Objects;
using ActivateEvent = LanneDex.CrossFire.Client.Actions.ActivateEvent;
using Validation = LanneDex.NextGen.Common.SecurityObjects.Validation;

namespace LanneDex.NextGen.Client.ClientComponents.IStarController
{

	[System.CLSCompliant(false)]
	public partial class iSTAREditControlBase : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
	{

		#region Fields
		/// <summary>
		/// Every trace message from this control goes through this one switch, which is shared by
		/// all instances.
		/// </summary>
		private static System.Diagnostics.TraceSwitch _traceSwitch = new System.Diagnostics.TraceSwitch("IStarComponent", "IStarEdit Trace Switch");

		/// <summary>
		/// A display item pairing a name with a ControllerTypes value, for subclasses that fill
		/// controller type combo boxes.
		/// </summary>
		protected class ControllerComboBoxItem
		{
			private string _name;
			private ControllerTypes _controllerType;
			public string Name
			{
				get { return _name; }
				set { _name = value; }
			}

			public ControllerTypes CtrlType
			{
				get { return _controllerType; }
				set { _controllerType = value; }
			}

			public ControllerComboBoxItem(string Name, ControllerTypes t)
			{
				_name = Name;
				_controllerType = t;
			}

			/// <summary>
			/// List controls show an item by its ToString, so the combo box shows the plain name.
			/// </summary>
			public override string ToString()
			{
				return _name;
			}
		}

		/// <summary>
		/// Tab indexes used when the editor jumps to a page. Only General, which is 0 and so the
		/// first tab, is selected anywhere in this code.
		/// </summary>
		protected enum TabPageIndex
		{
			General = 0,
			Trigger,
			Status,
		}

		/// <summary>
		/// Holds the property names the trigger page offers. InitializeTriggerPage fills it, and
		/// the list object itself becomes the action control's ValidProperties.
		/// </summary>
		List<String> _triggerPropertyList;

		/// <summary>
		/// Stays false until InitGeneralPage finishes. Until then, the conditional access checkbox
		/// changes its state without showing the warning dialog.
		/// </summary>
		bool _initializedGeneralPage = false;

		/// <summary>
		/// Column positions in the board grids laid out by InitializeDataGridViewRows: edit button
		/// 0, slot index 1, configured checkbox 2, name 3 and template 4. Code that uses a literal
		/// 2 or 3 as a cell index means these same columns.
		/// </summary>
		protected const int TEMPLATE_COLUMN_INDEX = 4;
		protected const int CONFIGURED_COLUMN_INDEX = 2;
		protected const int EDIT_COLUMN_INDEX = 0;
		protected const int SLOT_COLUMN_INDEX = 1;
		protected const int NAME_COLUMN_INDEX = 3;

		/// <summary>
		/// The DataObject setter fills these board references by scanning the controller's
		/// Container. Each stays null when no matching child exists, and only slots 1 to 3 are kept
		/// for COM boards.
		/// </summary>
		protected iStarGCBoard _mainBoard;
		protected iStarComBoard _comBoard1;
		protected iStarComBoard _comBoard2;
		protected iStarComBoard _comBoard3;
		/// <summary>
		/// Controls that belong to the host form, looked up by name in Load. Template editors never
		/// set _nameTextBox.
		/// </summary>
		protected System.Windows.Forms.TextBox _nameTextBox;
		protected System.Windows.Forms.TextBox _descriptionTextBox;
		protected CheckBox _enabledCheckBox;
		protected CheckBox maintenanceModeCheckBox;
		/// <summary>
		/// The object being edited; DataObject reads and writes this same reference.
		/// </summary>
		protected IiStarController _controller;
		protected ICluster _iParentCluster;
		/// <summary>
		/// Controller IDs of the cluster's primary and secondary communication methods. Load fills
		/// them, and they are -1 when no method or cluster was found.
		/// </summary>
		protected int _clusterPrimaryControllerID;
		protected int _clusterSecondaryControllerID;
		/// <summary>
		/// Load takes a snapshot of the name, and the name handler updates it each time the name
		/// changes. The handler uses it as the text to replace in board names.
		/// </summary>
		protected string _oldControllerName;
		/// <summary>
		/// The time zone as it was at load. Saving compares it with the current value to decide
		/// whether to run the time zone checks on action items.
		/// </summary>
		protected int _oldTimeZone;
		protected ActionControl _triggerActionControl;

		/// <summary>
		/// Longest text ResetNameColumn writes into a name cell without cutting it.
		/// </summary>
		private const int DefaultLengthNameColumn = 200;

		#endregion

		/// <summary>
		/// Initializes a new instance of the iSTAREditControlBase class
		/// </summary>
		public iSTAREditControlBase()
		{
			Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In iSTAREditControlBase constructor");
			// InitializeComponent creates every control and the binding source, so nothing else
			// may touch those fields before it runs.
			InitializeComponent();
		}
	
		#region IClientComponent members

		/// <summary>
		/// Get the IClientComponent HelpNamespace property
		/// </summary>
		public string HelpNameSpace
		{
			get
			{
				// Resolved each time it is read; the help file path is passed to the shared
				// utility unchanged.
				return LanneDex.CrossFire.Common.Misc.Utility.GetHelpNameSpace(@"help\MainHelp.chm");
			}
		}

		/// <summary>
		/// Gets the IClientComponent HelpKeyWord property
		/// </summary>
		public string HelpKeyWord
		{
			get
			{
                // Topic keyword in the compiled help; InitializeHelpProvider attaches it to each
                // grid.
                return "Hardware.chm::/iSTAR_Controller.htm";
			}
		}

		/// <summary>
		/// Gets and sets the IClientComponent DataObject property
		/// </summary>       
		public virtual IDataServiceObject DataObject
		{
			get
			{
				// Return a reference to our IDataServiceObject type
				return _controller;
			}
			set
			{
				Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "New IStar DataObject Set");
				// Any value that is not an IiStarController becomes null here. The lines after
				// this one then read its members.
				_controller = value as IiStarController;
				// Giving the binding source a live object pushes its values into every bound
				// control on all tabs.
				_IStarBindingSource.DataSource = _controller;

				// When the parent is not a cluster the cast gives null, and the cluster-dependent
				// code then treats the controller as having no cluster.
				if (_controller.Parent != null)
				{
					_iParentCluster = _controller.Parent as ICluster;
				}

				// Walks the direct children once and sorts them into the board fields. The last
				// match wins if two children share a type or slot.
				foreach (IDataServiceObject child in _controller.Container)
				{
					if (child is iStarGCBoard)
					{
						// Once the main board is found, the loop moves on to the next child.
						_mainBoard = child as iStarGCBoard;
						continue;
					}
					else if (child is iStarComBoard)
					{
						var iStarComBoard = child as iStarComBoard;
						// The COM board's SlotIndex picks its field, so a slot-2 board goes into
						// _comBoard2.
						switch (iStarComBoard.SlotIndex)
						{
							case 1:
								_comBoard1 = iStarComBoard;
								break;
							case 2:
								_comBoard2 = iStarComBoard;
								break;
							case 3:
                                _comBoard3 = iStarComBoard;
                                break;
						    // COM boards in any slot other than 1, 2 or 3 are left out.
						    default:
						        break;
						}
						
					}
				}
			}
		}

		/// <summary>
		/// Gets the ComponentErrorProvider property, used to get the ErrorProvider object
		/// </summary>
		public ErrorProvider ComponentErrorProvider
		{
			get
			{
				// Shared with hosted grids through InitializeHelpProvider, so grid errors show on
				// this control's provider.
				return _IStarErrorProvider;
			}
		}


		/// <summary>
		/// Gets the ComponentBindingSource property, used to get the BindingSource object
		/// </summary>
		public BindingSource ComponentBindingSource
		{
			get
			{
				return _IStarBindingSource;
			}
		}


		/// <summary>
		/// Gets the ComponentHelpProvider property, used to get the HelpProvider object
		/// </summary>
		public HelpProvider ComponentHelpProvider
		{
			get
			{
				return _IStarHelpProvider;
			}
		}


		/// <summary>
		/// Gets the ComponentToolTip property, used to get the ToolTip object
		/// </summary>
		public ToolTip ComponentToolTip
		{
			get
			{
				return _IStarToolTip;
			}
		}

		/// <summary>
		/// Gets a Behavior that states that the form cannot be resized
		/// </summary>
		public ClientComponentFormBehavior Behavior
		{
			get
			{
				// Builds a new behavior object on each read: a fixed-size form with toolbar,
				// partition and maintenance mode shown, and no Save and New.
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

		#region IClientComponentControlEvents members

		/// <summary>
		/// Performs actions when the object is saved
		/// </summary>
		/// <param name="sender">Object sending the SaveObject event</param>
		/// <param name="args">SaveObjectEventArgs args parameter specified by the SaveObject event</param>
		public void Saved(object sender, SaveObjectEventArgs args)
		{
			
		}

		/// <summary>
		/// Performs actions when the object is about to be saved
		/// </summary>
		/// <param name="sender">Object sending the SavingObject event</param>
		/// <param name="args">SaveObjectEventArgs args parameter specified by the SavedObject event</param>
		/// <exception cref="System.ArgumentNullException">
		///Thrown when the event-handler is called without additional arguments
		/// </exception>
		public virtual void Saving(object sender, SaveObjectEventArgs args)
		{
            // Saving needs args to report a cancel, so a null value throws before anything
            // changes.
            if (args == null)
            {
                throw (new ArgumentNullException("args"));
            }

            // Copies the host form's maintenance-mode checkbox into the controller. When Load did
            // not find the checkbox, this looks it up again by name.
            if (maintenanceModeCheckBox != null)
            {
                _controller.MaintenanceMode = maintenanceModeCheckBox.Checked;
            }
            else
            {
                // When the parent form has no such checkbox the field stays null and maintenance
                // mode is left unchanged.
                maintenanceModeCheckBox = ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                if (maintenanceModeCheckBox != null)
                {
                    _controller.MaintenanceMode = maintenanceModeCheckBox.Checked;
                }
            }

            // The wait cursor is set only after the argument and maintenance steps, so the finally
            // block below resets it only for the validation part.
            Cursor.Current = Cursors.WaitCursor;

            // Errors left over from an earlier save attempt are cleared, so only new failures are
            // shown.
            _textBoxMacAddress.FormErrorProvider.SetError(_textBoxMacAddress, null);
            _textIPAddress.FormErrorProvider.SetError(_textIPAddress, null);

            // Before saving anything... assign the "edit" text box value to the actual controller object.
            // Otherwise, it won't take this value.
            _controller.IPAddress = _textIPAddress.Text;

            // The checks run in order and the first one that fails cancels the save and returns. A
            // bad MAC address therefore stops the save before any dialog about time zones appears.
            try
            {
                // Besides checking the format, a passing call writes the stripped MAC back into
                // the text box.
                if (!ValidateMACAddress())
                {
                    ShowMACAddressError();

                    args.CancelArgs.Cancel = true;
                    return;
                }

                // Looks for another enabled controller with the same MAC; disabled controllers
                // always pass.
                if (!ValidateMACAddressUnique())
                {
                    ShowMACAddressUniqueError();

                    args.CancelArgs.Cancel = true;
                    return;
                }

                // Validate Action Items after we validate the MAC address in case we cancel the save
                // we now won't have changed them unnecassarily.
                if (!ValidateActionItemTimeZones())
                {
                    // The user chose Cancel in the time zone mismatch dialog.
                    args.CancelArgs.Cancel = true;
                    return;
                }

                // May clear the controller's IP when DHCP is on, or show an error on the General
                // tab.
                if (!ValidateIPAddress())
                {
                    args.CancelArgs.Cancel = true;
                    return;
                }

                // Template objects skip board naming and the event time zone check.
                if (!_controller.Template)
                {
                    // New controllers name their boards from the name text box. With name "North",
                    // the main board becomes "GCMain-North" and COM1 becomes "COM1-North". This
                    // step expects the DataObject setter to have found the main, COM1 and COM2
                    // boards.
                    if (_controller.State == ObjectState.New)
                    {
                        _mainBoard.Name = "GCMain-" + _nameTextBox.Text;

                        _comBoard1.Name = "COM1-" + _nameTextBox.Text;
                        // COM2 is named only when it has no name yet, so a name that is already
                        // there is kept.
                        if (string.IsNullOrEmpty(_comBoard2.Name))
                        {
                            _comBoard2.Name = "COM2-" + _nameTextBox.Text;
                        }

                        // Only EdgeEVO controllers get a third COM board named here.
                        if (_controller.ControllerType == ControllerTypes.EdgeEVO)
                        {
                            _comBoard3.Name = "COM3-" + _nameTextBox.Text;
                        }
                    }
                    else
                    {
                        // Existing controllers whose COM1 board has never been named get all their
                        // COM boards named the same way as new ones.
                        if (_comBoard1 != null && string.IsNullOrEmpty(_comBoard1.Name))
                        {
                            _comBoard1.Name = "COM1-" + _nameTextBox.Text;
                            _comBoard2.Name = "COM2-" + _nameTextBox.Text;
                            if (_controller.ControllerType == ControllerTypes.EdgeEVO)
                            {
                                _comBoard3.Name = "COM3-" + _nameTextBox.Text;
                            }
                        }

                        // This check runs only when the time zone changed since load. A cancel
                        // here still lets the finally block run and the method end normally.
                        if (_oldTimeZone != _controller.TimeZone && !ValidateEventActionTimeZones(args))
                        {
                            args.CancelArgs.Cancel = true;
                        }
                    }
                }
            }
            finally
            {
		    	// Resets the cursor even when a check returned early or threw.
		    	Cursor.Current = Cursors.Default;
            }

		}

		/// <summary>
		/// Performs actions when the add dialog is canceled
		/// </summary>
		/// <param name="sender">Object sending the Cancel event</param>
		/// <param name="args">Empty EventArgs args parameter specified by the Cancel event</param>
		public void Canceled(object sender, System.EventArgs args)
		{
		}

		#endregion

		#region IClientComponentControlBuilder members

		/// <summary>
		///  Returns a list of the tabs with images the UserControl supports
		/// </summary>
		public ICommonTab[] CommonTabs
		{
			get
			{
				// The host form adds one common tab, the state images page, next to this control's
				// own tabs.
				ICommonTab[] retArr = { new StateImagesPage() };
				return retArr;
			}
		}

		/// <summary>
		/// Gets the IClientComponentControlBuilder CrossfireControlTabControl property
		/// </summary>
		public TabControl CrossfireControlTabControl
		{
			get
			{
				// Gives the host form the tab control, so it can merge in the common tabs.
				return _tabControl;
			}
		}
		#endregion

		/// <summary>
		/// Initialise the cluster information fields with the current information
		/// </summary>
		protected virtual void InitClusterInformation()
		{
			// The cluster name shows empty when the controller has no cluster.
			if (_iParentCluster != null)
			{
				_clusterNameTextBox.Text = _iParentCluster.Name;
			}
			else
			{
				_clusterNameTextBox.Text = string.Empty;
			}

			// The communication path starts empty. It stays empty for new controllers, controllers
			// without a cluster, and clusters whose primary and secondary paths are both offline.
			_commPathTextBox.Text = string.Empty;           

			// This block picks the path text from which communication link is online and whether
			// this controller owns that link. Load must set the primary and secondary IDs before
			// this method runs.
			if (_controller.State != ObjectState.New && _iParentCluster != null)
			{
				// AccessEcon clusters differ from the others in only one case: when the secondary
				// link is online and this controller owns it, the text reads as primary.
				if (_iParentCluster.ControllerType == ControllerTypes.AccessEcon)
				{
                    // With the primary link online, the controller that owns it shows as the
                    // cluster primary and every other controller shows as the master.
                    if (_iParentCluster.PrimaryCommunicationStatus == OnlineStatus.Online)
                    {
                        if (_clusterPrimaryControllerID == _controller.ObjectID)
                        {
                            _commPathTextBox.Text = Properties.Resources.ClusterPrimaryController;
                        }
                        else
                        {
                            _commPathTextBox.Text = Properties.Resources.iSTARMasterController;
                        }
                    }
                    else if (_iParentCluster.SecondaryCommunicationStatus == OnlineStatus.Online)
                    {
                        // The secondary link is only looked at when the primary one is not online.
                        if (_clusterSecondaryControllerID == _controller.ObjectID)
                        {
                            _commPathTextBox.Text = Properties.Resources.ClusterPrimaryController;
                        }
                        else 
                        {
                            // The primary owner gets no text in this branch. Other controllers
                            // show as master when both links belong to the same controller (for
                            // example both IDs 7), and as alternate master when they belong to
                            // different ones.
                            if (_clusterPrimaryControllerID != _controller.ObjectID)
                            {
                                if (_clusterPrimaryControllerID == _clusterSecondaryControllerID)
                                {
                                    _commPathTextBox.Text = Properties.Resources.iSTARMasterController;
                                }
                                else
                                {
                                    _commPathTextBox.Text = Properties.Resources.iSTARAltMasterController;
                                }    
                            }
                        }
                    }
				}
				else
				{
					// Same choice as the AccessEcon branch, except that the secondary owner below
					// shows the secondary text.
					if (_iParentCluster.PrimaryCommunicationStatus == OnlineStatus.Online)
					{
						if (_clusterPrimaryControllerID == _controller.ObjectID)
						{
							_commPathTextBox.Text = Properties.Resources.ClusterPrimaryController;
						}
						else
						{
							_commPathTextBox.Text = Properties.Resources.iSTARMasterController;
						}
					}
					else if (_iParentCluster.SecondaryCommunicationStatus == OnlineStatus.Online)
					{
						// The controller that owns the online secondary link shows as cluster
						// secondary.
						if (_clusterSecondaryControllerID == _controller.ObjectID)
						{
							_commPathTextBox.Text = Properties.Resources.ClusterSecondaryController;
						}
						else
						{
                            if (_clusterPrimaryControllerID != _controller.ObjectID)
                            {
                                if (_clusterPrimaryControllerID == _clusterSecondaryControllerID)
                                {
                                    _commPathTextBox.Text = Properties.Resources.iSTARMasterController;
                                }
                                else
                                {
                                    _commPathTextBox.Text = Properties.Resources.iSTARAltMasterController;
                                }    
                            }
						}
					}
				}
			}

            // Both cluster fields only show information, so they are disabled whichever branch
            // ran.
            _commPathTextBox.Enabled = false;
            _clusterNameTextBox.Enabled = false;
		}


		/// <summary>
		/// Sets up the General page
		/// </summary>
		protected virtual void InitGeneralPage()
		{
            ControllerTypes controllerType = _controller.ControllerType;
            // Decides which reader message sets can be picked. The EdgeACM, MiniACM, IPACM and
            // IPACM2 types accept any non-template set, and every other type also excludes sets
            // that support OSDP LED control.
            switch (controllerType)
            {
                case ControllerTypes.EdgeACM:
                case ControllerTypes.MiniACM:
                case ControllerTypes.IPACM:
                case ControllerTypes.IPACM2:
                    _selectionControlReaderMessages.WhereClause = "Template = 0";
                    break;
                default:
                    _selectionControlReaderMessages.WhereClause = "Template = 0 and SupportsOSDPLEDControl = 0";
                    break;
            }

			// Each time the user accepts a selection, it is written straight back into
			// RMLCDMessageSetID.
			_selectionControlReaderMessages.AcceptHandler += SelectionControlReaderMessages_AcceptHandler;

			// int.MinValue means no message set was assigned. The selector is then given key 0
			// instead of that sentinel.
			if (_controller.RMLCDMessageSetID != int.MinValue)
			{
				_selectionControlReaderMessages.Value = new ObjectKey(typeof(RMReaderLCDMessageSet), _controller.RMLCDMessageSetID);
			}
			else
			{
				_selectionControlReaderMessages.Value = new ObjectKey(typeof(RMReaderLCDMessageSet), 0);
			}

			// Once a non-template controller has been saved and is enabled, its MAC, DHCP, IP,
			// time zone and conditional access settings are locked. Unchecking Enabled unlocks the
			// MAC box again, through the enabled handler.
			if (_controller.State != ObjectState.New && _controller.Enabled && !_controller.Template)
			{
				_textBoxMacAddress.Enabled = false;
				_cbUseDHCP.Enabled = false;
                _labelIPAddress.Enabled = false;
                _textIPAddress.Enabled = false;
				_selectionTimeZone.Enabled = false;
				checkBoxDownloadCardWOClearance.Enabled = false;

			}
			
			// Set last, so that changes made while the page was being set up, such as binding
			// updates, do not trigger the conditional access warning.
			_initializedGeneralPage = true;
		}

		/// <summary>
		/// Set up the helper objects for a template editor control
		/// </summary>
		private void InitializeTemplateEditorBase()
		{
			// Templates have no enabled state to edit, so the host form's checkbox is hidden. The
			// Enabled handler is never hooked up on this path.
			_enabledCheckBox = ParentForm.Controls["enabledCheckBox"] as CheckBox;
			_enabledCheckBox.Hide(); 
            // Templates keep only the general tab and the tabs after status; triggers, groups and
            // live status do not apply to them.
            _tabControl.TabPages.Remove(_triggerTabPage);
            _tabControl.TabPages.Remove(_groupsTabPage);
			_tabControl.TabPages.Remove(_statusTabPage);
			// InitGeneralPage may lock fields, and the lines below unlock them again because
			// templates stay editable whatever their state.
			InitGeneralPage();
			_textBoxMacAddress.Enabled = true;
            // The IP field follows the template's DHCP setting here, the same way
            // cbUseDHCP_CheckedChanged does later.
            if (_controller.UseDHCP)
            {
                _labelIPAddress.Enabled = false;
                _textIPAddress.Enabled = false;
            }
            else
            {
                _labelIPAddress.Enabled = true;
                _textIPAddress.Enabled = true;
            }
			_cbUseDHCP.Enabled = true;
			_selectionTimeZone.Enabled = true;		
			// Cluster membership and conditional access are per-controller settings, so template
			// editors hide them.
			_groupBoxClusterInfo.Visible = false;
			_groupBoxConditionalAccess.Visible = false;

		}

		/// <summary>
		/// Sets up the Status page
		/// </summary>
		protected virtual void UpdateStatusPage()
		{
            // Switches the status text boxes, which are bound to the *Status properties, to live
            // data so that they show current controller values.
            _textBoxBootTime.LiveData = true;
            _textBoxFirmwareVersion.LiveData = true;
            _textBoxFreePhysicalRam.LiveData = true;
            _textBoxFreeProgramRam.LiveData = true;
            _textBoxFreeStorageRam.LiveData = true;
            _textBoxTotalPhysicalRam.LiveData = true;
            _textBoxTotalProgramRam.LiveData = true;
            _textBoxTotalStorageRam.LiveData = true;
            _textOnline.LiveData = true;
            _textBoxActualControllerType.LiveData = true;
		}

		/// <summary>
		/// Allows this component's subclasses to set up IP error
		/// </summary>
		/// <param name="textBox"></param>
		/// <param name="message"></param>
		protected void SetIPError(TextBox textBox, string message)
		{
			// Moves to the General tab first so that the error icon and the focus land on a
			// visible control.
			if (_tabControl.SelectedIndex != (int)TabPageIndex.General)
			{
				_tabControl.SelectedIndex = (int)TabPageIndex.General;
			}
			// Shows the error on the text box's own form provider and then gives it focus so the
			// user can correct it.
			textBox.FormErrorProvider.SetError(textBox, message);
            textBox.Focus();
		}

		/// <summary>
		/// Initializes the DataGridViews help provider and other such objects
		/// </summary>
		/// <param name="dataGridView"></param>
		protected void InitializeHelpProvider(DataGridView dataGridView)
		{
			// A null provider skips the help keyword set-up, but the grid still gets the providers
			// assigned below.
			HelpProvider helpProvider = ComponentHelpProvider;
			if (helpProvider != null)
			{
				helpProvider.HelpNamespace = HelpNameSpace;
				helpProvider.SetHelpKeyword(dataGridView, HelpKeyWord);
				helpProvider.SetHelpNavigator(dataGridView, HelpNavigator.Topic);
				helpProvider.SetShowHelp(dataGridView, true);
			}
			// The grid reports through this control's error, help and tooltip providers, so its
			// messages look like those of the other fields.
			dataGridView.FormErrorProvider = ComponentErrorProvider;
			dataGridView.FormHelpProvider = helpProvider;
			dataGridView.FormToolTip = ComponentToolTip;

			// Called after all three providers are assigned.
			dataGridView.Initialized();

		}

		/// <summary>
		/// Initializes a datagrid view's rows with the appropriate structure.
		/// </summary>
		/// <param name="dataGridView"></param>
		/// <param name="numRows"></param>
		/// <param name="startIndex"></param>
		/// <param name="bShowTemplate"></param>
		protected void InitializeDataGridViewRows(DataGridView dataGridView, int numRows, int startIndex, bool bShowTemplate)
		{
			// The four-argument overload keeps row headers hidden.
			bool showDataGridViewRowHeaders = false;
			InitializeDataGridViewRows(dataGridView, numRows, startIndex, bShowTemplate,showDataGridViewRowHeaders);
		}

		/// <summary>
		/// Initializes a datagrid view's rows with the appropriate structure.
		/// </summary>
		/// <param name="dataGridView"></param>
		/// <param name="numRows"></param>
		/// <param name="startIndex"></param>
		/// <param name="bShowTemplate"></param>
		/// <param name="showDataGridViewRowHeaders"></param>
		protected void InitializeDataGridViewRows(DataGridView dataGridView, int numRows, int startIndex, bool bShowTemplate, bool showDataGridViewRowHeaders)
		{
			int[] widths;

			// Width weights follow the column index constants. With a template column, edit 2,
			// slot 3, configured 3, name 8 and template 4. Without one, the name column takes the
			// extra space (11), slot becomes 4, and the fifth weight goes unused.
			if (bShowTemplate)
			{
				widths = new int[] { 2, 3, 3, 8, 4 };
			}
			else
			{
				widths = new int[] { 2, 4, 3, 11, 0 };
			}

			// GridRows sets how many rows the grid shows; the columns are added after it in the
			// order given by the index constants.
			dataGridView.GridRows = numRows;
			dataGridView.RowHeadersVisible = showDataGridViewRowHeaders;
			SelectionColumn displayColumn = new SelectionColumn(SelectionColumnGridColType.EditButton, Properties.Resources.Edit, string.Empty, widths[EDIT_COLUMN_INDEX], 20);
			dataGridView.DisplayColumns.Add(displayColumn);
			displayColumn = new SelectionColumn(SelectionColumnGridColType.Index, Properties.Resources.Index, "SlotIndex", widths[SLOT_COLUMN_INDEX], 20);
			// Slot numbers start at startIndex. With startIndex 1, row 0 shows slot 1.
			displayColumn.IndexStartingValue = startIndex;
			dataGridView.DisplayColumns.Add(displayColumn);
			displayColumn = new SelectionColumn(SelectionColumnGridColType.Template, Properties.Resources.Configured, string.Empty, widths[CONFIGURED_COLUMN_INDEX], 20);
			dataGridView.DisplayColumns.Add(displayColumn);
			displayColumn = new SelectionColumn(SelectionColumnGridColType.Text, Properties.Resources.Name, "Name", widths[NAME_COLUMN_INDEX], 20);
			dataGridView.DisplayColumns.Add(displayColumn);

			// The fifth column exists only when bShowTemplate is true, so TEMPLATE_COLUMN_INDEX is
			// valid only for those grids.
			if (bShowTemplate)
			{
				displayColumn = new SelectionColumn(SelectionColumnGridColType.Configured, Properties.Resources.Template, string.Empty, widths[TEMPLATE_COLUMN_INDEX], 20);
				dataGridView.DisplayColumns.Add(displayColumn);
			}
            
		}

		/// <summary>
		/// Sets the tampart, powerfail names on iSTAR spoecial inputs
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void DataGridViewSpecialInputs_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			// Names each special input from its row position: rows 0 to 5 get the tamper, power
			// fail, battery low and three FAI names, and any later row gets the onboard battery
			// low name.
			var dataGridView = sender as DataGridView;
			// Get the individual input name, which is what is left after extracting controller name and other strings
			string inputName = string.Empty;
			switch (e.RowIndex)
			{
				case 0:
					inputName = Properties.Resources.Tamper;
					break;
				case 1:
					inputName = Properties.Resources.PowerFail;
					break;
				case 2:
					inputName = Properties.Resources.BatteryLow;
					break;
				case 3:
					inputName = Properties.Resources.FAISupervisionState;
					break;
				case 4:
					inputName = Properties.Resources.FAIRelayControl;
					break;
				case 5:
					inputName = Properties.Resources.FAIKeySupervisionState;
					break;
                // Every row from 6 on falls to this default, so all of them get the same name.
                default:
                    inputName = Properties.Resources.OnboardBatteryLow;
                    break;
			}
			// Column 1 holds the short input name. Column 3 holds the full name, built from the
			// shared child-name format with the input name and the controller name.
			dataGridView[1, e.RowIndex].Value = inputName;
            dataGridView[3, e.RowIndex].Value = string.Format(CultureInfo.InvariantCulture, Properties.Resources.IStarNamedChildNameFormat, inputName, _controller.Name);
		    // The grid is pointed at the main board only when it points elsewhere, so adding rows
		    // later does not assign it again.
		    if (dataGridView.DataObject != _mainBoard)
		    {
		        dataGridView.DataObject = _mainBoard;
		    }
		}

		/// <summary>
		/// Sets up the toolbar "add all" or "deselect all" buttons.
		/// </summary>
		/// <param name="allButton"></param>
		/// <param name="deleteButton"></param>
		/// <param name="dgv"></param>
		protected void InitToolbarButtonsForDataGridView(ToolStripButton allButton, ToolStripButton deleteButton, DataGridView dgv)
		{
			// Each button keeps its grid in Tag, which is how the shared click handlers find the
			// grid to change.
			allButton.Tag = dgv;
			allButton.Click += ToolStripButtonSelectAll_Click;
			deleteButton.Tag = dgv;
			deleteButton.Click += ToolStripButtonDeselect_Click;

			// Both buttons are enabled or disabled together, based on the grid type and the
			// controller's partition.
			deleteButton.Enabled = allButton.Enabled =
				CommonObjectUtilities.InitializeAddAllButton(dgv.GridType, _controller.PartitionID);
		}

		/// <summary>
		/// Initializes the DataGridView before adding it to the grid
		/// </summary>
		/// <param name="dgv"></param>
		/// <param name="t"></param>
		/// <param name="rowCount"></param>
		/// 
		protected void InitializeGrid(DataGridView dgv, Type t, int rowCount)
		{
		    // Row headers stay hidden through this overload.
		    InitializeGrid(dgv, t, rowCount, false);
		}
        protected void InitializeGrid(DataGridView dgv, Type t, int rowCount, bool showDataGridViewRowHeaders)
        {
			// The configured column is prepared from the current rows before the Clear calls below
			// empty them.
			CommonObjectUtilities.InitializeConfigureColumn(dgv.Rows, t, _controller.PartitionID, CONFIGURED_COLUMN_INDEX);
            // Rows, columns and display columns are cleared so InitializeDataGridViewRows can
            // rebuild the layout from nothing.
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.DisplayColumns.Clear();

            // The help and error providers are attached before the row count and grid type are
            // set.
            InitializeHelpProvider(dgv);
            dgv.GridRows = rowCount;
            dgv.GridType = t;
            dgv.RowHeadersVisible = showDataGridViewRowHeaders;
			// Column headers keep a fixed height.
			dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        }


		/// <summary>
		/// Derived components can override to change the base MAC address check
		/// </summary>
		protected virtual string BaseMacAddress
		{
			get
			{
				// ValidateMACAddress puts this text at the start of its pattern, so a valid MAC
				// must begin with it. With a six-character prefix and twelve characters in total,
				// six hex digits must follow.
				return "0050F9";
			}
		}

		protected virtual string BadMacAddressErrorString
		{
			get
			{
				// The message ShowMACAddressError shows; subclasses can replace it together with
				// the prefix.
				return Properties.Resources.WrongMACAddress;
			}
		}

		/// <summary>
		/// Allows subclass components to do something when the tab is switched
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void _tabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		protected void DataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			// When the grid's Tag holds an iStarBoard, each row added points the grid back at that
			// board.
			var dgv = sender as DataGridView;
			if (dgv != null && dgv.Tag != null)
			{
				// A Tag of any other type makes this cast throw.
				dgv.DataObject = (iStarBoard)dgv.Tag;
			}

			// If no Name has been provided by either the DataGridView or a card, then auto-generate a name.
			var dataGridParentTabPage = (GroupBox)dgv.Parent;
			// Only rows with no name in column 3 get a generated name, and only on grids that have
			// a GridType.
			if (dgv[3, e.RowIndex].Value == null && dgv.GridType != null)
			{
				string tabPageName = string.Empty;
				if (dataGridParentTabPage != null && dataGridParentTabPage.Tag != null)
				{
					tabPageName = dataGridParentTabPage.Tag as string;
				}

				// The type's translated display name is the middle part of the generated name.
				string name = CoreUtilities.GetTranslatedNameFromType(dgv.GridType);

				// Builds the tab's Tag prefix, the type name, the slot number and then "-" plus
				// the controller name. For example, Tag "A", type "Input", starting index 1, row 2
				// and controller "Ctl" give "AInput3-Ctl".
				dgv[3, e.RowIndex].Value = string.Format(CultureInfo.InvariantCulture,
														"{0}{1}{2}-{3}",
														tabPageName,
														name,
														dgv.DisplayColumns[SLOT_COLUMN_INDEX].IndexStartingValue + e.RowIndex,
														_controller.Name);
			}
		}


        protected void DataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on the edit button column in real rows (not the header, whose index is
            // -1) open an editor.
            if (e.ColumnIndex == EDIT_COLUMN_INDEX)
            {
                if (e.RowIndex >= 0)
                {
                    var dgv = sender as DataGridView;
                    DataGridViewRow row = dgv.Rows[e.RowIndex];
                    // Rows bound to a data object keep it in Tag; rows without one do nothing
                    // here.
                    if (row.Tag != null)
                    {
                        var dobj = row.Tag as IDataServiceObject;
                        if (dobj != null)
                        {
                            // The editor component is found from the object's runtime type, and
                            // the operator must also have edit permission on that object.
                            IClientComponent component = ClientComponentsManager.GetComponent(dobj.GetType());
                            if (component != null)
                            {
                                if (ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", dobj.ObjectKey))
                                {
                                    // New child objects are linked to this controller before their
                                    // editor opens, so the editor sees their owner. Inputs and
                                    // outputs also get their class type and default kind.
                                    if (dobj.State == ObjectState.New)
                                    {
                                        IDataServiceObject controllerDataObejct = _controller;

                                        // The checks run from the most specific type to the least.
                                        // An iStarPIM485Board and any other iStarBoard subtype get
                                        // only the Controller link.
                                        if (dobj is iStarInput)
                                        {
                                            var iField = dobj as iStarInput;
                                            iField.Controller = controllerDataObejct;
                                            iField.ControllerClassType = typeof(iStarController);
                                            iField.InputType = InputTypes.iSTARInput;
                                        }
                                        else if (dobj is Output)
                                        {
                                            var iField = dobj as Output;
                                            iField.Controller = controllerDataObejct;
                                            iField.ControllerClassType = typeof(iStarController);
                                            iField.OutputType = OutputTypes.Relay;
                                        }
                                        else if (dobj is iStarReader)
                                        {
                                            var reader = dobj as iStarReader;
                                            reader.Controller = controllerDataObejct;
                                        }
                                        else if (dobj is iStarPIM485Board)
                                        {
                                            var reader = dobj as iStarPIM485Board;
                                            reader.Controller = controllerDataObejct;
                                        }
                                        else if (dobj is iStarBoard)
                                        {
                                            var reader = dobj as iStarBoard;
                                            reader.Controller = controllerDataObejct;
                                        }
                                    }
                                    // The object is handed to the component and edited in a modal
                                    // form that does not save on close. It is stored later,
                                    // together with the controller.
                                    component.DataObjects.Add(dobj);
                                    ExecutorEventArgs editArgs = new ExecutorEventArgs();
                                    editArgs.ModelessForm = false;
                                    editArgs.SaveObjectOnClose = false;
                                    // The edit verb returns a DialogResult, and this cast assumes
                                    // it is not null.
                                    var result = (DialogResult)component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", editArgs);

                                    // After OK, the row's text column shows the edited Name. After
                                    // any other result, new children the dialog created are
                                    // removed.
                                    if (result == DialogResult.OK)
                                    {
                                        row.Cells[(int)SelectionColumnGridColType.Text].Value = dobj.Property["Name"].ToString();
                                    }
                                    else
                                    {
                                        DoCancel(dobj);                                    
                                    }
                                }
                            }
                        }
                    }
                }
                
            }
        }

		/// <summary>
		/// Determines if the grid row should be read-only
		/// </summary>
		/// <param name="dgv"></param>
		/// <param name="t"></param>
		/// <returns>True if other properties of the row ofjects should be read only</returns>
		protected bool ShouldGridBeReadOnly(ref DataGridView dgv, Type t)
		{
            // A grid is made read-only only when the type has an editor component, the controller
            // is in a cluster, and the operator may not edit that type in the cluster's partition.
            bool shouldBeReadOnly = false;
			IClientComponent component = ClientComponentsManager.GetComponent(t);
			if (component != null && _iParentCluster != null)
			{
                if (!ClientComponentsManager.TheCurrentOperator.CanDoType(t.FullName, "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", _iParentCluster.PartitionID))
				{
                    shouldBeReadOnly = true;
				}
			}
            // ReadOnly is set in both cases, so a grid that was read-only becomes editable again
            // when the check passes.
            dgv.ReadOnly = shouldBeReadOnly;
            return shouldBeReadOnly;
		}

		/// <summary>
		/// Iterates through the grid and clicks all the read only buttons
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void ToolStripButtonSelectAll_Click(object sender, EventArgs e)
		{
			// The grid comes from the button's Tag, set by InitToolbarButtonsForDataGridView.
			var tsb = sender as ToolStripButton;
			var dataGridView = tsb.Tag as DataGridView;

			foreach (DataGridViewRow dataRow in dataGridView.Rows)
			{
				// Reads the configured checkbox by its displayed value, so cells that have no
				// value yet count as unchecked.
				var cell = (DataGridViewCheckBoxCell)dataRow.Cells[CONFIGURED_COLUMN_INDEX];

				if ((bool)cell.FormattedValue == false)
				{
					// Read-only rows are skipped, so slots the operator cannot change stay
					// unchecked.
					if (dataRow.ReadOnly == false)
					{
						// Checking the cell marks the slot as configured.
						cell.Value = true;
						// If its the controller's board grid, and the board's type doesn't match the controller, make it match.
						// Required to work around the iSTAR's inability to set its two-part type.
						if (string.Compare(dataGridView.Name, BoardGridName) == 0
							&& dataRow.Tag is iStarUltraACMBoard)
						{
							iStarUltraACMBoard iSTARUltraACMBoard = dataRow.Tag as iStarUltraACMBoard;
							// Rows in the grid named by BoardGridName that hold an
							// iStarUltraACMBoard are brought into line with the controller's
							// UltraACMBoardType when they differ.
							if (iSTARUltraACMBoard != null && iSTARUltraACMBoard.BoardType != _controller.UltraACMBoardType)
							{
								iSTARUltraACMBoard.BoardType = _controller.UltraACMBoardType;
							}
						}
					}
				}
			}
			// RefreshEdit makes the grid show the new checkbox values.
			if (dataGridView != null)
			{
                dataGridView.RefreshEdit();
			}
		}

		/// <summary>
		/// Iterates through the grid and clicks all the read only buttons
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void ToolStripButtonDeselect_Click(object sender, EventArgs e)
		{
			var tsb = sender as ToolStripButton;
			var dataGridView = tsb.Tag as DataGridView;

			// Unlike select-all, this clears every checked row, read-only ones included.
			foreach (DataGridViewRow dataRow in dataGridView.Rows)
			{
				var cell = (DataGridViewCheckBoxCell)dataRow.Cells[CONFIGURED_COLUMN_INDEX];

				if ((bool)cell.FormattedValue == true)
				{
					cell.Value = false;
				}
			}
            // Refreshes the grid so the cleared boxes appear unchecked.
            dataGridView.RefreshEdit();
		}

        /// <summary>
        /// General form initialization, event handlers.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void iSTAREditControlBase_Load(object sender, EventArgs e)
        {
            // If the controller is a template, base class does its own setup and provides its
            // own contract to the BaseEdit class.
            if (_controller.Template)
            {
                // Template setup is kept apart and stops here, so none of the name, maintenance,
                // cluster, trigger or fast-download steps below run for templates.
                InitializeTemplateEditorBase();
                return;
            }

			// The host form's controls are found by fixed names. Renaming a control on that form
			// makes these lookups null.
			_nameTextBox = ParentForm.Controls["nameTextBox"] as System.Windows.Forms.TextBox;
            // Renaming the controller is handled after the name box validates, which renames the
            // boards and grid rows.
            _nameTextBox.Validated += IStarControllerNameChanged;

            _enabledCheckBox = ParentForm.Controls["enabledCheckBox"] as CheckBox;
            _descriptionTextBox = ParentForm.Controls["descriptionTextBox"] as System.Windows.Forms.TextBox;
			
            // Maintenance mode can be edited only by operators who may both turn it on and turn it
            // off for this controller.
            IClientComponent clientComponent = ClientComponentsManager.GetComponent(_controller.ClassType);
            string componentName = clientComponent.GetType().ToString();
            if (ClientComponentsManager.TheCurrentOperator.CanDo(clientComponent.GetType().ToString(), MaintenanceModeOnExecutor.MenuID, _controller.ObjectKey) &&
            ClientComponentsManager.TheCurrentOperator.CanDo(clientComponent.GetType().ToString(), MaintenanceModeOffExecutor.MenuID, _controller.ObjectKey))
            {
                // The checkbox is enabled, given a tooltip and set from the controller when it
                // exists. Saving later reads it back.
                maintenanceModeCheckBox = ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                if (maintenanceModeCheckBox != null)
                {
                    MaintenanceModeUtilities.EnableCheckBox(maintenanceModeCheckBox);
                    _IStarToolTip.SetToolTip(maintenanceModeCheckBox, Properties.Resources.iStarControllerMaintenanceModeToolTipText);

                    maintenanceModeCheckBox.Checked = _controller.MaintenanceMode;
                }
            }
            else
            {
                // Operators without both rights see the current state, with the checkbox disabled.
                maintenanceModeCheckBox = ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                MaintenanceModeUtilities.DisableCheckBox(maintenanceModeCheckBox);
                maintenanceModeCheckBox.Checked = _controller.MaintenanceMode;
            }

            // The cluster's communication method owners have to be known before
            // InitClusterInformation and the Enabled handler run.
            _clusterPrimaryControllerID = GetPrimaryOrSecondaryControllerID(1); // 1 is the primary communication.
            _clusterSecondaryControllerID = GetPrimaryOrSecondaryControllerID(2); // 2 is the secondary communication.

            // The handlers are hooked up before the snapshots and page set-up below.
            SetUpEventHandlers();
			
            // The snapshots taken here are the baseline for the rename handler and for the time
            // zone checks in Saving.
            _oldControllerName = _nameTextBox.Text;
            _oldTimeZone = _controller.TimeZone;

			// The General page goes first so that its locking is in place before the other tabs
			// and the cluster information are built.
			InitGeneralPage();
			InitializeTriggerPage();
			InitializeUdfField();

            // Turns on live data for the status text boxes.
            UpdateStatusPage();
			
			// Uses the primary and secondary IDs gathered above.
			InitClusterInformation();


            // The editor always opens on the first tab.
            _tabControl.SelectedIndex = (int)TabPageIndex.General;

            if (ParentForm != null)
            {
                // The toolbar button can be changed only once the form is shown, so that step
                // waits for the Shown event.
                this.ParentForm.Shown += ParentForm_Shown;
            }

            // Neither selector lets the user create a new object from inside this editor.
            _selectionControlReaderMessages.DisableNewOption = true;

            _selectionTimeZone.DisableNewOption = true;

			// New controllers without a threshold get the system-wide fast download threshold and
			// Low priority. A new controller that already has a threshold only has its priority
			// pushed into the combo box.
			if (DataObject.State == ObjectState.New)
			{
				if (_controller.FastDownloadThreshold == 0)
				{
					_numericUpDownFastDownload.Value = SystemVariables.GetSystemVariableInt("IStarDriver", "ThresholdToUseFastDownload");
					_comboBoxFastDownloadPriority.SelectedValue = FastDownloadPriorityType.Low;
				}
				else
				{
					_comboBoxFastDownloadPriority.SelectedValue = _controller.FastDownloadPriority;
				}
			}
        }

        /// <summary>
        /// Allows subclasses to set up their own specific event handlers - UI Events, etc.
        /// </summary>
        private void SetUpEventHandlers()
        {
            // Template editors skip this method, so these handlers are attached only for real
            // controllers.
            _enabledCheckBox.CheckedChanged += IStarEditControl_EnabledCheckedChanged;
            // The subclass hook for tab changes is attached here.
            _tabControl.SelectedIndexChanged += _tabControl_SelectedIndexChanged;
            // Groups are loaded each time their tab is entered.
            _groupsTabPage.Enter += GroupsPage_Enter;
        }


        /// <summary>
        /// Enables toolstrip query button when the form is shown.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParentForm_Shown(object sender, EventArgs e)
        {
            // Only new controllers whose operator holds the new-object right get the first button
            // of the host's "editorToolBar" enabled.
            if (DataObject.State == ObjectState.New && ClientComponentsManager.TheCurrentOperator.CanDo(typeof(IStarClientComponent).ToString(), "LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor", DataObject.ObjectKey))
            {
                ((ToolStripButton)((ToolStrip)this.ParentForm.Controls["editorToolBar"]).Items[0]).Enabled = true;
            }
        }

		/// <summary>
		/// Set the Current Cell for DataGridView inside the panel inside the page which is entered by the user 
		/// </summary>
		/// <param name="sender">the tabpage </param>
		/// <param name="e"></param>
		protected void DataGridViewPage_Enter(object sender, EventArgs e)
		{
			// Gives each grid in the entered tab page's group boxes a current cell, so keyboard
			// input works at once. Grids nested deeper than a group box are not searched.
			var tabPage = sender as TabPage;
			if (tabPage != null)
			{
				foreach (Control control in tabPage.Controls)
				{
					var groupBox = control as GroupBox;
					if (groupBox != null)
					{
						foreach (Control childControl in groupBox.Controls)
						{
							var dataGridView = childControl as DataGridView;
							// Empty grids are skipped, because row 0 would not exist.
							if (dataGridView != null && dataGridView.Rows.Count > 0)
							{
								// The first cell of the first row becomes current.
								dataGridView.CurrentCell = dataGridView.Rows[0].Cells[0];
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// To allow access control board, inputs, outputs and readers, when model type is ACMNXT12
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void DataGridViewBoards_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
            // Like DataGridView_CellContentClick, but aimed at board grids. It also handles clicks
            // on the configured column to keep the IPACM slot pairs in step.
            if (e.ColumnIndex == EDIT_COLUMN_INDEX)
            {
                if (e.RowIndex >= 0)
                {
                    var dgv = sender as DataGridView;
                    DataGridViewRow row = dgv.Rows[e.RowIndex];
                    if (row.Tag != null)
                    {
                        var dobj = row.Tag as IDataServiceObject;
                        if (dobj != null)
                        {
                            // Objects marked for deletion open no editor.
                            if (dobj.MarkForDeletion)
                            {
                                return;
                            }

                            // The component is found from the object type and the edit right is
                            // checked, as in the other click handler.
                            IClientComponent component = ClientComponentsManager.GetComponent(dobj.GetType());
                            if (component != null)
                            {
                                if (ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", dobj.ObjectKey))
                                {
                                    // New inputs and outputs are linked to both the controller and
                                    // the main board before their editor opens.
                                    if (dobj.State == ObjectState.New)
                                    {
                                        if (dobj is iStarInput)
                                        {
                                            var iField = dobj as iStarInput;
                                            iField.Controller = _controller;
                                            iField.Board = _mainBoard;

                                            // On ACMAxiom controllers the input's Owner is also
                                            // set to the controller.
                                            if (_controller.ControllerType == ControllerTypes.ACMAxiom)
                                            {
                                                iField.Owner = _controller;
                                            }
                                            // Negative slot indexes mark the built-in inputs. For
                                            // example, slot -2 becomes PowerFail. Slots -4 and -5,
                                            // and every non-negative slot, stay ordinary inputs.
                                            switch (iField.SlotIndex)
                                            {
                                                case -1:
                                                    iField.InputType = InputTypes.ControllerTamper;
                                                    break;
                                                case -2:
                                                    iField.InputType = InputTypes.PowerFail;
                                                    break;
                                                case -3:
                                                    iField.InputType = InputTypes.ControllerBatteryLow;
                                                    break;
                                                case -6:
                                                    iField.InputType = InputTypes.FAISupervisionState;
                                                    break;
                                                case -7:
                                                    iField.InputType = InputTypes.FAIRelayControl;
                                                    break;
                                                case -8:
                                                    iField.InputType = InputTypes.FAIKeySupervision;
                                                    break;
                                                case -9:
                                                    iField.InputType = InputTypes.OnboardBatteryLow;
                                                    break;
                                                // Any slot not listed above is an ordinary input.
                                                default:
                                                    iField.InputType = InputTypes.iSTARInput;
                                                    break;
                                            }
                                        }
                                        else if (dobj is Output)
                                        {
                                            // New outputs are always given the relay type.
                                            var iField = dobj as Output;
                                            iField.Controller = _controller;
                                            iField.Board = _mainBoard;
                                            iField.OutputType = OutputTypes.Relay;
                                        }
                                        else if (dobj is iStarBoard)
                                        {
                                            // New boards need no linking in this handler.
                                            var board = dobj as iStarBoard;
                                        }
                                    }
                                    // Edited modally without saving on close, like the other grid
                                    // editor.
                                    component.DataObjects.Add(dobj);
                                    ExecutorEventArgs editArgs = new ExecutorEventArgs();
                                    editArgs.ModelessForm = false;
                                    editArgs.SaveObjectOnClose = false;
                                    object result = component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", editArgs);
                                    // A null result counts like a cancel, and the new children are
                                    // removed.
                                    if (result != null && (DialogResult)result == DialogResult.OK)
                                    {
                                        row.Cells[(int)SelectionColumnGridColType.Text].Value = dobj.Property["Name"].ToString();
                                    }
                                    else
                                    {
                                        DoCancel(dobj);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (e.ColumnIndex == CONFIGURED_COLUMN_INDEX)
            {
                // Clicking a configured checkbox on one of the two IPACM grids enables or disables
                // the same row on the other grid, so each slot can be configured on one grid only.
                if (e.RowIndex >= 0)
                {
                    var dgv = sender as DataGridView;
                    var row = dgv.Rows[e.RowIndex];
                    // EditedFormattedValue is the checkbox state after the pending click. Checking
                    // row 3 here therefore disables row 3 in the other grid, and unchecking it
                    // enables that row again.
                    if (dgv.Name.Equals("dataGridViewIPACMs") && !row.ReadOnly)
                    {
                        // Read-only rows on the clicked grid do not change the other grid.
                        disableSlot("dataGridViewIPACM2s", e.RowIndex, !(bool)row.Cells[2].EditedFormattedValue);

                    }
                    else
                        if (dgv.Name.Equals("dataGridViewIPACM2s") && !row.ReadOnly)
                        {
                            // The mirror case: checking a row in the IPACM2 grid disables that row
                            // in the IPACM grid.
                            disableSlot("dataGridViewIPACMs", e.RowIndex, !(bool)row.Cells[2].EditedFormattedValue);
                        }
                }
            }
		}

		protected void disableSlot(string gridName, int rowNum, bool bEnable)
		{
			// Searches each tab page's controls and their children for a grid with the given name,
			// which covers grids inside a group box or panel.
			foreach (TabPage tabPage in _tabControl.TabPages)
			{
				foreach (Control tabPageControl in tabPage.Controls)
				{
					foreach (Control boardControl in tabPageControl.Controls)
					{
						// Names are matched exactly and case-sensitively.
						if (boardControl is DataGridView && boardControl.Name.Equals(gridName))
						{
							DataGridView dgv = boardControl as DataGridView;
							DataGridViewRow dgvr = dgv.Rows[rowNum];
							// Row eligibility is set through the shared hardware grid helper. Only
							// the first grid found changes, and if no grid has the name nothing
							// happens.
							HardwareGridUtilities.SetGridRowEligibilty(dgvr, bEnable);
							return;
						}
					}
				}
			}

		}
		/// <summary>
		/// Handle Controller name changed events.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void IStarControllerNameChanged(object sender, EventArgs e)
		{
		    // Templates get no board or row names from the controller name.
		    if (_controller.Template)
		    {
		        return;
		    }

            string newName = _nameTextBox.Text;
			// Validated can fire more than once for one edit. The comparison with the last name
			// seen means only a real change renames anything.
			if (_oldControllerName != newName)
			{
				// Validate is fired twice for the controller - update all of the subobjects only if
				// the name changed.
				if (!string.IsNullOrEmpty(_oldControllerName) && _mainBoard != null)
				{
					// Every occurrence of the old name in each board name is replaced. For
					// example, "GCMain-North" becomes "GCMain-South" when the name changes from
					// North to South.
					_mainBoard.Name = _mainBoard.Name.Replace(_oldControllerName, newName);
					
					if (_comBoard1 != null)
					   _comBoard1.Name = _comBoard1.Name.Replace(_oldControllerName, newName);
					
					if (_comBoard2 != null) _comBoard2.Name = _comBoard2.Name.Replace(_oldControllerName, newName);
					if (_comBoard3 != null) _comBoard3.Name = _comBoard3.Name.Replace(_oldControllerName, newName);
				}

                // The controller and the snapshot get the new name before the grids are rebuilt,
                // so the next validation finds no change.
                _controller.Name = newName;
                _oldControllerName = newName;
                // The grids are sorted into two lists. Each grid appears at most once.
                IList<DataGridView> updateNameDataGrids = new List<DataGridView>();
                IList<DataGridView> updateHubNameDataGrids = new List<DataGridView>();
                // Update controller installation display name fields.
                foreach (TabPage tabPage in _tabControl.TabPages)
                {
                    foreach (Control tabPageControl in tabPage.Controls)
                    {
                        foreach (Control boardControl in tabPageControl.Controls)
                        {
                            if (boardControl is DataGridView)
                            {
                                // On EdgeACM and MiniACM controllers, grids outside tab pages
                                // whose names contain COM1 or COM2 get the plain name reset. All
                                // other grids get the hub name reset.
                                if (_controller.ControllerType == ControllerTypes.EdgeACM || (int)_controller.ControllerType == (int)ControllerTypes.MiniACM)
                                {
                                    if (!tabPage.Name.Contains("COM1") && !tabPage.Name.Contains("COM2"))
                                    {
                                        if (updateNameDataGrids.Contains(boardControl as DataGridView))
                                        {
                                            continue;
                                        }
                                        updateNameDataGrids.Add(boardControl as DataGridView);
                                        continue;
                                    }
                                }
                                // Each grid that is not sorted above goes through the hub name
                                // helper.
                                if (!updateHubNameDataGrids.Contains(boardControl as DataGridView))
                                {
                                    updateHubNameDataGrids.Add(boardControl as DataGridView);
                                }
                            }
                        }
                    }
                }
                // Each list is processed only when it has grids.
                if (updateNameDataGrids.Count > 0)
                {
                    ResetNameColumn(updateNameDataGrids, newName);
                }
                if (updateHubNameDataGrids.Count > 0)
                {
                    ResetHubNameColumn(updateHubNameDataGrids, newName);
                }

			}
		}



        /// <summary>
        /// Makes sure groups are initialized
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GroupsPage_Enter(object sender, EventArgs e)
        {
            // Only objects whose class type is exactly iStarController load groups here, so
            // subclass controller types do not.
            if (_groupBoxGroups != null && _controller.ClassType == typeof(iStarController))
            {
                // The groups page is filled for this controller's ID, with Controller as the base
                // type and iStarController as the concrete type.
                LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities.GroupsPage.InitializeGroups(_controller.ObjectID, _groupBoxGroups, typeof(Controller).FullName, typeof(iStarController).FullName);
            }
        }

        /// <summary>
        /// Sets the readerMessages object to be valid to save.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void SelectionControlReaderMessages_AcceptHandler(object sender, EventArgs e)
		{
			// Accepting a selection clears any earlier error on the selector.
			_selectionControlReaderMessages.FormErrorProvider.SetError(_selectionControlReaderMessages, string.Empty);
			// The first value of the selected ObjectKey is the message set ID; this cast expects
			// it to be an int.
			_controller.RMLCDMessageSetID = (int)(((ObjectKey)_selectionControlReaderMessages.Value).Values)[0];
		}

		/// <summary>
		/// Allow iSTAR subclasses to override UseDHCP behavior.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        protected virtual void cbUseDHCP_CheckedChanged(object sender, EventArgs e)
        {
            // Turning DHCP on disables the static IP field and clears its text. ValidateIPAddress
            // then also clears the controller's IP at save time.
            if (_cbUseDHCP.Checked)
            {
                _textIPAddress.Enabled = false;
                _labelIPAddress.Enabled = false;
                // The cleared text flows to IPAddress through its data binding.
                _textIPAddress.Text = string.Empty;
            }
            else
            {
                _textIPAddress.Enabled = true;
                _labelIPAddress.Enabled = true;
            }
        }

		private void checkBoxDownloadCardWOClearance_CheckedChanged(object sender, EventArgs e)
		{
			// The warning appears only when the user checks the box after the General page is set
			// up. Unchecking it shows nothing.
			if (_initializedGeneralPage && checkBoxDownloadCardWOClearance.Checked)
			{
				MessageBox.Show(Properties.Resources.ConditionalAccessDownloadLimit, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);    
			}

		}

		/// <summary>
		/// Fills the custom field page with editors for the controller's fields
		/// </summary>
		private void InitializeUdfField()
		{
			// The enum value cache is set up before the editors that read it are built.
			UdfEnumValueCache.InitializeCache();
			// One editor is created per custom field of iStarController and bound through the same
			// binding source as the other fields.
			UdfFieldDefEditControl.PopulateControlTable(tableUdfEditors, typeof(iStarController), _IStarBindingSource, this, null);
		}

		/// <summary>
		/// Initialize the editor's trigger page
		/// </summary>
		private void InitializeTriggerPage()
		{
			Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ISTARController.InitializeTriggerPage");

			// The action control fills the trigger group box and lists every action type, with
			// property value columns.
			_triggerActionControl = new ActionControl();
            _triggerActionControl.Dock = DockStyle.Fill;
			_triggerActionControl.ActionFilterType = ActionFilterTypes.AllActions;
            _triggerActionControl.EnablePropertyValueColumns = true;
            _triggerActionControl.Resettable = false;

            _groupBoxTriggers.Controls.Add(_triggerActionControl);

			// OnlineStatus can always be used as a trigger. The other properties depend on the
			// controller type.
			_triggerPropertyList = new List<string>();
            _triggerPropertyList.Add("OnlineStatus");
			// Only AccessEcon controllers offer the reader security key status.
			if (_controller.ControllerType == ControllerTypes.AccessEcon) 
			{
				_triggerPropertyList.Add("ReaderSecurityKeyStatus");
			}
            // Every type except EdgeEVO, IPGC and GCM offers the PoE board property.
            if (_controller.ControllerType != ControllerTypes.EdgeEVO && _controller.ControllerType != ControllerTypes.IPGC && _controller.ControllerType != ControllerTypes.GCM)
            { 
                _triggerPropertyList.Add("PoEBoardInstalled");
            }

	        // The IPACM latency alarm is offered only when iStarUltraIPACMBoard is supported in
	        // this version and the controller is an EdgeACM or MiniACM.
	        if (DataUtilities.IsSupportedInVersion(typeof(iStarUltraIPACMBoard)))
	        {
                if ( 
                (_controller.ControllerType == ControllerTypes.EdgeACM ||
                _controller.ControllerType == ControllerTypes.MiniACM)
                )
		        {
		            _triggerPropertyList.Add("IPACMLatencyAlarm");
		        }
	        }
            

            // This hands over the list object itself.
            _triggerActionControl.ValidProperties = _triggerPropertyList;

			string whereClause;
			// New controllers have no ID yet, so they may activate only events that belong to no
			// controller. Saved controllers may also activate their own events, with their
			// ObjectID written into the clause.
			if (_controller.State == ObjectState.New)
			{
				whereClause = "Template = 0 AND (ControllerID = 0 OR ControllerID IS NULL)";

			}
			else
			{
				whereClause = string.Format("Template = 0 AND (ControllerID = {0} OR ControllerID IS NULL OR ControllerID = 0)", _controller.ObjectID);

			}

            // Restricts the ActivateEvent action to events that match the clause.
            _triggerActionControl.AddActionConstraint(typeof(ActivateEvent), true, whereClause, new object[] { }, false);
			// These two handlers rebuild the constraint as the selected property or row changes,
			// and Dispose detaches them.
			_triggerActionControl.SelectedPropertyChanged += _triggerActionControl_SelectedPropertyChanged;
            _triggerActionControl.ActiveRow += _triggerActionControl_ActiveRow;

		}

		void _triggerActionControl_SelectedPropertyChanged(object sender, ActionControlEventArgs e)
		{
            // An OnlineStatus trigger may activate only events that belong to no controller, for
            // saved controllers too. Every other property uses the same clause as
            // InitializeTriggerPage.
            if (e.PropertyName.Equals("OnlineStatus"))
            {
                // The old constraint is removed before the new one is added, so only one applies.
                _triggerActionControl.RemoveActionConstraint(typeof(ActivateEvent));
                string whereClause = "Template = 0 AND (ControllerID = 0 OR ControllerID IS NULL)";
                _triggerActionControl.AddActionConstraint(typeof(ActivateEvent), true, whereClause, new object[] { }, false);
            }
            else
            {
                // Same New and saved split as in InitializeTriggerPage.
                string whereClause;
                if (_controller.State == ObjectState.New)
                {
                    whereClause = "Template = 0 AND (ControllerID = 0 OR ControllerID IS NULL)";
                }
                else
                {
                    whereClause = string.Format("Template = 0 AND (ControllerID = {0} OR ControllerID IS NULL OR ControllerID = 0)", _controller.ObjectID);

                }
                _triggerActionControl.RemoveActionConstraint(typeof(ActivateEvent));
                _triggerActionControl.AddActionConstraint(typeof(ActivateEvent), true, whereClause, new object[] { }, false);
            }
            
		}

		void _triggerActionControl_ActiveRow(object sender, ActionControlEventArgs e)
		{
            // Only ActivateEvent rows change the constraint. Selecting such a row applies the same
            // rule as a property change.
            if (e.ActionType == typeof(LanneDex.CrossFire.Client.Actions.ActivateEvent))
            {
                // OnlineStatus rows get the clause for events that belong to no controller.
                if (e.PropertyName.Equals("OnlineStatus"))
                {
                    _triggerActionControl.RemoveActionConstraint(typeof(ActivateEvent));
                    string whereClause = "Template = 0 AND (ControllerID = 0 OR ControllerID IS NULL)";
                    _triggerActionControl.AddActionConstraint(typeof(ActivateEvent), true, whereClause, new object[] { }, false);
                }
                else
                {
                    // Other properties include this controller's events when it has been saved.
                    string whereClause;
                    if (_controller.State == ObjectState.New)
                    {
                        whereClause = "Template = 0 AND (ControllerID = 0 OR ControllerID IS NULL)";
                    }
                    else
                    {
                        whereClause = string.Format("Template = 0 AND (ControllerID = {0} OR ControllerID IS NULL OR ControllerID = 0)", _controller.ObjectID);

                    }
                    _triggerActionControl.RemoveActionConstraint(typeof(ActivateEvent));
                    _triggerActionControl.AddActionConstraint(typeof(ActivateEvent), true, whereClause, new object[] { }, false);
                }
            }
		}

		protected void HideReaderMessages()
		{
            // Hides the reader message selector and its label and moves the time zone selector and
            // label into their places, so no gap is left.
            _selectionControlReaderMessages.Visible = false;
		    _lblRMLCDMsg.Visible = false;

		    // The positions are read from the now-hidden controls, which keep their Location.
		    _selectionTimeZone.Location = new Point(_selectionControlReaderMessages.Location.X, _selectionControlReaderMessages.Location.Y);
		    _labelTimeZone.Location = new Point(_lblRMLCDMsg.Location.X, _lblRMLCDMsg.Location.Y);
			// The Ethernet group also gets the onboard adapter title.
			_groupBoxOnboardEthernet1.Text = Properties.Resources.GroupBoxOnboardEthernetAdapterText;
		}

		/// <summary>
		/// Validate that if the object has been renamed, the action items are also updated on save.
		/// </summary>
		/// <returns></returns>
		private bool ValidateEventActionTimeZones(SaveObjectEventArgs args)
		{
			try
			{
				// Walks the action items of this controller's events and asks about the first one
				// whose target's time zone differs from the event's.
				IDataServiceCollection dataCollection = GetEventActionItems(_controller.ObjectID);
				foreach (IDataServiceObject obj in dataCollection)
				{
					if (obj != null && obj is ActionItem)
					{
						IActionItem actionItem = obj as IActionItem;
						// The event is created from the action item's source ID so its time zone
						// can be compared with the target.
						XFEvent xfevent = new XFEvent(actionItem.SourceID);

					    if (actionItem.TargetType != null)
					    {
					        // Items without a target type are skipped.
					        if (xfevent.IsTimeZoneMismatch(actionItem.TargetType, actionItem.TargetID))
					        {

					            // The first mismatch decides the result. Cancel fails the check;
					            // OK passes it without looking at the rest.
					            if (MessageBox.Show(Properties.Resources.PanelEventMismatchWarning, Properties.Resources.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
					            {
					                return false;
					            }
					            // After OK no more items are checked.
					            return true;
					        }
					    }
					}
				}

			}
			catch (Exception)
			{
				
			}

			// No mismatch, or any exception, including a null collection, counts as passing.
			return true;
		}

		/// <summary>
		/// Get the collection of event action items
		/// </summary>
		/// <param name="iContID"></param>
		/// <returns></returns>
		private IDataServiceCollection GetEventActionItems(int iContID)
		{
			IDataServiceCollection retArr = null;

			// Builds a query joining each event to its action items, where the event's ObjectID
			// matches the item's SourceID.
			var coll = new ComplexCollectionCriteria();
			// Event sources only, for the given controller. Targets that are events, areas or
			// intrusion zones are left out.
			coll.CollectionCriteria.WhereClause =
				string.Format(
					"{0}.ControllerID = ? and {1}.SourceType = ? and {1}.TargetType <> ? and {1}.TargetType <> ? and {1}.TargetType <> ? ",
					typeof(XFEvent).FullName, typeof(ActionItem).FullName);

			// The argument order matches the placeholders: controller ID, source type, then the
			// three excluded target types.
			coll.CollectionCriteria.Arguments = new object[] { iContID, typeof(XFEvent).FullName, typeof(XFEvent).FullName,
                                                                typeof(Area).FullName, typeof(IntrusionZone).FullName};
			// Only the TargetType and TargetID properties of action items are fetched.
			coll.Types = new String[] { typeof(ActionItem).FullName };
			coll.Properties = new String[][] { new string[] { "TargetType", "TargetID" } };
			coll.PrimaryType = typeof(XFEvent).FullName;
			// The mapping ties event ObjectID to action item SourceID.
			coll.Mappings = new DataServiceCollectionMapping[] { new DataServiceCollectionMapping(typeof(XFEvent), typeof(ActionItem), new string[] { "ObjectID" }, new string[] { "SourceID" }) };

			// The result is a set of collections, one per requested type, so index 0 holds the
			// action items. A null result gives null.
			var collection = ClientServerConnection.Instance.FindComplexCollection(coll, null, null) as ComplexDataServiceCollection;
			if (collection != null)
			{
				retArr = collection[0];
			}

			return retArr;
		}

		/// <summary>
		/// Checking all of the action items to determine validity of time zone mismatches.
		/// </summary>
		/// <returns></returns>
		private bool ValidateActionItemTimeZones()
		{
			// Asks the user only when the time zone changed since load and a mismatched action
			// exists. Cancel fails the save.
			if (_oldTimeZone != _controller.TimeZone && getMismatchedTimeZoneActions())
			{
				// OK lets the save go on despite the mismatch.
				if (MessageBox.Show(Properties.Resources.TimeZoneMismatchWarning, Properties.Resources.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Returns whether there are any mismatched time zone action items, rather than a full collection.
		/// </summary>
		/// <returns></returns>
		private bool getMismatchedTimeZoneActions()
		{
			bool retBool = false;

			// The query is built from the controller's class type and ObjectID, which picks out
			// its rows in ControllerActionView.
			string whereClause = "ControllerClassType = ? and ControllerObjectID = ?";

			object[] args = new object[] { _controller.ClassType.FullName, 
											_controller.ObjectID
                                            };

			// Each view row has an action item time zone to compare with the controller's.
			IDataServiceCollection viewCollection = ClientServerConnection.Instance.FindCollection(typeof(ControllerActionView), whereClause, args) as IDataServiceCollection;

			if (viewCollection != null)
			{
				foreach (ControllerActionView view in viewCollection)
				{
					// Empty time zones on either side are treated as the host time zone before
					// comparing, so two empty values match. The first difference stops the search.
					if (Utility.ConvertNulltoHostTimeZone(view.AITimeZoneID) != Utility.ConvertNulltoHostTimeZone(_controller.TimeZone))
					{
						retBool = true;
						break;
					}
				}
			}

            viewCollection.Dispose();

			return retBool;
		}

		/// <summary>
		/// Checks if a MAC address is in the correct format, and blanks it out if the controller is disabled.
		/// </summary>
		/// <returns></returns>
		protected bool ValidateMACAddress()
		{
			// Clears any earlier MAC error before checking again.
			_textBoxMacAddress.FormErrorProvider.SetError(_textBoxMacAddress, null);
			
			// Blank MAC addresses are fine on disabled controllers.
			if (!_enabledCheckBox.Checked)
			{
				// Disabled controllers skip the check, so a blank MAC is fine for them.
				return true;
			}
			
			// Dashes, colons and spaces are stripped before checking. For example,
			// "12-34-56-78-9A-BC" becomes "123456789ABC".
			string macAddress = _textBoxMacAddress.Text;
			macAddress = macAddress.Replace("-", "");
			macAddress = macAddress.Replace(":", "");
			macAddress = macAddress.Replace(" ", "");

			// Exactly 12 characters must remain, which is 6 bytes in hex.
			if (macAddress.Length != 12)
			{
				return false;
			}

			// The pattern puts BaseMacAddress at the start and accepts only hex digits after it,
			// in any case.
			string checkRegEx = string.Format("^{0}[A-F0-9]+$", BaseMacAddress);

			if (System.Text.RegularExpressions.Regex.IsMatch(macAddress, checkRegEx, System.Text.RegularExpressions.RegexOptions.IgnoreCase))
			{
				// On success the stripped form replaces the user's text, so it is saved without
				// separators.
				_textBoxMacAddress.Text = macAddress;
				return true;
			}

			return false;
		}

		protected void ShowMACAddressError()
		{
			if (_tabControl.SelectedIndex != (int)TabPageIndex.General)
			{
				_tabControl.SelectedIndex = (int)TabPageIndex.General;
			}
			// Shows the format error on the General tab.
			ICrossfireUserControl userControl = _textBoxMacAddress;
			if (userControl != null)
			{
				// Unchecking Enabled lets the enabled handler unlock the MAC field for correction.
				// Validation also skips disabled controllers.
				_enabledCheckBox.Checked = false;
				userControl.FormErrorProvider.SetError(userControl as Control, BadMacAddressErrorString);
			}
		}

		private bool ValidateMACAddressUnique()
		{

			// Disabled controllers may share a MAC address.
			if (_enabledCheckBox.Checked == false)
			{
				return true;
			}

			// Stripped the same way as ValidateMACAddress, so that stored and typed values compare
			// alike.
			string macAddress = _textBoxMacAddress.Text;
			macAddress = macAddress.Replace("-", "");
			macAddress = macAddress.Replace(":", "");
			macAddress = macAddress.Replace(" ", "");

				// Searches for enabled controllers other than this one with the same MAC.
				const string whereClause = "MACAddress = ? and ObjectID != ? and Enabled = ?";
				var objectId = _controller.ObjectID;
				object[] args = { macAddress, objectId, true };
				var dataCollection =
					ClientServerConnection.Instance.FindCollection(typeof(iStarController), whereClause, args) as
					IDataServiceCollection;
			
			// Any match fails the check.
			if (dataCollection != null && dataCollection.Count > 0)
			{
				return false;
			}

			// The stripped form is written back when the MAC is unique.
			_textBoxMacAddress.Text = macAddress;
            return true;
		}

		private void ShowMACAddressUniqueError()
		{
			if (_tabControl.SelectedIndex != (int)TabPageIndex.General)
			{
				_tabControl.SelectedIndex = (int)TabPageIndex.General;
			}
			ICrossfireUserControl userControl = _textBoxMacAddress; 
			if (userControl != null)
			{
				// As with the format error, the controller is unchecked as enabled so the MAC can
				// be edited, and then the duplicate error is shown.
				_enabledCheckBox.Checked = false;
				userControl.FormErrorProvider.SetError(userControl as Control, Properties.Resources.MACAddressNotUnique);
			}
		}

		/// <summary>
		/// Checks if the entered IP Address is valid, and clears it if we are running DHCP. 
		/// </summary>
		/// <returns></returns>
		protected virtual bool ValidateIPAddress()
		{
			// Static addresses are checked only for enabled controllers; disabled ones pass
			// whatever they contain.
			if (!_cbUseDHCP.Checked)
			{
				if (_enabledCheckBox.Checked)
				{
				    _textIPAddress.Text = _textIPAddress.Text.Replace(" ", "");
					// The checks run in order: the address must be present, well formed and unused
					// by other controllers. Each failure shows its own message and stops the save.
					if (string.IsNullOrEmpty(_textIPAddress.Text))
					{
						SetIPError(_textIPAddress, Properties.Resources.EmptyIPAddress);
						return false;
					}
					// The format is checked by the shared Validation helper.
					if (!Validation.VerifyIPAddress(_textIPAddress.Text))
					{
						SetIPError(_textIPAddress, Properties.Resources.WrongIPAddress);
						return false;
					}
					// The uniqueness check leaves out this controller's own ObjectID.
					if (!Validation.VerifyIPAddressUnique(_textIPAddress.Text, _controller.ObjectID))
					{
						SetIPError(_textIPAddress, Properties.Resources.DuplicateIPAddress);
						return false;
					}
					// A valid address clears any earlier error.
					_textIPAddress.FormErrorProvider.SetError(_textIPAddress, null);
				}

				return true;
			}

            // With DHCP on, the controller keeps no static address.
            _controller.IPAddress = string.Empty;
            return true;

		}

        /// <summary>
        /// Returns the ID of the controller with the primary or secondary communication.
        /// </summary>
        /// <param name="commType"></param>
        /// <returns></returns>
        private int GetPrimaryOrSecondaryControllerID(int commType)
        {
            // Only 1 (primary) and 2 (secondary) are valid; any other value gives -1.
            if (commType < 1 || commType > 2)
            {
                return -1;
            }
            CommMethod commMethod = null;
            // The communication method is looked up by cluster and order, where OrderQualifier 1
            // is primary and 2 is secondary.
            const string whereClause = "ClusterID = ? AND OrderQualifier = ?";
            // Controllers outside a cluster get -1 without a query.
            if (_iParentCluster != null)
            {
                commMethod = ClientServerConnection.Instance.FindObject(typeof(CommMethod),
                                                                                     whereClause, new object[] { _iParentCluster.ObjectID, commType },
                                                                                     false) as CommMethod;
            }
            // -1 also means no method was found for that order.
            if (commMethod != null)
            {
                return commMethod.ControllerID;
            }
            return -1;
        }

        /// <summary>
        /// Updates the editor when the controller's enabled state changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IStarEditControl_EnabledCheckedChanged(object sender, EventArgs e)
        {
            // The MAC field can be edited only while the controller is unchecked as enabled.
            _textBoxMacAddress.Enabled = !_enabledCheckBox.Checked;
            // New controllers stop after the MAC toggle.
            if (_controller.State == ObjectState.New)
            {
                return;
            }

            // Any earlier offline error on the checkbox is cleared first.
            if (ComponentErrorProvider != null)
            {
                ComponentErrorProvider.SetError(_enabledCheckBox, string.Empty);
            }

            // The warning applies only when a controller in an enabled cluster is being disabled.
            if (!_enabledCheckBox.Checked && _controller.ClusterID > 0 && _iParentCluster != null && _iParentCluster.Enabled)
            {
                // A controller that owns the cluster's primary or secondary link cannot go
                // offline, so the error is shown.
                if (_clusterPrimaryControllerID == _controller.ObjectID || _clusterSecondaryControllerID == _controller.ObjectID)
                {
                    // The conditional access setting is also locked in that case.
                    checkBoxDownloadCardWOClearance.Enabled = false;
                    if (ComponentErrorProvider != null)
                    {
                        ComponentErrorProvider.SetError(_enabledCheckBox, Properties.Resources.ControllerCannotBeOffline);
                    }
                }
            }
        }

        /// <summary>
        /// Removes and disposes the newly added child objects of an object whose edit was canceled.
        /// </summary>
        /// <param name="dataObject"></param>
        private static void DoCancel(IDataServiceObject dataObject)
        {
            // Walks the container backwards, so that removing an item does not shift the items
            // still to visit.
            for (int index = dataObject.Container.Count - 1; index >= 0; index--)
            {
                // Only new children are removed; children that were there before stay.
                if (dataObject.Container[index].State == ObjectState.New)
                {
                    IDataServiceObject child = dataObject.Container[index];
                    // Each child is taken out of the container before it is disposed.
                    dataObject.Container.RemoveAt(index);
                    child.Dispose();
                }
            }
        }

        /// <summary>
        /// Resets the name column of the main datagridview for each setup page
        /// </summary>
        /// <param name="dataGridView">DataGridView to reset the name column text for</param>
        /// <param name="strName">Name to use for resetting the name column</param>
        static private void ResetNameColumn(DataGridView dataGridView, string strName)
        {
            // Grids without a GridType are left alone.
            if (dataGridView.GridType == null)
            {
                return;
            }
        
            // iIndex is where the search for the name's '-' separator starts. It starts past the
            // type name when that name holds a hyphen itself. For example, "Aux-In" (length 6)
            // gives 6.
            string typeName = CoreUtilities.GetTranslatedNameFromType(dataGridView.GridType);
            int iIndex = typeName.IndexOf('-') > 0 ? typeName.Length : 0;
            // For Input grids the search starts at 0 when the new name does not contain the type
            // name. The three board types below always start at 0.
            if (dataGridView.GridType == typeof(Input))
            {
                if (strName.IndexOf(typeName) < 0)
                {
                    iIndex = 0;
                }
            }
            else if (dataGridView.GridType == typeof(iStarACMBoard))
            {
                iIndex = 0;
            }
            else if (dataGridView.GridType == typeof(iStarPIM485Board))
            {
                iIndex = 0;
            }
            else if (dataGridView.GridType == typeof(iStarAperioHubBoard))
            {
                iIndex = 0;
            }

			// Rebuilds the name of each row that has no bound object, keeping the part before the
			// first '-' found from iIndex.
			try
			{
				for (int i = 0; i < dataGridView.Rows.Count; ++i)
				{
					DataGridViewRow rowToRest = dataGridView.Rows[i];
					// Rows bound to an object (non-null Tag) keep their names, as do rows whose
					// name cell is empty.
					if (rowToRest.Tag == null && rowToRest.Cells[3].Value != null)
					{
						string editedText = rowToRest.Cells[3].Value.ToString();
						// With "Aux-In1-North" and iIndex 6, the cut keeps "Aux-In1". A name
						// without '-' from iIndex makes Substring throw, and the catch ends the
						// loop.
						editedText = editedText.Substring(0, editedText.IndexOf('-', iIndex));
						// The kept part and the new controller name are joined with the shared
						// child-name format.
						string combineTxt = string.Format(CultureInfo.InvariantCulture, Properties.Resources.IStarNamedChildNameFormat, editedText, strName);
						// Names up to DefaultLengthNameColumn characters are stored as they are.
						if (combineTxt.Length <= DefaultLengthNameColumn)
						{
							rowToRest.Cells[3].Value = combineTxt;
						}
						else
						{
							// Longer names are cut to their first 199 characters.
							rowToRest.Cells[3].Value = combineTxt.Substring(0, 199);
						}
					}
				}
			}
			catch (ArgumentOutOfRangeException)
			{
				
			}
        }

        /// <summary>
        /// Resets the name column of a collection of datagridviews
        /// </summary>
        /// <param name="dataGridViewCollection">Collection of datagridviews to reset the name column text for</param>
        /// <param name="strName">Name to use for resetting the name column</param>
        static private void ResetNameColumn(IList<DataGridView> dataGridViewCollection, string strName)
        {
            // Applies the plain reset to each grid in turn.
            foreach (DataGridView dgv in dataGridViewCollection)
            {
                ResetNameColumn(dgv, strName);
            }
        }

        /// <summary>
        /// The hub-style grids are reset through the shared hardware helper instead.
        /// </summary>
        static private void ResetHubNameColumn(IList<DataGridView> dataGridViewCollection, string strName)
        {
            foreach (DataGridView dgv in dataGridViewCollection)
            {
                // Each grid in the list is passed to the helper with the new name.
                HardwareGridUtilities.ResetHubNameColumn(dgv, strName);
            }
        }

        /// <summary>
        /// Unsubscribe any constrol events, then call base dispose.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The trigger handlers are detached first, since the action control exists only when
            // InitializeTriggerPage ran.
            if (_triggerActionControl != null)
            {
                _triggerActionControl.SelectedPropertyChanged -= _triggerActionControl_SelectedPropertyChanged;
                _triggerActionControl.ActiveRow -= _triggerActionControl_ActiveRow;
            }

            // Only on an explicit dispose does the container release the binding source, error
            // provider and tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal releases the child controls.
            base.Dispose(disposing);
        }

	}
}
