namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;

    /// <summary>
    /// The Create From Template executor implementation type.
    /// </summary>
    [PrivilegeExecutorAttribute(false)]
    public class CreateFromTemplate : IExecutor
    {
        /// <summary>
        /// Trace output below is written only when this switch is set to the error level or higher.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("Create From Template executor", "CreateFromTemplate executor Trace switch");

        #region Private Fields

        private IClientComponent _component;
        #endregion

        /// <summary>
        /// The <see cref="Executor"/> can work on more than one <see cref="IClientComponent"/>, 
        /// therefore find the component based on the conditions set in the ClientComponentsManager.
        /// <returns>A ClientComponent object that is either a default ClientComponent object 
        /// or an ClientComponent object which overrides the ClientComponent object in accordance 
        /// with the conditions set in the ClientComponentsManger.</returns>
        /// </summary>
        public IClientComponent ClientComponent
        {
            get
            {
                return this._component;
            }

            set
            {
                this._component = value;
            }
        }

        /// <summary>
        /// Value representing the icon displayed for the <see cref="Executor"/> when 
        /// showing a list of available Client Actions.
        /// </summary>
        public Icon DisplayIcon
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// A short string, typically 1-4 words describing the purpose of the <see cref="Executor"/>.
        /// Used as text a list of available Client Actions.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return Properties.Resources.CreateFromTemplateDisplayName;
            }
        }

        /// <summary>
        /// Method for handling the execute event
        /// </summary>
        /// <param name="args">
        /// A type implementing <see cref="EventArgs"/> that provides information
        /// and event handling capabilities for this event.
        /// </param>
        public Object Execute(EventArgs args)
        {
            // Only a single template can be handled.
            if (ClientComponent.DataObjectKeys.Count != 1)
            {
                return null;
            }

            // The new-object context stays active for the template creation and the edit form, and
            // is released when the block ends, even on error.
            using (new ContextActivator<ISelectedObjectContext>(new NewObjectContext()))
            {
                try
                {
                    ObjectKey templateObjectKey = _component.DataObjectKeys[0] as ObjectKey;
                    // The server builds the new object from the template; a null result shows an
                    // error naming the responsible application server.
                    IDataServiceObject newTemplateObject = DataUtilities.Downcast<IDataServiceObject>(ClientServerConnection.Instance.CreateFromTemplate(templateObjectKey));
                    
                    if (newTemplateObject != null)
                    {
                        // Set the default values using the template object type:
                        _component.DataObjects.Clear();
                        // The component's loaded objects are replaced so the edit form opens on
                        // the new object alone.
                        _component.DataObjects.Add(newTemplateObject);
                        ExecutorEventArgs executorEvents = new ExecutorEventArgs();

                        // Hand over a fresh copy of the template so that unsaved changes to it do not leak into the new object
                        executorEvents.TemplateDataObject = ClientServerConnection.Instance.FindObject(templateObjectKey) as IDataServiceObject;

                        // The result of the edit form is returned to the caller; every other path
                        // returns null.
                        return FormTemplate.DisplayEditForm(_component, executorEvents);
                    }
                    else
                    {
                        string messageText = string.Format(Properties.Resources.NewVerbError, RouterUtilities.ResponsibleApplicationServer);
                        MessageBox.Show(messageText, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                catch (ArgumentException)
                {
                    if (_trace.TraceError)
                    {
                        Trace.WriteLine("The" + _component.GetType().ToString() + "is invalid");
                    }
                }
                catch (DataServiceException ex)
                {
                    if (_trace.TraceError)
                    {
                        Trace.WriteLine(ex.ToString() + (ex.InnerException == null ? string.Empty : ex.InnerException.ToString()));
                    }
                }
                catch (System.ServiceModel.CommunicationException)
                {
                    // Communication failures show the routing error message instead.
                    MessageBox.Show(RouterUtilities.RoutingErrorMessage, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            return null;
        }

        /// <summary>
        /// Method for handling the execute event
        /// </summary>
        /// <param name="sender">The object where the event handler is attached </param>
        /// <param name="args">
        /// A type implementing <see cref="EventArgs"/> that provides information
        /// and event handling capabilities for this event.
        /// </param>
        public void Execute(object sender, EventArgs args)
        {
            this.Execute(args);
        }

        /// <summary>
        /// Value representing if a horizontal bar (separator) should be added before 
        /// the <see cref="Executor"/> when showing a list of available Client Actions.
        /// </summary>
        public bool Separator
        {
            get
            {
                // This verb is preceded by a separator in the action list.
                return true;
            }
        }

        /// <summary>
        /// Value representing if the <see cref="Executor"/> should be available in 
        /// the right click context menu for a list on a form.
        /// </summary>
        public bool ShowOnContextMenu
        {
            get
            {
                if (_component != null && _component.DataObjectKeys.Count == 1)
                {
                    if (!MultiVersionEnvironmentHelper.ShowOnContextMenu(this.ClientComponent.DataObjectKeys))
                    {
                        return false;
                    }

                    ObjectKey theObjectKey = (ObjectKey)_component.DataObjectKeys[0];

                    // Show the executor in the context menu only if selected object is a template.
                    if (!theObjectKey.Tag.ContainsKey("Template") || (((bool)theObjectKey.Tag["Template"]) == false))
                    {
                        return false;
                    }

                    // The operator needs the "new" right for this component type on the chosen
                    // template, not a right of its own for this executor.
                    bool canExecute = ClientComponentsManager.TheCurrentOperator.CanDo(_component.GetType().ToString(), "LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor", theObjectKey);
                    if (!canExecute)
                    {
                        return false;
                    }

                    return true;
                }

                return false;
            }
        }
    }
}
