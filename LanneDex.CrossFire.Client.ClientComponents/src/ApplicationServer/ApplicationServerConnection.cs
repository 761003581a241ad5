using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using System.Linq;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System;
using TORLEVO.Enterprise.Common.Services;

namespace LanneDex.CrossFire.Client.ClientComponents.ApplicationServer
{
    /// <summary>
    /// Application Server Connection Executor
    /// </summary>
    public class ApplicationServerConnection : IExecutor
    {
        private IClientComponent _component;

        /// <summary>
        /// Gets or sets the ClientComponent.
        /// </summary>
        /// <value>The client component.</value>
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
        /// Execute the Verb for the specified client component
        /// </summary>
        /// <param name="args">Event arguments</param>
        public object Execute(EventArgs args)
        {
            // A null component or an empty selection does nothing and returns null.
            if (_component != null && _component.DataObjectKeys.Count > 0)
            {
                // Get Core Application Server and perform a connection.
                var coreAppServerQuery = from ObjectKey key in _component.DataObjectKeys
                                         let appServer = DataUtilities.Downcast<CoreApplicationServer>(ClientServerConnection.Instance.FindObject(key, false))
                                         where appServer != null
                                         where !appServer.IsMasterApplicationServer
                                         select appServer;

                // The master server is filtered out of the query, so it is never wired or unwired
                // here. Keys that resolve to no server are skipped.
                foreach (var coreAppServer in coreAppServerQuery)
                {
                    // perform Connect or Re-Connect operation.
                    ClientServerConnection.Instance.WireApplicationServer(
                       coreAppServer.ApplicationServerUri,
                       coreAppServer.Priority,
                       coreAppServer.RegionID,
                       coreAppServer.Isolated,
                       ClientServerConnection.IsChannelWired(coreAppServer.ApplicationServerUri) != ClientServerConnectedStatus.Connected);
                }
            }

            return null;
        }

        /// <summary>
        /// Execute the Verb for the specified client component
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="args">Event arguments</param>
        public void Execute(object sender, EventArgs args)
        {
            Execute(args);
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
        /// Gets a value indicating whether the verb should be listed on a context menu.
        /// </summary>
        /// <value>Value TRUE if the verb should be listed, otherwise value FALSE.</value>
        public bool ShowOnContextMenu
        {
            get
            {
                // The verb is offered only when all of these hold: something is selected, the
                // operator is global, and this client is connected to the master server.
                if (_component == null || _component.DataObjectKeys.Count == 0)
                {
                    return false;
                }

                if (!CoreOperator.Current.IsGlobal())
                {
                    return false;
                }

                // The client's own server is found by matching its URI with the primary server
                // URI. If no match is found, the verb is hidden.
                CoreApplicationServer selfAppServer = ApplicationServerClient.Instance.ApplicationServerObjectArray.FirstOrDefault(c => c.ApplicationServerUri.Equals(ClientServerConnection.Instance.PrimaryServerUri));
                if (selfAppServer == null || !selfAppServer.IsMasterApplicationServer)
                {
                    return false;
                }

                bool retVal = true;
                // A single failing key hides the verb for the whole selection.
                foreach (ObjectKey objKey in _component.DataObjectKeys)
                {
                    // if master appServer is part of selection then we should NOT give this option
                    if (ApplicationServerClient.Instance.MasterApplicationServer.ObjectID == (int)objKey.Values[0])
                    {
                        retVal = false;
                        break;
                    }

                    // Each key must carry "Uri" and "Status" tags. A missing tag throws instead of
                    // hiding the verb.
                    Uri appServerUri = new Uri((String)objKey.Tag["Uri"]);
                    ApplicationServerStatus serverStatus = (ApplicationServerStatus)objKey.Tag["Status"];
                    // The server this client is currently using, and any server that is not
                    // Online, cannot be toggled.
                    if (ClientServerConnection.Instance.CurrentServerUri.Equals(appServerUri) || serverStatus != ApplicationServerStatus.Online)
                    {
                        retVal = false;
                        break;
                    }

                    // if its a multi-version environment then connection mapping should be supported else give option to connect.
                    if (MultiVersionEnvironmentHelper.IsMultiVersionedEnvironment && !MultiVersionEnvironmentHelper.IsServerCompatible(appServerUri))
                    {
                        retVal = false;
                        break;
                    }
                }

                return retVal;
            }
        }

        /// <summary>
        /// Gets the icon.
        /// </summary>
        /// <value>The icon.</value>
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
                // With an empty selection the text comes from a resource ID; otherwise only the
                // first key decides between connect and disconnect.
                if (_component.DataObjectKeys.Count == 0)
                {
                    return CoreUtilities.GetTranslatedStringFromResourceId(typeof(ClientServerConnectedStatus), "ClientServerConnectedStatus_Connected");
                }

                ObjectKey key = (ObjectKey)_component.DataObjectKeys[0];
                Uri uri = new Uri((String)key.Tag["Uri"]);
                // A wired channel means the action will disconnect, matching the last argument
                // passed to WireApplicationServer in Execute.
                if (ClientServerConnection.IsChannelWired(uri) == ClientServerConnectedStatus.Connected)
                {
                    return ClientComponents.Properties.Resources.AppServerDisconnect;
                }
                else
                {
                    return ClientComponents.Properties.Resources.AppServerConnected;
                }
            }
        }
    }
}
