using System;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    /// <summary>
    /// The person editor's side of the edit form: the person it edits (each tab filled from it),
    /// the form's providers, and its own saving of the library controls it holds.
    /// </summary>
    public partial class PersonnelEditControl
    {
        private LanneDex.NextGen.Common.SecurityObjects.Personnel _ourPersonnelObject;
        private bool _changed;

        #region IClientComponentControlBuilder Members

        public string HelpNameSpace
        {
            get { return LanneDex.CrossFire.Common.Misc.Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
        }

        public string HelpKeyWord
        {
            get { return "Personnel.chm::/Personnel.htm"; }
        }

        /// <summary>
        /// The person edited: set, it binds the person and fills the clearances, credentials,
        /// images, badges, documents, custom clearances, triggers and extended fields from it;
        /// the template rules for the widgets come last.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get { return _ourPersonnelObject; }
            set
            {
                _ourPersonnelObject = value as LanneDex.NextGen.Common.SecurityObjects.Personnel;
                PersonnelBindingSource.DataSource = value;
                if (_ourPersonnelObject == null)
                {
                    return;
                }

                InitializeClearances();
                InitializeCredentials();
                InitializeImages();
                InitializeBadges();
                InitializeDocuments();
                InitializeCustomClearanceItems();
                InitializePersonnelTriggers();
                InitializeExtendedTab();
                InitializeWidgetsEnabled();
                _changed = false;
            }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get { return PersonnelErrorProvider; }
        }

        public BindingSource ComponentBindingSource
        {
            get { return PersonnelBindingSource; }
        }

        public HelpProvider ComponentHelpProvider
        {
            get { return PersonnelHelpProvider; }
        }

        public ToolTip ComponentToolTip
        {
            get { return PersonnelToolTip; }
        }

        public ClientComponentFormBehavior Behavior
        {
            get
            {
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.PartitionEnabled = true;
                return behavior;
            }
        }

        #endregion

        #region ICrossfireUserControl Members

        public ErrorProvider FormErrorProvider
        {
            get { return PersonnelErrorProvider; }
            set { PersonnelErrorProvider = value; }
        }

        public HelpProvider FormHelpProvider
        {
            get { return PersonnelHelpProvider; }
            set { PersonnelHelpProvider = value; }
        }

        public ToolTip FormToolTip
        {
            get { return PersonnelToolTip; }
            set { PersonnelToolTip = value; }
        }

        /// <summary>
        /// Whether a bound control has reported an edit since the person was loaded.
        /// </summary>
        public bool IsChanged
        {
            get { return _changed; }
        }

        public void Initialized()
        {
            _changed = false;
        }

        /// <summary>
        /// Saves every library control the editor holds; false at the first that refuses.
        /// </summary>
        public bool Saving()
        {
            return SaveControls(this);
        }

        public void Cancel()
        {
            PersonnelErrorProvider.Clear();
        }

        public void Reset()
        {
            PersonnelErrorProvider.Clear();
            DataObject = _ourPersonnelObject;
        }

        #endregion
    }
}
