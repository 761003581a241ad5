/*
 * Configures the client component for Privilege objects. It swaps in an edit executor that opens
 * the first selected privilege only when it is unprotected or needs special editing, drops the
 * view executors, and adds two commands that exclude or re-include chosen application clients on
 * each selected privilege. The edit UI and the toolbar both look up the selected keys through
 * ClientServerConnection and hold back what protected privileges may show. Both client commands
 * share one flow: pick clients in a SelectionControl, reload each privilege, change its
 * ApplicationClients list in memory, persist only if something changed, and report into a
 * MultipleErrorDialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponents.Privileges
{
	[ClientComponent(typeof(Privilege), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "Privileges", CategoryLevel = "Configuration")]
	public sealed class PrivilegesClientComponent : PlatformClientComponent
	{
		/// <summary>
		/// True only when the key's Tag holds an ActiveTemplateID that converts to a value above
		/// zero; a tag value of 0 counts as no reference.
		/// </summary>
		private static bool DoesReferenceActiveTemplateID(ObjectKey key)
		{

			return key.Tag.ContainsKey("ActiveTemplateID") && Convert.ToInt64(key.Tag["ActiveTemplateID"]) > 0;
		}

		/// <summary>
		/// True only when the key's Tag holds an ActiveTemplate entry that converts to true; a
		/// missing entry gives false.
		/// </summary>
		private static bool DoesReferenceActiveTemplate(ObjectKey key)
		{
			return key.Tag.ContainsKey("ActiveTemplate") && Convert.ToBoolean(key.Tag["ActiveTemplate"]);
		}

		public override bool SupportsActiveTemplates
		{
			get { return true; }
		}

		public override void RegisterExecutors()
		{
			base.RegisterExecutors();
			// Replaces the framework edit executor under the same key, so the DefaultVerb on the
			// class attribute now resolves to PrivilegeEditExecutor.
			Executors["LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor"] = new PrivilegeEditExecutor();
			// With the three view executors removed, privileges can only be opened through the
			// edit path.
			Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
			Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
			Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");

			Executors.Add(typeof(RemoveFromClientsExecutor).FullName, new RemoveFromClientsExecutor());
			Executors.Add(typeof(ApplyToClientsExecutor).FullName, new ApplyToClientsExecutor());
			Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromActiveTemplateExecutor", new NewFromActiveTemplateExecutor());
		}

		[ClientComponentEditUI]
		public Control ClientComponentEditUI
		{
			// Looks up each selected key in turn. It returns null, meaning no edit control, as
			// soon as one object has Template present and false, Protected present and true, and
			// SpecialEditingRequired present and false. A property missing from the object never
			// triggers that return.
			get
			{
				IDataServiceObject obj = null;
				foreach (ObjectKey key in DataObjectKeys)
				{
					obj = (ClientServerConnection.Instance.FindObject(key, false) as IDataServiceObject);
					if (obj != null && obj.Property.Contains("Template") && !((bool)obj.Property["Template"]))
					{
						if (obj != null && obj.Property.Contains("Protected") &&
						   (bool)obj.Property["Protected"])
						{
							if (obj != null && obj.Property.Contains("SpecialEditingRequired") &&
								!(bool)obj.Property["SpecialEditingRequired"])
							{
								return null;
							}
						}
					}
				}

				// obj holds the lookup of the last key only. It is null when there are no keys or
				// when that last lookup found nothing, and then a control is returned without a
				// Tag.
				if (obj == null)
				{
					return new PrivilegesEditControl();
				}
				PrivilegesEditControl control = new PrivilegesEditControl();
				if (control != null)
				{
					// The Tag tells the control whether the last looked-up object is a template;
					// an object without a Template property gives false.
					control.Tag = (obj.Property.Contains("Template") && (bool)obj.Property["Template"]);
				}
				return control;
			}
		}

		[System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
		protected override void BuildMenu(System.Windows.Forms.ToolStrip menu)
		{
			// The base menu is built first so the loop below has items to clear or trim.
			base.BuildMenu(menu);

			foreach (ObjectKey key in DataObjectKeys)
			{
				IPrivilege priv = ClientServerConnection.Instance.FindObject(key, false) as Privilege;
				// A protected privilege that needs no special editing empties the whole toolbar.
				// Once it is empty, later keys cannot add anything back.
				if (priv != null && priv.Protected && !priv.SpecialEditingRequired)
				{
					menu.Items.Clear();
				}
				if (priv != null && priv.Protected && priv.SpecialEditingRequired)
				{
					// A protected privilege that needs special editing keeps only the first
					// toolbar item; items are removed from the end until one is left.
					for (; menu.Items.Count > 1; )
					{
						menu.Items.RemoveAt(menu.Items.Count - 1);
					}
				}
			}
		}

		public class PrivilegeEditExecutor : EditExecutor
		{
			public override object Execute(EventArgs args)
			{
				// Only the first selected key decides. With no keys, the base behaviour runs
				// unchanged.
				if (ClientComponent.DataObjectKeys.Count > 0)
				{
					var obj = ClientServerConnection.Instance.FindObject((ObjectKey)ClientComponent.DataObjectKeys[0], false) as Privilege;
					if (obj != null && !obj.Protected)
					{
						return base.Execute(args);
					}
					else if (obj != null && obj.Protected && obj.Property.Contains("SpecialEditingRequired")
							 && (bool)obj.Property["SpecialEditingRequired"])
					{
						return base.Execute(args);
					}
					// A protected privilege without SpecialEditingRequired set to true, or a key
					// that finds no Privilege, opens nothing and returns null.
					return null;
				}
				return base.Execute(args);
			}
		}

		public class RemoveFromClientsExecutor : IExecutor
		{
			/// <summary>
			/// Maps each chosen client's GUID to its display name. It is cleared and refilled on
			/// every run, so picks from an earlier run never carry over.
			/// </summary>
			private Dictionary<Guid, String> clientsSelected = new Dictionary<Guid, String>();
			private IClientComponent _component;

			#region IExecutor Members

			public string DisplayName
			{
				get { return Resources.RemovePrivilegeFromClientsDisplayName; }
			}
			public Icon DisplayIcon
			{
				get { return Resources.Privilegesremove; }
			}
			public bool Separator
			{
				get { return true; }
			}

			public IClientComponent ClientComponent
			{
				get { return _component; }
				set
				{
					// The field is set before the null check, so a null value is stored and then
					// ArgumentException is thrown.
					_component = value; if (_component == null) throw new ArgumentException("ClientComponent");
				}
			}
		   
			public object Execute(EventArgs args)
			{
				// Nothing is shown and null is returned when the current operator may not run this
				// executor.
				if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
				{
					Form ownerForm = null;
					if (Application.OpenForms.Count > 0)
					{
						// The first open form, if any, owns the modeless progress dialog.
						ownerForm = Application.OpenForms[0];
					}
					bool errorsFound = false;
					MultipleErrorDialog errorDialog = new MultipleErrorDialog();
				  
					SelectionControl client = new SelectionControl();
					client.ObjectsShown = true;
					client.EnableToolbar = false;
					client.EnableGroupButton = false;
					client.EnableObjectsButton = false;
					client.FormHelpProvider = new HelpProvider();
					client.FormErrorProvider = new ErrorProvider();
					client.MultiSelect = true;
					client.LocalOnly = true;
					// Only local ApplicationClientView objects can be picked, and several at once;
					// any result other than OK skips all work.
					DialogResult result = client.DoSelectionControl(typeof(ApplicationClientView));
					//select clients
					if (result == DialogResult.OK)
					{
						errorDialog.EnableCancelButton = true;
						errorDialog.CancelButtonText = Resources.Stop;
						errorDialog.EnableOKButton = false;
						errorDialog.OverLapCancelAndOKButtons = true;
						// Show is modeless, so the loop below keeps running while the dialog stays
						// on screen.
						errorDialog.Show(ownerForm);
						errorDialog.ItemCount = _component.DataObjectKeys.Count;
						errorDialog.Text = string.Format(CultureInfo.CurrentCulture,
					   Resources.RemovingClientsTitle, CoreUtilities.GetTranslatedNameFromType(_component.ObjectClass));
					   
						clientsSelected.Clear();
						for (int index = 0; index < client.SelectedCount; index++)
						{
							ListViewItem item = client[index];
							ObjectKey itemKey = item.Tag as ObjectKey;
							string itemName = item.Text;
							Guid clientGUID = Guid.Empty;

							ApplicationClientView appClientView = ClientServerConnection.Instance.FindObject(itemKey) as ApplicationClientView;
							if (appClientView != null)
							{
								// Dictionary.Add throws if two selected items resolve to the same
								// client GUID.
								clientsSelected.Add(appClientView.GUID, appClientView.Name);
							}
						}
						foreach (ObjectKey key in _component.DataObjectKeys)
						{
							// Pressing Stop gives the dialog a DialogResult. The check runs before
							// each privilege, so work already persisted is kept and the rest is
							// skipped.
							if (errorDialog.DialogResult != DialogResult.None)
							{
								break;
							}
							
							// Pumps pending window messages so a Stop click and progress updates
							// are handled between privileges.
							Application.DoEvents();
							string displayedName = string.Empty;

							// The name comes from the key's Tag, because the privilege itself may
							// no longer exist when the message is built.
							if (key.Tag.ContainsKey("Name"))
							{
								displayedName = (string)key.Tag["Name"];
							}

							// The first key value is unboxed as int, so it must be stored as a
							// boxed Int32.
							int privID = (int)key.Values[0];

							Privilege currentPrivItem = ClientServerConnection.Instance.FindObject(typeof(Privilege),
									 "ObjectID = ?"
										 , new object[] { privID }, true) as Privilege;
							// A privilege that can no longer be found is reported once, and break
							// ends the whole run, not just this privilege.
							if (currentPrivItem == null)
							{
								string message = string.Format(
									Resources.PrivilegeDeletedNoClientsRemoved,
									displayedName);

								string privilegeRemoveMsg = string.Format(message);
								TreeNode sibling = errorDialog.AddError(privilegeRemoveMsg, null);
								errorDialog.Increment();
								break;
							}

							// we are removing clients for the given privileges
							string msg = string.Format(
								Resources.PrivilegeRemovedClients,
								currentPrivItem.Name);
							// This node becomes the parent of the per-client success lines added
							// by ProcessSuccessfulPersist.
							TreeNode processedSibling = errorDialog.AddError(msg, null);
				
							Dictionary<Guid, String> clientsRemoved = new Dictionary<Guid, String>();
							try
							{
								ApplicationClients appClients = (ApplicationClients)currentPrivItem.ApplicationClientsXML;
								//Update our xml on privilege object to include clients we had removed
								foreach (KeyValuePair<Guid, String> selectedClient in clientsSelected)
								{
									ApplicationClient appClient = null;
									if (appClients != null && appClients.Count > 0)
									{
										appClient = appClients.ApplicationClient.FirstOrDefault(item => item.ClientGUID == selectedClient.Key);
									}
									if (appClient != null)
									{
										if (!appClient.IsExcluded)
										{
											appClient.IsExcluded = true;
											clientsRemoved.Add(selectedClient.Key, selectedClient.Value);
										}
									}
									else
									{    // appClient is not in the clients collection
										ApplicationClient newAppClient = new ApplicationClient();
										newAppClient.ClientGUID = selectedClient.Key;
										newAppClient.IsExcluded = true;
										// This adds to appClients, which the privilege builds
										// empty when it has no client XML.
										appClients.Add(newAppClient);
										clientsRemoved.Add(selectedClient.Key, selectedClient.Value);
									}
								}
								// persist it
								if (clientsRemoved.Count > 0)
								{
									ServerResult persistResult = ClientServerConnection.Instance.PersistObject(currentPrivItem, ClientComponentsManager.TheCurrentOperator);
									if (persistResult.Fault != null)
									{
										string errorMsg = string.Format(
										Resources.ErrorRemovingClients,
										currentPrivItem.Name);
										TreeNode badSibling = errorDialog.AddError(errorMsg, null);
										string reason = persistResult.Fault.ToString();
										// The fault text goes in as a child node under this
										// privilege's error line.
										badSibling.Nodes.Add(reason);
										errorsFound = true;
									}
									else
									{
										ProcessSuccessfulPersist(errorDialog, currentPrivItem, clientsRemoved, processedSibling);
									}
								}
								else
								{
									string nodataMsg = string.Format(
									Resources.NoClientsToDelete,
									currentPrivItem.Name);
									// Shown when every chosen client was already excluded on this
									// privilege.
									TreeNode noDataSibling = errorDialog.AddError(nodataMsg, null);
								}
							}
							catch (DataServiceException dserviceEx)
							{
								// A data service failure is logged, and the loop then moves on to
								// the next privilege.
								errorDialog.AddError(dserviceEx.Message, null);
								if (!errorsFound)
								{
									errorsFound = true;
								}
							}

							clientsRemoved.Clear();
						}
					}
					// Once the loop ends, Stop is disabled and OK is enabled, so the operator
					// closes the dialog after reading the results.
					Cursor.Current = Cursors.Default;
					errorDialog.EnableCancelButton = false;
					errorDialog.EnableOKButton = true;
				}
				return null;
			}

			/// <summary>
			/// Adds one line per changed client under the privilege's node. The dialog and
			/// privilege parameters are not read.
			/// </summary>
			private void ProcessSuccessfulPersist(MultipleErrorDialog errorDialog, Privilege currentPrivItem, Dictionary<Guid, String> clientsRemoved, TreeNode sibling)
			{
				foreach (KeyValuePair<Guid, String> clientRemoved in clientsRemoved)
				{
					string msg = string.Format(Resources.PrivilegeRemovedFromClient,
									clientRemoved.Value);
					sibling.Nodes.Add(msg);
				}
			}

			/// <summary>
			/// Adapts the executor to the standard event handler signature by forwarding to the
			/// single-argument overload.
			/// </summary>
			public void Execute(object sender, EventArgs args)
			{
				Execute(args);
			}

			public bool ShowOnContextMenu
			{
				get
				{
					// Stays false when there are no keys, when DataObjectKeys is null, or when the
					// operator lacks permission.
					bool show = false;
					if (ClientComponent.DataObjectKeys != null && ClientComponentsManager.TheCurrentOperator.CanExecute(this))
					{
						foreach (ObjectKey key in ClientComponent.DataObjectKeys)
						{
							if (key.ClassType == typeof(Group))
							{
								show = false;
								break;
							}
							// The two branches together reduce to the key having no positive
							// ActiveTemplateID; the ActiveTemplate flag does not change the
							// outcome. For example, a key tagged ActiveTemplateID 7 hides the
							// command, and ActiveTemplateID 0 does not.
							if (((!PrivilegesClientComponent.DoesReferenceActiveTemplateID(key) && PrivilegesClientComponent.DoesReferenceActiveTemplate(key))) ||
								(!PrivilegesClientComponent.DoesReferenceActiveTemplateID(key) && !PrivilegesClientComponent.DoesReferenceActiveTemplate(key)))
							{
								show = true;

							}
							else
							{
								show = false;
								break;
							}
						}
					}
					return show;
				}
			}

			#endregion
		}

		public class ApplyToClientsExecutor : IExecutor
		{
			/// <summary>
			/// Same role as in RemoveFromClientsExecutor: chosen client GUIDs mapped to names,
			/// cleared on each run.
			/// </summary>
			private Dictionary<Guid, String> clientsSelected = new Dictionary<Guid, String>();
			private IClientComponent _component;

			#region IExecutor Members

			public string DisplayName
			{
				get { return Resources.ApplyPrivilegeToClientsDisplayName; }
			}
			public Icon DisplayIcon
			{
				get { return Resources.Privilegesadd; }
			}
			public bool Separator
			{
				get { return false; }
			}

			public IClientComponent ClientComponent
			{
				get { return _component; }
				set
				{
					// As in the remove executor, null is stored before ArgumentException is
					// thrown.
					_component = value; if (_component == null) throw new ArgumentException("ClientComponent");
				}
			}

			public object Execute(EventArgs args)
			{
				if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
				{
					Form ownerForm = null;
					if (Application.OpenForms.Count > 0)
					{
						ownerForm = Application.OpenForms[0];
					}
					bool errorsFound = false;
					MultipleErrorDialog errorDialog = new MultipleErrorDialog();

					SelectionControl client = new SelectionControl();
					client.ObjectsShown = true;
					client.EnableToolbar = false;
					client.EnableGroupButton = false;
					client.EnableObjectsButton = false;
					client.FormHelpProvider = new HelpProvider();
					client.FormErrorProvider = new ErrorProvider();
					client.MultiSelect = true;
					client.LocalOnly = true;
					DialogResult result = client.DoSelectionControl(typeof(ApplicationClientView));
					//select clients
					if (result == DialogResult.OK)
					{
						errorDialog.EnableCancelButton = true;
						errorDialog.CancelButtonText = Resources.Stop;
						errorDialog.EnableOKButton = false;
						errorDialog.OverLapCancelAndOKButtons = true;
						errorDialog.Show(ownerForm);
						// ItemCount is the number of selected privileges, not the number of chosen
						// clients.
						errorDialog.ItemCount = _component.DataObjectKeys.Count;
						errorDialog.Text = string.Format(CultureInfo.CurrentCulture,
					   Resources.ApplyPrivilegeToClientTitle, CoreUtilities.GetTranslatedNameFromType(_component.ObjectClass));
						clientsSelected.Clear();
						for (int index = 0; index < client.SelectedCount; index++)
						{
							ListViewItem item = client[index];
							ObjectKey itemKey = item.Tag as ObjectKey;
							string itemName = item.Text;
							Guid clientGUID = Guid.Empty;
							ApplicationClientView appClientView = ClientServerConnection.Instance.FindObject(itemKey) as ApplicationClientView;
							if (appClientView != null)
							{
								clientsSelected.Add(appClientView.GUID, appClientView.Name);
							}
						}
						foreach (ObjectKey key in _component.DataObjectKeys)
						{
							if (errorDialog.DialogResult != DialogResult.None)
							{
								break;
							}
							
							Application.DoEvents();
							string displayedName = string.Empty;

							if (key.Tag.ContainsKey("Name"))
							{
								displayedName = (string)key.Tag["Name"];
							}

							// Must be a boxed Int32 for this unboxing cast to succeed.
							int privID = (int)key.Values[0];

							Privilege currentPrivItem = ClientServerConnection.Instance.FindObject(typeof(Privilege),
									 "ObjectID = ?"
										 , new object[] { privID }, true) as Privilege;
							// As in removal, a vanished privilege stops the whole run after one
							// error line.
							if (currentPrivItem == null)
							{
								string message = string.Format(
									Resources.PrivilegeDeletedNoClientsAdded,
									displayedName);

								string privilegeRemoveMsg = string.Format(message);
								TreeNode sibling = errorDialog.AddError(privilegeRemoveMsg, null);
								errorDialog.Increment();
								break;
							}

							string msg = string.Format(
														Resources.PrivilegeAddedClients,
														currentPrivItem.Name);
							TreeNode processedSibling = errorDialog.AddError(msg, null);

							Dictionary<Guid, String> clientsAdded = new Dictionary<Guid, String>();
							try
							{
								ApplicationClients appClients = (ApplicationClients)currentPrivItem.ApplicationClientsXML;

								// Unlike removal, this only re-includes entries already in the
								// list. For example, with client A excluded, B included and C
								// absent, only A is flipped, and B and C are skipped.
								foreach (KeyValuePair<Guid, String> selectedClient in clientsSelected)
								{
									ApplicationClient appClient = null;
									if (appClients != null && appClients.Count > 0)
									{
										appClient = appClients.ApplicationClient.FirstOrDefault(item => item.ClientGUID == selectedClient.Key);
									}
									if (appClient != null && appClient.IsExcluded)
									{
										appClient.IsExcluded = false;
										clientsAdded.Add(selectedClient.Key, selectedClient.Value);
									}
								}
								// When nothing changed, no save is made, and unlike removal no
								// message is added.
								if (clientsAdded.Count > 0)
								{
									ServerResult persistResult = ClientServerConnection.Instance.PersistObject(currentPrivItem, ClientComponentsManager.TheCurrentOperator);
									if (persistResult.Fault != null)
									{
										string errorMsg = string.Format(
										Resources.ErrorAddingClients,
										currentPrivItem.Name);
										TreeNode badSibling = errorDialog.AddError(errorMsg, null);
										string reason = persistResult.Fault.ToString();
										badSibling.Nodes.Add(reason);
										errorsFound = true;
									}
									else
									{
										ProcessSuccessfulPersist(errorDialog, currentPrivItem, clientsAdded, processedSibling);
									}
								}
							}
							catch (DataServiceException dserviceEx)
							{
								errorDialog.AddError(dserviceEx.Message, null);
								if (!errorsFound)
								{
									errorsFound = true;
								}
							}

							clientsAdded.Clear();
						}
					}
					// Switches the dialog from a running state to a finished one that waits for
					// OK.
					Cursor.Current = Cursors.Default;
					errorDialog.EnableCancelButton = false;
					errorDialog.EnableOKButton = true;
				}
				return null;
			}

			/// <summary>
			/// Writes one applied-to line per re-included client under the privilege's node.
			/// </summary>
			private void ProcessSuccessfulPersist(MultipleErrorDialog errorDialog, Privilege currentPrivItem, Dictionary<Guid, String> clientsAdded, TreeNode sibling)
			{
				foreach (KeyValuePair<Guid, String> clientAdded in clientsAdded)
				{
					string msg = string.Format(Resources.AppliedToClient,
									clientAdded.Value);
					sibling.Nodes.Add(msg);
				}
			}

			public void Execute(object sender, EventArgs args)
			{
				Execute(args);
			}

			public bool ShowOnContextMenu
			{
				get
				{
					bool show = false;
					if (ClientComponent.DataObjectKeys != null && ClientComponentsManager.TheCurrentOperator.CanExecute(this))
					{
						foreach (ObjectKey key in ClientComponent.DataObjectKeys)
						{
							if (key.ClassType == typeof(Group))
							{
								show = false;
								break;
							}
							// The same visibility rule as the remove command: it is hidden if any
							// key is a Group or has a positive ActiveTemplateID.
							if (((!PrivilegesClientComponent.DoesReferenceActiveTemplateID(key) && PrivilegesClientComponent.DoesReferenceActiveTemplate(key))) ||
								(!PrivilegesClientComponent.DoesReferenceActiveTemplateID(key) && !PrivilegesClientComponent.DoesReferenceActiveTemplate(key)))
							{
								show = true;

							}
							else
							{
								show = false;
								break;
							}
						}
					}
					return show;
				}
			}

			#endregion
		}
	}
}
