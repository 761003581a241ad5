using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    /// <summary>
    /// Executor class that monitors an object.
    /// </summary>
    public class AdminMonitorExecutor : IExecutor
    {
        #region Member Variables
        
        /// <summary>
        /// Variable that contains whether a type can normally be monitored
        /// </summary>
        private static readonly bool CanMonitorDefault = new CanMonitorAttribute().AllowMonitoring;

        /// <summary>
        /// Unique identifier for the executor
        /// </summary>
        public static readonly string MenuID = typeof(AdminMonitorExecutor).FullName;
        
        /// <summary>
        /// This context is only stored and returned here; Execute does not read it.
        /// </summary>
        private ISelectedObjectContext _sasContext;
        private IClientComponent _component;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the display name of the executor
        /// </summary>
        public string DisplayName
        {
            get
            {
                return Resources.AdminMonitorDisplayName;
            }
        }

        /// <summary>
        /// Gets the display icon of the executor.
        /// </summary>
        public Icon DisplayIcon
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets and sets the object to being executed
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
        /// Executes the executor
        /// </summary>
        /// <param name="args">Event Arguments</param>
        /// <returns>Always null</returns>
        public object Execute(EventArgs args)
        {
            IClientComponent component = ClientComponentsManager.GetComponent(typeof(AdminMonitor));
            if (component != null)
            {
                // The monitor opens modal and is not saved on close, because it only views the
                // selected objects.
                ExecutorEventArgs exeargs = new ExecutorEventArgs();
                exeargs.ModelessForm = false;
                exeargs.SaveObjectOnClose = false;

                // Load all the keys and set on the monitor
                foreach (object key in this._component.DataObjectKeys)
                {
                    // The keys are appended to whatever the monitor component already holds; the
                    // list is not cleared first.
                    component.DataObjectKeys.Add(key);
                }

                // execute the view verb and set the response to the object
                object response = component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor", exeargs);

                if (response != null)
                {
                    // The dialog result is read but not used, so this method returns null whatever
                    // the user chooses.
                    DialogResult result = (DialogResult)response;
                }
            }

            return null;
        }

        /// <summary>
        /// Executes the executor
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="args">Event Arguments</param>
        public void Execute(object sender, EventArgs args)
        {
            this.Execute(args);
            if (this._component != null)
            {
                // The component is disposed after the monitor closes and the field is cleared, so
                // this executor instance cannot run again until a new component is assigned.
                this._component.Dispose();
            }

            this._component = null; 
        }

        /// <summary>
        /// Gets if the executor can be shown on the context menu
        /// </summary>
        public virtual bool ShowOnContextMenu
        {
            get
            {
                // If there are no data object keys, return false
                if (_component.DataObjectKeys == null || _component.DataObjectKeys.Count == 0)
                {
                    return false;
                }

                // check if the selected objects can be monitored
                if (!MultiVersionEnvironmentHelper.ShowOnContextMenu(ClientComponent.DataObjectKeys))
                {
                    return false;
                }

                foreach (ObjectKey key in _component.DataObjectKeys.Cast<ObjectKey>())
                {
                    // Check if we have the Monitoring information for the type
                    CanMonitorAttribute monitoringAttribute = Attribute.GetCustomAttributes(key.ClassType, typeof(CanMonitorAttribute)).FirstOrDefault() as CanMonitorAttribute;
                    // A type with no CanMonitorAttribute takes the default from a fresh attribute,
                    // so changing that default changes every unmarked type.
                    if (monitoringAttribute == null)
                    {
                        if (!CanMonitorDefault)
                        {
                            continue;
                        }

                        // A single monitorable key is enough to show the item; keys that cannot be
                        // monitored are skipped and do not hide it.
                        return true;
                    }

                    if (monitoringAttribute.AllowMonitoring)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Gets or sets the sas context
        /// </summary>
        [CLSCompliant(false)]
        public ISelectedObjectContext SasContext
        {
            get
            {
                return this._sasContext;
            }

            set
            {
                _sasContext = value;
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
