namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Objects;

    /// <summary>
    /// Implements an IExecutor and IContextExecutor. Executes the rename operation on the resource type for which this object is added 
    /// as an executor in the ResourceDefinition.xml file. In the current architecture, executes a new instnance of the form that will 
    /// represent this resource. The form represents the features necessary to edit the resource.
    /// </summary>
    public class RenameExecutor : IExecutor, IContextExecutor
    {
        public static readonly string MenuID = typeof(RenameExecutor).FullName;
        private static System.Diagnostics.TraceSwitch _trace = new System.Diagnostics.TraceSwitch("Edit executor", "Edit executor Trace switch");
        IClientComponent _component;

        #region IExecutor Members

        public string DisplayName
        {
            get { return Resources.RenameDisplayName; }
        }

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

        public Icon DisplayIcon
        {
            get { return Resources.Edit; }
        }

        /// <summary>
        /// This method call the form template class to render the editing feature of the ClientComponent in the form.
        /// </summary>
        /// <param name="sender">The object which calls this method</param>
        /// <param name="args">EventArgs passed in by event handler</param>
        public void Execute(object sender, EventArgs args)
        {
            Execute(args);
        }

        /// <summary>
        /// This method call the form template class to render the editing feature of the resource in the form.
        /// </summary>
        /// <param name="args">EventArgs that are passed in by the event handler</param>
        public virtual object Execute(EventArgs args)
        {
            // Context-menu command that shows the rename form for a single selected object.
            if (_trace.TraceVerbose)
                System.Diagnostics.Trace.WriteLine("Executing edit");

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                bool rightContextOfActiveDSO = false;

                if(_component.DataObjects.Count > 0)
                {
                    DataServiceObject dsoResource = _component.DataObjects[0] as DataServiceObject;
                    if (dsoResource != null)
                    {
                        // A newly inserted object skips the operator permission check, because it
                        // has no stored record to guard yet.
                        rightContextOfActiveDSO = dsoResource.State == ObjectState.New;
                    }
                }

                if (rightContextOfActiveDSO || ClientComponentsManager.TheCurrentOperator.CanExecute(this))
                {
                    try
                    {
                        // ArgumentException and DataServiceException are only traced and give
                        // null, so the caller sees the same result as a denied permission.
                        return FormTemplate.DisplayRenameForm(_component, args);
                    }
                    catch (System.ArgumentException)
                    {
                        if (_trace.TraceError)
                            System.Diagnostics.Trace.WriteLine("The" + _component.GetType().ToString() + "is invalid");
                    }
                    catch (DataServiceException dsex)
                    {
                        if (_trace.TraceError)
                            System.Diagnostics.Trace.WriteLine(dsex + (dsex.InnerException == null ? string.Empty : dsex.InnerException.ToString()));
                    }
                }
            }
            finally
            {
                // The cursor is restored even when FormTemplate throws an exception that is not
                // caught above.
                Cursor.Current = Cursors.Default;
            }

            return null;
        }

        public virtual bool ShowOnContextMenu
        {
            get
            {
                // Renaming is offered only for exactly one selected key on a component that has an
                // edit interface.
                return ((_component.DataObjectKeys != null) && (_component.DataObjectKeys.Count == 1) && _component.HasEditUserInterface);
            }
        }

        /// <summary>
        /// No separator on this item on client context menu
        /// </summary>
        public bool Separator
        {
            get { return false; }
        }

        #endregion

        #region IContextExecutor Members

        /// <summary>
        /// Gets the temporary context for the resource action.
        /// </summary>
        [CLSCompliant(false)]
        public ISelectedObjectContext CustomContext
        {
            get
            {
                SelectedObjectContext customContext = null;

                if (_component != null)
                {
                    // A loaded object is preferred; the key is used only when no single object is
                    // present. If DataObjectKeys is null, that second check throws.
                    if (_component.DataObjects.Count == 1)
                    {
                        customContext = new SelectedObjectContext(_component.DataObjects[0] as IDataServiceObject, ObjectSelectionOperation.EditOperation);
                    }
                    else if (_component.DataObjectKeys.Count == 1)
                    {
                        customContext = new SelectedObjectContext(_component.DataObjectKeys[0] as LanneDex.CrossFire.Common.Core.ObjectKey, ObjectSelectionOperation.EditOperation);
                    }
                }

                // if the object's server is disconnected, then make it a disconnected selection
                if (customContext != null && !RouterUtilities.IsServerConnected(((ISelectedObjectContext)customContext).OwnerApplicationServer.ApplicationServerUri))
                {
                    customContext = new SelectedObjectContext(customContext, ObjectSelectionOperation.EditOfflineOperation);
                }

                // Falls back to a copy of the active context when there is no component or no
                // single selection.
                return customContext ?? SelectedObjectContext.CloneActiveContext();
            }
        }

        #endregion
    }
}
