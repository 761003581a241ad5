namespace LanneDex.NextGen.Client.ClientComponents.GuardTour
{
    using System;
    using System.Windows.Forms;

    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;

    /// <summary>
    /// The guard tour editor's side of the edit form: the tour it edits, the form's providers, and
    /// the save that checks the stops and guards before the tour is written.
    /// </summary>
    public partial class GuardTourEditControl
    {
        #region IClientComponentControlBuilder Members

        public string HelpNameSpace
        {
            get { return Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
        }

        public string HelpKeyWord
        {
            get { return "GuardTour.chm::/GuardTour.htm"; }
        }

        /// <summary>
        /// The tour edited; the editor's grids are filled from it when the control loads.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get { return _guardTourObject; }
            set
            {
                _guardTourObject = value as IGuardTour;
                GuardTourBindingSource.DataSource = value;
                _changed = false;
            }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get { return GuardTourErrorProvider; }
        }

        public BindingSource ComponentBindingSource
        {
            get { return GuardTourBindingSource; }
        }

        public HelpProvider ComponentHelpProvider
        {
            get { return GuardTourHelpProvider; }
        }

        public ToolTip ComponentToolTip
        {
            get { return GuardTourToolTip; }
        }

        /// <summary>
        /// A partitioned editor that offers a copy (the form's copy button is handled on load).
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                if (_behavior == null)
                {
                    _behavior = new ClientComponentFormBehavior();
                    _behavior.PartitionEnabled = true;
                    _behavior.ShowCreateCopy = true;
                }
                return _behavior;
            }
        }

        #endregion

        #region IClientComponentControlEvents Members

        /// <summary>
        /// Ends the grid edits and cancels the save while a stop or a guard is not valid, showing
        /// the tab and the cell at fault.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            if (args == null)
            {
                throw new ArgumentNullException("args");
            }

            dataGridViewTourStops.EndEdit();
            dataGridViewGuardTourGuard.EndEdit();

            _lastErrorCell = null;
            if (!ValidateStops())
            {
                GuardTourTabControl.SelectedTab = tabPageStops;
                if (_lastErrorCell != null)
                {
                    dataGridViewTourStops.CurrentCell = _lastErrorCell;
                }
                args.CancelArgs.Cancel = true;
                return;
            }

            if (!ValidateGuards())
            {
                GuardTourTabControl.SelectedTab = tabPageGuards;
                args.CancelArgs.Cancel = true;
            }
        }

        public void Saved(object sender, SaveObjectEventArgs args)
        {
            _changed = false;
        }

        public void Canceled(object sender, EventArgs args)
        {
            _changed = false;
        }

        #endregion

        #region ICrossfireUserControl Members

        public ErrorProvider FormErrorProvider
        {
            get { return GuardTourErrorProvider; }
            set { GuardTourErrorProvider = value; }
        }

        public HelpProvider FormHelpProvider
        {
            get { return GuardTourHelpProvider; }
            set { GuardTourHelpProvider = value; }
        }

        public ToolTip FormToolTip
        {
            get { return GuardTourToolTip; }
            set { GuardTourToolTip = value; }
        }

        public bool IsChanged
        {
            get { return _changed; }
        }

        public void Initialized()
        {
            _changed = false;
        }

        /// <summary>
        /// True when every stop and guard is valid (the stops' names and times are then written
        /// to them).
        /// </summary>
        public bool Saving()
        {
            return ValidateStops() && ValidateGuards();
        }

        public void Cancel()
        {
            GuardTourErrorProvider.Clear();
        }

        public void Reset()
        {
            GuardTourErrorProvider.Clear();
            _changed = false;
        }

        #endregion

        #region ISupportedCommonTabs Members

        public ICommonTab[] CommonTabs
        {
            get { return new ICommonTab[] { new StateImagesPage() }; }
        }

        public TabControl CrossfireControlTabControl
        {
            get { return GuardTourTabControl; }
        }

        #endregion
    }
}
