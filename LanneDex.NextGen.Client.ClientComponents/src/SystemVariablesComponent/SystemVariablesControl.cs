using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Client.Core;

using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientComponents.DynamicViews;
using LanneDex.NextGen.Common.SecurityObjects;
namespace LanneDex.NextGen.Client.ClientComponents.SystemVariablesComponent
{
    using System.Reflection;
    using System.IO;
    using System.Globalization;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.NextGen.Client.ClientComponents.Properties;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Common.Core;
    using System.ComponentModel;
    /// <summary>
    /// The control for supporting the System Variables DataObject.
    /// </summary>
    public partial class SystemVariablesControl : ContextForm, ICrossfireContextActivator
    {
        /// <summary>
        /// The dynamic view control instance.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponents.DynamicViews.DynamicViewControl _dynamicViewControl;

        /// <summary>
        /// Indicates whether the Apc Driver should be restarted
        /// </summary>
        private bool _restartDriver;
        
        /// <summary>
        /// This is the only constructor for the SystemVariablesControl
        /// </summary>
        public SystemVariablesControl()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because it uses tabGeneral and
            // helpProvider1, which are created there.
            this.TabGeneral();

            if (!this.DesignMode)
            {
                Utilities.HandleRightToLeftLayout(this);

                // This registers for server change notices on SystemVariables only. The
                // FormClosing handler removes the registration.
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs),
                    new string[] { typeof(SystemVariables).FullName },
                    new EventHandler(this.SystemVariableObjectChanged));

