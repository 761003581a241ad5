/*
 * Sets up the component for groups: its executor set, context menu and edit control.
 * RegisterExecutors drops the view and add-to-group verbs from the base set and adds the group
 * partition, association and monitor executors. The constructor records the display names of
 * whatever executors exist at that point. BuildMenu starts from the base menu and clears it when
 * any selected group is protected. For a single selection it then appends actions taken from the
 * menu of the group's type component, skipping verbs and names this component already provides.
 * The edit control is withheld for a protected group.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
 

namespace LanneDex.CrossFire.Client.ClientComponents.Groups
{	[ClientComponent(typeof (Group), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "Group", ImageResourceName = "Group256", CategoryLevel = "Configuration")]
	public sealed class GroupsClientComponent : PlatformClientComponent
	{
        /// <summary>
        /// Maps each executor display name to itself. BuildMenu uses it to skip type-menu items
        /// whose text matches one of this component's executors.
        /// </summary>
        private IDictionary<string, string> _groupDictionaryExecutorNames = new Dictionary<string, string>();

		/// <summary>
		/// Constructs Group client component.
		/// </summary>
		public GroupsClientComponent ()
		{
            _groupDictionaryExecutorNames.Clear();

            foreach (IExecutor ex in Executors.Values)
            {
                string exName = ex.DisplayName;
                // Executors can share a display name, so duplicates are skipped to keep Add from
                // throwing.
                if (!_groupDictionaryExecutorNames.ContainsKey(exName))
                {
                    _groupDictionaryExecutorNames.Add(exName, exName);
                }
            }
		}

        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]    
		/// <summary>
		/// BuildMenu method is overridden to append group type specific menu
		/// <param name="menu">ToolStrip reference.</param>
		/// </summary>
		protected override void BuildMenu (ToolStrip menu)
		{
			base.BuildMenu(menu);
            bool removeEdit = false;
            //check if ANY of the object keys are protected by application
            foreach (ObjectKey key in DataObjectKeys)
            {
                // The cast is to the concrete Group, so an object that is not a Group gives null
                // and is not treated as protected. One protected key is enough to clear the whole
                // base menu; clearing again for later keys changes nothing.
                IGroup group = ClientServerConnection.Instance.FindObject(key, false) as Group;
                if (group != null && group.Protected)
                {
                    removeEdit = true;
                    menu.Items.Clear();
                }
            }

            // Type-specific actions are merged only when exactly one object is selected.
            if (DataObjectKeys.Count == 1)
            {
                IGroup group = ClientServerConnection.Instance.FindObject(DataObjectKeys[0] as ObjectKey, false) as IGroup;
                if (group != null && group.GroupType != null)
                {
                    IClientComponent typeClientComponent = ClientComponentsManager.GetComponent(group.GroupType);
                    if (typeClientComponent != null)
                    {
                        // The type component gets the same keys so that its menu items act on this
                        // selection.
                        foreach (ObjectKey key in DataObjectKeys)
                        {
                            typeClientComponent.DataObjectKeys.Add(key);
                        }

                        ContextMenuStrip typeMenu = typeClientComponent.ComponentMenu;
                        if (typeMenu != null)
                        {
                            int count = 0;
                            bool foundTypeActions = false;
                            // count only advances for skipped items. Adding a ToolStripItem to
                            // menu moves it out of typeMenu, since an item has one owner, so the
                            // same index then points at the next item. For example, with items
                            // [Edit, Sep, A], Edit and Sep are skipped (count 2), then A moves and
                            // the loop ends.
                            while (count < typeMenu.Items.Count)
                            {
                                // Separators are skipped only until the first type action is
                                // found. Default verbs and this component's executors are always
                                // left behind.
                                if (DefaultVerbs.Contains(typeMenu.Items[count].Name)
                                    || ((!foundTypeActions) && (typeMenu.Items[count] is ToolStripSeparator))
                                    || Executors.Contains(typeMenu.Items[count].Name))
                                {
                                    ++count;
                                }
                                else
                                {
                                    if (!foundTypeActions)
                                    {
                                        // A separator goes before the type actions only if
                                        // something was skipped first and the menu was not cleared
                                        // for a protected group.
                                        if ((count != 0) & (!removeEdit))
                                        {
                                            menu.Items.Add(new ToolStripSeparator());
                                        }
                                        foundTypeActions = true;
                                    }

                                    if (_groupDictionaryExecutorNames.ContainsKey(typeMenu.Items[count].Text))
                                    {
                                        ++count; // this is a no no
                                    }
                                    else
                                    {
                                        menu.Items.Add(typeMenu.Items[count]);
                                    }
                                }
                            }
                            
                            if ((count > 0) && ((count - 1) < menu.Items.Count))
                            {
                                if (menu.Items[count - 1] is ToolStripSeparator)
                                {
                                    menu.Items.RemoveAt(count - 1);
                                }
                            }
                        }
                    }
                }
            }
		}

        /// <summary>
        /// Registers executors used by this ClientComponent.
        /// </summary>
        public override void RegisterExecutors()
        {
            // The base set must be registered first so the removals below find their entries.
            base.RegisterExecutors();

            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");

            // Registered under the framework partition executor's key, so the group version takes
            // its place in the menu.
            Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor", new ChangeGroupPartitionExecutor());
            Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
            Executors.Add(AdminMonitorExecutor.MenuID, new AdminMonitorExecutor());

        }

	    /// <summary>
		/// The user control used for editing/adding new Groups
		/// </summary>
		[ClientComponentEditUI()]
		public Control ClientComponentEditUI
		{
			get
			{
			    // With no selection, as when adding a group, the editor is always returned.
			    // Otherwise it is returned only if the first selected object is found, is a Group
			    // and is not protected; every other case returns null.
			    if (DataObjectKeys.Count > 0)
			    {
			        IGroup group = ClientServerConnection.Instance.FindObject((ObjectKey)DataObjectKeys[0], false) as Group;
			        if (group != null && group.Protected == false)
			        {
                        return new GroupsEditControl();
			        }
			        return null;
			    }
                return new GroupsEditControl();
			}
		}
	}
}
