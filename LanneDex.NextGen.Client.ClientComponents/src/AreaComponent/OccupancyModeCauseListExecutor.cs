namespace LanneDex.NextGen.Client.ClientComponents.AreaComponent
{
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.NextGen.Common.SecurityObjects;

    /// <summary>
    /// Executor for area count mode cause list
    /// </summary>
    public class OccupancyModeCauseListExecutor : CauseListExecutor, IPromptExecutor, IExecutor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OccupancyModeCauseListExecutor"/> class.
        /// </summary>
        public OccupancyModeCauseListExecutor()
            : base(Properties.Resources.OccupancyModeCauses, null, false, "OccupancyTestingStateStatus", new ManualActionExecutor[] { }, new string[] { "OccupancyTestingStateStatus" })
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
                // Cause lists are shown for exactly one selected item, unlike clearing a count,
                // which checks only that keys exist.
                if ((this.ClientComponent == null) || (this.ClientComponent.DataObjectKeys == null) || (this.ClientComponent.DataObjectKeys.Count != 1))
                {
                    return false;
                }

                if (((ObjectKey)this.ClientComponent.DataObjectKeys[0]).ClassType == typeof(CrossFire.Common.Objects.Group))
                {
                    return false;
                }

                {
                    // if this is a cross cluster area, don't show this menu item
                    ObjectKey objKey = (ObjectKey)this.ClientComponent.DataObjectKeys[0];
                    if (objKey.ClassType == typeof(ClusterArea))
                    {
                        // Template areas and cross-cluster areas never show the cause list,
                        // following the same rule as clearing a count.
                        if (objKey.GetTagProperty<bool>("Template") || objKey.GetTagProperty<bool>("IsCrossClusterArea"))
                        {
                            return false;
                        }
                    }
                }

                // Any other single key, including non-area types, shows the item.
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
    }
}
