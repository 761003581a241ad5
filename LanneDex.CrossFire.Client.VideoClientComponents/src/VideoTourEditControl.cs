using System;
using System.Globalization;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.VideoClientComponents.Properties;
namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    public partial class VideoTourEditControl : UserControl, IClientComponentControlBuilder
    {
        /// <summary>
        /// The tour being edited. Its Container holds the TourView objects in the same order as the
        /// grid rows, and the move and sort handlers index into it by row number.
        /// </summary>
        private IVideoTour _dataObject;
        /// <summary>
        /// These indexes must match the order of Columns.AddRange in the designer: ViewName,
        /// gridType, dwellTime, preset, Pattern.
        /// </summary>
        private const int _name = 0;   
        private const int _gridType = 1;
        private const int _dwell = 2;
        private const int _preset = 3;
        private const int _pattern = 4;
        #region Constructors
        public VideoTourEditControl()
        {
            InitializeComponent();
            // Remove and move stay disabled until rows are loaded and CheckRowCount runs.
            removeToolStripButton.Enabled = false;
            moveUpToolStripButton.Enabled = false;
            moveDownToolStripButton.Enabled = false;
        }
        #endregion

        #region File Level Properties
        public string HelpNameSpace
        {
            get
            {
                return Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }
        public string HelpKeyWord
        {
            get
            {
                return @"Video.chm::/Video_Tour.htm";
            }
        }
        #endregion
        #region IClientComponentBuilder Members
        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            set
            {
                // When a tour is already loaded, the incoming tour takes its FolderID. This must
                // run before _dataObject is replaced, because it reads the old value.
                if (_dataObject != null)
                {
                    ((IVideoTour)value).FolderID = _dataObject.FolderID;
                }
                _dataObject = value as IVideoTour;
                videoTourBindingSource.DataSource = value;

                //Clear the DataGrid
                videoTourDataGridView.Rows.Clear();

                // Template tours load their views by ServerID; every other state uses ObjectID.
                if (_dataObject.State == ObjectState.Template)
                {
                    GetVideoTourViewData(_dataObject.ServerID);
                }
                else
                {
                    GetVideoTourViewData(_dataObject.ObjectID);
                }

                // GetVideoTourViewData returns early on empty results without calling
                // CheckRowCount, so the preview state is set here as well.
                previewButton.Enabled = (videoTourDataGridView.Rows.Count > 0);
            }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get { return videoTourErrorProvider; }
        }
        public BindingSource ComponentBindingSource
        {
            get { return videoTourBindingSource; }
        }

        public HelpProvider ComponentHelpProvider
        {
            get { return videoTourHelpProvider; }
        }

        public ToolTip ComponentToolTip
        {
            get { return videoTourToolTip; }
        }

        public ClientComponentFormBehavior Behavior
        {
            // A new behavior object is returned on every read.
            get { return new ClientComponentFormBehavior { PartitionEnabled = true }; }
        }

        #endregion
        /// <summary>
        /// The body is empty and the base is not called, so the Invalidated event is not raised
        /// through this override.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {

        }
        private void VideoTourEditControl_Load(object sender, EventArgs e)
        {
            videoTourDataGridView.AllowUserToResizeColumns = false;
            //preserve the row heights
            videoTourDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            IVideoTour tourData = DataObject as IVideoTour;
            if (tourData != null)
            {
                // Template tours cannot have views added from this screen.
                bool isTemplate = tourData.Template;
                addToolStripButton.Enabled = !isTemplate;
                removeToolStripButton.Enabled = !isTemplate;
            }
            if (videoTourDataGridView.SelectedRows.Count > 0)
                removeToolStripButton.Enabled = true;
            else
                removeToolStripButton.Enabled = false;
        }
        private void GetVideoTourViewData(int tourID)
        {
            //Get the Video Tour Views (the members of the tour)
            //These things describe where each video goes in the layout
            const string criteria = "TourID = ?";
            IDataServiceCollection collectionVideoTourViews = null;

            // A non-positive ID, such as 0, loads nothing and leaves both the grid and the
            // Container unchanged.
            if (tourID <= 0)
                return;
            try
            {
                collectionVideoTourViews = (ClientServerConnection.Instance.FindCollection(typeof(TourView), criteria, new object[] { tourID })) as
                    IDataServiceCollection;
            }
            catch (DataServiceException)
            {
                MessageBox.Show(Resources.NoSuchRecord, Resources.DataBaseError, MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                       MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                return;
            }
            //if there are no results, return
            if (collectionVideoTourViews == null)
                return;
            // The Container is cleared only once at least one view has been found. An empty result
            // keeps whatever it held.
            if (collectionVideoTourViews.Count <= 0)
                return;
            //remove all members of the container
            _dataObject.Container.Clear();
            // Sort by the view order
            collectionVideoTourViews.Sort = "ViewOrder";
            //To populate container with TourView objects
            collectionVideoTourViews.LoadContainerOnEnumeration = false;
            //the behaviour is that this collection is returned as a list of TourView objects  sorted by vieworder
            //in this loop we add each tour View Object to the GridView.
            foreach (DataServiceObject childObject in collectionVideoTourViews)
            {
                // Views are added to the Container and the grid in the same ViewOrder sequence, so
                // row i and Container[i] refer to the same view.
                TourView tourView = (TourView)childObject;
                _dataObject.Container.Add(tourView);
                PopulateTourViewDataGridView(tourView, -1);
            }
            collectionVideoTourViews.Dispose();
            CheckRowCount(videoTourDataGridView.RowCount);
        }
        private void CheckRowCount(int rowCount)
        {
            //enable the preview button if any views are found in the tour
            previewButton.Enabled = (rowCount > 0);
            // Moving needs at least two rows. With two or more, the first-row and last-row guards
            // in the move handlers stop moves past either end.
            if (rowCount > 1)
            {
                //enable both the up & down buttons for multiple view tour
                moveDownToolStripButton.Enabled = true;
                moveUpToolStripButton.Enabled = true;
            }
            else
            {
                //disable up & down arrows for tour with only on one view
                moveDownToolStripButton.Enabled = false;
                moveUpToolStripButton.Enabled = false;
            }
            removeToolStripButton.Enabled = ((videoTourDataGridView.SelectedRows.Count > 0 ? true : false)); // remove button to remove views from a tour
        }
        private void addToolStripButton_Click(object sender, EventArgs e)
        {
            //set the initial dwell time to 5 seconds
            TourView dataObject = ClientServerConnection.Instance
                .CreateObject(typeof(TourView)) as TourView;
            // If the server cannot create a TourView, the add does nothing.
            if (dataObject == null) return;
            dataObject.DwellTime = 5;

            VideoViewEditControl editControl = new VideoViewEditControl();
            editControl.TourViewData = dataObject;
            editControl.EditMode = true;
            editControl.ViewMode = true;
            if (editControl.ShowDialog(ParentForm) == DialogResult.OK)
            {
                ITourView dataItem = editControl.TourViewData;
                //We need to check to make sure that we haven't added a view which is already a part of this tour
                bool duplicate = false;
                // A view whose ObjectKey is already in the tour is rejected, and the first match
                // ends the search.
                foreach (IDataServiceObject innerDataObject in _dataObject.Container)
                {
                    if (dataItem.ObjectKey == innerDataObject.ObjectKey)
                    {
                        duplicate = true;
                        // Right-to-left cultures get RtlReading; all others get
                        // no options.
                        MessageBoxOptions options = (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft) ? MessageBoxOptions.RtlReading : 0;
                        MessageBox.Show(ParentForm, Resources.ViewDuplicate, ResourceMgr.GetStringFromResourceId("Error"),
                              MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, options);
                        break;
                    }
                }
                if (!duplicate)
                {
                    // The new view is tied to this tour's ID and folder before it joins the
                    // Container.
                    dataItem.TourID = _dataObject.ObjectID;
                    dataItem.FolderID = _dataObject.FolderID;
                    _dataObject.Container.Insert(videoTourDataGridView.RowCount, dataItem as TourView);
                    PopulateTourViewDataGridView(dataItem as TourView, -1);
                }
            }
            // The dialog is disposed whether it was confirmed or cancelled.
            editControl.Dispose();
            CheckRowCount(videoTourDataGridView.RowCount);
        }
        #region Video Tour Grid

        private void PopulateTourViewDataGridView(ITourView viewObject, int rowNumber)
        {
            // A negative rowNumber appends a row. With 3 rows, -1 becomes row 3. Any other value
            // overwrites that row in place.
            if (rowNumber < 0)
            {
                DataGridViewRow row = new DataGridViewRow();
                videoTourDataGridView.Rows.Add(row);
                rowNumber = videoTourDataGridView.RowCount - 1;
            }
            videoTourDataGridView.Rows[rowNumber].Cells[_name].Value = viewObject.Name; //name belongs in first column
            // Grids enumerations are in the VideoViewData resources - use them for localisation
            videoTourDataGridView.Rows[rowNumber].Cells[_gridType].Value = Resources.ResourceManager.GetString(viewObject.VideoGridEnum.ToString());
            videoTourDataGridView.Rows[rowNumber].Cells[_dwell].Value = viewObject.DwellTime;
            // Values below 1 are shown as blank, so a Preset of 0 displays "".
            if (viewObject.Preset >= 1)
                videoTourDataGridView.Rows[rowNumber].Cells[_preset].Value = viewObject.Preset;
            else
                videoTourDataGridView.Rows[rowNumber].Cells[_preset].Value = "";
            // Pattern follows the same rule: values below 1 show as blank.
            if (viewObject.Pattern >= 1)
                videoTourDataGridView.Rows[rowNumber].Cells[_pattern].Value = viewObject.Pattern;
            else
                videoTourDataGridView.Rows[rowNumber].Cells[_pattern].Value = "";
            // Remove, move, sort and edit all read the view back from the row's Tag.
            videoTourDataGridView.Rows[rowNumber].Tag = viewObject; // the object in Tag, not the grid row
            removeToolStripButton.Enabled = true;
            // Each template view written here overwrites the tour's IPAddress, so the value left
            // is from the most recently populated one.
            if (viewObject.State == ObjectState.Template)
            {
                (DataObject as VideoTour).IPAddress = viewObject.IPAddress;//associating the IP of the Tour to be the ip of first pop-up player window

            }
        }
        private void removeToolStripButton_Click(object sender, EventArgs e)
        {
            if (videoTourDataGridView.SelectedRows.Count == 0)
                return;
            //delete the row
            int rowFocus = videoTourDataGridView.SelectedRows[0].Index;
            TourView tourviewData = videoTourDataGridView.SelectedRows[0].Tag as TourView;
            // The view is detached from the tour by setting its TourID to -1. It stays in the
            // Container, so the detach is saved with the tour, but moves behind the rows so row i
            // still matches Container[i].
            videoTourDataGridView.Rows.RemoveAt(rowFocus);
            _dataObject.Container.RemoveAt(rowFocus);
            _dataObject.Container.Add(tourviewData);
            // TourView remembers the tour it was part of
            tourviewData.TourID = -1;
            CheckRowCount(videoTourDataGridView.RowCount);
        }
        private void moveUpToolStripButton_Click(object sender, EventArgs e)
        {
            if (videoTourDataGridView.SelectedRows.Count == 0)
                return;

            //remove view from container and the delete the row
            int rowFocus = videoTourDataGridView.SelectedRows[0].Index;
            if (rowFocus == 0)
                return; //we can't move the first row up
            DataGridViewRow row = videoTourDataGridView.Rows[rowFocus];

            // The grid row and the Container entry are moved at the same index to keep them
            // aligned. For example, moving row 2 up places it at 1, and the previous row 1 shifts
            // to 2.
            TourView td = videoTourDataGridView.Rows[rowFocus].Tag as TourView;
            videoTourDataGridView.Rows.RemoveAt(rowFocus);
            _dataObject.Container.RemoveAt(rowFocus);
            videoTourDataGridView.Rows.Insert(rowFocus - 1, row);
            _dataObject.Container.Insert(rowFocus - 1, td);

            //Deslected All of the cells in the grid first
            foreach (DataGridViewCell selectedItem in videoTourDataGridView.SelectedCells)
                selectedItem.Selected = false;
            row.Selected = true;
        }
        private void moveDownToolStripButton_Click(object sender, EventArgs e)
        {
            if (videoTourDataGridView.SelectedRows.Count == 0)
                return;

            //remove view from container and the delete the row
            int rowFocus = videoTourDataGridView.SelectedRows[0].Index;
            // The last row has nothing below it to swap with.
            if (rowFocus == videoTourDataGridView.Rows.Count - 1)
                return; //we can't move the last row down
            DataGridViewRow row = videoTourDataGridView.Rows[rowFocus];
            // The move-down step mirrors move-up at index + 1. Both the grid and the Container
            // must change together.
            TourView td = videoTourDataGridView.Rows[rowFocus].Tag as TourView;
            videoTourDataGridView.Rows.RemoveAt(rowFocus);
            _dataObject.Container.RemoveAt(rowFocus);
            videoTourDataGridView.Rows.Insert(rowFocus + 1, row);
            _dataObject.Container.Insert(rowFocus + 1, td);

            //Deslected All of the cells in the grid first
            foreach (DataGridViewCell selectedItem in videoTourDataGridView.SelectedCells)
                selectedItem.Selected = false;
            row.Selected = true;

        }
        private void videoTourDataGridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //nothing selected, so editing is just ignored
            if (videoTourDataGridView.SelectedRows.Count == 0)
                return;

            TourView dataObject = videoTourDataGridView.SelectedRows[0].Tag as TourView;
            // The index is captured before the dialog opens so the edited view overwrites its own
            // row rather than appending a new one.
            int rowFocus = videoTourDataGridView.SelectedRows[0].Index;
            VideoViewEditControl editControl = new VideoViewEditControl();
            editControl.TourViewData = dataObject;
            if (editControl.ShowDialog(ParentForm) == DialogResult.OK)
            {
                ITourView dataItem = editControl.TourViewData;
                PopulateTourViewDataGridView(dataItem as TourView, rowFocus);
            }
            //DisplayModelessDialogException fix
            this.Focus();
            this.Refresh();
            editControl.Dispose();
        }

        private void videoTourDataGridView_Click(object sender, EventArgs e)
        {
            // A click may change the selection, so the button states are re-evaluated.
            CheckRowCount(videoTourDataGridView.RowCount);
        }

        private void videoTourDataGridView_Sorted(object sender, EventArgs e)
        {
            // The Container is rebuilt from the row Tags in their sorted order. An empty grid
            // leaves the Container untouched.
            int rowCount = videoTourDataGridView.RowCount;
            if (rowCount == 0) return;
            _dataObject.Container.Clear();
            for (int i = 0; i < rowCount; i++)
            {
                TourView td = videoTourDataGridView.Rows[i].Tag as TourView;
                _dataObject.Container.Insert(i, td);
            }
        }
        #endregion

        private void previewButton_Click(object sender, EventArgs e)
        {
            //need to preview the tour that we are viewing
            //create a dummy component so that we can trigger the correct verb.
            IClientComponent dummy =
                    ClientComponentsManager.GetComponent(typeof(VideoTour));
            // If no VideoTour component is registered, the preview does nothing.
            if (dummy != null)
            {
                // The in-memory tour is previewed, including unsaved view order and settings.
                dummy.DataObjects.Add(_dataObject);
                dummy.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", null);
            }
        }

    }
}
