using System;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using TORLEVO.Enterprise.Common.Services;

namespace LanneDex.CrossFire.Client.ClientComponents.ApplicationServer
{
    /// <summary>
    /// Application Server Synchronization Conflicts Executor
    /// </summary>
    public class ApplicationServerSyncConflicts : IExecutor
    {
        /// <summary>
        /// Gets or sets the client component.
        /// </summary>
        /// <value>The Client Component.</value>
        public IClientComponent ClientComponent { get; set; }

        /// <summary>
        /// Execute the verb for the specified client component
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="args">Event arguments</param>
        public void Execute(object sender, EventArgs args)
        {
            Execute(args);
        }

        /// <summary>
        /// Execute the verb for the specified client component
        /// </summary>
        /// <param name="args">Event arguments</param>
        public object Execute(EventArgs args)
        {
            // The permission check comes first, so an operator without rights gets no view and no
            // message.
            if (!CanExecute() || ClientComponent == null || ClientComponent.DataObjectKeys.Count == 0)
            {
                return null;
            }

            // Only the first selected key is used; the context menu offers this verb only when
            // exactly one key is selected.
            var key = (ObjectKey)ClientComponent.DataObjectKeys[0];

            var appServerHelper = new AppServerSyncConflictHelper(key);
            if (!appServerHelper.IsValidApplicationServer)
            {
                return null;
            }

            // A result of -1 means the key was null or the server object could not be found. In
            // that case the operator is shown an error naming the server.
            int appServerDefaultPartitionId = appServerHelper.CurrentApplicationServerDefaultParitionId;
            if (appServerDefaultPartitionId == -1)
            {
               string error = string.Format(CultureInfo.CurrentCulture, ClientComponents.Properties.Resources.SyncConflictViewRemoteServerNotAvailableForConnection, key.Tag["Name"]);
               MessageBox.Show(error, ClientComponents.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
               return null;
            }

            // The conflict view is the default dynamic view for the conflict type and is scoped to
            // the server's default partition.
            DynamicView view = DynamicView.GetDefaultDynamicView(typeof(ApplicationServerSynchronizationConflict).FullName, typeof(ApplicationServerSynchronizationConflict).ToString(), true);
            if (view == null)
            {
                return null;
            }

            // Set some properties
            view.PartitionID = appServerHelper.CurrentApplicationServerDefaultParitionId;
            IClientComponent component = ClientComponentsManager.GetComponent(typeof(DynamicView));
            if (component == null)
            {
                return null;
            }

            // The component receives the view and opens it as a popup using the view verb
            // registered on it.
            view.Name = string.Format(CultureInfo.CurrentUICulture, ClientComponents.Properties.Resources.ApplicationServerSynchronizationConflict); ;
            component.DataObjects.Add(view);
            component.ExecuteVerb(PopupViewExecutor.Name, new EventArgs());

            return null;
        }

        private bool CanExecute()
        {
            return ClientComponentsManager.TheCurrentOperator.CanExecute(this);
        }


        /// <summary>
        /// Gets a value indicating whether the verb needs a separator in front of it when it is listed on a context menu.
        /// </summary>
        /// <value><c>true</c> if needs separator; otherwise, <c>false</c>.</value>
        public bool Separator
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance can execute.
        /// </summary>
        /// <value>Value TRUE if menu item should be shown, otherwise value FALSE.</value>
        public bool ShowOnContextMenu
        {
            get
            {
                // The verb is hidden for an empty selection and for a multiple selection.
                if (ClientComponent == null || ClientComponent.DataObjectKeys.Count != 1)
                {
                    return false;
                }

                var key = (ObjectKey)ClientComponent.DataObjectKeys[0];

                var appServerHelper = new AppServerSyncConflictHelper(key);

                // The fixed negative key ID stands in for a dynamic view; only its PartitionID tag
                // is used for the operator's menu check.
                ObjectKey parameterKey = new ObjectKey(typeof(DynamicView), -2147483647);
                (parameterKey.Tag).Add("PartitionID", appServerHelper.CurrentApplicationServerDefaultParitionId);
                // Server validity is checked before the operator permission lookup, so an invalid
                // server skips that lookup.
                return appServerHelper.IsValidApplicationServer && ClientComponentsManager.TheCurrentOperator.CanShowOnMenu(ClientComponent.ToString(), ClientComponent.ComponentType, parameterKey);
            }
        }

        /// <summary>
        /// Gets the verb icon.
        /// </summary>
        /// <value>The verb icon.</value>
        public Icon DisplayIcon
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the localized name.
        /// </summary>
        /// <value>The displayname.</value>
        public string DisplayName
        {
            get
            {
                return ClientComponents.Properties.Resources.ApplicationServerSychronizationConflicts;
            }
        }
    }

    /// <summary>
    /// Helper that resolves the application server behind an object key for synchronization conflict views.
    /// </summary>
    public class AppServerSyncConflictHelper
    {
        /// <summary>
        /// ObjectKey instance that represents the application server provided.
        /// </summary>
        private readonly ObjectKey _appServerObjectKey;

        /// <summary>
        /// Class constructor which accept object key.
        /// </summary>
        /// <param name="ok">Application server object key.</param>
        public AppServerSyncConflictHelper(ObjectKey ok)
        {
            // A null key is allowed for the partition lookup, which then returns -1, but the
            // master and primary checks would throw on it.
            _appServerObjectKey = ok;
        }

        /// <summary>
        /// Gets the current application server default parition id.
        /// </summary>
        /// <value>The current application server default parition id.</value>
        public int CurrentApplicationServerDefaultParitionId
        {
            get
            {
                // -1 is the sentinel callers test for when no server is found.
                int defaultPartitionId = -1;
                if (_appServerObjectKey == null)
                {
                    return defaultPartitionId;
                }
                // The found server object is disposed after its partition ID is read, so no
                // reference to it is kept.
                using (var coreApplicationServer = ClientServerConnection.Instance.FindObject(_appServerObjectKey) as CoreApplicationServer)
                {
                    if (coreApplicationServer != null)
                    {
                        defaultPartitionId = coreApplicationServer.DefaultPartitionId;
                    }
                }

                return defaultPartitionId;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [is valid application server].
        /// </summary>
        /// <value>
        /// <c>true</c> if [is valid application server]; otherwise, <c>false</c>.
        /// </value>
        public bool IsValidApplicationServer
        {
            get
            {
                // On the master, any non-master server is valid. Elsewhere, only the client's
                // primary server qualifies, and never the master.
                return (IsOnMasterServer && !IsMasterServer) || (!IsOnMasterServer && !IsMasterServer && IsAppServerPrimaryConnection);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is on master server.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is on master server; otherwise, <c>false</c>.
        /// </value>
        private bool IsOnMasterServer
        {
            get
            {
                return ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is master server.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is master server; otherwise, <c>false</c>.
        /// </value>
        private bool IsMasterServer
        {
            get
            {
                // A missing master server counts as "not master" rather than throwing.
                return ApplicationServerClient.Instance.MasterApplicationServer != null &&
                       (ApplicationServerClient.Instance.MasterApplicationServer.ObjectID == (int)_appServerObjectKey.Values[0]);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is an application server primary connection.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is Primary Application Server; otherwise, <c>false</c>.
        /// </value>
        private bool IsAppServerPrimaryConnection
        {
            get
            {
                // Unlike IsMasterServer, this dereferences the primary server without a null
                // check.
                return (LanneDex.CrossFire.Common.Objects.RouterUtilities.PrimaryApplicationServer.ObjectID == (int)_appServerObjectKey.Values[0]);
            }
        }
    }
}
