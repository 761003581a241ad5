/*
 * Hosts, inside this user control, the view of the object that a viewer refers to, and forwards
 * context activation and filter access to whatever control it hosts. DataObject must be set before
 * the control loads: OnLoad raises Load, and so runs ObjectViewerViewControl_Load, only when a
 * viewer is present, with a selected-object context and the filter context captured at
 * construction active. The load handler asks the referenced type's client component for its view
 * after a permission check, or else shows a message. For a viewer without a specific object it
 * subscribes to the view broadcast for that type and swaps in the view when one arrives; Dispose
 * removes those subscriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Actions;

namespace LanneDex.CrossFire.Client.ClientComponents.ObjectViewer
{
    public partial class ObjectViewerViewControl : UserControl, IClientComponentControlBuilder, 
                                                   IClientComponentTabSupport, ICrossfireContextActivator, IFilterable
    {
        /// <summary>
        /// Filter context active when the control was constructed; it is reactivated around loading
        /// and around building a broadcast view, and is the fallback filter when no hosted view
        /// supplies one.
        /// </summary>
        private IFilterContext _filterContext = null;

        /// <summary>
        /// Explicit event storage so that RaiseContextActivated can be passed as a handler to
        /// hosted controls and to ViewerContextHelper, forwarding their activations to this
        /// control's subscribers.
        /// </summary>
        private EventHandler _contextActivated = null;
        public event EventHandler ContextActivated
        {
            add { _contextActivated += value; }
            remove { _contextActivated -= value; }
        }

        /// <summary>
        /// Sender and arguments pass through unchanged, so subscribers see the inner control as the
        /// sender.
        /// </summary>
        private void RaiseContextActivated(object sender, EventArgs context)
        {
            if (_contextActivated != null)
            {
                _contextActivated(sender, context);
            }
        }
        
        /// <summary>
        /// The viewer being shown; null when DataObject was set to something that is not an
        /// IViewers, in which case OnLoad loads nothing.
        /// </summary>
        private IViewers _dataObject;
        public ObjectViewerViewControl(bool editMode) : base()
        {
            InitializeComponent();

            // True for the static view: the hosted control then comes from StaticViewUserInterface
            // instead of ViewUserInterface.
            _editMode = editMode;

            _filterContext = ContextManager.GetActiveContext<IFilterContext>();

            // Register handlers
            if (!DesignMode)
            {
                this.Load += new EventHandler(ObjectViewerViewControl_Load);
            }
        }

        private bool _editMode;

        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                if (_dataObject != null)
                {
                    // The previously active filter context is saved and explicitly reactivated in
                    // finally, so it is back in place even if loading throws.
                    IFilterContext oldFilter = ContextManager.GetActiveContext<IFilterContext>();
                    try
                    {
                        // base.OnLoad raises Load, so ObjectViewerViewControl_Load and any control
                        // built there run with this viewer as the selected object for viewing and
                        // with the captured filter context active.
                        using (new ContextActivator<ISelectedObjectContext>(
                            new SelectedObjectContext(_dataObject, ObjectSelectionOperation.ViewOperation)
                            ))
                        {
                            using (new ContextActivator<LanneDex.CrossFire.Client.Core.IFilterContext>(_filterContext))
                            {
                                base.OnLoad(e);
                            }
                        }
                    }
                    finally
                    {
                        ContextManager.ActivateContext<LanneDex.CrossFire.Client.Core.IFilterContext>(oldFilter);
                    }
                }
            }
        }
        
        void ObjectViewerViewControl_Load(object sender, EventArgs e)
        {
            // This read-only red text box is added only to show a message, or as a blank
            // placeholder while waiting for a broadcast; otherwise it is never added.
            TextBox tb = new TextBox();
            tb.Dock = DockStyle.Fill;
            tb.Multiline = true;
            tb.WordWrap = true;
            tb.ForeColor = System.Drawing.Color.Red;
            tb.BorderStyle = BorderStyle.None;
            tb.ReadOnly = true;
            tb.Cursor = null;

            // A null reference key shows the not-supported message; a key whose type has no
            // registered component leaves the control empty.
            if (_dataObject.ReferenceObjectKey != null)
            {
                IClientComponent c = ClientComponentsManager.GetComponent(_dataObject.ReferenceObjectKey.ClassType);
                // Check that the component type exists
                if (c != null)
                {
                    IDataServiceObject dataObject = null;
                    // A RecordVideoObject already attached to the viewer is used as is; only
                    // without one is the object looked up on the server by key.
                    if (_dataObject.RecordVideoObject != null)
                    {
                        dataObject = _dataObject.RecordVideoObject as IDataServiceObject;
                    }
                    else
                    {
                        // Check whether the object is there
                        dataObject = ClientServerConnection.Instance.FindObject(_dataObject.ReferenceObjectKey) as IDataServiceObject;
                    }

                    // The view is built only when the object was found and the current operator
                    // may run the view executor for this component type on this object's key.
                    if ((dataObject != null) && (ClientComponentsManager.TheCurrentOperator.CanDo(c.GetType().ToString(), "LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor",
                                    dataObject.ObjectKey)) == true)
                    {
                        c.DataObjects.Add(dataObject);
                        Control ctrl = null;

                        // Only the creation of the hosted control happens while the
                        // IgnoreQueryParametersContext is active.
                        using (new ContextActivator<IIgnoreQueryParametersContext>(new IgnoreQueryParametersContext()))
                        {
                            if (_editMode == false)
                            {
                                ctrl = c.ViewUserInterface;
                            }
                            else
                            {
                                ctrl = c.StaticViewUserInterface;
                            }
                        }
                        
                        if (ctrl != null)
                        {
                            // A hosted control that raises its own context activations is
                            // forwarded directly; otherwise a ViewerContextHelper ties the control
                            // to RaiseContextActivated with a selected-object context for the
                            // shown object.
                            ICrossfireContextActivator contextControl = ctrl as ICrossfireContextActivator;
                            if (contextControl != null)
                            {
                                contextControl.ContextActivated += RaiseContextActivated;
                            }
                            else
                            {
                                // This will be disposed of by the dispose of the control
                                ViewerContextHelper helper = new ViewerContextHelper(ctrl, RaiseContextActivated,
                                    new SelectedObjectContext(dataObject, ObjectSelectionOperation.ViewOperation));
                            }

                            ctrl.Dock = System.Windows.Forms.DockStyle.Fill;
                            Controls.Add(ctrl);

                            // Remembered so the IFilterable members can delegate to the hosted
                            // view; null if the view does not support filtering.
                            this._filterableView = ctrl as IFilterable;
                        }
                    }
                    else
                    {
                        // A ReferenceId other than 0 or int.MinValue names a specific object, so a
                        // failed lookup or permission check shows the not-found message; 0 or
                        // int.MinValue instead makes the viewer wait for a view broadcast of the
                        // type.
                        if (_dataObject.ReferenceId != 0 && _dataObject.ReferenceId != int.MinValue)
                        {
                            // Display "couldn't find object message"
                            tb.Text = LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.ObjectNotFound;
                        }
                        else
                        {
                            tb.Text = string.Empty;
                            // The per-type handler list under the view executor key is created on
                            // first use, then this control's handler is appended; Dispose removes
                            // it again.
                            if (!ClientComponentsManager.BroadcastByType["LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor"].ContainsKey(_dataObject.ReferenceObjectType.FullName))
                            {
                                ClientComponentsManager.BroadcastByType["LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor"].Add(_dataObject.ReferenceObjectType.FullName, new List<EventHandler<BroadcastExecutorEventArgs>>());
                            }
                            // Register the event handler
                            ClientComponentsManager.BroadcastByType["LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor"][_dataObject.ReferenceObjectType.FullName].Add(new EventHandler<BroadcastExecutorEventArgs>(viewExecutor_ViewClicked));
                        }
                        // Either the not-found message or the blank placeholder is added;
                        // viewExecutor_ViewClicked later disposes it when a view arrives.
                        Controls.Add(tb);
                    }
                }
            }
            else
            {
                tb.Text = LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.ClientComponentTypeNotSupported;
                Controls.Add(tb);
            }
        }

        private void viewExecutor_ViewClicked(object sender, BroadcastExecutorEventArgs evtArgs)
        {
            IClientComponent c = sender as IClientComponent;

            // Only a broadcast whose sender is a client component of exactly the referenced type,
            // compared by full name, is acted on.
            if (c == null || _dataObject.ReferenceObjectType.FullName != c.ObjectClass.FullName)
            {
                return;
            }

            // A broadcast carrying a source key that the current filter (the hosted view's, else
            // the captured context's) excludes is dropped, leaving the current content in place.
            if (evtArgs.SourceKey != null && ((IFilterable)this).ObjectFilter != null &&
                    ((IFilterable)this).ObjectFilter.IsObjectFilteredOut(evtArgs.SourceKey))
            {
                return;
            }

            // The captured filter context is active while the sender builds its view.
            using (new ContextActivator<IFilterContext>(_filterContext))
            {
                Control ctrl = ((IClientComponent)sender).ViewUserInterface;
                if (ctrl != null)
                {
                    // Remove the current content
                    foreach (Control control in Controls)
                    {
                        // Existing children, such as the placeholder text box or an earlier view,
                        // are disposed before the new view replaces them.
                        control.Dispose();
                    }
                    Controls.Clear();

                    ctrl.Dock = System.Windows.Forms.DockStyle.Fill;

                    // The new view becomes the filter target, replacing any earlier one.
                    _filterableView = ctrl as IFilterable;

                    Controls.Add(ctrl);
                }
            }
        }

        public string HelpNameSpace
        {
            get
            {
                return LanneDex.CrossFire.Common.Misc.Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }

        public string HelpKeyWord
        {
            get
            {
                return @"MonitoringStation.chm::/Object_Viewer_View.htm";
            }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get { return this.errorProvider; }
        }

        public HelpProvider ComponentHelpProvider
        {
            get { return this.helpProvider; }
        }

        public ToolTip ComponentToolTip
        {
            get { return this.toolTip; }
        }

        /// <summary>
        /// Setting stores the value as the viewer (null if it is not an IViewers) but binds the raw
        /// value to the binding source, so the getter can return something other than what was set.
        /// </summary>
        public IDataServiceObject DataObject
        {
            set 
            {
                this._dataObject = value as IViewers;

                this.bindingSource.DataSource = value;
            }
            get { return this._dataObject; }
        }

        public System.Windows.Forms.BindingSource ComponentBindingSource
        {
            get { return this.bindingSource; }
        }

        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behavior object is built on each read, hiding the default controls and the
                // toolbar.
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.ShowDefaultControls = false;
                behavior.ShowToolBar = false;
                
                return behavior;
            }
        }

        public void OnControlActivatedChanged(bool activated)
        {
            // Activation is forwarded only when exactly one child is hosted and it supports tabs;
            // the placeholder text box receives nothing.
            if(this.Controls.Count == 1)
            {
                IClientComponentTabSupport tmpControl = this.Controls[0] as IClientComponentTabSupport;
                if (tmpControl != null)
                {
                    tmpControl.OnControlActivatedChanged(activated);
                }
            }
        }

        IObjectFilter IFilterable.ObjectFilter
        {
            get 
            {
                // The hosted view's filter takes precedence; without a view the filter context
                // captured at construction supplies it, and with neither the result is null.
                if (this._filterableView != null)
                {
                    return this._filterableView.ObjectFilter;
                }
                else if (this._filterContext != null)
                {
                    return this._filterContext.Filter;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Setting a filter with no hosted view is ignored.
                if (this._filterableView != null)
                {
                    this._filterableView.ObjectFilter = value;
                }
            }
        }

        bool IFilterable.ShowFilterEditor
        {
            get 
            {
                // Without a hosted view the filter editor is reported hidden, and setting it is
                // ignored.
                if(this._filterableView == null)
                {
                    return false;
                }
                return this._filterableView.ShowFilterEditor; 
            }
            set 
            {
                if (this._filterableView != null)
                {
                    this._filterableView.ShowFilterEditor = value;
                }
            }
        }
        
        /// <summary>
        /// The view of the object in question
        /// </summary>
        private IFilterable _filterableView;

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Unsubscribes from the general view executor broadcast list if this handler is in it.
            if (ClientComponentsManager.Broadcast["LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor"].Contains(viewExecutor_ViewClicked))
            {
                ClientComponentsManager.Broadcast["LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor"].Remove(viewExecutor_ViewClicked);
            }
            if (_dataObject != null && _dataObject.ReferenceObjectType != null &&
                ClientComponentsManager.BroadcastByType["LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor"].ContainsKey(_dataObject.ReferenceObjectType.FullName))
            {
                // A new delegate for the same method on the same instance compares equal to the
                // one added at load, so Remove finds and drops this control's handler from the
                // per-type list.
                ClientComponentsManager.BroadcastByType["LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor"][_dataObject.ReferenceObjectType.FullName].Remove(new EventHandler<BroadcastExecutorEventArgs>(viewExecutor_ViewClicked));
            }
            
            base.Dispose (disposing);
        }

        #endregion
    }
}