                this.FormClosing += new FormClosingEventHandler(SystemVariablesControl_FormClosing);
            }

        }

        /// <summary>
        /// Event handler for the context activated event.
        /// </summary>
        public event EventHandler ContextActivated
        {
            // The event forwards to the dynamic view control. It relies on TabGeneral having
            // created that control in the constructor.
            add
            {
                ((ICrossfireContextActivator)_dynamicViewControl).ContextActivated += value;
            }
            remove
            {
                ((ICrossfireContextActivator)_dynamicViewControl).ContextActivated -= value;
            }
        }

        /// <summary>
        /// Sets up the general tab with the dynamic view of the system variables.
        /// </summary>
        private void TabGeneral()
        {
            try
            {
                _dynamicViewControl = new DynamicViewControl();
                _dynamicViewControl.Dock = DockStyle.Fill;
                _dynamicViewControl.AutoSize = true;
                _dynamicViewControl.EnableContextRedirectionSwitch = true;
                // The SystemVariables view is tried first. If no default view is found, the
                // CCureSystemVariables view is used instead.
                DynamicView dataObject = DynamicView.GetDefaultDynamicView("", typeof(SystemVariables).FullName, false);
                if (dataObject == null)
                {
                    dataObject = DynamicView.GetDefaultDynamicView("", typeof(CCureSystemVariables).FullName);
                }

                // If neither view exists, the control has no DataObject assigned.
                if (dataObject != null)
                {
                    // The partition is set before the view is handed to the control.
                    dataObject.PartitionID = RouterUtilities.PrimaryApplicationServer.DefaultPartitionId;
                    _dynamicViewControl.DataObject = dataObject;
                }

                helpProvider1.HelpNamespace = Utility.GetHelpNameSpace("help\\MainHelp.chm");
                // The view is shown and the summary help is wired only when the control has a data
                // collection. Otherwise the General tab stays empty.
                if (_dynamicViewControl.DataCollection != null)
                {
                    this.tabGeneral.Controls.Add(this._dynamicViewControl);
                    Utilities.SetupHelpProvider(this, "Options.chm::/System_Variables_Summary.htm", ref this.helpProvider1);
                }
            }
            catch
            {
                throw;
            }
        }

        #region AssemblyProperties
        #region AssemblyTitle
        /// <summary>
        /// gets the title
        /// </summary>
        public string AssemblyTitle
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    // An empty title falls back to the assembly file name.
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }
        #endregion

        #region AssemblyVersion
        /// <summary>
        /// gets the version of the assembly
        /// </summary>
        public string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }
        #endregion

        #region AssemblyDescription
        /// <summary>
        /// gets the description
        /// </summary>
        public string AssemblyDescription
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (attributes.Length == 0)
                {
                    // A missing attribute gives an empty string rather than null.
                    return "";
                }
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }
        #endregion

        #region AssemblyProduct
        /// <summary>
        /// gets the product attribute
        /// </summary>
        public string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }
        #endregion

        #region AssemblyCopyright
        /// <summary>
        /// gets the copyright
        /// </summary>
        public string AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }
        #endregion

        #region AssemblyCompany
        /// <summary>
        /// gets the name of the company
        /// </summary>
        public string AssemblyCompany
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }
        #endregion  
        #endregion

        /// <summary>
        /// Unregister the event handler for the object changed event. This ensures that there is no code trying to use a UI
        /// component that has been disposed.
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void SystemVariablesControl_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unregister first, so that a server change notice arriving during or after closing
            // never reaches this disposed form.
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), 
                new EventHandler(this.SystemVariableObjectChanged));

            // Flagged drivers are handled before the unsaved-changes prompt. The callback is
            // already unregistered at this point, so a save made through that prompt does not set
            // _restartDriver in this session.
            if (_restartDriver == true)
            {
                // The "?" placeholder is bound to the first entry of param, which selects only
                // drivers whose type is ApcController.
                string whereClause = "DriverType=?";
                object[] param = { typeof(ApcController).FullName };

                IDataServiceCollection dataHardwareCollding = ClientServerConnection.Instance.FindCollection(typeof(HardwareDriver), whereClause, param)
                    as IDataServiceCollection;

                // Check if any drivers were found.
                if (dataHardwareCollding != null && dataHardwareCollding.Count > 0)
                {
                    foreach (IDataServiceObject iDataObject in dataHardwareCollding)
                    {
                        HardwareDriver driverObject = iDataObject as HardwareDriver;

                        // Items that are not HardwareDriver are skipped.
                        if (driverObject != null)
                        {
                            // Each matching driver is marked SystemVariableChanged (system variables changed) and persisted on its own.
                            driverObject.DriverStatus = DriverStatus.SystemVariableChanged;
                            ClientServerConnection.Instance.PersistObject(driverObject);
                        }
                    }

                }
            }

            DynamicView dataObject = _dynamicViewControl.DataObject as DynamicView;

            // IsChanged reports edits that have not been saved yet.
            bool ChangedCell = _dynamicViewControl.IsChanged;
            if (ChangedCell)
            {
                string message = string.Format(CultureInfo.CurrentCulture,Resources.WarnSysVarChange);
                // Only Yes and No are offered, so closing cannot be cancelled here. Answering No
                // closes the form and drops the edits.
                DialogResult res = MessageBox.Show(message, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                    this._dynamicViewControl.Saving();
            }
        }

        /// <summary>
        /// When an object is changed on the server the owning application client is updated as needed. For 
        /// example if a DatabaseObject is changed the controls showing collections of DataObjects should be
        /// updated in case a new object has been added or one has been deleted. 
        /// Any DataObject event will call this method. The DataObject event will only be sent to the client if
        /// the client side object is registered for updates.
        /// </summary>
        /// <param name="sender">The object causing the event.</param>
        /// <param name="args">Event arguments</param>
        private void SystemVariableObjectChanged(object sender, EventArgs args)
        {
            // A change notice can still arrive after the form is disposed. In that case it is
            // ignored.
            if (this.IsDisposed == false)
            {
                SystemVariables _systemVariable = sender as SystemVariables;
                string _category = _systemVariable.Category;
                if (_category.Equals("Apc", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Any variable in the Apc category flags a restart. The comparison ignores
                    // case. The flag is never cleared, so it stays set until the form closes.
                    _restartDriver = true;
                }
                else if (_category.Equals("Personnel", StringComparison.InvariantCultureIgnoreCase))
                {
                    string _name = _systemVariable.Name;
                    // Only these five Personnel variables flag a restart. Other Personnel
                    // variables leave the flag unchanged.
                    if (_name.Equals("PINLength", StringComparison.InvariantCultureIgnoreCase) ||
                        _name.Equals("MaxClearPerPerson", StringComparison.InvariantCultureIgnoreCase) ||
                        _name.Equals("SysVarPersonnelQuickSearchFields", StringComparison.InvariantCultureIgnoreCase) ||
                        _name.Equals("PersonnelQuickSearchField1", StringComparison.InvariantCultureIgnoreCase) ||
                        _name.Equals("PersonnelQuickSearchField2", StringComparison.InvariantCultureIgnoreCase)) 
                    {
                        _restartDriver = true;

                    }
                }
            }
        }

        /// <summary>
        /// Override the dispose method to dispose of resources.
        /// </summary>
        /// <param name="disposing">Indicates whether the object is being disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // This disposes only designer components. Unregistering the change callback happens in
            // FormClosing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
