using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.ServiceModel;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    /// <summary>
    /// Executor class that executes the New verb
    /// </summary>
    public class NewExecutor : IExecutor
    {
        /// <summary>
        /// The verb under which the executor is registered and run: its full type name.
        /// </summary>
        public const string MenuID = "LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor";

        /// <summary>
        /// The verb's name, as the navigation callers give it (the same as MenuID).
        /// </summary>
        public const string Name = MenuID;

        #region Member Variables

        /// <summary>
        /// Trace switch for monitoring this executor
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("New executor", "New executor Trace switch");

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
                return Resources.NewVerbDisplayName;
            }
        }

        /// <summary>
        /// Gets the display icon of the active executor
        /// </summary>
        public Icon DisplayIcon
        {
            get
            {
                return Resources.New;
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
        /// Executes the new executor in a try catch block
        /// </summary>
        /// <param name="args">Event Arguments</param>
        /// <returns>The value that the edit form is shown with</returns>
        public object Execute(EventArgs args)
        {
            if (_trace.TraceVerbose)
            {
                Trace.WriteLine("Executing new");
            }

            if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
            {
                ISelectedObjectContext ctx = new NewObjectContext();
                // The check tests the runtime type, so a subclass that implements IContextExecutor
                // replaces the default new-object context with its own.
                if (this is IContextExecutor)
                {
                    // Set New verb special context if available
                    ctx = (this as IContextExecutor).CustomContext;
                }

                // The context stays active only while the object is created and the edit form is
                // shown, and it is released even if an exception is thrown.
                using (new ContextActivator<ISelectedObjectContext>(ctx))
                {
                    try
                    {
                        // Create new data object
                        IDataServiceObject dataService = (ClientServerConnection.Instance.CreateObject(_component.ObjectClass)).Downcast<IDataServiceObject>();
                        if (dataService != null)
                        {
                            // Clearing first leaves the new object as the only data object, so the
                            // edit form edits just that one.
                            _component.DataObjects.Clear();
                            _component.DataObjects.Add(dataService);

                            // Display the edit form
                            return FormTemplate.DisplayEditForm(_component, args);
                        }
                        else
                        {
                            // Display error message
                            string message = String.Format(Resources.NewVerbError, RouterUtilities.ResponsibleApplicationServer);
                            // A null result from creation is shown to the user as an error naming
                            // the responsible application server; no exception is raised.
                            MessageBox.Show(message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch (ArgumentException)
                    {
                        // Argument, data-service and index errors are only traced, not shown, so
                        // the user sees nothing and the method returns null.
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
                    catch (IndexOutOfRangeException iore)
                    {
                        if (_trace.TraceError)
                        {
                            Trace.WriteLine(iore.ToString() + (iore.InnerException == null ? string.Empty : iore.InnerException.ToString()));
                        }
                    }
                    catch (CommunicationException)
                    {
                        // Only communication failures are shown to the user, with the routing
                        // error message.
                        MessageBox.Show(RouterUtilities.RoutingErrorMessage, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Executes the new executor
        /// </summary>
        /// <param name="sender">Sender of the new executor request</param>
        /// <param name="args">Event arguments</param>
        public void Execute(object sender, EventArgs args)
        {
            this.Execute(args);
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
