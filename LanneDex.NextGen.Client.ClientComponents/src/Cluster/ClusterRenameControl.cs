/*
 * Hosts a WPF MainWindow inside a WinForms user control through an ElementHost, so that a cluster
 * rename view fits into the client component framework. The constructor captures the current
 * ViewModelLocator.ClusterServiceID as this control's key. Every later ServiceLocator lookup
 * passes that key, as a string, as the instance name. Setting DataObject binds the cluster and
 * hands it to the keyed cluster service, then advances the shared counter. Saving asks that same
 * service to validate and cancels the save when validation fails. SearchAndReplace asks, through
 * the MVVM Light messenger, for the search-and-replace dialog to be shown.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using GalaSoft.MvvmLight.Messaging;
using CommonServiceLocator;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Messages;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services;
using LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster
{
    public class ClusterRenameControl : System.Windows.Forms.UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, IClientComponentControlActions, ISupportedCommonTabs
    {
        private static TraceSwitch _traceSwitch = new TraceSwitch("ClusterComponent", "Cluster Rename Editor Trace Switch");
        /// <summary>
        /// This key is fixed at construction. Later increments of ViewModelLocator.ClusterServiceID
        /// do not change which services this control resolves.
        /// </summary>
        int _clusterServiceInstanceID;
        private ClientComponentFormBehavior _behavior;
        private ICluster _cluster;
        private IContainer components;
        private ErrorProvider ClusterErrorProvider;
        private System.Windows.Forms.HelpProvider ClusterHelpProvider;
        private BindingSource ClusterBindingSource;
        private ElementHost elementHost;
        private MainWindow mainWindow;
        private System.Windows.Forms.ToolTip ClusterToolTip;

        public ClusterRenameControl()
        {
            InitializeComponent();
            _clusterServiceInstanceID = ViewModelLocator.ClusterServiceID;
        }

        public string HelpNameSpace
        {
            get { return Utility.GetHelpNameSpace(@"help\MainHelp.chm"); }
        }

        public string HelpKeyWord
        {
            get { return "Hardware.chm::/Renaming.htm"; }
        }

        public IDataServiceObject DataObject
        {
            get { return _cluster; }
            set
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "New Cluster DataObject Set");

                // The "as" cast yields null for an object that is not an ICluster. That null is
                // then bound and passed to the service unchanged.
                _cluster = value as ICluster;
                ClusterBindingSource.DataSource = _cluster;

                // The key becomes the registration name, so a key of 3 resolves the service
                // registered as "3". The null check skips the handover when no service comes back.
                IClusterService clusterService = ServiceLocator.Current.GetInstance<IClusterService>(_clusterServiceInstanceID.ToString());
                if (clusterService != null)
                {
                    clusterService.DataObject = _cluster;
                }

                // The increment happens after the lookup, so this control keeps its captured key.
                // A control constructed afterwards reads the next value. Each set of this property
                // increments the counter again.
                ViewModelLocator.ClusterServiceID++;
            }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get { return ClusterErrorProvider; }
        }

        public BindingSource ComponentBindingSource
        {
            get { return ClusterBindingSource; }
        }

        public System.Windows.Forms.HelpProvider ComponentHelpProvider
        {
            get { return ClusterHelpProvider; }
        }

        public System.Windows.Forms.ToolTip ComponentToolTip
        {
            get { return ClusterToolTip; }
        }

        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // The behavior is built once and cached. Later reads return the same object, so
                // Title keeps the Name that was current at the first read.
                if (_behavior != null)
                {
                    return _behavior;
                }
                _behavior = new ClientComponentFormBehavior
                {
                    Sizable = true,
                    ShowDefaultControls = false,
                    EnabledCheckBoxEnabled = true,
                    ShowToolBar = true,
                    ShowSaveAndNew = false,
                    PartitionEnabled = false,
                    ShowSearchAndReplace = true
                };
                // DataObject must already be set before the first read. The title joins the
                // component's class name, the Renaming resource text, TitleSeparator and the Name
                // property, separated by single spaces.
                IClientComponent cs = ClientComponentsManager.GetComponent(DataObject.ObjectKey.ClassType);
                _behavior.Title = string.Format(CultureInfo.CurrentCulture, "{0} {1} {2} {3}", cs.ObjectClassName,
                                                Resources.Renaming, _behavior.TitleSeparator, DataObject.Property[
                                                    "Name"]);
                return _behavior;

            }

        }

        #region IClientComponentControlEvents Members

        public void Canceled(object sender, EventArgs args)
        {
        }

        public void Saved(object sender, SaveObjectEventArgs args)
        {

            // This puts back the default cursor after Saving switched to the wait cursor.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        public void Saving(object sender, SaveObjectEventArgs args)
        {
            if (args == null)
            {
                throw new ArgumentNullException("args");
            }
            // The wait cursor is shown while validation runs and is reset to the default in Saved.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            IClusterService clusterService = ServiceLocator.Current.GetInstance<IClusterService>(_clusterServiceInstanceID.ToString());
            if (clusterService != null)
            {
                bool isValid = clusterService.Validate();
                if (!isValid)
                {
                    // Setting Cancel stops the save. When no service is resolved, the save goes
                    // ahead without validation.
                    args.CancelArgs.Cancel = true;
                    return;
                }
            }


        }
        #endregion

        #region ISupportedCommonTabs Members


        public ICommonTab[] CommonTabs
        {
            // A new array and a new page are created on every read.
            get { return new ICommonTab[] { new StateImagesPage() }; }
        }

        #endregion


        #region ISupportedCommonTabs Members

        public System.Windows.Forms.TabControl CrossfireControlTabControl
        {
            // Returning null means the control offers no tab control of its own.
            get { return null; }
        }

        #endregion

        #region IClientComponentControlActions Members

        public void SearchAndReplace(object sender, EventArgs args)
        {
            // The dialog ID service is resolved under the same instance key as the cluster
            // service.
            IDialogWindowIdentifierService dialogWindowIDService = ServiceLocator.Current.GetInstance<IDialogWindowIdentifierService>(_clusterServiceInstanceID.ToString());
            if (dialogWindowIDService != null)
            {

                // The message combines the window ID supplied by the service, the Show state and
                // this control's instance key.
                ManageDialogWindowMessage clusterMsg = new ManageDialogWindowMessage
                {
                    Sender = this,
                    DialogWindowId = dialogWindowIDService.GetSearchAndReplaceWindowId(),
                    State = ManageDialogWindowMessage.States.Show,
                    MsgClusterServiceInstanceID = _clusterServiceInstanceID
                };
                // The message goes to the default messenger, so any recipient registered for
                // ManageDialogWindowMessage receives it.
                Messenger.Default.Send(clusterMsg);
            }

        }

        #endregion

        #region Message handling for Alert Search and Replace

        private void DialogMessageCallback(object sender, ManageDialogWindowMessageCallBack obj)
        {
        }

        #endregion


        protected override void Dispose(bool disposing)
        {
            // Members are released only when disposing and components exists. The base Dispose
            // runs in every case.
            if (disposing && components != null)
            {
                if (elementHost != null)
                {
                    // The WPF child is detached before the host is disposed. mainWindow itself is
                    // only dereferenced below, not disposed.
                    elementHost.Child = null;
                    elementHost.Dispose();
                    elementHost = null;
                }
                if (mainWindow != null)
                {
                    mainWindow = null;
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls: the ElementHost fills the control and holds mainWindow. BeginInit
        /// and EndInit bracket the setup of the error provider and the binding source, and layout
        /// stays suspended until the host has been added.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ClusterErrorProvider = new ErrorProvider(components);
            ClusterHelpProvider = new System.Windows.Forms.HelpProvider();
            ClusterBindingSource = new BindingSource(components);
            elementHost = new ElementHost();
            mainWindow = new MainWindow();
            ClusterToolTip = new System.Windows.Forms.ToolTip(components);
            ((ISupportInitialize)ClusterErrorProvider).BeginInit();
            ((ISupportInitialize)ClusterBindingSource).BeginInit();
            SuspendLayout();
            ClusterErrorProvider.ContainerControl = this;
            elementHost.Dock = DockStyle.Fill;
            elementHost.Location = new System.Drawing.Point(0, 0);
            elementHost.Name = "elementHost";
            elementHost.Size = new System.Drawing.Size(763, 458);
            elementHost.TabIndex = 1;
            elementHost.Text = "elementHost";
            elementHost.Child = mainWindow;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(elementHost);
            Name = "ClusterRenameControl";
            Size = new System.Drawing.Size(763, 458);
            ((ISupportInitialize)ClusterErrorProvider).EndInit();
            ((ISupportInitialize)ClusterBindingSource).EndInit();
            ResumeLayout(false);
        }
    }
}
