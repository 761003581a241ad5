using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Core;
using System.ServiceModel;
using LanneDex.CrossFire.Common.Shared;
using System.Linq;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    /// <summary>
    /// Executes the new from active template executor.
    /// </summary>
    [PrivilegeExecutor(false)]
    public class NewFromActiveTemplateExecutor : IExecutor
    {
        /// <summary>
        /// Static, so one trace switch is shared by every instance of this executor.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("New from active template executor", "New active template executor Trace switch");
        private IClientComponent _component;

        /// <summary>
        /// Gets the display name of the executor.
        /// </summary>
        /// <value>The display name.</value>
        /// <seealso cref="LanneDex.CrossFire.Client.Core.IExecutor.DisplayName"/>
        public String DisplayName
        {
            get
            {
                return Resources.NewFromActiveTemplateVerbDisplayName;
            }
        }

        /// <summary>
        /// Gets the display icon of the executor.
        /// </summary>
        /// <value>The display icon.</value>
        /// <seealso cref="LanneDex.CrossFire.Client.Core.IExecutor.DisplayIcon"/>
        public Icon DisplayIcon
        {
            get
            {
                // Throws if no client component has been assigned yet, since the field is used
                // without a null check.
                return _component.DisplayIcon;
            }
        }

        /// <summary>
        /// Gets or sets the client component.
        /// </summary>
        /// <value>The client component.</value>
        /// <seealso cref="LanneDex.CrossFire.Client.Core.IExecutor.ClientComponent"/>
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
        /// Executes the executor.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="EventArgs"/> instance containing the event data.</param>
        /// <seealso cref="LanneDex.CrossFire.Client.Core.IExecutor.Execute"/>
        public void Execute(object sender, EventArgs args)
        {
            Execute(args);
        }

        /// <summary>
        /// Executes the executor.
        /// </summary>
        /// <param name="args">The <see cref="EventArgs"/> instance containing the event data.</param>
        /// <returns>
        /// A form, if a new instance of a form was opened; <b>null</b> otherwise.
        /// </returns>
        public object Execute(EventArgs args)
        {
            if (_trace.TraceVerbose)
            {
                Trace.WriteLine("Executing new from active template");
            }

            // The new-object context stays active for the whole create and edit-form sequence and
            // is released when the using block ends, including on a caught exception or early
            // return.
            using (ContextActivator<ISelectedObjectContext> contextActivator = new ContextActivator<ISelectedObjectContext>(new NewObjectContext()))
            {
                try
                {
                    // Only the first selected key is used as the template; an empty selection
                    // throws ArgumentOutOfRangeException, which none of the catch blocks below
                    // handle.
                    ObjectKey key = _component.DataObjectKeys[0] as ObjectKey;
                    // A null result means the server could not create the object, which is
                    // reported through the else branch below.
                    IDataServiceObject obj = DataUtilities.Downcast<IDataServiceObject>(ClientServerConnection.Instance.CreateFromTemplate(key));
                    if (obj != null)
                    {
                        // The component's data objects are replaced with the single new object so
                        // the edit form opens on it rather than on the template.
                        _component.DataObjects.Clear();
                        _component.DataObjects.Add(obj);
                        if (obj.Property.Contains("PartitionID"))
                        {
                            // New objects that have a partition are placed in the operator's
                            // active partition, not in the template's partition.
                            obj.Property["PartitionID"] = ClientComponentsManager.TheCurrentOperator.ActivePartition;
                        }
                        ExecutorEventArgs newExecutorEvent = new ExecutorEventArgs();
                        // The template is fetched again separately so the edit form receives it
                        // through the event args.
                        newExecutorEvent.TemplateDataObject = ClientServerConnection.Instance.FindObject(key) as IDataServiceObject;
                        //setting the ID of the template object from which new is being made as a property
                        if (obj.GetType().GetProperty("ActiveTemplateID") != null)
                        {
                            // Each step can be null or empty, for example if the template could
                            // not be found; in that case the new object simply has no template ID.
                            if (newExecutorEvent.TemplateDataObject != null 
                                && newExecutorEvent.TemplateDataObject.ObjectKey != null 
                                && newExecutorEvent.TemplateDataObject.ObjectKey.Values != null
                                && newExecutorEvent.TemplateDataObject.ObjectKey.Values.Count() > 0)
                            {
                                obj.Property["ActiveTemplateID"] = newExecutorEvent.TemplateDataObject.ObjectKey.Values[0];
                            }
                        }

                        return FormTemplate.DisplayEditForm(_component, newExecutorEvent);
                    }
                    else
                    {
                        string msg = string.Format(Resources.NewVerbError, RouterUtilities.ResponsibleApplicationServer);
                        MessageBox.Show(msg, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (ArgumentException)
                {
                    // Argument errors and data service errors are only traced, so the operator
                    // sees nothing and null is returned.
                    if (_trace.TraceError) Trace.WriteLine("The" + _component.GetType().ToString() + "is invalid");
                }
                catch (DataServiceException ex)
                {
                    if (_trace.TraceError) Trace.WriteLine(ex.ToString() + (ex.InnerException == null ? String.Empty : ex.InnerException.ToString()));
                }
                catch (CommunicationException)
                {
                    // Communication failures are the only exceptions here that show a message to
                    // the operator.
                    MessageBox.Show(RouterUtilities.RoutingErrorMessage, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return null;
        }

        /// <summary>
        /// Determines whether the executor should be shown on the context menu.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show on context menu]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowOnContextMenu
        {
            // Always false, so this executor never shows in the context menu.
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is a separator executor.
        /// </summary>
        /// <value><c>true</c> if separator; otherwise, <c>false</c>.</value>
        /// <seealso cref="LanneDex.CrossFire.Client.Core.IExecutor.Separator"/>
        public bool Separator
        {
            get { return false; }
        }
    }
}
