using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using ClientServerConnection = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection;
using ComboBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster
{
	public partial class ClusterEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
	{
		private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			TabPage tabPage = TabControl.SelectedTab;
			HelpProvider helpProvider = ComponentHelpProvider;

			if (TabControl.SelectedTab == TriggersPage)
			{
				_triggerPropertyList = new List<string>();
				if (!Resources.None.Equals(comboPrimary.Text))
				{
					_triggerPropertyList.Add("PrimaryCommunicationStatus");
				}

				if (!Resources.None.Equals(comboSecondary.Text))
				{
					_triggerPropertyList.Add("SecondaryCommunicationStatus");
				}

				_triggers.ValidProperties = _triggerPropertyList;
				// Triggers start disabled each time the page is shown and are re-enabled only by
				// the checks below.
				_triggers.Enabled = false;

				if (_triggerPropertyList.Count > 0)
				{
					_triggers.Enabled = true;
				}
				else
				{
					// With no communication path selected, triggers stay usable only if the
					// cluster already contains action items.
					if (_cluster.Container.OfType<IActionItem>().Any())
					{
						_triggers.Enabled = true;
					}
				}
			}
		}

		private void InitializeHelpProvider(DataGridView dataGridView)
		{
			HelpProvider helpProvider = ComponentHelpProvider;

			if (helpProvider != null)
			{
				helpProvider.HelpNamespace = HelpNameSpace;
				helpProvider.SetHelpKeyword(dataGridView, HelpKeyWord);
				helpProvider.SetHelpNavigator(dataGridView, HelpNavigator.Topic);
				helpProvider.SetShowHelp(dataGridView, true);
			}

			dataGridView.FormErrorProvider = ComponentErrorProvider;
			dataGridView.FormHelpProvider = helpProvider;
			dataGridView.FormToolTip = ComponentToolTip;

			dataGridView.Initialized();
		}

		private void radioFIPS_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radioFIPS.FormErrorProvider != null)
			{
				this.radioFIPS.FormErrorProvider.SetError(this.radioFIPS, string.Empty);
			}

			// Template clusters skip the certificate check and never record FipsMode. Only the
			// error cleared above takes effect.
			if (_cluster.Template)
			{
				return;
			}

			if (radioFIPS.Checked)
			{
				// The CertificateUsage system variable falls back to 1 when it is not set. Under
				// the DefaultCertificates policy, FIPS is flagged on the Encryption tab, but
				// FipsMode is still written below.
				if (KeyManagementPolicies.DefaultPolicy == (KeyManagementPolicies)CCureSystemVariables.GetSystemVariableInt("IStarDriver", "CertificateUsage", "System Variables", 1, "EncryptionInfo"))
				{
					if (radioFIPS.FormErrorProvider != null)
					{
						this.radioFIPS.FormErrorProvider.SetError(this.radioFIPS, Resources.FIPSValidation);
						TabControl.SelectedTab = EncryptionPage;
					}
				}
			}

			_cluster.FipsMode = radioFIPS.Checked ? EncryptionLevel.FipsMode : EncryptionLevel.NonFipsMode;
		}

		private void radioNoAccess_CheckedChanged(object sender, EventArgs e)
		{
			if (_cluster == null)
			{
				return;
			}

			if (radioNoAccess.Checked)
			{
				_cluster.APBFailureMode = APBFailureModes.NoAccess;
			}
			else
			{
				_cluster.APBFailureMode = APBFailureModes.IgnoreAPB;
			}

			EnforceAntipassbackAlternateMasterRestriction();
		}

		private void comboBoxControllerType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.comboBoxControllerType.FormErrorProvider != null)
			{
				this.comboBoxControllerType.FormErrorProvider.SetError(this.comboBoxControllerType, string.Empty);
			}

			// Only a change made by the user (the combo has focus) changes the cluster.
			// Programmatic selection, for example while loading, only clears the error above.
			if (!this.comboBoxControllerType.Focused)
			{
				return;
			}

			_cluster.EncryptionSetting = (EncryptionSettingValue)((EnumerationItemAttribute)comboBoxControllerType.SelectedItem).EnumValue;

			// An encrypted cluster always pairs with the DISCOVER controller type. Every other
			// setting makes the cluster Master.
			_cluster.ControllerType = _cluster.EncryptionSetting == EncryptionSettingValue.Encrypted ? ControllerTypes.DISCOVER : ControllerTypes.Master;

			if (_cluster.EncryptionSetting == EncryptionSettingValue.Encrypted)
			{
				this.groupBoxEncryption.Enabled = true;

				// A new cluster that switches to encrypted is reset to non-FIPS.
				// Other states keep their current FIPS mode.
				if (_cluster.State == ObjectState.New)
				{
					_cluster.FipsMode = EncryptionLevel.NonFipsMode;
				}

				if (this.TabControl.TabPages.Contains(DialupConfigurationPage))
				{
					this.TabControl.TabPages.Remove(DialupConfigurationPage);
				}
			}
			else
			{
				// Leaving encryption forces non-FIPS and locks the encryption group. Setting the
				// radio also raises radioFIPS_CheckedChanged, which writes FipsMode.
				radioNonFIPS.Checked = true;

				this.groupBoxEncryption.Enabled = false;

				if (_cluster.ControllerType == ControllerTypes.Master && _commMethod1.ConnectionType == ConnectionTypes.Dialup)
				{
					if (!this.TabControl.TabPages.Contains(DialupConfigurationPage))
					{
						// The dial-up page goes back in at tab position 7. Insert throws if the
						// control holds fewer than 7 pages at this point.
						this.TabControl.TabPages.Insert(7, DialupConfigurationPage);
					}

					int count = this.CountActiveiSTARProControllers();

					if (count == 0)
					{
						this.toolStripButtonAddDialOut.Enabled = false;
					}
				}
			}

			this.EnableDisableAddRemoveButtons();
		}

		private void ClusterNameChanged(object sender, EventArgs e)
		{
			string newName = _nameTextBox.Text;

			//Update the communication method names
			if (_commMethod0 != null && !string.IsNullOrEmpty(_clusterPreviousName) && !string.IsNullOrEmpty(newName))
			{
				_commMethod0.Name = _commMethod0.Name.Replace(_clusterPreviousName, newName);
				_commMethod1.Name = _commMethod1.Name.Replace(_clusterPreviousName, newName);
				_commMethod2.Name = _commMethod2.Name.Replace(_clusterPreviousName, newName);
			}

			_cluster.Name = newName;
			// The new name is kept so that the next edit replaces this text rather than the
			// original name.
			if (!string.IsNullOrEmpty(newName))
			{
				_clusterPreviousName = newName;
			}
		}

		private void addToolStripButton_Click(object sender, EventArgs e)
		{
			SelectionControl controllerSelection = new SelectionControl();
			controllerSelection.FormHelpProvider = ClusterHelpProvider;
			controllerSelection.DialogType = SelectionControlType.SelectionControl;
			controllerSelection.MultiSelect = true;

			this.MakeControllerSelectionWhereClause(controllerSelection);

			controllerSelection.DoSelectionControl(typeof(iStarController));

			// If the user selected some Controllers

			if (controllerSelection.DialogResult == DialogResult.OK && controllerSelection.SelectedCount > 0)
			{
				// addedControllers will contain the IDataServiceObject associated with the user's selection(s)
				List<IiStarController> addedControllers = this.GetAddedControllers(controllerSelection);

				// Determine if doing this will require the EncryptionSetting of any controllers to change
				bool proceedWithChange = true;

				// Controllers are added only if none needs a type change or the user accepts the
				// change. Cancelling adds nothing.
				if (this.ControllersRequireChange(addedControllers) == true)
				{
					// Ask user if we should continue; if the user says yes update EncryptionSetting for all necessary controllers
					proceedWithChange = this.ChangeAddedControllersType(addedControllers);
				}

				if (proceedWithChange == true)
				{
					try
					{
						// This item is replaced by the first controller added. It is only a
						// placeholder so the variable is never null.
						ListViewItem firstItemAdded = new ListViewItem();

						// Add the controllers to the Cluster and to the list view
						firstItemAdded = AddControllersToListView(addedControllers, firstItemAdded);

						// Deselect all items in the list view
						foreach (ListViewItem lvi in this.listViewControllers.SelectedItems)
						{
							lvi.Selected = false;
						}

						// Focus on the list view
						this.listViewControllers.Select();
						this.listViewControllers.Focus();

						// Move to the first controller added (regardless of whether multi[select] or single select)
						this.listViewControllers.TopItem = firstItemAdded;

						// Now select the first controller added
						this.listViewControllers.Items[firstItemAdded.Index].Selected = true;

						this.EnableDisableAddRemoveButtons();
					}
					catch (ArgumentException)
					{
					}
					catch (DataServiceException)
					{
					}
				}
			}

			// This runs whatever the dialog result was, so the encryption setting's enabled state
			// always reflects the current list.
			this.EnableDisableEncryptionSetting();
		}

		/// <summary>
		/// Each controller type is flipped to its counterpart for the cluster's setting, for
		/// example Master to EMP when encrypted and EMP to Master when not. Types already
		/// matching, or not paired, are left unchanged. Returns false and changes nothing if the
		/// user cancels.
		/// </summary>
		private bool ChangeAddedControllersType(List<IiStarController> addedControllers)
		{
			// Ask the user 
			if (DialogResult.OK == MessageBox.Show(Resources.EncryptionSettingMismatch, Resources.EncryptionSettingMismatchCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
			{
				// Update the controller type for all controllers with incorrect EncryptionSetting
				foreach (IiStarController controller in addedControllers)
				{
					switch (controller.ControllerType)
					{
						case ControllerTypes.Master:
							if (this._cluster.EncryptionSetting == EncryptionSettingValue.Encrypted)
							{
								controller.ControllerType = ControllerTypes.EMP;
							}

							break;
						case ControllerTypes.EMP:
							if (this._cluster.EncryptionSetting == EncryptionSettingValue.NonEncrypted)
							{
								controller.ControllerType = ControllerTypes.Master;
							}

							break;
						case ControllerTypes.EMPAPM:
							if (this._cluster.EncryptionSetting == EncryptionSettingValue.Encrypted)
							{
								controller.ControllerType = ControllerTypes.DiscoverAPM;
							}

							break;
						case ControllerTypes.DiscoverAPM:
							if (this._cluster.EncryptionSetting == EncryptionSettingValue.NonEncrypted)
							{
								controller.ControllerType = ControllerTypes.EMPAPM;
							}

							break;
						case ControllerTypes.LNL1300:
							if (this._cluster.EncryptionSetting == EncryptionSettingValue.Encrypted)
							{
								controller.ControllerType = ControllerTypes.LNL1300e;
							}

							break;
						case ControllerTypes.LNL1300e:
							if (this._cluster.EncryptionSetting == EncryptionSettingValue.NonEncrypted)
							{
								controller.ControllerType = ControllerTypes.LNL1300;
							}

							break;
						case ControllerTypes.LNL2000:
							if (this._cluster.EncryptionSetting == EncryptionSettingValue.Encrypted)
							{
								controller.ControllerType = ControllerTypes.LNL2000e;
							}

							break;
						case ControllerTypes.LNL2000e:
							if (this._cluster.EncryptionSetting == EncryptionSettingValue.NonEncrypted)
							{
								controller.ControllerType = ControllerTypes.LNL2000;
							}

							break;
						default:
							break;
					}
				}

				return true;
			}

			return false;
		}

		private List<IiStarController> GetAddedControllers(SelectionControl controllerSelection)
		{
			List<IiStarController> addedControllerList = new List<IiStarController>();

			try
			{
				for (int ctr = 0; ctr < controllerSelection.SelectedCount; ctr++)
				{
					IiStarController selectedController = ClientServerConnection.Instance.FindObject((ObjectKey)controllerSelection[ctr].Tag, false) as IiStarController;

					// A controller already in the container is looked up and reused by that
					// instance, so edits apply to the object whose container is set.
					int containerIndex = _cluster.Container.IndexOf(selectedController);

					if (containerIndex >= 0)
					{
						// If the controller is already in the Container, use that instance instead of from the form's list box
						// Reason: If instance comes from the Form's list box, then its container is never set so always
						// throws an exception when we try to adjust something
						addedControllerList.Add((IiStarController)_cluster.Container[containerIndex]);
					}
					else
					{
						addedControllerList.Add(selectedController);
					}
				}
			}
			catch (Exception)
			{
				// This rethrows and keeps the original stack, so a lookup failure reaches the
				// caller unchanged.
				throw;
			}

			return addedControllerList;
		}

		/// <summary>
		/// Returns true at the first controller whose type conflicts with the cluster's encryption
		/// setting. An empty list returns false.
		/// </summary>
		private bool ControllersRequireChange(List<IiStarController> addedControllers)
		{
			foreach (IiStarController controller in addedControllers)
			{
				switch (controller.ControllerType)
				{
					case ControllerTypes.Master:
					case ControllerTypes.EMPAPM:
					case ControllerTypes.LNL1300:
					case ControllerTypes.LNL2000:
						if (this._cluster.EncryptionSetting == EncryptionSettingValue.Encrypted)
						{
							return true;
						}
						break;
					case ControllerTypes.DISCOVER:
					case ControllerTypes.Discover:
					case ControllerTypes.EMP:
					case ControllerTypes.DiscoverAPM:
					case ControllerTypes.LNL1300e:
					case ControllerTypes.LNL2000e:
						if (this._cluster.EncryptionSetting == EncryptionSettingValue.NonEncrypted)
						{
							return true;
						}
						break;
					default:
						break;
				}
			}

			return false;
		}

		private ListViewItem AddControllersToListView(List<IiStarController> addedControllers, ListViewItem firstItemAdded)
		{
			ListViewItem addedListItem = null;

			foreach (IiStarController controller in addedControllers)
			{
				// Add to list view
				addedListItem = new ListViewItem(new string[] { controller.Name, controller.Description == null ? string.Empty : controller.Description });
				addedListItem.Tag = controller;
				this.listViewControllers.Items.Add(addedListItem);

				// During the update process, remove the list item from the cluster's removed list because
				// if the Cluster record is not updated before the form closes, the list item will be added back
				// to the form when it re-opens.  See LoadData method
				if (_removedControllerList.Contains(controller))
				{
					_removedControllerList.Remove(controller);
				}

				// Set focus to the first (and maybe only) controller added
				if (addedControllers[0] == controller)
				{
					firstItemAdded = addedListItem;
				}

				// Update the ComboPrimary and ComboSecondary
				UpdateComboPrimaryAndSecondary(controller, true);
			}

			return firstItemAdded;
		}

		#region Make Where Clause for Add Controller selection control

		private void MakeControllerSelectionWhereClause(SelectionControl controllerSelection)
		{
			if (this.AlternateMasterUsed() == true)
			{
				this.MakeBaseWhereClauseUsingAlternateMaster(controllerSelection);
			}
			else
			{
				this.MakeBaseWhereClauseWithoutAlternateMaster(controllerSelection);
			}

			// The order matters. The base clause leaves one parenthesis open, the member
			// exclusions are ANDed inside it, and the removed-controller list is then ORed in and
			// closes it. Reordering these calls changes which conditions the OR escapes.
			this.ExcludeMembersFromControllerSelectionWhereClause(controllerSelection);

			this.IncludeRemovedControllersInSelectionWhereClause(controllerSelection);
		}

		/// <summary>
		/// With an alternate master in use, only the Discover, DISCOVER, Master and EMP types are
		/// offered. The APM and LNL types are excluded.
		/// </summary>
		private void MakeBaseWhereClauseUsingAlternateMaster(SelectionControl controllerSelection)
		{
			// Controller must not be a Template
			// Controller must have ClusterID = NULL or 0 OR be a controller removed from this cluster during the edit
			// AND
			// If cluster's EncryptionSetting = Discover, only include Controllers with ControllerType = 16, 8, 2 or 32
			// whose ActualBoardTypeStatus is not 1
			// If cluster's EncryptionSetting = Master, only include Controllers with ControllerType = 2 or 32
			controllerSelection.WhereClause = "Template = 0 AND ((ClusterID is null OR ClusterID = 0) AND ";

			if (_cluster.EncryptionSetting == EncryptionSettingValue.Encrypted)
			{
				controllerSelection.WhereClause += string.Format("(ActualBoardTypeStatus <> {0}) AND ", 1);
				controllerSelection.WhereClause += "(ControllerType = ? OR ControllerType = ? OR ControllerType = ? OR ControllerType = ?)";
				controllerSelection.SetCollectionArgs(new object[] { ControllerTypes.Discover, ControllerTypes.DISCOVER, ControllerTypes.Master, ControllerTypes.EMP });
			}
			else if (_cluster.EncryptionSetting == EncryptionSettingValue.NonEncrypted)
			{
				controllerSelection.WhereClause += "(ControllerType = ? OR ControllerType = ?)";
				controllerSelection.SetCollectionArgs(new object[] { ControllerTypes.Master, ControllerTypes.EMP });
			}
		}

		private void MakeBaseWhereClauseWithoutAlternateMaster(SelectionControl controllerSelection)
		{
			// Controller must not be a Template
			// Controller must have ClusterID = NULL or 0 OR be a controller removed from this cluster during the edit
			// AND
			// If cluster's EncryptionSetting = Discover, only include Controllers with ControllerType = 16, 8, 2, 32, 64, 128, 256, 512, 1024 or 2048
			// whose ActualBoardTypeStatus is not 1
			// If cluster's EncryptionSetting = Master, only include Controllers with ControllerType = 2, 32, 64, 128, 256, 512, 1024 or 2048
			controllerSelection.WhereClause = "Template = 0 AND ((ClusterID is null OR ClusterID = 0) AND ";

			if (_cluster.EncryptionSetting == EncryptionSettingValue.Encrypted)
			{
				controllerSelection.WhereClause += string.Format("(ActualBoardTypeStatus <> {0}) AND ", 1);
				controllerSelection.WhereClause += "(ControllerType = ? OR ControllerType = ? OR ControllerType = ? OR ControllerType = ? OR ControllerType = ? OR ControllerType = ? OR ControllerType = ? OR ControllerType = ? OR ControllerType = ? OR ControllerType = ?)";
				controllerSelection.SetCollectionArgs(new object[] { ControllerTypes.Discover, ControllerTypes.DISCOVER, ControllerTypes.Master, ControllerTypes.EMP, ControllerTypes.EMPAPM, ControllerTypes.DiscoverAPM, ControllerTypes.LNL1300, ControllerTypes.LNL1300e, ControllerTypes.LNL2000, ControllerTypes.LNL2000e });
			}
			else if (_cluster.EncryptionSetting == EncryptionSettingValue.NonEncrypted)
			{
				controllerSelection.WhereClause += "(ControllerType = ? OR ControllerType = ? OR ControllerType = ? OR ControllerType = ? OR ControllerType = ? OR ControllerType = ? OR ControllerType = ? OR ControllerType = ?)";
				controllerSelection.SetCollectionArgs(new object[] { ControllerTypes.Master, ControllerTypes.EMP, ControllerTypes.EMPAPM, ControllerTypes.DiscoverAPM, ControllerTypes.LNL1300, ControllerTypes.LNL1300e, ControllerTypes.LNL2000, ControllerTypes.LNL2000e });
			}
		}

		/// <summary>
		/// The OR list lets controllers removed during this edit be picked again even though their
		/// ClusterID is still set. For two, it appends " OR (ObjectID = 2001 OR ObjectID = 2200)".
		/// </summary>
		private void IncludeRemovedControllersInSelectionWhereClause(SelectionControl controllerSelection)
		{
			// This is added at the end of the where clause as  "OR (ObjectID = removedObjectID1 OR ObjectID = removedObjectID2)..."
			// ie : WHERE ... OR (ObjectID = 2001 OR ObjectID = 2200)
			if (_removedControllerList != null && _removedControllerList.Count > 0)
			{
				List<IiStarController> eligibleRemovedControllers = this.GetEligibleRemovedControllers();

				// Then we have some controllers that were removed but can be added back to the cluster
				if (eligibleRemovedControllers.Count > 0)
				{
					// This counts down so that " OR " is written between IDs and never after the
					// last one.
					int numberOfRemovedControllers = eligibleRemovedControllers.Count;

					controllerSelection.WhereClause += " OR (";

					foreach (IiStarController removedController in eligibleRemovedControllers)
					{
						controllerSelection.WhereClause += "ObjectID = " + removedController.ObjectID;

						numberOfRemovedControllers--;

						if (numberOfRemovedControllers > 0)
						{
							controllerSelection.WhereClause += " OR ";
						}
					}

					controllerSelection.WhereClause += ")";
				}
			}

			// Closing paren
			// ie. WHERE (ClusterID is null OR ClusterID = 0 AND ... AND ControllerType = 256 OR (ObjectID = 2001 OR ObjectID = 2200))
			//                                                                                                                        ^
			controllerSelection.WhereClause += ")";
		}

		private void ExcludeMembersFromControllerSelectionWhereClause(SelectionControl controllerSelection)
		{
			// Existing members are excluded by ID. With members 5 and 9 this appends " AND
			// (ObjectID != 5 AND ObjectID != 9)".
			int numberOfControllersRemaining = listViewControllers.Items.Count;

			if (numberOfControllersRemaining > 0)
			{
				controllerSelection.WhereClause += " AND (";

				foreach (ListViewItem lvi in listViewControllers.Items)
				{
					IiStarController controller = lvi.Tag as IiStarController;

					if (controller != null)
					{
						controllerSelection.WhereClause += "ObjectID != " + controller.ObjectID;
					}

					numberOfControllersRemaining--;

					if (numberOfControllersRemaining > 0)
					{
						controllerSelection.WhereClause += " AND ";
					}
				}

				controllerSelection.WhereClause += ")";
			}
		}

		/// <summary>
		/// Unknown, ISTAREdit and unlisted types are never offered again. Discover-only types are
		/// never offered to an unencrypted cluster. Convertible types are always eligible.
		/// </summary>
		private List<IiStarController> GetEligibleRemovedControllers()
		{
			List<IiStarController> eligibleRemovedControllers = new List<IiStarController>();

			foreach (IiStarController removedController in _removedControllerList)
			{
				switch (removedController.ControllerType)
				{
					case ControllerTypes.Unknown:				// Unknown controllers are not allowed to be added
						continue;

					case ControllerTypes.DISCOVER:				// Discover only types
					case ControllerTypes.Discover:

						if (this._cluster.EncryptionSetting == EncryptionSettingValue.NonEncrypted)
						{
							continue;					// Can't be added
						}

						break;

					case ControllerTypes.ISTAREdit:				// Never allow ISTAREdit type to be added
						continue;

					case ControllerTypes.Master:				// Types that can be adjusted to the cluster's setting
					case ControllerTypes.EMP:
					case ControllerTypes.EMPAPM:
					case ControllerTypes.DiscoverAPM:
					case ControllerTypes.LNL1300:
					case ControllerTypes.LNL1300e:
					case ControllerTypes.LNL2000:
					case ControllerTypes.LNL2000e:
						break;

					default:
						continue;
				}

				eligibleRemovedControllers.Add(removedController);
			}

			return eligibleRemovedControllers;
		}

		#endregion Make Where Clause For Add Controller selection control

		private void removeToolStripButton_Click(object sender, EventArgs e)
		{
			// Removal stops entirely if a selected controller still has area doors.
			if (this.ControllerHasAreaDoors() == true)
			{
				return;
			}

			// If a primary or secondary path controller is selected while an alternate master is
			// used, the user must confirm. Declining removes nothing.
			if (this.AlternateMasterUsed() && this.PrimaryOrSecondarySelected() && !QueryUserAboutAlternateMasterChange())
			{
				return;
			}

			int firstItemRemoved = 0;

			foreach (ListViewItem lvi in this.listViewControllers.SelectedItems)
			{
				IiStarController controller = lvi.Tag as IiStarController;

				if (controller != null)
				{
					// Only controllers already saved to a cluster are tracked for re-adding. Ones
					// added in this session just disappear.
					if (controller.ClusterID > 0)
					{
						_removedControllerList.Add(controller);
					}

					// This runs before the list item goes, so a path combo pointing at this
					// controller moves to the dummy entry first.
					FixCommMethodsIfControllerRemoved(controller);

					// The index is read before Remove. It ends as the index of the last selected
					// item processed.
					firstItemRemoved = lvi.Index;
					lvi.Remove();			// Remove from the list view

					// Update the ComboPrimary and ComboSecondary
					UpdateComboPrimaryAndSecondary(controller, false);
				}
			}

			this.listViewControllers.Focus();
			this.listViewControllers.Select();

			if (this.listViewControllers.Items.Count > 0)
			{
				// Selection moves to the item just before the removed position, or to the first
				// item when removal was at the top.
				if ((firstItemRemoved - 1) >= 0)
				{
					this.listViewControllers.TopItem = this.listViewControllers.Items[firstItemRemoved - 1];
					this.listViewControllers.Items[firstItemRemoved - 1].Selected = true;
				}
				else
				{
					this.listViewControllers.TopItem = this.listViewControllers.Items[0];
					this.listViewControllers.Items[0].Selected = true;
				}
			}

			this.EnableDisableAddRemoveButtons();

			this.EnableDisableEncryptionSetting();
		}

		private void FixCommMethodsIfControllerRemoved(IiStarController controller)
		{
			// In order to prevent an exception setting one of the comm methods to 0
			if (_commMethod1.ControllerID == controller.ObjectID)
			{
				this.comboPrimary.SelectedItem = _dummyController;
			}
			else if (_commMethod2.ControllerID == controller.ObjectID)
			{
				this.comboSecondary.SelectedItem = _dummyController;
			}
		}

		private void comboBoxes_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This is a re-entrancy guard. Processing a selection can set the other combo box's
			// SelectedItem, which raises this event again. Every exit path must clear the flag, or
			// later user changes are ignored.
			if (_commMethodChangeInProcess == true)
			{
				return;
			}

			_commMethodChangeInProcess = true;
			if (sender as ComboBox == this.comboPrimary)
			{
				if (this.ProcessComboPrimarySelectionChanged() == false)
				{
					_commMethodChangeInProcess = false;
					return;
				}
			}
			else if (sender as ComboBox == this.comboSecondary)
			{
				if (this.ProcessComboSecondarySelectionChanged() == false)
				{
					_commMethodChangeInProcess = false;
					return;
				}
			}

			this.ResetEnableBox();

			this.EnforceAntipassbackAlternateMasterRestriction();

			_commMethodChangeInProcess = false;
		}
	}
}
