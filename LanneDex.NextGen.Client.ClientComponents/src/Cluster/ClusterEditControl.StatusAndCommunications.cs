/*
 * Fills the cluster editor's status and communications tabs and holds the keypad-command and input
 * checks used around them. InitializeClusterStatus queries the cluster's non-template controllers
 * and builds one grid row per controller, showing its addresses, its role and translated status
 * strings. It then shows the first controller's memory figures in the detail list.
 * InitializeCommunicationsTab builds a "None" placeholder controller and fills the primary choices
 * from listViewControllers, so InitializeControllerListView must run first. It then resolves the
 * primary and secondary controllers from _commMethod1 and _commMethod2, resolving the primary
 * before the secondary, because the secondary choices depend on _primaryController.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Runtime.Versioning;
using System.Windows.Forms;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using CommonUtilities = LanneDex.CrossFire.Common.Core.CoreUtilities;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster
{
	public partial class ClusterEditControl : UserControl, IClientComponentControlBuilder,IClientComponentControlEvents, ISupportedCommonTabs
	{
        /// <summary>
        /// Rebuilds the grid from the server on each call; clearing first keeps a refresh from
        /// stacking duplicate rows, and the cluster-level list is refreshed before the query.
        /// </summary>
        private void InitializeClusterStatus()
		{
			dataGridViewControllersStatus.Rows.Clear();

			PopulateClusterStatus();

			//sql piece will not return template records because of Template = 0
			const string filter = "Template = 0 AND ClusterID = ?";
			var paramsArray = new object[] { _cluster.ObjectID };
			// The "?" in the filter is bound to the cluster's ObjectID. If the result is not an
			// IDataServiceCollection, the method returns with an empty grid, but the cluster
			// status list has already been filled.
			var controllers = ClientServerConnection.Instance.FindCollection(typeof(iStarController), filter, paramsArray) as IDataServiceCollection;

			if(controllers == null)
				return;
			controllers.LoadContainerOnEnumeration = false;
			foreach (iStarController istarController in controllers)
			{
				// Tag keeps the controller so the first row can be handed to
				// PopulateControllerDetail. Cells are set by position: 0 cluster, 1 controller, 2
				// first address, 3 second address, 4 role, 5 to 7 path, state and connection, 8
				// boards, 9 panel state, 10 firmware, 11 board type.
				var dataRow = new DataGridViewRow {Tag = istarController};
				dataRow.CreateCells(dataGridViewControllersStatus);

				dataRow.Cells[0].Value = _cluster.Name;
				dataRow.Cells[1].Value = istarController.Name;

                // With DHCP the configured address is not shown; the address the controller
                // reports in its status is used instead.
                if (istarController.UseDHCP)
                {
                    dataRow.Cells[2].Value = istarController.IPAddress1Status;
                }
                else
                {
                    dataRow.Cells[2].Value = istarController.IPAddress;
                }

				// An iStarUltra's second address comes from its second network settings, while
				// other types use the PCMCIA card's address; in both cases DHCP falls back to the
				// reported IPAddress2Status.
				if(istarController.ControllerType == ControllerTypes.iStarUltra)
				{
                        if (istarController.UseDHCP2)
                        {
                            dataRow.Cells[3].Value = istarController.IPAddress2Status;
                        }
                        else
                        {
                            dataRow.Cells[3].Value = istarController.IPAddress2;
                        }
				}
				else
				{
                        if (istarController.PCMCIAUseDHCP)
                        {
                            dataRow.Cells[3].Value = istarController.IPAddress2Status;
                        }
                        else
                        {
                            dataRow.Cells[3].Value = istarController.PCMCIAIPAddress;
                        }
				}

                // Both the second-address and the PCMCIA branch can leave this cell empty, so fall
                // back to the reported second-address status. A null from the chosen property
                // counts as empty.
                if (dataRow.Cells[3].Value == null || string.IsNullOrEmpty(dataRow.Cells[3].Value.ToString()))
                {
                    dataRow.Cells[3].Value = istarController.IPAddress2Status;
                }

				// The role comes from comparing the controller's ObjectID with each comm method's
				// ControllerID, primary first, so a controller matching both is shown as Master.
				// Example: method 1 has ControllerID 12 and method 2 has 15, so 12 is Master, 15
				// is the alternate master and any other ID is Member. Both comm methods must be
				// set before this runs.
				if(istarController.ObjectID == _commMethod1.ControllerID)
				{
					dataRow.Cells[4].Value = Resources.Master;
				}
				else if(istarController.ObjectID == _commMethod2.ControllerID)
				{
					dataRow.Cells[4].Value = Resources.iSTARAltMasterController;
				}
				else
				{
					dataRow.Cells[4].Value = Resources.Member;
				}
				// The resource key is the enum type name, an underscore and the status value's
				// name, for example "iStarCommPath_<value>", looked up among iStarController's
				// translations; cells 6, 7, 9 and 11 use the same scheme.
				var resourceNameCommunicationsPath =
					typeof(iStarCommPath).Name + "_" + istarController.CommunicationsPathStatus.ToString();
				dataRow.Cells[5].Value = CommonUtilities.GetTranslatedStringFromResourceId(typeof(iStarController),
																						   resourceNameCommunicationsPath);
				var resourceNameCommunicationState = typeof(iStarCommState).Name + "_" +
					istarController.CommunicationStateStatus.ToString();
				dataRow.Cells[6].Value = CommonUtilities.GetTranslatedStringFromResourceId(typeof(iStarController),
																						   resourceNameCommunicationState);
				var resourceNameConnectionPath = typeof(iStarConnType).Name + "_" +
					istarController.ConnectionPathStatus.ToString();
				dataRow.Cells[7].Value = CommonUtilities.GetTranslatedStringFromResourceId(typeof(iStarController),
																						   resourceNameConnectionPath);
				// The board count is formatted as a plain decimal, so 3 boards show as "Boards:3".
				dataRow.Cells[8].Value = string.Format(CultureInfo.CurrentCulture,"Boards:{0:D}", istarController.NumberOfACMStatus);
				var resourceNamePanelState = typeof(PanelState).Name + "_" + istarController.PanelStateStatus.ToString();
				dataRow.Cells[9].Value = CommonUtilities.GetTranslatedStringFromResourceId(typeof(iStarController),
																						   resourceNamePanelState);
				dataRow.Cells[10].Value = istarController.FirmwareVersionStatus.ToString();
				var resourceNameTypesUsed = typeof(iStarTypes).Name + "_" + istarController.ActualBoardTypeStatus.ToString();
				dataRow.Cells[11].Value = CommonUtilities.GetTranslatedStringFromResourceId(typeof(iStarController),
																							resourceNameTypesUsed);

				dataGridViewControllersStatus.Rows.Add(dataRow);
			}

			// Selecting the first row also fills its detail list. When no rows were added, the
			// detail list is not touched by this method.
			if (dataGridViewControllersStatus.Rows.Count > 0)
			{
				dataGridViewControllersStatus.Rows[0].Selected = true;
				this.PopulateControllerDetail(dataGridViewControllersStatus.Rows[0].Tag as iStarController);
			}
		}

		/// <summary>
		/// Adds two label/value rows for the cluster's primary and secondary communication status.
		/// The array is reused for the second row because the first ListViewItem has already taken
		/// its values as subitems.
		/// </summary>
		private void PopulateClusterStatus()
		{
			listViewClusterStatus.Items.Clear();

			var itemArray = new[] { Resources.Primarycommunicationstatus, _cluster.PrimaryCommunicationStatus.ToString() };
			var item = new ListViewItem(itemArray);
			listViewClusterStatus.Items.Add(item);

			itemArray[0] = Resources.Secondarycommunicationstatus;
			itemArray[1] = _cluster.SecondaryCommunicationStatus.ToString();
			item = new ListViewItem(itemArray);
			listViewClusterStatus.Items.Add(item);
		}

		/// <summary>
		/// A null controller leaves the detail list unchanged. The first row fills only two of the
		/// four columns. Controller types in the first group get three rows (general, program and
		/// database RAM, each available next to total). The second group gets two rows. Any other
		/// type shows only the personnel-records row.
		/// </summary>
		private void PopulateControllerDetail(
			iStarController istarController)
		{
			if (istarController == null)
				return;

			listViewControllerDetail.Items.Clear();

			// One four-slot array is refilled for each row; each ListViewItem is built from the
			// array's contents at that moment.
			var itemArray = new String[4];
			itemArray[0] = Resources.CurrentPersonnelRecords;
			itemArray[1] = string.Format(CultureInfo.CurrentCulture, "{0:G}", istarController.CurrentPersonalRecordsStatus);
			var item = new ListViewItem(itemArray);
			listViewControllerDetail.Items.Add(item);

			switch (istarController.ControllerType)
			{
				case ControllerTypes.ISTAR_CONTROLLER:
				case ControllerTypes.iStarUltra:
				case ControllerTypes.ISTAR_ACS400:
				case ControllerTypes.ISTAR_RIM_ULTRA:
					itemArray[0] = Resources.Availableramsize;
					itemArray[1] = string.Format(CultureInfo.CurrentCulture, "{0:G}", istarController.AvailableRAMSizeStatus);
					itemArray[2] = Resources.Ramsize;
					itemArray[3] = string.Format(CultureInfo.CurrentCulture, "{0:G}", istarController.RAMSizeStatus);
					item = new ListViewItem(itemArray);
					listViewControllerDetail.Items.Add(item);

					itemArray[0] = Resources.Availableprogramramsize;
					itemArray[1] = string.Format(CultureInfo.CurrentCulture, "{0:G}", istarController.AvailableProgramRAMSizeStatus);
					itemArray[2] = Resources.Programramsize;
					itemArray[3] = string.Format(CultureInfo.CurrentCulture, "{0:G}", istarController.ProgramRAMSizeStatus);
					item = new ListViewItem(itemArray);
					listViewControllerDetail.Items.Add(item);

					itemArray[0] = Resources.Availabledatabaseramsize;
					itemArray[1] = string.Format(CultureInfo.CurrentCulture, "{0:G}", istarController.AvailableDatabaseRAMSizeStatus);
					itemArray[2] = Resources.Databaseramsize;
					itemArray[3] = string.Format(CultureInfo.CurrentCulture, "{0:G}", istarController.DatabaseRAMSizeStatus);
					item = new ListViewItem(itemArray);
					listViewControllerDetail.Items.Add(item);
					break;

				case ControllerTypes.ISTAR_ACS200:
                case ControllerTypes.ISTAR_PROSYS_DUAL:
                case ControllerTypes.ISTAR_PROSYS_SINGLE:
                case ControllerTypes.ISTAR_PORTAL_DUAL:
                case ControllerTypes.ISTAR_PORTAL_SINGLE:
                case ControllerTypes.ISTAR_RM500:

                    // This group has only two memory pools: the free/total RAM labels take the
                    // program RAM properties and the free/total DB labels take the database RAM
                    // properties.
                    itemArray[0] = Resources.UltraFreeRamMemoryTooltip;
                    itemArray[1] = string.Format(CultureInfo.CurrentCulture, "{0:G}", istarController.AvailableProgramRAMSizeStatus);
                    itemArray[2] = Resources.UltraTotalRamMemoryTooltip;
                    itemArray[3] = string.Format(CultureInfo.CurrentCulture, "{0:G}", istarController.ProgramRAMSizeStatus);
                    item = new ListViewItem(itemArray);
                    listViewControllerDetail.Items.Add(item);

                    itemArray[0] = Resources.UltraFreeDBMemoryTooltip;
                    itemArray[1] = string.Format(CultureInfo.CurrentCulture, "{0:G}", istarController.AvailableDatabaseRAMSizeStatus);
                    itemArray[2] = Resources.UltraTotalDBMemoryTooltip;
                    itemArray[3] = string.Format(CultureInfo.CurrentCulture, "{0:G}", istarController.DatabaseRAMSizeStatus);
                    item = new ListViewItem(itemArray);
                    listViewControllerDetail.Items.Add(item);

                    break;

				default:
					break;
			}
		}

		/// <summary>
		/// Lists every iStarController in the cluster's container and skips other object types; a
		/// null description is shown as empty text. The Tags set here are what the primary and
		/// secondary combos are filled from.
		/// </summary>
		private void InitializeControllerListView()
		{
			listViewControllers.Items.Clear();
			ListViewItem item = null;
			foreach (IDataServiceObject iController in _cluster.Container)
			{
				iStarController istarController = iController as iStarController;
				if (istarController != null)
				{
					item = new ListViewItem(new[] { istarController.Name, (istarController.Description == null ? string.Empty : istarController.Description) });
					item.Tag = istarController;
					listViewControllers.Items.Add(item);
				}
			}

		}

		/// <summary>
		/// The steps run in a fixed order. The placeholder must exist before the combos are filled,
		/// because it is item 0 and the fallback choice. The primary must be resolved before the
		/// secondary list is built.
		/// </summary>
		private void InitializeCommunicationsTab()
		{
			//Populate the dummy variable first.
            _dummyController = ClientServerConnection.Instance.CreateObject(typeof(iStarController)) as iStarController;
            // Gives the placeholder the "None" caption so that an unassigned choice can be picked
            // and displayed like a controller.
            _dummyController.Property["Name"] = Resources.None;

			PopulatePrimaryControllerChoices();

			InitializeCommMethodComboBoxSelection();

			SetPrimaryControllerFromCommMethod();
			ResetPrimaryCommMethod();

			InitializeSecondaryControllerInfo();

			ResetSecondaryCommMethod();
			
			InitializeCommMethodValues();

		    // The Enabled box is editable once either comm method names a controller. Example:
		    // method 1 has ControllerID 0 and method 2 has 7, so the box is editable. When the
		    // primary is unassigned and the cluster is enabled, the cluster is disabled and saved
		    // at once.
		    if (_commMethod1 != null && _commMethod2 != null && (_commMethod1.ControllerID > 0 || _commMethod2.ControllerID > 0))
		    {
		        _enabledCheckBox.Enabled = true;
		    }
			else if (_commMethod1 != null && _commMethod1.ControllerID == 0 && _cluster.Enabled)
			{
                _cluster.Enabled = false;
				ClientServerConnection.Instance.PersistObject(_cluster);
				_enabledCheckBox.Checked = false;
				_enabledCheckBox.Enabled = false;
			}
			else
			{
				_behavior.EnabledCheckBoxEnabled = false;
				_enabledCheckBox.Enabled = false;
			}

			// Once an existing cluster is enabled, its communication settings are locked; a new
			// cluster stays editable even when it is marked enabled.
			if (_cluster.Enabled && _cluster.State != ObjectState.New)
			{
				comboMethod1st.Enabled = false;
				comboMethod2nd.Enabled = false;
				comboPrimary.Enabled = false;
				comboSecondary.Enabled = false;
				EnableDisableCommunicationSetting();
				EnableDisableClusterCommunicationSetting();
				numericMaxUnackMessage.Enabled = false;
			}

		}

		/// <summary>
		/// ControllerID 0 selects the placeholder. Otherwise the combo items, the placeholder
		/// followed by the listed controllers, are searched by ObjectID. Example: ID 12 and items
		/// None, 10 and 12 select controller 12. If no item matches and the field is still null,
		/// the placeholder is used and the ID is reset to 0, so the comm method agrees with the
		/// combo.
		/// </summary>
		private void SetPrimaryControllerFromCommMethod()
		{
			if (_commMethod1.ControllerID == 0)
			{
				_primaryController = _dummyController;
			}
			else
			{
				foreach (IiStarController iInterfac in comboPrimary.Items)
				{
					if (_commMethod1 != null && iInterfac.ObjectID == _commMethod1.ControllerID)
					{
						_primaryController = iInterfac as iStarController;
						break;
					}
				}
			}

			if (_primaryController == null) //Then this is a new editor window. Controller not assigned.
			{
				_primaryController = _dummyController;
				_commMethod1.ControllerID = 0;
			}

			comboPrimary.SelectedItem = _primaryController;
		}

		/// <summary>
		/// Works like SetPrimaryControllerFromCommMethod, but searches only the eligible secondary
		/// choices. A stored secondary that is no longer offered therefore falls back to "None"
		/// with ControllerID 0, as long as the field was still null.
		/// </summary>
		private void SetSecondaryControllerFromCommMethod()
		{
			if (_commMethod2.ControllerID == 0)
			{
				_secondaryController = _dummyController;
			}
			else
			{
				//Locate the secondary controller in the comboBox.
				foreach (IiStarController iInterface in comboSecondary.Items)
				{
					if (_commMethod2 != null && iInterface.ObjectID == _commMethod2.ControllerID)
					{
						_secondaryController = iInterface as iStarController;
						break;
					}
				}
			}

			if (_secondaryController == null) //Then this is a new editor window. Controller not assigned.
			{
				_secondaryController = _dummyController;
				_commMethod2.ControllerID = 0;
			}

			comboSecondary.SelectedItem = _secondaryController;
		}

		/// <summary>
		/// The placeholder is index 0 and the default selection; the controllers follow in
		/// list-view order until SetPrimaryControllerFromCommMethod picks the real selection.
		/// </summary>
		private void PopulatePrimaryControllerChoices()
		{
			comboPrimary.Items.Clear();

			comboPrimary.Items.Add(_dummyController); //Allow user the choice of None.

			foreach (ListViewItem item in listViewControllers.Items)
			{
				comboPrimary.Items.Add(item.Tag);
			}

			comboPrimary.SelectedIndex = 0;
		}

		/// <summary>
		/// PopulateSecondaryControllerChoices only adds items, so the combo is cleared here to keep
		/// repeat calls from duplicating choices.
		/// </summary>
		private void InitializeSecondaryControllerInfo()
		{
			comboSecondary.Items.Clear();

			PopulateSecondaryControllerChoices();

			SetSecondaryControllerFromCommMethod();
		}

		/// <summary>
		/// With an alternate master, any eligible listed controller may be picked. Without one, the
		/// only choice apart from "None" is the primary controller itself, and only if it is a real
		/// controller that is not excluded.
		/// </summary>
		private void PopulateSecondaryControllerChoices()
		{
			comboSecondary.Items.Add(_dummyController);
			if (AlternateMasterUsed())
			{
				foreach (ListViewItem item in listViewControllers.Items)
				{
					if (!ExcludeControllerAsSecondary((iStarController) item.Tag))
					{
						comboSecondary.Items.Add(item.Tag);
					}
				}
			}
			else
			{
				if ((_primaryController != _dummyController) && !ExcludeControllerAsSecondary(_primaryController))
				{
					comboSecondary.Items.Add(_primaryController);
				}
			}
		}

		/// <summary>
		/// A dialup primary method excludes every controller. Otherwise only the primary controller
		/// can be excluded: types in the first list always are, a plain ISTAR_CONTROLLER on
		/// Ethernet is allowed, and an ISTAR_CONTROLLER or RIM Ultra on another link needs PCMCIA
		/// installed. Example: a primary ISTAR_CONTROLLER on a non-Ethernet link without PCMCIA is
		/// excluded, while a primary iStarUltra is allowed.
		/// </summary>
		private bool ExcludeControllerAsSecondary(iStarController controller)
		{
			//Verify communications method type is Point-Point.
			if (_commMethod1.ConnectionType == ConnectionTypes.Dialup)
				return true;

			//Parallel Controllers can't be the controller being monitored in Point-Point
			if (controller == _primaryController)
			{
				if ((controller.ControllerType == ControllerTypes.ISTAR_ACS400) ||
					(controller.ControllerType == ControllerTypes.ISTAR_PROSYS_SINGLE) ||
					(controller.ControllerType == ControllerTypes.ISTAR_PORTAL_DUAL) ||
					(controller.ControllerType == ControllerTypes.ISTAR_PORTAL_SINGLE) ||
					(controller.ControllerType == ControllerTypes.ISTAR_RM500))
				{
					return true;
				}
				else if (controller.ControllerType == ControllerTypes.ISTAR_CONTROLLER &&
						 controller == _primaryController &&
						 _commMethod1.ConnectionType == ConnectionTypes.Ethernet)
				{
					return false;
				}
				else if((controller.ControllerType == ControllerTypes.ISTAR_CONTROLLER ||
						controller.ControllerType == ControllerTypes.ISTAR_RIM_ULTRA))
				{
					if (!controller.PCMCIAInstalled)
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Templates lose the triggers and status tabs, and adding, removing and communication
		/// selection are disabled; each call attaches another controller-type change handler.
		/// </summary>
		private void SetUpTemplateEditor()
		{
			TabControl.TabPages.Remove(TriggersPage);
			TabControl.TabPages.Remove(ControllerStatusPage);
			toolStripAddButton.Enabled = false;
			toolStripRemoveButton.Enabled = false;
			comboPrimary.Enabled = false;
			comboSecondary.Enabled = false;
			comboMethod1st.Enabled = false;
			comboMethod2nd.Enabled = false;
			comboBoxControllerType.SelectedIndexChanged += comboBoxControllerType_SelectedIndexChanged;
		}

		/// <summary>
		/// Both comm method combos start disabled.
		/// </summary>
		private void InitializeCommMethodComboBoxSelection()
		{
			comboMethod1st.Enabled = false;
			comboMethod2nd.Enabled = false;
		}

		/// <summary>
		/// Runs two queries: first the panel events whose ControllerID matches, then the keypad
		/// commands that point at any of them, joined with OR. Example: events 4 and 9 give
		/// "PanelEventID = 4 OR PanelEventID = 9". With no matching events, null is returned.
		/// </summary>
		private IDataServiceCollection findKeypadCommands(int controllerID)
		{
			DataServiceCollection results = null;
			IDataServiceCollection collection = null;
			string controllerIDFilter = string.Empty;
			
			try
			{
				controllerIDFilter = String.Format(CultureInfo.CurrentCulture, "ControllerID = {0}", controllerID);
                //fetsh panels associated with perticular controller.
				collection = DataUtilities.Downcast<IDataServiceCollection>(ClientServerConnection.Instance.FindCollection(typeof(IXFEvent), controllerIDFilter, null, new[] { "ObjectID" }));

				if (collection.Count > 0)
				{
                    string panelEventsFilter = string.Empty;
					foreach (var result in collection)
					{
						var panelEvent = (IXFEvent)result;
                        if (panelEventsFilter.Equals(string.Empty))
						{
                            panelEventsFilter = String.Format(CultureInfo.CurrentCulture, "PanelEventID = {0}", panelEvent.ObjectID);
						}
						else
						{
                            panelEventsFilter += String.Format(CultureInfo.CurrentCulture, " OR PanelEventID = {0}", panelEvent.ObjectID);
						}
					}

					results = ClientServerConnection.Instance.FindCollection(typeof(KeypadCommand), panelEventsFilter, null, new[] { "ObjectID" }) as DataServiceCollection;
				}

				collection.Dispose();
			}
			catch (DataServiceException exception)
			{
				throw exception;
			}
			finally
			{
				if (collection != null)
					collection.Dispose();
			}

			return results;
		}

		/// <summary>
		/// Keypad commands tied to this cluster lose their cluster and panel event links and are
		/// disabled. Every command found is persisted, including commands of other clusters, which
		/// are not changed. A null result means nothing is done.
		/// </summary>
		private void UpdateKeypadCommands(int iControllerID)
		{
			IDataServiceCollection results = findKeypadCommands(iControllerID);

			if (results != null)
			{
				foreach (KeypadCommand currentKeypadCommand in results)
				{
					if (currentKeypadCommand.ClusterID == this._cluster.ObjectID)
					{
						currentKeypadCommand.SetNull("ClusterID");
						currentKeypadCommand.SetNull("PanelEventID");
						currentKeypadCommand.Enabled = false;
					}
					ClientServerConnection.Instance.PersistObject(currentKeypadCommand);
				}
				results.Dispose();
			}
		}

		/// <summary>
		/// Method that checks the DB to see if back-end server Controller is online.  Front and back must use same database.
		/// </summary>
		/// <returns>If true, allow front-end user to enable Controller.  If false, do NOT let user enable.</returns>
		private bool ValidateControllerOnline(int controllerID)
		{
			// Zero or negative IDs skip the lookup and count as offline, as does an ID with no
			// matching controller.
			if (controllerID > 0)
			{
				var controller = ClientServerConnection.Instance.FindObject(typeof(iStarController), controllerID, false) as iStarController;//Load Controller for the ID
				if (controller != null)
				{
					return controller.Enabled; //if true, then the controller is enabled (thus, the controller's service is running on the back-end server.)
				}
			}
			return false;
		}

		/// <summary>
		/// Fails with an error box when the listed controllers exceed the cluster's maximum; an
		/// equal count passes. Example: a maximum of 16 with 17 items shows the message with "16"
		/// and returns false. A null cluster fails without a message.
		/// </summary>
		private bool ValidateNumberOfControllers()
		{
			if (_cluster == null)
			{
				return false;
			}

			if (listViewControllers.Items.Count > _cluster.MaxControllersOnCluster)
			{
                var numberOfControllers = _cluster.MaxControllersOnCluster.ToString(CultureInfo.CurrentCulture);
				var errorMessage = String.Format(CultureInfo.CurrentCulture, Resources.MaxNumberOfControllersOnCluster,
												 numberOfControllers);
				MessageBox.Show(this, errorMessage, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			return true;
		}

		/// <summary>
		/// The name gets a suffix, so "Primary" becomes "PrimaryCommMethod", and that name is used
		/// in the description. Only order qualifier 0 has its connection type reset to Unknown;
		/// other qualifiers keep theirs.
		/// </summary>
		private static void SetCommMethodField(ICommMethod cm, int orderQualifier, string strName)
		{
			//Set appropriate cluster values.
			cm.Name = strName + "CommMethod";
			cm.Description = "This is CommMethod " + cm.Name;
			cm.Protected = false;
			cm.OrderQualifier =orderQualifier;

			//Set default communcations protocol.
			if (orderQualifier == 0)
            {
                cm.ConnectionType = ConnectionTypes.Unknown;
            }
		}

		/// <summary>
		/// Checks the thirteen numeric fields in order. The first empty field that implements
		/// ICrossfireUserControl brings its tab to the front, shows the error next to it and stops
		/// the check. Empty fields that do not implement the interface are skipped.
		/// </summary>
		private bool ValidateNullNumericUpDown()
		{
			var numericUpDownList = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown[]
				{
					numericConnectAttempt0, numericFailAttempt0, numericReconnect0, numericDeclareFail0,
					numericConnectAttempt1st, numericFailAttempt1st, numericReconnect1st, numericDeclareFail1st,
					numericConnectAttempt2nd, numericFailAttempt2nd, numericReconnect2nd, numericDeclareFail2nd,
					numericMaxUnackMessage
				};
			foreach (var numericUpDown in numericUpDownList)
			{
				if (string.IsNullOrEmpty(numericUpDown.Text))
				{
					var crossfireCompliantControl = numericUpDown as ICrossfireUserControl;
					if (crossfireCompliantControl != null)
					{
						TabControl.SelectedTab = GetParentTabPage(numericUpDown);
						crossfireCompliantControl.FormErrorProvider.SetError(crossfireCompliantControl as Control,
																			 Resources.NullInt64Value);
						return false;
					}
				}
			}
			return true;
		}
	}
}
