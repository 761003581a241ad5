using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster
{
    /// <summary>
    /// The cluster editor's state and its side of the edit form: the cluster edited with its three
    /// comm methods, the form's providers, and the save that runs every check of the tabs before
    /// the comm methods are written.
    /// </summary>
    public partial class ClusterEditControl
    {
        private ICluster _cluster;
        private ClientComponentFormBehavior _behavior;
        // the cluster's comm methods by order qualifier: the cluster's own, the primary path, the secondary path
        private CommMethod _commMethod0;
        private CommMethod _commMethod1;
        private CommMethod _commMethod2;
        private bool _commMethodChangeInProcess;
        private iStarController _primaryController;
        private iStarController _secondaryController;
        // the "None" entry of the primary and secondary combos
        private iStarController _dummyController;
        private List<IiStarController> _removedControllerList = new List<IiStarController>();
        private bool _alternateMasterRemovalOk;
        private string _clusterPreviousName;
        // the edit form's own name, description and enabled boxes
        private System.Windows.Forms.TextBox _nameTextBox;
        private System.Windows.Forms.TextBox _descriptionTextBox;
        private System.Windows.Forms.CheckBox _enabledCheckBox;
        // the parent form's maintenance mode box
        private System.Windows.Forms.CheckBox maintenanceModeCheckBox;
        private ActionControl _triggers;
        private List<string> _triggerPropertyList;
        // the dial-out grid's row limit (and the hour boxes' top value)
        private const int MAXROWSINDIALOUTGRID = 24;

        /// <summary>
        /// Builds the editor's tabs; the anti-passback tab follows the system's version, and the dial-up
        /// grids take the form's providers.
        /// </summary>
        public ClusterEditControl()
        {
            InitializeComponent();
            // the cluster's triggers: an action control filling the triggers tab
            _triggers = new ActionControl();
            _triggers.Dock = DockStyle.Fill;
            TriggersPage.Controls.Add(_triggers);
            InitializeAPBTab();
            InitializeHelpProvider(dataGridViewDialIn);
            InitializeHelpProvider(dataGridViewDialOut);
        }

        #region IClientComponentControlBuilder Members

        public string HelpNameSpace
        {
            get { return Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
        }

        public string HelpKeyWord
        {
            get { return "Hardware.chm::/Cluster.htm"; }
        }

        /// <summary>
        /// The cluster edited; its comm methods are read from its container when it is set.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get { return _cluster; }
            set
            {
                _cluster = value as ICluster;
                ClusterBindingSource.DataSource = value;
                _triggers.DataObject = value;
                _removedControllerList = new List<IiStarController>();
                if (_cluster != null)
                {
                    CacheCommMethods();
                }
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

        public HelpProvider ComponentHelpProvider
        {
            get { return ClusterHelpProvider; }
        }

        public ToolTip ComponentToolTip
        {
            get { return ClusterToolTip; }
        }

        public ClientComponentFormBehavior Behavior
        {
            get
            {
                if (_behavior == null)
                {
                    _behavior = new ClientComponentFormBehavior();
                    _behavior.PartitionEnabled = true;
                    _behavior.ShowMaintenanceMode = true;
                }
                return _behavior;
            }
        }

        #endregion

        #region IClientComponentControlEvents Members

        /// <summary>
        /// Cancels the save at the first check of the tabs that fails (each shows its own error);
        /// otherwise writes the comm methods' values from the tabs.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            if (args == null)
            {
                throw new ArgumentNullException("args");
            }

            if (!ValidateNullNumericUpDown()
                || !ValidateNumberOfControllers()
                || !ValidateCommMethodConfiguration()
                || !ValidateAdapterSelectionComboBoxes()
                || !ValidateClusterConsistentIPAddressFamily()
                || !ValidateEncryptionSetting()
                || !ValidateFipsMode()
                || !ValidateAntipassbackOption()
                || !ValidateTriggers())
            {
                args.CancelArgs.Cancel = true;
                return;
            }

            SaveCommMethodValues();
        }

        /// <summary>
        /// The controllers taken out of the saved cluster lose its keypad commands.
        /// </summary>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
            foreach (IiStarController removedController in _removedControllerList)
            {
                UpdateKeypadCommands(removedController.ObjectID);
            }
            _removedControllerList.Clear();
        }

        #endregion
    }

    /// <summary>The order of a cluster's comm methods (CommMethod.OrderQualifier): the cluster's own, the primary path, the secondary path.</summary>
    public enum CommMethodOrderQualifier
    {
        Cluster = 0,
        Primary = 1,
        Secondary = 2
    }

    /// <summary>The APC panel type of a dial-up entry; entries of iStar clusters have none.</summary>
    public enum APC72Type
    {
        Invalid = 0
    }
}
