using System;
using System.ComponentModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Client.Core;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    /// <summary> 
    /// Represents a complex control that shows a our 2x2 video video camera view with the normal toolbar on the right hand side
    /// </summary>
    public partial class VideoView : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        
        bool _editMode;
        bool _staticMode;
        private ITourView _tourView;
        /// <summary> 
        /// Initilises a VideoView control
        /// </summary>  
        public VideoView()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Initilises a VideoView control
        /// </summary>  
        public VideoView(bool editMode, bool staticMode)
            : this()
        {
            // Edit and static mode come only from this constructor. The parameterless one leaves
            // both as the designer set them, false.
            _editMode = editMode;
            _staticMode = staticMode;
            
            // Both flags are pushed to the grid before Load runs.
            videoViewView.StaticMode = staticMode;
            videoViewView.EditMode = editMode;
        }

        private void VideoView_Load(object sender, EventArgs e)
        {
            // The camera list in Panel1 is built only in edit mode and only once, at Load.
            // Otherwise Panel1 stays empty.
            if (_editMode)
            {
                // Lists only cameras whose Template is false. The criterion is required, so it
                // applies to every row.
                CriteriaExpression criteriaExpression = new CriteriaExpression(CriteriaOperator.And, typeof(VideoCamera), "Template", QueryOperator.Equals, false);
                criteriaExpression.Required = true;
                QueryExpression queryExpression = new QueryExpression(typeof(VideoCamera), null);
                queryExpression.AppendCriteria(criteriaExpression, false);


                FindEventArgs findEventArgs = new FindEventArgs(queryExpression);

                SelectionColumn _serverName = new SelectionColumn(typeof(VideoCamera), "ServerName");
                _serverName.Editable = false;
                
                SelectionColumn _Name = new SelectionColumn(typeof(VideoCamera), "Name");
                _Name.Editable = false;
                DynamicView dynamicView = null;
                // The default view's query, qualifier and columns are all replaced below.
                dynamicView = DynamicView.GetDefaultDynamicView(typeof(VideoCamera).FullName, typeof(VideoCamera).FullName, true);
                dynamicView.QueryExpression = findEventArgs.Query;
                dynamicView.DataQualifier = DynamicViewDataQualifier.RealOnly;
                // Both columns are read-only. The list is for choosing cameras, not editing them.
                dynamicView.SelectionColumns = new SelectionColumn[] { _serverName, _Name };
                // The registered DynamicView component must supply a DynamicViewControl. The `as`
                // cast gives null otherwise, and the next line uses it unchecked.
                LanneDex.CrossFire.Client.ClientComponents.DynamicViews.DynamicViewControl dynamicViewControl =
                ClientComponentsManager.GetComponent(typeof(DynamicView)).ViewUserInterface as LanneDex.CrossFire.Client.ClientComponents.DynamicViews.DynamicViewControl;
                dynamicViewControl.Dock = DockStyle.Fill;
                dynamicViewControl.QueryPrompt = LanneDex.CrossFire.Client.ClientComponents.DynamicViews.DynamicViewControl.QueryPromptMode.DisablePrompt;
                // Multi-select with row drag lets several cameras be dragged out of the list at
                // once.
                dynamicViewControl.AllowMultiSelect = true;
                dynamicViewControl.EnableRowDragDrop = true;
                dynamicViewControl.DataObject = dynamicView;
                this.splitContainer.Panel1.Controls.Add(dynamicViewControl);
            }
        }

        /// <summary> 
        /// Set DataObject and bind the TourView to the form.
        /// </summary>         
        public IDataServiceObject DataObject
        {
            get
            {
                return _tourView;
            }
            set
            {
                // The value must implement ITourView. _tourView.VideoGridEnum is read below
                // without a null check, and the getter returns only what this cast kept.
                _tourView = value as ITourView;
                this.bindingSource.DataSource = value;

                // Setting Checked raises CheckStateChanged, which unchecks the other buttons.
                // Click is not raised, so the grid is not re-initialised here; videoViewView
                // receives the tour at the end instead. A grid type not listed here leaves the
                // buttons as they were.
                if (_tourView.VideoGridEnum == VideoGridType.Grid1X1)
                {
                    OneByBtn.Checked = true;
                }
                if (_tourView.VideoGridEnum == VideoGridType.Grid2X2)
                {
                    TwoByBtn.Checked = true;
                }
                if (_tourView.VideoGridEnum == VideoGridType.Grid3X3)
                {
                    ThreeByBtn.Checked = true;
                }
                if (_tourView.VideoGridEnum == VideoGridType.Grid4X4)
                {
                    FourByBtn.Checked = true;
                }
                if (_tourView.VideoGridEnum == VideoGridType.Grid1X5)
                {
                    OneLargeBy3Btn.Checked = true;
                }
                if (_tourView.VideoGridEnum == VideoGridType.Grid2X8)
                {
                    TwoLargeByEightBtn.Checked = true;
                }

                videoViewView.DataObject = _tourView;
            }
        }

        /// <summary> 
        /// Set the default required behavior for this form.  Denotes that the view points to the correct data object.
        /// </summary>         
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behaviour object is built on every get, so changes to a returned instance
                // do not persist.
                return new ClientComponentFormBehavior()
                {
                    PartitionEnabled = true,
                    Sizable = true,
                    ShowDefaultControls = true,
                    ShowToolBar = true,
                    ShowSaveAndNew = false
                };
            }
        } 

        /// <summary>BindingSource which the component is bound to</summary>
        public BindingSource ComponentBindingSource
        {
            get
            {
                return this.bindingSource;
            }
        }

        /// <summary>ErrorProvider which the component is bound to</summary>
        public System.Windows.Forms.ErrorProvider ComponentErrorProvider
        {
            get { return this.errorProvider; }
        }

        /// <summary>HelpProvider which the component is bound to</summary>
        public System.Windows.Forms.HelpProvider ComponentHelpProvider
        {
            get { return this.helpProvider; }
        }

        /// <summary>ToolTip which the component is bound to</summary>
        public ToolTip ComponentToolTip
        {
            get { return this.toolTip; }
        }

        /// <summary>Help namespace to access to the main help file</summary>
        public string HelpNameSpace
        {
            // The help file path is relative and resolved by Utility.GetHelpNameSpace.
            get { return Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
        }

        /// <summary>Keyword (page name) within the help file that needs to be displayed</summary>
        public string HelpKeyWord
        {
            get { return "Video.chm::/Video_View.htm"; }
        }

        #region UserInterface Events
        /// <summary>
        /// ThreeByBtn checked event. Makes sure only one button is pressed.
        /// </summary>
        private void ThreeByBtn_CheckStateChanged(object sender, EventArgs e)
        {
            // CheckOnClick lets a second press uncheck the pressed button, leaving none checked.
            // Unchecking the others re-enters their handlers, but those act only when checked, so
            // this does not loop.
            if (ThreeByBtn.Checked)
            {
                TwoLargeByEightBtn.Checked = false;
                OneByBtn.Checked = false;
                TwoByBtn.Checked = false;
                FourByBtn.Checked = false;
                OneLargeBy3Btn.Checked = false;
            }
        }

        /// <summary>
        /// TwoByBtn checked event. Makes sure only one button is pressed.
        /// </summary>
        private void TwoByBtn_CheckStateChanged(object sender, EventArgs e)
        {
            if (TwoByBtn.Checked)
            {
                TwoLargeByEightBtn.Checked = false;
                OneByBtn.Checked = false;
                ThreeByBtn.Checked = false;
                FourByBtn.Checked = false;
                OneLargeBy3Btn.Checked = false;
            }
        }

        /// <summary>
        /// FourByBtn checked event. Makes sure only one button is pressed.
        /// </summary>
        private void FourByBtn_CheckStateChanged(object sender, EventArgs e)
        {
            if (FourByBtn.Checked)
            {
                TwoLargeByEightBtn.Checked = false;
                OneByBtn.Checked = false;
                ThreeByBtn.Checked = false;
                TwoByBtn.Checked = false;
                OneLargeBy3Btn.Checked = false;
            }
        }

        /// <summary>
        /// OneByBtn checked event. Makes sure only one button is pressed.
        /// </summary>
        private void OneByBtn_CheckStateChanged(object sender, EventArgs e)
        {
            if (OneByBtn.Checked)
            {
                TwoLargeByEightBtn.Checked = false;
                TwoByBtn.Checked = false;
                ThreeByBtn.Checked = false;
                FourByBtn.Checked = false;
                OneLargeBy3Btn.Checked = false;
            }
        }

        /// <summary>
        /// OneLargeBy3Btn checked event. Makes sure only one button is pressed.
        /// </summary>
        private void OneLargeBy3Btn_CheckStateChanged(object sender, EventArgs e)
        {
            if (OneLargeBy3Btn.Checked)
            {
                TwoLargeByEightBtn.Checked = false;
                OneByBtn.Checked = false;
                ThreeByBtn.Checked = false;
                TwoByBtn.Checked = false;
                FourByBtn.Checked = false;
            }
        }

        /// <summary>
        /// TwoLargeByEightBtn checked event. Makes sure only one button is pressed.
        /// </summary>
        private void TwoLargeByEightBtn_CheckStateChanged(object sender, EventArgs e)
        {
            if (TwoLargeByEightBtn.Checked)
            {
                OneByBtn.Checked = false;
                TwoByBtn.Checked = false;
                ThreeByBtn.Checked = false;
                FourByBtn.Checked = false;
                OneLargeBy3Btn.Checked = false;
            }
        }

        /// <summary>
        /// Initialize the new grid view, when the button is pressed.
        /// </summary>
        private void TwoByBtn_Click(object sender, EventArgs e)
        {
            // Click is raised on every press, including one that unchecked this button, so the
            // grid is re-initialised either way.
            videoViewView.Initialize(VideoGridType.Grid2X2);
        }

        /// <summary>
        /// Initialize the new grid view, when the button is pressed.
        /// </summary>
        private void ThreeByBtn_Click(object sender, EventArgs e)
        {
            videoViewView.Initialize(VideoGridType.Grid3X3);
        }

        /// <summary>
        /// Initialize the new grid view, when the button is pressed.
        /// </summary>
        private void FourByBtn_Click(object sender, EventArgs e)
        {
            videoViewView.Initialize(VideoGridType.Grid4X4);
        }

        /// <summary>
        /// Initialize the new grid view, when the button is pressed.
        /// </summary>
        private void OneLargeBy3Btn_Click(object sender, EventArgs e)
        {
            videoViewView.Initialize(VideoGridType.Grid1X5);
        }

        /// <summary>
        /// Initialize the new grid view, when the button is pressed.
        /// </summary>
        private void OneByBtn_Click(object sender, EventArgs e)
        {
            videoViewView.Initialize(VideoGridType.Grid1X1);
        }

        /// <summary>
        /// Initialize the new grid view, when the button is pressed.
        /// </summary>
        private void TwoLargeByEightBtn_Click(object sender, EventArgs e)
        {
            videoViewView.Initialize(VideoGridType.Grid2X8);
        }
        #endregion

        #region IClientComponentControlEvents Members

        /// <summary> 
        /// The user has cancelled any changes they have made on the screen. 
        /// </summary> 
        /// <param name="sender">Host model.</param> 
        /// <param name="args">Event arguments</param> 
        public void Canceled(object sender, EventArgs args)
        {
        }

        /// <summary> 
        /// The user has saved any changes they have made to an instance of this object on the screen 
        /// </summary> 
        /// <param name="sender">Host model.</param> 
        /// <param name="args">Save event arguments</param>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary> 
        /// The user is about to save any changes they have made to an instance of this object on the screen. 
        /// The component has already validated the model by calling its Validate method.  The user has been 
        /// prompted by any warnings defined in the validate model. Throw an exception of this real save is not to be allowed. 
        /// </summary> 
        /// <param name="sender">Host model.</param> 
        /// <param name="args">Save event arguments</param>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // This only warns. No exception is thrown, so the save still goes ahead. Duplicates
            // are checked only for Intellex-only views.
            if (videoViewView.IsIntellexOnlyView() && videoViewView.HasDuplicateCameras())
            {
                MessageBox.Show(Properties.Resources.IntellexOnlyViewDuplicateCameras, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Re-reads the tour from the grid, so the DataObject getter returns what the grid
            // holds at save time.
            _tourView = videoViewView.DataObject as ITourView;
        }

        #endregion
    }
}
