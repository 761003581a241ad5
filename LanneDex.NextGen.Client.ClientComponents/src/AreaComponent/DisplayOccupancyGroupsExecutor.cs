namespace LanneDex.NextGen.Client.ClientComponents.AreaComponent
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponents.DynamicViews;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.NextGen.Common.SecurityObjects;

    /// <summary>
    /// Dispalys occupancy groups for an area in a Dynamic view.
    /// </summary>
    public class DisplayOccupancyGroupsExecutor : IExecutor, IPromptExecutor
    {
        /// <summary>
        /// The _component
        /// </summary>
        private IClientComponent _component;

        /// <summary>
        /// Gets and sets the client component associated with this action.
        /// </summary>
        /// <value>
        /// The client component.
        /// </value>
        public IClientComponent ClientComponent
        {
            get
            {
                return _component;
            }

            set
            {
                _component = value;
            }
        }

        /// <summary>
        /// Gets the display icon.
        /// </summary>
        /// <value>
        /// The display icon.
        /// </value>
        public Icon DisplayIcon
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the name to display
        /// the menu item for this executor.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return Properties.Resources.DisplayOccupancyGroupsExecutor;
            }
        }

        /// <summary>
        /// Executes the specified args.
        /// </summary>
        /// <param name="args">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        /// <returns>
        /// Object holding new value
        /// </returns>
        public object Execute(EventArgs args)
        {
            //// If the ClientComponent is null, ClientComponent.DataObjectKeys is null or
            //// does not contain exactly 1 key then return.
            if ((this._component == null) || (this._component.DataObjectKeys == null) || (this._component.DataObjectKeys.Count != 1))
            {
                return null;
            }

            // The clause may come back empty, for example for an unsupported type or a group that
            // cannot be found. The view is still shown with that empty clause.
            string whereClause = this.GetDynamicViewWhereClause();
            try
            {
                this.ShowPersonnelGroupDynamicView(whereClause);
            }
            catch (DataServiceException)
            {
                // Only DataServiceException is caught here. Any other exception propagates to the
                // caller.
                MessageBox.Show(Properties.Resources.Error);
                return null;
            }

            return null;
        }

        /// <summary>
        /// Executes the specified sender.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void Execute(object sender, EventArgs args)
        {
            // The menu-click path runs the action and then disposes the component and clears it.
            // After a click the executor holds no component until one is set again.
            this.Execute(args);

            if (this._component != null)
            {
                this._component.Dispose();
            }

            this._component = null;
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="DisplayOccupancyGroupsExecutor" /> is separator.
        /// </summary>
        /// <value>
        ///   <c>True</c> if separator; otherwise, <c>false</c>.
        /// </value>
        public bool Separator
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance should be visible on context menu.
        /// </summary>
        /// <value>
        /// <c>True</c> if this instance visible on context menu; otherwise, <c>false</c>.
        /// </value>
        public bool ShowOnContextMenu
        {
            get
            {
                if ((this._component == null) || (this._component.DataObjectKeys == null) || (this._component.DataObjectKeys.Count != 1))
                {
                    return false;
                }

                // This repeats the guard above and is always true at this point.
                if ((this._component != null) && (this._component.DataObjectKeys != null) && (this._component.DataObjectKeys.Count == 1))
                {
                    ObjectKey thisKey = this._component.DataObjectKeys[0] as ObjectKey;

                    // The key is cast with as and used without a null check, so a key that is not
                    // an ObjectKey throws here.
                    if (thisKey.GetTagProperty<bool>("IsCrossClusterArea"))
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance show elipsis.
        /// </summary>
        /// <value>
        /// <c>True</c> if this instance show elipsis; otherwise, <c>false</c>.
        /// </value>
        public bool ShowElipsis
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets the dynamic view where clause.
        /// </summary>
        /// <returns>Returns DynamicView</returns>
        private string GetDynamicViewWhereClause()
        {
            string whereClause = string.Empty;

            // get and set our parent object key.
            ObjectKey parentObjectKey = (ObjectKey)this.ClientComponent.DataObjectKeys[0];
            try
            {
                // A group of areas is expanded into one condition per member. A single cluster
                // area filters on the first value of its identifier.
                if (parentObjectKey.ClassType == typeof(Group))
                {
                    whereClause = this.GetGroupWhereClause(parentObjectKey);
                }
                else if (parentObjectKey.ClassType == typeof(ClusterArea))
                {
                    // Example: an identifier whose first value is 42 gives "AreaID = 42". The
                    // value is cast to int, so a non-int value throws an invalid cast, which is
                    // not caught.
                    whereClause = "AreaID = " + (int)parentObjectKey.Values[0];
                }
                else
                {
                    MessageBox.Show(Properties.Resources.Error);
                    return string.Empty;
                }

                return whereClause;
            }
            catch (DataServiceException)
            {
                MessageBox.Show(Properties.Resources.Error);
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the group where clause.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>Returns group</returns>
        private string GetGroupWhereClause(ObjectKey key)
        {
            Group group = ClientServerConnection.Instance.FindObject(key, true) as Group;
            if (group == null)
            {
                return string.Empty;
            }

            string whereClause = string.Empty;
            // Members are joined with OR. Three members with IDs 3, 7 and 9 give "AreaID = 3 OR
            // AreaID = 7 OR AreaID = 9". An empty group gives an empty string.
            foreach (IGroupMember groupMember in group.Container)
            {
                if (whereClause == string.Empty)
                {
                    whereClause = "AreaID = " + groupMember.TargetObjectID.ToString();
                }
                else
                {
                    whereClause = whereClause + " OR AreaID = " + groupMember.TargetObjectID.ToString();
                }
            }

            return whereClause;
        }

        /// <summary>
        /// Shows the personnel group dynamic view.
        /// </summary>
        /// <param name="whereClause">The where clause.</param>
        private void ShowPersonnelGroupDynamicView(string whereClause)
        {
            // The full grid is used here, with maximum, minimum and area key columns, and is
            // docked to fill the new form.
            DynamicViewControl ctrl = ClusterAreaClientComponent.GetPersonnelGroupsDynamicViewControl(whereClause, false);

            Form newForm = new Form();

            newForm.Size = new Size(800, 600);
            newForm.MinimumSize = new Size(50, 50);
            newForm.Text = Properties.Resources.AreaPersonnelGroups;

            newForm.Controls.Add(ctrl);
            newForm.Icon = this.ClientComponent.DisplayIcon;

            Form mdiParent = null;
            // The first open form is used as the owner when one exists. Otherwise the form is
            // shown with no owner.
            if (Application.OpenForms.Count != 0)
            {
                mdiParent = Application.OpenForms[0];
            }

            // The form is modeless, so Execute returns as soon as it is shown.
            newForm.Show(mdiParent);
        }
    }
}
