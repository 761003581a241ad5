using System;
using System.Diagnostics;
using System.Drawing;
using System.ServiceModel;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    /// <summary>
    /// Executor class that executes the NewFromTemplate verb
    /// </summary>
    [PrivilegeExecutorAttribute(false)]
    public class NewFromTemplateExecutor : IExecutor
    {
        /// <summary>
        /// The verb under which the executor is registered and run: its full type name.
        /// </summary>
        public const string MenuID = "LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor";

        /// <summary>
        /// The verb's name, as the navigation callers give it (the same as MenuID).
        /// </summary>
        public const string Name = MenuID;

        #region Member Variables

        /// <summary>
        /// Trace switch for monitoring this executor
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("New from template executor", "New template executor Trace switch");

        private IClientComponent _component;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the display name of the active executor
        /// </summary>
        public string DisplayName
        {
            get
            {
                return Resources.NewFromTemplateVerbDisplayName;
            }
        }

        /// <summary>
        /// Gets the display icon of the active executor
        /// </summary>
        public Icon DisplayIcon
        {
            get
            {
                // _component must already be set before the icon is read, or this throws.
                return _component.DisplayIcon;
            }
        }

        /// <summary>
        /// Gets or sets the active executors data objects
        /// </summary>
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

        #endregion

        #region Public Method Overrides

        /// <summary>
        /// Executes the new executor
        /// </summary>
        /// <param name="sender">The sender object this executor is being executed on</param>
        /// <param name="args">Event arguments</param>
        public void Execute(object sender, EventArgs args)
        {
            this.Execute(args);
        }

        /// <summary>
        /// Executes the new from template executor in a try catch block
        /// </summary>
        /// <param name="args">Event Arguments</param>
        /// <returns>The value that the edit form is shown with</returns>
        public object Execute(EventArgs args)
        {
            if (_trace.TraceVerbose)
            {
                Trace.WriteLine("Executing new from template");
            }

            // Unlike NewExecutor, this runs without an operator permission check and always uses a
            // plain NewObjectContext.
            using (new ContextActivator<ISelectedObjectContext>(new NewObjectContext()))
            {
                try
                {
                    // The first selected key is the template; other selected keys are ignored. An
                    // empty key list throws here, and that exception is not one of those caught
                    // below.
                    ObjectKey key = _component.DataObjectKeys[0] as ObjectKey;

                    // Create new data object from template
                    IDataServiceObject dataService = (ClientServerConnection.Instance.CreateFromTemplate(key)).Downcast<IDataServiceObject>();
                    if (dataService != null)
                    {
                        _component.DataObjects.Clear();
                        _component.DataObjects.Add(dataService);

                        // Create the executor arguments
                        ExecutorEventArgs exeArgs = new ExecutorEventArgs();

                        // Set the new from template data object
                        exeArgs.TemplateDataObject = ClientServerConnection.Instance.FindObject(key) as IDataServiceObject;

                        // Display the edit form
                        return FormTemplate.DisplayEditForm(_component, exeArgs);
                    }
                    else
                    {
                        // Display error message
                        string message = String.Format(Resources.NewVerbError, RouterUtilities.ResponsibleApplicationServer);
                        MessageBox.Show(message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (ArgumentException)
                {
                    // Argument and data-service errors are only traced, so the user sees nothing
                    // and the method returns null.
                    if (_trace.TraceError)
                    {
                        Trace.WriteLine("The" + _component.GetType().ToString() + "is invalid");
                    }
                }
                catch (DataServiceException dse)
                {
                    if (_trace.TraceError)
                    {
                        Trace.WriteLine(dse.ToString() + (dse.InnerException == null ? string.Empty : dse.InnerException.ToString()));
                    }
                }
                catch (CommunicationException)
                {
                    // Only communication failures are shown to the user, with the routing error
                    // message.
                    MessageBox.Show(RouterUtilities.RoutingErrorMessage, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return null;
        }

        /// <summary>
        /// Gets whether this executor is allowed in the context menu.
        /// </summary>
        public bool ShowOnContextMenu
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets whether this executor is separator.
        /// </summary>
        public bool Separator
        {
            get
            {
                return false;
            }
        }

        #endregion
    }
}
