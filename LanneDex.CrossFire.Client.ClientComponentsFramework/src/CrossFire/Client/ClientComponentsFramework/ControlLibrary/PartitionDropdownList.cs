namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    using System.Collections.Generic;
    using System.Linq;
    using TORLEVO.Enterprise.Common.Services;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;

    /// <summary>
    /// Represents the PartitionDropdownList
    /// </summary>
    public class PartitionDropdownList : ObjectDropdownList
    {
        /// <summary>
        /// Initializes a new instance of the PartitionDropdownList class.
        /// </summary>
        public PartitionDropdownList()
            : base()
        {
            // Partition objects are what this list loads, and sorting fixes the order in which
            // SelectDefaultItem scans for its match.
            this.ObjectListType = typeof(Partition).FullName;
            this.Sorted = true;
        }

        /// <summary>
        /// Initializes all data.
        /// </summary>
        /// <param name="currentOperator">The current operator.</param>
        public override void InitializeData(IOperator currentOperator)
        {
            base.InitializeData(currentOperator);
            // The handler is attached here and not in the constructor, so it runs only once data
            // is initialized; Dispose detaches it so the static event does not keep the control
            // alive.
            ContextManager.ContextActivated += new ContextManager.ContextHandler(this.ContextManager_ContextActivated);
        }

        /// <summary>
        /// Disposes of the resources (other than memory) used by the <see cref="T:System.Windows.Forms.Control"/>.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                ContextManager.ContextActivated -= new ContextManager.ContextHandler(this.ContextManager_ContextActivated);
            }
        }

        /// <summary>
        /// Returns the selected objects
        /// </summary>
        /// <returns>Selected objects</returns>
        protected override IEnumerable<IDataServiceObject> SelectedObjects()
        {
            IEnumerable<IDataServiceObject> results = base.SelectedObjects();

            // Outside a multi-server setup, or with no active default-server context, every
            // partition from the base list is shown.
            IDefaultApplicationServer defaultServer = ContextManager.GetActiveContext<IDefaultApplicationServer>();
            if (ApplicationServerClient.Instance.IsMultiServerEnvironment == true && defaultServer != null)
            {
                // The responsible server is looked up from the default partition, so the filter
                // follows whichever server context is active.
                CoreApplicationServer applicationServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(defaultServer.DefaultPartitionID);

                // Filter the results if accessing master application server
                if (applicationServer != null && applicationServer.IsMasterApplicationServer == true)
                {
                    // On a master server, a partition stays if that server handles it or if it is
                    // global. For example, with responsibilities {3, 4} and global {1}, partitions
                    // 1, 3 and 4 stay and 2 is removed.
                    results = results.Cast<IPartition>().Where(partition => applicationServer.PartitionResponsibilities.Contains(partition.ObjectID) == true || CoreAppServerPartitions.GlobalPartitions.Contains(partition.ObjectID) == true).ToArray();
                }
            }

            return results;
        }

        /// <summary>
        /// Selects the default item.
        /// </summary>
        protected override void SelectDefaultItem()
        {
            Operator op = (Operator)ClientComponentsManager.TheCurrentOperator.DataServiceObject;
            // A null result leaves operatorPartitions null, which the loop below treats as "all
            // partitions allowed".
            IDataServiceCollection executorObject = op.GetOperatorPartitions("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor", null);

            IEnumerable<int> operatorPartitions = null;
            if (executorObject != null)
            {
                operatorPartitions = executorObject.Cast<IPartition>().Select(partition => partition.ObjectID).ToArray();
            }

            IDefaultApplicationServer objectWithDefault = ContextManager.GetActiveContext<IDefaultApplicationServer>();
            if (objectWithDefault != null)
            {
                // Index 0 is the fallback when neither default is found, so the first sorted item
                // is chosen. The check below fails only when the list is empty.
                int indexToSelect = 0;

                for (int i = 0; i < this.Items.Count; i++)
                {
                    Partition partition = this.GetItem<Partition>(i);
                    if (operatorPartitions == null || operatorPartitions.Contains(partition.ObjectID) == true)
                    {
                        // Global partitions are never preselected, even if they match a default
                        // ID.
                        if (partition.IsGlobal() == false)
                        {
                            // Select the operator's default partition
                            if (partition.ObjectID == op.PartitionID)
                            {
                                // The operator's own partition outranks the server default, so the
                                // scan stops here. A server-default match keeps scanning and is
                                // overwritten if a later item is the operator's partition.
                                indexToSelect = i;
                                break;
                            }
                            else if (partition.ObjectID == objectWithDefault.DefaultPartitionID)
                            {
                                indexToSelect = i;
                            }
                        }
                    }
                }

                // If we have found an item, choose it
                if (indexToSelect < this.Items.Count)
                {
                    this.SelectedIndex = indexToSelect;
                }
            }
            else
            {
                base.SelectDefaultItem();
            }
        }

        /// <summary>
        /// Called when the list is refreshed
        /// </summary>
        protected override void OnListRefreshed()
        {
            base.OnListRefreshed();

            // Hides the dropdown if we have only one partition to choose from
            this.Visible = this.Items.Count > 1;
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.ComboBox.SelectedIndexChanged"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> containing the event data.</param>
        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            base.OnSelectedIndexChanged(e);

            ClientInfo clientInfo = ClientServerConnection.Instance.ClientInfo;
            // This throws if no item is selected. The shared ClientInfo is reassigned only when
            // the partition actually changes.
            if (clientInfo.ActivePartition != this.GetSelectedItem<IPartition>().ObjectID)
            {
                clientInfo.ActivePartition = this.GetSelectedItem<IPartition>().ObjectID;
                // ClientInfo is reassigned through the property after the edit so the connection
                // takes the new value.
                ClientServerConnection.Instance.ClientInfo = clientInfo;
            }

            Operator op = ClientComponentsManager.TheCurrentOperator != null ? (Operator)ClientComponentsManager.TheCurrentOperator.DataServiceObject : null;

            if (op != null)
            {
                op.ActivePartition = clientInfo.ActivePartition;
            }
        }

        /// <summary>
        /// Called when the context has changed.
        /// </summary>
        /// <param name="contextType">Type of the context.</param>
        /// <param name="context">The context.</param>
        private void ContextManager_ContextActivated(System.Type contextType, object context)
        {
            IDefaultApplicationServer applicationServer = context as IDefaultApplicationServer;
            if (applicationServer != null)
            {
                // Only a default-server context refreshes the list, because both the filter and
                // the default selection depend on it.
                this.RefreshObjectList(true);
            }
        }
    }
}
