namespace LanneDex.NextGen.Client.ClientComponents.AreaComponent
{
    using System;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.NextGen.Common.Actions;
    using LanneDex.NextGen.Common.SecurityObjects;

    /// <summary>
    /// Executor for clearing the count in area
    /// </summary>
    public class ClearAreaCount : ManualActionExecutor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClearAreaCount"/> class.
        /// </summary>
        public ClearAreaCount() : 
            base(Properties.Resources.ClearAreaCount, new NextGen.Common.Actions.ClearAreaCount(), DateTime.Now, DateTime.Now, false) 
        {
        }

        /// <summary>
        /// Gets a value indicating whether this instance should be visible on context menu.
        /// </summary>
        /// <value>
        /// <c>True</c> if this instance visible on context menu; otherwise, <c>false</c>.
        /// </value>
        public override bool ShowOnContextMenu
        {
            get
            {
                // The item is hidden when there is no component or no keys. Only the first key is
                // checked, so a selection of several items is judged by its first item.
                if ((this.ClientComponent == null) || (this.ClientComponent.DataObjectKeys == null))
                {
                    return false;
                }

                // Clearing a count is not offered when the selected item is a group of areas.
                if (((ObjectKey)this.ClientComponent.DataObjectKeys[0]).ClassType == typeof(CrossFire.Common.Objects.Group))
                {
                    return false;
                }

                {
                    // if this is a cross cluster area, don't show this menu item
                    ObjectKey objKey = (ObjectKey)this.ClientComponent.DataObjectKeys[0];
                    if (objKey.ClassType == typeof(ClusterArea))
                    {
                        // Template areas and cross-cluster areas never show this action. Both tag
                        // properties are read as bool.
                        if (objKey.GetTagProperty<bool>("Template") || objKey.GetTagProperty<bool>("IsCrossClusterArea"))
                        {
                            return false;
                        }
                    }
                }

                // Any other class type, or a plain cluster area, shows the item.
                return true;
            }
        }
    }
}
