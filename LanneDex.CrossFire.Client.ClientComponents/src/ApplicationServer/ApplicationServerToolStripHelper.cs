/*
 * Sets up a toolbar's server and partition dropdowns and their labels from the application server
 * client's state. Initialize stores the four controls, requires the client, its server and the
 * current operator to exist, and decides server-list visibility and selection. It then loads both
 * lists from the operator's data service. It also hooks the partition list's refresh event so
 * partition visibility is worked out again after each load. Any of the four controls may be null,
 * and each step for it is then skipped.
 */
using System;
using System.Windows.Forms;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

using TORLEVO.Enterprise.Common.Services;

namespace LanneDex.CrossFire.Client.ClientComponents.ApplicationServer
{
    public class ApplicationServerToolStripHelper
    {
        /// <summary>
        /// Held so the refresh handler can reach the partition controls after Initialize returns.
        /// Fields for controls not supplied stay null.
        /// </summary>
        private ToolStripLabel _labelServerList, _labelPartitionList;
        private ObjectDropdownList _serverList, _partitionList;

        public void Initialize(ToolStripLabel labelServerList, ObjectDropdownList serverList, ToolStripLabel labelPartitionList, ObjectDropdownList partitionList)
        {
            _labelServerList = labelServerList;
            _serverList = serverList;
            _labelPartitionList = labelPartitionList;
            _partitionList = partitionList;

            // The controls are stored before these checks. A failing check leaves them assigned,
            // with no data loaded and no handler attached.
            if (ApplicationServerClient.Instance == null)
                throw new CrossFireException("ApplicationServerClient is not initialized.");

            if (ApplicationServerClient.Instance.ApplicationServer == null)
                throw new CrossFireException("ApplicationServer is not defined while initializing the server list.");

            if (ClientComponentsManager.TheCurrentOperator == null)
                throw new CrossFireException("Current Operator is not defined while initializing the server list.");

            // For example, authorized but not master gives false, which hides and disables both
            // the server list and its label.
            bool visibility = ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer;

            if (_serverList != null)
            {
                _serverList.Enabled = _serverList.Visible = visibility;
                serverList.SelectedItem = RouterUtilities.ProxyApplicationServer;
            }

            if (_labelServerList != null)
                _labelServerList.Visible = visibility;

            if (_serverList != null)
            {
                // On a non-master server, the list only holds the row whose ObjectID matches this
                // server. The filter has to be set before InitializeData loads the list.
                if (!ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                {
                    _serverList.WhereClause = "ObjectID=?";
                    _serverList.WhereArgs = new object[] { ApplicationServerClient.Instance.ApplicationServer.ObjectID };
                }
                _serverList.InitializeData(ClientComponentsManager.TheCurrentOperator.DataServiceObject);
            }
            if (_partitionList != null)
            {
                _partitionList.InitializeData(ClientComponentsManager.TheCurrentOperator.DataServiceObject);
                _partitionList.ListRefreshed += new EventHandler(_partitionList_ListRefreshed);
            }
        }

        void _partitionList_ListRefreshed(object sender, EventArgs e)
        {
            // Shown when there is more than one partition or multi-server use is authorized; a
            // single partition alone hides it. The partition label is skipped when not supplied.
            bool partitionVisibility = _partitionList.Items.Count > 1 || ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized;
            _partitionList.Enabled = _partitionList.Visible = partitionVisibility;
            if (_labelPartitionList != null)
                _labelPartitionList.Visible = partitionVisibility;
        }

    }
}
