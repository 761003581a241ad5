namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;

    /// <summary>
    /// Executor for edit actions, like editing Cards, Doors or Device.
    /// </summary>
    public class EditExecutor : IExecutor, IContextExecutor
    {
        /// <summary>
        /// The verb under which the executor is registered and run: its full type name.
        /// </summary>
        public const string MenuID = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor";

        /// <summary>
        /// The verb's name, as the navigation callers give it (the same as MenuID).
        /// </summary>
        public const string Name = MenuID;

        /// <summary>
        /// Trace switch
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("Edit executor", "Edit executor Trace switch");

        /// <summary>
        /// Client component object holding client Component implementation.
        /// </summary>
        private IClientComponent _component;

        /// <summary>
        /// Gets DisplayName of the executor.
        /// </summary>
        public virtual string DisplayName
        {
            get
            {
                return Resources.EditVerbDisplayName;
            }
        }

        /// <summary>
        /// Gets or sets IClientComponent , to which this executor is attached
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

        /// <summary>
        /// Gets Icon that is associated with this verb
        /// </summary>
        public Icon DisplayIcon
        {
            get
            {
                return Resources.Edit;
            }
        }

        /// <summary>
        /// Gets a value indicating whether Verb shows up on context menu by default.
        /// </summary>
        public virtual bool ShowOnContextMenu
        {
            get
            {
                // Checked first; when this returns false the verb is hidden whatever the selection
                // is.
                if (!MultiVersionEnvironmentHelper.ShowOnContextMenu(ClientComponent.DataObjectKeys))
                {
                    return false;
                }

                // Requires exactly one key and an edit form on the component, so the verb is
                // offered only for a single selection that can be edited.
                bool visibility = _component.DataObjectKeys != null
                    && _component.DataObjectKeys.Count == 1
                    && _component.HasEditUserInterface;

                return visibility;
            }
        }

        /// <summary>
        /// Gets a value indicating whether a separator should be showen on the context menu instead of this verb.
        /// </summary>
        public virtual bool Separator
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets context of type <see cref="SelectedObjectContext"/> with a single selected object associated with it.
        /// </summary>
        [System.CLSCompliant(false)]
        public ISelectedObjectContext CustomContext
        {
            get
            {
                SelectedObjectContext context = null;

                // try active selection first
                if (_component != null)
                {
                    // A loaded object is preferred over its key, so the context carries the object
                    // itself when one is available.
                    if (_component.DataObjects.Count == 1)
                    {
                        context = new SelectedObjectContext((IDataServiceObject)_component.DataObjects[0], ObjectSelectionOperation.EditOperation);
                    }
                    else if (_component.DataObjectKeys.Count == 1)
                    {
                        context = new SelectedObjectContext((ObjectKey)_component.DataObjectKeys[0], ObjectSelectionOperation.EditOperation);
                    }
                }

                // When the owning application server is not connected, the context is kept but
                // marked to ignore object selection.
                if (context != null && !RouterUtilities.IsServerConnected(((ISelectedObjectContext)context).OwnerApplicationServer.ApplicationServerUri))
                {
                    context = new SelectedObjectContext(context, ObjectSelectionOperation.EditOfflineOperation);
                }

                // Falls back to a copy of the active context when nothing single was selected, so
                // callers never receive null from here.
                return context ?? SelectedObjectContext.CloneActiveContext();
            }
        }

        /// <summary>
        /// Method to execute Edit verb.
        /// </summary>
        /// <param name="sender">object provoking OnClick event.</param>
        /// <param name="args">arguments associated to OnClick event</param>
        public void Execute(object sender, EventArgs args)
        {
            // The form result is discarded because this overload serves as an event handler.
            this.Execute(args);
        }

        /// <summary>
        /// Executre method to execute Edit verb
        /// </summary>
        /// <param name="args">Arguments associated with eventhanlder onclick</param>
        /// <returns>Result of form</returns>
        public virtual object Execute(EventArgs args)
        {
            if (_trace.TraceVerbose)
            {
                Trace.WriteLine("Executing edit");
            }

            try
            {
                // Shown while rights are checked and the form is built.
                Cursor.Current = Cursors.WaitCursor;

                // A selected object in the New state opens the form whatever the operator's rights
                // are.
                bool hasNewObject = false;
                if (_component.DataObjects.Count > 0)
                {
                    DataServiceObject temp = _component.DataObjects[0] as DataServiceObject;
                    if (temp != null)
                    {
                        hasNewObject = temp.State == ObjectState.New;
                    }
                }

                ObjectKey key = null;
                // With no selected key, a key of the component's object class with int.MinValue as
                // its id stands in for the object being edited.
                if (_component.DataObjectKeys.Count.Equals(0))
                {
                    key = new ObjectKey(this._component.ObjectClass, int.MinValue);
                }
                else
                {
                    key = this._component.DataObjectKeys[0] as ObjectKey;
                }

                bool hasEditRights = ClientComponentsManager.TheCurrentOperator.CanExecute(this);

                bool sameUser = false;
                if (!hasEditRights)
                {
                    // Read-only access is looked up only when edit rights are missing, so
                    // operators with edit rights skip this call.
                    sameUser = ClientComponentsManager.TheCurrentOperator.IsReadOnly(this._component.GetType().ToString(), this._component.ComponentType, key);
                }

                // if has new object or User has right to Edit or user can open form in Read Only
                if (hasNewObject || hasEditRights || (!hasEditRights && sameUser))
                {
                    try
                    {
                        return FormTemplate.DisplayEditForm(this._component, args);
                    }
                    catch (ArgumentException)
                    {
                        if (_trace.TraceError)
                        {
                            Trace.WriteLine("The" + this._component.GetType().ToString() + "is invalid");
                        }
                    }
                    catch (DataServiceException ex)
                    {
                        if (_trace.TraceError)
                        {
                            Trace.WriteLine(ex.ToString() + (ex.InnerException == null ? string.Empty : ex.InnerException.ToString()));
                        }
                    }
                }
            }
            finally
            {
                // Runs on every path, including returns from inside the try, so the wait cursor is
                // always reset.
                Cursor.Current = Cursors.Default;
            }

            return null;
        }
    }
}
