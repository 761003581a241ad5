/*
 * Holds the display options a client component form reads when it is built: a title with its
 * separator, which toolbar and save-related buttons to show, and a template object to start from.
 * It has no logic; each property only stores what it is given, so consistency between flags is
 * left to the code that reads them.
 */
namespace LanneDex.CrossFire.Client.Core
{
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    
    public class ClientComponentFormBehavior
    {
        /// <summary>
        /// Flags without an initializer, here and below, start as false, so sizing, plain Save,
        /// partitioning, create-copy, maintenance mode and the active-template button are off until
        /// a caller turns them on.
        /// </summary>
        private bool _sizable;
        private bool _showSave;
        /// <summary>
        /// These two are set to false explicitly, which matches the bool default.
        /// </summary>
        private bool _showSearchAndReplace = false;
        private bool _showSaveAndCheckIn = false;

        /// <summary>
        /// Null unless a caller assigns a template object; nothing here checks it.
        /// </summary>
        private IDataServiceObject _fromTemplateObject;

        private bool _partitionEnabled;
        private bool _showCreateCopy;
        private bool _ignoreMakeReadOnly;
        private bool _showMaintenanceMode;
        private bool _showSaveAsActiveTemplate;

        /// <summary>
        /// Starts as an empty string, so readers get "" rather than null until a title is set.
        /// </summary>
        private string _title = "";
        /// <summary>
        /// From here down the defaults are on: default controls, toolbar, Save and New, Save as
        /// Template, the enabled check box and the description all start visible or enabled.
        /// </summary>
        private bool _showDefaultControls = true;
        private bool _showToolBar = true;
        /// <summary>
        /// Defaults to a hyphen with a space on each side; this class never joins it with the title
        /// itself.
        /// </summary>
        private string _titleSeparator = " - ";
        private bool _showSaveAndNew = true;
        private bool _showSaveAsTemplate = true;
        private bool _enabledCheckBoxEnabled = true;
        private bool _showDescription = true;

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public bool Sizable
        {
            get { return _sizable; }
            set { _sizable = value; }
        }


        public bool ShowDefaultControls
        {
            get { return _showDefaultControls; }
            set { _showDefaultControls = value; }
        }

        public string TitleSeparator
        {
            get { return _titleSeparator; }
            set { _titleSeparator = value; }
        }

        public bool ShowToolBar
        {
            get { return _showToolBar; }
            set { _showToolBar = value; }
        }

        public bool ShowSaveAndNew
        {
            get { return _showSaveAndNew; }
            set { _showSaveAndNew = value; }
        }

        public bool ShowSaveAsTemplate
        {
            get { return _showSaveAsTemplate; }
            set { _showSaveAsTemplate = value; }
        }

        public bool ShowSave
        {
            get { return _showSave; }
            set { _showSave = value; }
        }

        public bool ShowSearchAndReplace
        {
            get { return _showSearchAndReplace; }
            set { _showSearchAndReplace = value; }
        }

        public bool ShowSaveAndCheckIn
        {
            get { return _showSaveAndCheckIn; }
            set { _showSaveAndCheckIn = value; }
        }

        public IDataServiceObject FromTemplateObject
        {
            get { return _fromTemplateObject; }
            set { _fromTemplateObject = value; }
        }

        public bool EnabledCheckBoxEnabled
        {
            get { return _enabledCheckBoxEnabled; }
            set { _enabledCheckBoxEnabled = value; }
        }

        public bool PartitionEnabled
        {
            get { return _partitionEnabled; }
            set { _partitionEnabled = value; }
        }

        public bool ShowCreateCopy
        {
            get { return _showCreateCopy; }
            set { _showCreateCopy = value; }
        }

        public bool IgnoreMakeReadOnly
        {
            get { return _ignoreMakeReadOnly; }
            set { _ignoreMakeReadOnly = value; }
        }

        public bool ShowDescription
        {
            get { return _showDescription; }
            set { _showDescription = value; }
        }

        public bool ShowMaintenanceMode
        {
            get { return _showMaintenanceMode; }
            set { _showMaintenanceMode = value; }
        }

        /// <summary>
        /// Auto-property with no backing field above; it starts false like the other unset flags.
        /// </summary>
        public bool ShowImage { get; set; }

        public bool ShowSaveAsActiveTemplate
        {
            get { return _showSaveAsActiveTemplate; }
            set { _showSaveAsActiveTemplate = value; }
        }
    }
}
