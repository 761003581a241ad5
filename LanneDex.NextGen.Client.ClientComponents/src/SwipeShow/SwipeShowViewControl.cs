using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Client.ClientComponents.SwipeShow
{
	/// <summary>
	/// The SwipeShowViewControl 
	/// </summary>
	public partial class SwipeShowViewControl : UserControl, IClientComponentControlBuilder, IFilterable
    {


        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="editMode">are we in edit mode</param>
        public SwipeShowViewControl(bool editMode)
		{
			InitializeComponent();
            SizeChanged += SwipeShowViewControl_SizeChanged;
			_editMode = editMode;
            SwipeShowHelpProvider.HelpNamespace = HelpNameSpace;
            Utilities.SetupHelpProvider(this, HelpKeyWord, ref SwipeShowHelpProvider);
		}

        /// <summary>
        /// Centres the hosted control, clamping each offset at 0 before halving so a view narrower
        /// or shorter than the control pins it to the top-left instead of a negative offset.
        /// Example: width 500 with a 414-wide control gives (500 - 414) / 2 = 43.
        /// </summary>
        private void SwipeShowViewControl_SizeChanged(object sender, System.EventArgs e)
        {
            int newX = Width - swipeAndShowControl.Width;
            if (newX < 0)
            {
                newX = 0;
            }
            newX /= 2;

            // The designer gives the control a minimum height of 501 but this view only 466, so at
            // minimum height this is 466 - 501 = -35 and is clamped to 0.
            int newY = Height - swipeAndShowControl.Height;
            if (newY < 0)
            {
                newY = 0;
            }
            newY /= 2;

            swipeAndShowControl.Location = new System.Drawing.Point(newX, newY);
        }

        /// <summary>
        /// the help name space
        /// </summary>
        public string HelpNameSpace
        {
            get
            {
                return Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }

        /// <summary>
        /// the help key word
        /// </summary>
        public string HelpKeyWord
        {
            get
            {
                return "MonitoringStation.chm::/Legacy_swipe_show.htm";
            }
        }

		#region IClientComponent Members
        /// <summary>
        /// Gets the behavior of the client component
        /// </summary>
		public ClientComponentFormBehavior Behavior
		{
			get
			{
                // A new behaviour object is built on every read.
                var cfb = new ClientComponentFormBehavior();
                cfb.ShowDefaultControls = false;
                cfb.Title = NextGen.Client.ClientComponents.Properties.Resources.SwipeShowDisplayName;
                cfb.ShowSaveAndNew = false;
                return cfb;
			}
		}


		#endregion

		#region IClientComponentControlBuilder Members
        /// <summary>
        /// Gets the component binding source
        /// </summary>
        public BindingSource ComponentBindingSource
		{
			get { return SwipeShowBindingSource; }
		}

        /// <summary>
        /// Gets the component error provider
        /// </summary>
        public ErrorProvider ComponentErrorProvider
		{
			get { return SwipeShowErrorProvider; }
		}

        /// <summary>
        /// Gets the component help provider
        /// </summary>
        public HelpProvider ComponentHelpProvider
		{
			get { return SwipeShowHelpProvider; }
		}

        /// <summary>
        /// Gets the component tool tip
        /// </summary>
        public ToolTip ComponentToolTip
		{
			get { return SwipeShowToolTip; }
		}

        /// <summary>
        /// the data object
        /// </summary>
		public IDataServiceObject DataObject
		{
			get { return _dataObject; }
			set
			{
                // Anything that is not ISwipeAndShow becomes null here. The binding source still
                // gets the original value, but the getter and the hosted control see null.
                _dataObject = value as ISwipeAndShow;
                SwipeShowBindingSource.DataSource = value;
                // Edit mode is fixed at construction and is handed to the hosted control again on
                // every assignment.
                swipeAndShowControl.EditMode = _editMode;
                swipeAndShowControl.DataObject = _dataObject;
			}
		}
		#endregion

		#region IFilterable Members

        /// <summary>
        /// This view has no filter editor of its own; the value is only kept.
        /// </summary>
        public bool ShowFilterEditor { get; set; }

        /// <summary>
        /// the object filter
        /// </summary>
		public IObjectFilter ObjectFilter
		{
			get
			{
				return _objectFilter;
			}
			set
			{
				_objectFilter = value;
                swipeAndShowControl.ObjectFilter = _objectFilter;
            }
		}

		#endregion
	}
}
