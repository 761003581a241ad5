namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjects;

    /// <summary>
    /// Manages granting grace to the carpool group that this personnel belongs to
    /// </summary>
    public class GraceCarpoolGroup : IExecutor
    {
        #region Private Fields
        private IClientComponent _component;
       #endregion

        /// <summary>
        /// The <see cref="Executor"/> can work on more than one <see cref="IClientComponent"/>, 
        /// therefore find the component based on the conditions set in the ClientComponentsManager.
        /// <returns>A ClientComponent object that is either a default ClientComponent object 
        /// or an ClientComponent object which overrides the ClientComponent object in accordance 
        /// with the conditions set in the ClientComponentsManger.</returns>
        /// </summary>
        public IClientComponent ClientComponent
        {
            get
            {
                return this._component;
            }
            set
            {
                this._component = value;
            }
        }

        /// <summary>
        /// Value representing the icon displayed for the <see cref="Executor"/> when 
        /// showing a list of available Client Actions.
        /// </summary>
        public Icon DisplayIcon
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// A short string, typically 1-4 words describing the purpose of the <see cref="Executor"/>.
        /// Used as text a list of available Client Actions.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return Properties.Resources.GraceCarpoolGroup;
            }
        }

        /// <summary>
        /// Method which finds carpool group that the personnel belongs to and executes its grace verb.
        /// </summary>
        /// <param name="args">
        /// A type implementing <see cref="EventArgs"/> that provides information
        /// and event handling capabilities for this event.
        /// </param>
        public Object Execute(EventArgs args)
        {
            if (_component == null || _component.DataObjectKeys == null || _component.DataObjectKeys.Count == 0)
            {
                return null;
            }

            // Keys are collected without duplicates, so two selected people in the same carpool
            // group grant grace to that group only once.
            List<ObjectKey> carpoolGroupObjectKeys = new List<ObjectKey>();
            DataServiceCollection groupMembers;
            foreach (ObjectKey personnelObjectKey in _component.DataObjectKeys)
            {
                if (personnelObjectKey != null)
                {
                    // Matches group memberships of Personnel type whose target is this person; the
                    // first key value is cast to int, so the key's first value must be an integer
                    // ID.
                    CollectionCriteria groupMemberCollectionCriteria = new CollectionCriteria(
                                                                                typeof(GroupMember),
                                                                                "GroupType = ? AND TargetObjectID = ?",
                                                                                new object[] {
                                                                                                typeof(Personnel).FullName,
                                                                                                (int)personnelObjectKey.Values[0] });

                    groupMembers = ClientServerConnection.Instance.FindCollection(groupMemberCollectionCriteria) as DataServiceCollection;

                    // A person with no memberships adds nothing; people who belong to no carpool
                    // group are skipped quietly.
                    if (groupMembers.Count > 0)
                    {
                        CarpoolGroup carpoolGroup = null;
                        // Memberships can point at groups of other kinds, so each one is looked up
                        // as a CarpoolGroup and the first that resolves is used; any later carpool
                        // groups for the same person are not added.
                        foreach (GroupMember groupMember in groupMembers)
                        {
                            carpoolGroup = ClientServerConnection.Instance.FindObject(typeof(CarpoolGroup), groupMember.GroupID, false) as CarpoolGroup;
                            if (carpoolGroup != null)
                            {
                                break;
                            }
                        }

                        if (carpoolGroup != null && !carpoolGroupObjectKeys.Contains(carpoolGroup.ObjectKey))
                        {
                            carpoolGroupObjectKeys.Add(carpoolGroup.ObjectKey);
                        }
                    }

                    // The collection is disposed on each pass because the variable is reused for
                    // the next person.
                    groupMembers.Dispose();
                }
            }

            // With no carpool group found, nothing is opened and no grace verb runs.
            if (carpoolGroupObjectKeys.Count > 0)
            {
                // The carpool group component is filled with the collected keys so its own grace
                // executor acts on all of those groups in one call.
                IClientComponent clientComponent = ClientComponentsManager.GetComponent(typeof(CarpoolGroup));
                if (clientComponent != null)
                {
                    foreach (ObjectKey carpoolObjectKey in carpoolGroupObjectKeys)
                    {
                        clientComponent.DataObjectKeys.Add(carpoolObjectKey);
                    }

                    IExecutor grace = clientComponent.Executors[typeof(CarpoolGroupComponent.GraceCarpoolGroup).FullName] as IExecutor;
                    if (grace != null)
                    {
                        // The grace verb runs only if the current operator is allowed to run the
                        // carpool group executor, apart from any right to this personnel action.
                        if (ClientComponentsManager.TheCurrentOperator.CanExecute(grace))
                        {
                            grace.Execute(new EventArgs());
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Method which finds carpool group that the personnel belongs to and executes its grace verb.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached </param>
        /// <param name="args">
        /// A type implementing <see cref="EventArgs"/> that provides information
        /// and event handling capabilities for this event.
        /// </param>
        public void Execute(object sender, EventArgs args)
        {
            // The component is disposed and cleared after the work, so this instance cannot be
            // reused until a new component is assigned.
            this.Execute(args);
            if (this._component != null)
            {
                this._component.Dispose();
            }

            this._component = null;
        }

        /// <summary>
        /// Value representing if a horizontal bar (separator) should be added before 
        /// the <see cref="Executor"/> when showing a list of available Client Actions.
        /// </summary>
        public bool Separator
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Value representing if the <see cref="Executor"/> should be available in 
        /// the right click context menu for a list on a form.
        /// </summary>
        public bool ShowOnContextMenu
        {
            get
            {
                // Only show it if some objects are selected
                if (_component == null || _component.DataObjectKeys == null || 
                    _component.DataObjectKeys.Count == 0 || _component.DataObjectKeys.Count > 100)
                {
                    return false;
                }

                // If in a group list then disable this verb
                if (((ObjectKey)_component.DataObjectKeys[0]).ClassType == typeof(Group))
                {
                    return false;
                }

                if (_component.DataObjects != null && _component.DataObjects.Count > 0 && ((DataServiceObject)_component.DataObjects[0]).ClassType == typeof(LanneDex.CrossFire.Common.Objects.Group))
                {
                    return false;
                }

                if (!MultiVersionEnvironmentHelper.ShowOnContextMenu(this.ClientComponent.DataObjectKeys))
                {
                    return false;
                }

                return true;
            }
        }
    }
}
