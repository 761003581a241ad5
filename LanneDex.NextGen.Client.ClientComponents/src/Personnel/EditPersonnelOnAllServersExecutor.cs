using System;
using System.Linq;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    public class EditPersonnelOnAllServersExecutor : EditExecutor, IExecutor, IContextExecutor
    {
        #region IExecutor Members

        /// <summary>
        /// Gets the name of the display.
        /// </summary>
        /// <value>The name of the display.</value>
        public override string DisplayName
        {
            get
            {
                return CrossFire.Client.ClientComponents.Properties.Resources.EditOnAllServer;
            }
        }

        /// <summary>
        /// Opens the default personnel editor for the single selected person, routed to the given
        /// server. Returns null if more than one object is selected, or if that server is not
        /// running or not on the same version.
        /// </summary>
        private object ExecuteOnServer(EventArgs args, CoreApplicationServer appserver)
        {
            var component = ClientComponent;

            if (component.DataObjectKeys.Count != 1)
            {
                return null;
            }
            if (appserver.Status != ApplicationServerStatus.Online)
            {
                return null;
            }

            if (!appserver.SameVersion())
            {
                return null;
            }

            //the object has to be default type(item type would get personnel edit grid forms and make it very complex).
            var defaultPersonnelEdtiorComp = ClientComponentsManager.GetComponent(typeof(Common.SecurityObjects.Personnel));
            if (defaultPersonnelEdtiorComp != null)
            {
                ExecutorEventArgs executorArgs = new ExecutorEventArgs();
                executorArgs.ModelessForm = true;
                executorArgs.SaveObjectOnClose = true;
                // The key is added to the shared default component and its cached DataObjects are
                // cleared, so the editor loads the person through the switched router context.
                defaultPersonnelEdtiorComp.DataObjectKeys.Add(component.DataObjectKeys[0]);
                defaultPersonnelEdtiorComp.DataObjects.Clear();
                using(new ContextActivator<IRouterSwitchContext>(new ExplicitRouterSwitchContext(appserver)))
                {
                    return defaultPersonnelEdtiorComp.ExecuteVerb(typeof(EditExecutor).FullName, executorArgs);
                }
            }
            return null;
        }

        /// <summary>
        /// Executes the specified args.
        /// </summary>
        /// <param name="args">The <see cref="System.EventArgs"/> instance.</param>
        /// <returns></returns>
        public override object Execute(EventArgs args)
        {
            var objKey = ClientComponent.DataObjectKeys[0] as ObjectKey;
            int objPartitionId = objKey.ExtractPartitionIdForSync();
            int top = 0;
            // A subordinate client, or a global person, gets an editor on every server, each form
            // placed by its running index.
            if (!ApplicationServerClient.IsMaster || CoreAppServerPartitions.GlobalPartitions.Contains(objPartitionId))
            {
                var coreServerArray = ApplicationServerClient.Instance.ApplicationServers.ToArray().Cast<CoreApplicationServer>().ToArray();
                foreach (var currentServer in coreServerArray)
                {
                    var oneControl = ExecuteOnServer(args, currentServer) as FormTemplate;
                    if (null != oneControl)
                    {
                        oneControl.AdjustForm(currentServer.Name, top++);
                    }
                }
            }
            else
            {
                //this object is from subordinate, we need to show its edit page on the master.
                var responsibleServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(objPartitionId);
                FormTemplate formOnMasterServer = null;
                //get the grid form on the master.
                if (!responsibleServer.IsMasterApplicationServer)
                {
                    formOnMasterServer = ExecuteOnServer(args, ApplicationServerClient.Instance.MasterApplicationServer) as FormTemplate;
                }
                //get the grid form on the subordinate.
                FormTemplate formOnServerResponsible = ExecuteOnServer(args, responsibleServer) as FormTemplate;
                if (null != formOnMasterServer && null != formOnServerResponsible)
                {
                    formOnMasterServer.AdjustForm(ApplicationServerClient.Instance.MasterApplicationServer.Name, 0);
                    formOnServerResponsible.AdjustForm(responsibleServer.Name, 1);
                }
            }
            return null; // Always return null as no object is returned
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="IExecutor"/> should be included in a context/pop-up menu.
        /// Returning true does not mean the executor will be shown on a context menu as other conditions may mean that it is hidden or disabled
        /// </summary>        
        /// <value>Returns true if the executor should respond to the selection of objects in the navigation tree</value>
        /// <seealso cref="ClientComponentExecutorFilter"/>
        public override bool ShowOnContextMenu
        {
            get
            {
                // Shown only for a single selected object in a multi-server environment.
                if( ClientComponent.DataObjectKeys.Count != 1 //only single object
                    || !ApplicationServerClient.Instance.IsMultiServerEnvironment)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="IExecutor"/> has separator.
        /// </summary>
        /// <value><c>true</c> if separator; otherwise, <c>false</c>.</value>
        public override bool Separator
        {
            get
            {
                return true;
            }
        }
        #endregion
    }
}
