/*
 * Plays a video tour in a Windows Forms control: it loads the tour's stops, builds one video view
 * per camera stop, then steps through the stops on a timer and shows only the current stop's view.
 * Setting DataObject outside edit mode registers server change and delete callbacks and calls
 * Initialize, which rebuilds the stop list, the view names and the panel's views. Each step goes
 * through UpdateTour, which binds the view, moves a PTZ camera to its preset or pattern, and sets
 * the next interval from the stop's dwell time. Server notifications are queued to the UI thread
 * with BeginInvoke and rebuild through ViewChanged, holding a mutex that the timer tick also
 * takes. The Back, Next and Pause buttons and the track bar change the direction, pause the tour,
 * or jump to a stop.
 */
#region using
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;
#endregion

namespace LanneDex.CrossFire.Client.VideoClientComponents
{

    /// <summary>
    /// Interaction Logic For VideoTourViewControl
    /// </summary>
    public partial class VideoTourViewControl : UserControl, IClientComponentControlBuilder, IClientComponentTabSupport, IClientComponentMoveable
    {
        /// <summary>
        /// The tour being played; Initialize reads its Container, ObjectID, Loop and ShowText.
        /// </summary>
        private IVideoTour _dataObject;
        /// <summary>
        /// Tour stops in play order; _tickCount indexes this list.
        /// </summary>
        private ArrayList _tourStops = new ArrayList();
        /// <summary>
        /// Holds, for each stop, the name of its view in panel.Controls, or null when the stop has
        /// no camera. It must stay index-aligned with _tourStops.
        /// </summary>
        private ArrayList _videoControls = new ArrayList();

        /// <summary>
        /// Index of the stop now shown. The timer tick keeps it between 0 and the stop count minus
        /// 1.
        /// </summary>
        private int	_tickCount;
        /// <summary>
        /// When true, the DataObject setter neither registers callbacks nor builds the tour.
        /// </summary>
        private bool _editMode;
        /// <summary>
        /// Shared by the timer tick and ViewChanged, so a rebuild and a step do not interleave.
        /// </summary>
        private Mutex _tourViewChangedMutex = new Mutex();
        /// <summary>
        /// Created on the first OnSetInitialLocation call with a parent form; OnSaveCurrentLocation
        /// writes only once it exists.
        /// </summary>
        private UserConfigurationData _configData;
        /// <summary>
        /// Maps a camera id to the view name of the first preset stop on that camera, so later
        /// preset stops reuse that view.
        /// </summary>
        private IDictionary<int, string> _presetsVideoViewNameByCameraId;
        
        private static TraceSwitch _traceSwitch = new TraceSwitch(
          "VideoTourViewControl",
          "VideoTourViewControl Trace Switch");
        /// <summary>
        /// Signature used to marshal notifications to ViewChanged on the UI thread.
        /// </summary>
        private delegate void UpdateTourView(object sender);
        public VideoTourViewControl(bool editMode)
        {
            InitializeComponent();
            _editMode = editMode;
            // Forward direction is the starting state.
            toolStripButtonNext.Checked = true;
        }

        #region ITabSupport Members
        /// <summary>
        /// Turns the step timer on or off with activation. Only the first child of each direct
        /// child control is told, so of the panel's views only the one at index 0 is notified.
        /// </summary>
        public void OnControlActivatedChanged(bool activated)
        {
            videoTourTimer.Enabled = activated;
            foreach(Control control in Controls)
            {
                if (control.Controls.Count > 0)
                {
                    var tabSupportEditor = control.Controls[0] as IClientComponentTabSupport;
                    if(tabSupportEditor != null)
                        tabSupportEditor.OnControlActivatedChanged(activated);
                }
            }
        }

        #endregion

        #region IClientComponentControlBuilder Members

        public string HelpNameSpace
        {
            get { return @"help\MainHelp.chm"; }
        }

        public string HelpKeyWord
        {
            get { return @"Video.chm::/Video_Tour_Viewer.htm"; }
        }

        /// <summary>
        /// Returns a new behavior object on each get: the form can be resized and has no toolbar or
        /// default controls.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                return new ClientComponentFormBehavior
                           {
                               Sizable = true,
                               ShowToolBar = false,
                               ShowDefaultControls = false,
                           };
            }
        }

        public BindingSource ComponentBindingSource
        {
            get { return null; }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get { return null; }
        }

        public HelpProvider ComponentHelpProvider
        {
            get { return videoTourViewHelpProvider; }
        }

        public ToolTip ComponentToolTip
        {
            get { return videoTourViewToolTip; }
        }

        /// <summary>
        /// Replacing the tour first drops the three callbacks registered for the previous one.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                return _dataObject;
            }
            set
            {
                if(_dataObject != null)
                {
                    LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.UnregisterClientCallback(
                        typeof(LanneDex.CrossFire.Common.Core.ObjectChangedEventArgs),
                        new EventHandler(this.TourViewChanged));
                    LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.UnregisterClientCallback(
                        typeof(LanneDex.CrossFire.Common.Core.ObjectDeletedEventArgs),
                        new EventHandler(this.TourViewDeleted));
                    LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.UnregisterClientCallback(
                        typeof(LanneDex.CrossFire.Common.Core.ObjectChangedEventArgs),
                        new EventHandler(this.VideoViewsChanged));
                }

                // Any value that is not an IVideoTour leaves _dataObject null.
                _dataObject = value as IVideoTour;

                if(!_editMode)
                {
					// Change notifications for this tour's key return the changed data object,
					// which ViewChanged takes as the new tour.
					LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterObjectKeyClientCallback(
						typeof(LanneDex.CrossFire.Common.Core.ObjectChangedEventArgs), 
						DataObject.ObjectKey, 
						new EventHandler(this.TourViewChanged), 
						LanneDex.CrossFire.Common.Core.NotificationReturn.DataObject);
                    // On deletion, the notification sender is passed straight to ViewChanged.
                    LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterObjectKeyClientCallback(
                        typeof(LanneDex.CrossFire.Common.Core.ObjectDeletedEventArgs),
                        DataObject.ObjectKey,
                        new EventHandler(this.TourViewDeleted));
                    // Watches every TourView change but only through the TourID property filter;
                    // the sender is the notification key that VideoViewsChanged reads.
                    var propertyFilters = new List<string[]>(1);
                    propertyFilters.Add(new string[] { "TourID" });
                    LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.RegisterTypeClientCallback(
                        typeof(LanneDex.CrossFire.Common.Core.ObjectChangedEventArgs),
                        new string[] {typeof(LanneDex.CrossFire.Common.VideoObjects.TourView).FullName},
                        new EventHandler(this.VideoViewsChanged),
                        LanneDex.CrossFire.Common.Core.NotificationReturn.NotificationObject,
                        propertyFilters);
                    Initialize();
                }
            }
        }
        #endregion

        #region IClientComponentMoveable Members
        /// <summary>
        /// Restores the saved position only once, and keeps the form on screen by at least 60
        /// pixels.
        /// </summary>
        public void OnSetInitialLocation( FormTemplate parentForm, int xOffset, int yOffset )
        {            
            if ( parentForm != null )
            {
                if ( _configData == null )
                {
                    _configData = new UserConfigurationData( ToString() );

                    int left = 0;
                    int top = 0;
                    try
                    {
                        // A missing or unparsable value leaves both coordinates at 0.
                        left = int.Parse( _configData.userData.elementOne.leftPosition );
                        top = int.Parse( _configData.userData.elementOne.topPosition );
                    }
                    catch ( Exception )
                    {
                        /* ignore exception. May have bad info in config files */
                    }
              
                    // Moves the form only when it sits above or left of the saved spot. For
                    // example, with a saved top of 200, a form top of 100 and a yOffset of 10, the
                    // new top is 210.
                    if ( parentForm.Top < top ||
                        parentForm.Left < left )
                    {
                        parentForm.Top = top + yOffset;
                        parentForm.Left = left + xOffset;                        
                    }

                    // verify that the computed location will have the form display in the screen
                    var screen = System.Windows.Forms.Screen.FromControl( this );
                    // If the top is above the screen or the bottom is past it, the form is placed
                    // 60 pixels below the screen's top.
                    if ( parentForm.Top < screen.Bounds.Top ||
                         parentForm.Top + parentForm.Height > screen.Bounds.Top + screen.Bounds.Height)
                    {
                        parentForm.Top = screen.Bounds.Top + 60;
                    }

                    // If less than 60 pixels of width would remain on the screen on either side,
                    // the form moves to 60 pixels from the screen's left edge.
                    if ( parentForm.Left + ParentForm.Width - 60 < screen.Bounds.Left ||
                         parentForm.Left + 60 > screen.Bounds.Left + screen.Bounds.Width )
                    {
                        parentForm.Left = screen.Bounds.Left + 60;
                    }


                }

                // The form is shown even when no position was restored.
                parentForm.Visible = true;
            }
        }

        /// <summary>
        /// Saves the form's position under this control's ToString key, the same key used to load
        /// it.
        /// </summary>
        public void OnSaveCurrentLocation( FormTemplate parentForm )
        {            
            if ( _configData != null )
            {
                _configData.userData.elementOne.topPosition = parentForm.Location.Y.ToString( );
                _configData.userData.elementOne.leftPosition = parentForm.Location.X.ToString( );

                _configData.SaveConfigFile( ToString( ) );
            }
        }
        #endregion
        
        #region Private
        /// <summary>
        /// Rebuilds all tour state from _dataObject: stops the step timer, clears the views, names
        /// and stops, then reloads them and shows the current stop.
        /// </summary>
        private void Initialize()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (videoTourTimer != null && videoTourTimer.Enabled)
                {
                    videoTourTimer.Enabled = false;
                }

                if (panel != null && panel.Controls.Count > 0)
                    panel.Controls.Clear();

                if (_videoControls != null && _videoControls.Count > 0)
                    _videoControls.Clear();

                if (_tourStops != null && _tourStops.Count > 0)
                    _tourStops.Clear();

                videoTourTrackBar.BackColor = videoTourToolStrip.BackColor;
                // With an empty container, the stops come from the server as TourView rows whose
                // tourID matches the tour's ObjectID, sorted by ViewOrder. Otherwise the
                // container's TourView items with a TourID other than -1 are used in container
                // order.
                if (_dataObject.Container.Count == 0)
                {
                    var filter = "tourID = ?";
                    var views = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeof(LanneDex.CrossFire.Common.VideoObjects.TourView), filter, _dataObject.ObjectID) as IDataServiceCollection;
                    if (views != null)
                    {
                        views.Sort = "ViewOrder";
                        _tourStops.AddRange(views.ToArray());
                        views.Dispose();
                    }
                }
                else
                {
                    foreach (IDataServiceObject obj in _dataObject.Container)
                        if (obj.ObjectKey.ClassType == typeof(LanneDex.CrossFire.Common.VideoObjects.TourView) &&
                            (obj as LanneDex.CrossFire.Common.VideoObjects.TourView).TourID != -1)
                            _tourStops.Add(obj);
                }
                toolStripProgressBar.Minimum = 0;
                toolStripProgressBar.Value = 0;

                // Called in stop order, so each stop's entry in _videoControls has the same index
                // as the stop.
                foreach (ITourView tourView in _tourStops)
                {
                    BuildTourStop(tourView);
                } 

                // Setting the track bar's Value to 0 raises ValueChanged only if the value was not
                // already 0. The handler then resets _tickCount to 0 and calls UpdateTour.
                SetTourCount(_tourStops.Count);
                // With zero or one stop there is nothing to step through, so navigation is
                // disabled.
                if (_tourStops.Count <= 1)
                {
                    SetDirectionButton(false);
                    videoTourTrackBar.Enabled = false;
                    toolStripProgressBar.Enabled = false;
                }

                if (_tourStops.Count > 0)
                {
                    // DwellTime is in seconds; a dwell of 5 gives an interval of 5000 ms.
                    int new_interval = Convert.ToInt32((_tourStops[0] as ITourView).DwellTime);
                    videoTourTimer.Interval = new_interval * 1000;
                    UpdateTour();
                    // A single stop is shown statically, so the timers start only with two or more
                    // stops.
                    if (_tourStops.Count != 1)
                    {
                        videoTourDwellTimer.Enabled = true;
                        videoTourDwellTimer.Start();
                        videoTourTimer.Enabled = true;
                        videoTourTimer.Start();
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds one view name per stop; a stop whose camera info is empty adds a null name so
        /// later stop/view indexes stay paired.
        /// </summary>
        private void BuildTourStop( ITourView view )
        {
            // A stop with empty camera info gets a null entry and no view.
            if ( view.CameraInfo.Length == 0 )
            {
                _videoControls.Add( null );
                return;
            }

            if ( _presetsVideoViewNameByCameraId == null )
                _presetsVideoViewNameByCameraId = new Dictionary< int, string >( );
            
            VideoViewView vds = null;
            string gridName = null;
            int cameraId = -1;
            //Save time by reusing the PTZ control if we already have one that is setup for the camera we are switching to
            if ( view.Preset == 0 )
                SetupView( ref vds, ref gridName );
            else
            {
                // A CameraInfo that cannot be parsed gives -1, and that preset stop gets its own
                // view.
                cameraId = GetCameraId( view.CameraInfo );
                if ( cameraId == -1 )
                    SetupView( ref vds, ref gridName );
                else if ( !_presetsVideoViewNameByCameraId.ContainsKey( cameraId ) )
                {
                    SetupView( ref vds, ref gridName );
                    _presetsVideoViewNameByCameraId.Add( cameraId, gridName );                    
                }
                else
                    gridName = _presetsVideoViewNameByCameraId[ cameraId ];
            }

            // Stops with no preset always get a fresh view and name.
            _videoControls.Add( gridName );
        }

        /// <summary>
        /// Adds a new fill-docked view to the panel. Its GUID name is the key that UpdateTour uses
        /// to find it in panel.Controls.
        /// </summary>
        private void SetupView( ref VideoViewView grid, ref string gridName )
        {
            gridName = System.Guid.NewGuid( ).ToString( );

            grid = new VideoViewView( );
            grid.ShowOverlay( _dataObject.ShowText );

            grid.Dock = System.Windows.Forms.DockStyle.Fill;
            panel.Controls.Add( grid );
            grid.Name = gridName;
        }

        /// <summary>
        /// Reads the camera key from the XML's inner text and returns the key's first value as an
        /// int. Any parse or cast error is traced and gives -1.
        /// </summary>
        private int GetCameraId( string cameraInfo )
        {
            var cameraId = -1;
            try
            {
                var element = new System.Xml.XmlDocument();
                element.LoadXml( cameraInfo );
                var cameraKey = new ObjectKey( element.InnerText );
                if ( cameraKey != null )
                    cameraId = ( int )( ( cameraKey ).Values )[ 0 ];
            }
            catch ( Exception e )
            {
                var message = string.Format("{0} : {1}", _traceSwitch.DisplayName, e.Message);
                Trace.WriteLineIf(_traceSwitch.TraceError, message);
            }

            return cameraId;
        }
        /// <summary>
        /// Runs every 1000 ms and advances the bar by one per second until it reaches Maximum,
        /// which UpdateTour sets to the dwell seconds.
        /// </summary>
        private void videoTourDwellTimer_Tick(
            object sender,
            EventArgs e)
        {
            if (toolStripProgressBar.Value < toolStripProgressBar.Maximum)
                toolStripProgressBar.Value++;
        }

        private void videoTourTimer_Tick(
				object sender,
				EventArgs e)
		{
            try
            {
                // Stopped while the step runs so no other tick fires meanwhile. The finally block
                // turns it on again.
                videoTourTimer.Enabled = false;
                // Waits for any rebuild in ViewChanged to finish before touching _tickCount or the
                // stop list.
                _tourViewChangedMutex.WaitOne();
                // Disable UI Toolstrip so UI is not affected
                videoTourToolStrip.Enabled = false;

                if (toolStripProgressBar.ProgressBar != null &&
                    toolStripProgressBar.Enabled)
                {
                    videoTourDwellTimer.Enabled = false;
                }

                // A checked Back button steps backward; otherwise the step is forward.
                if (toolStripButtonBack.CheckState == CheckState.Checked)
                    _tickCount--;
                else
                    _tickCount++;
                if (_tickCount > _tourStops.Count)
                    _tickCount = _tourStops.Count;
                // At the end going forward, a looping tour wraps to 0 and a non-looping one holds
                // at the last stop. With 3 stops, stepping from 2 gives 3, which becomes 0 or 2.
                if (_tickCount == _tourStops.Count &&
                    toolStripButtonBack.CheckState != CheckState.Checked)
                {
                    if (!_dataObject.Loop)
                    {
                        videoTourTimer.Enabled = false;
                        _tickCount = _tourStops.Count - 1;
                    }
                    else
                    {
                        _tickCount = 0;
                    }
                }
                else if (toolStripButtonBack.CheckState == CheckState.Checked &&
                    _tickCount < 0)
                {
                    if (!_dataObject.Loop)
                    {
                        videoTourTimer.Enabled = false;
                        _tickCount = 0;
                    }
                    else
                    {
                        _tickCount = _tourStops.Count - 1;
                    }
                }
                UpdateTour();
            }
            finally
            {
                // Restore Toolstrip
                videoTourToolStrip.Enabled = true;
                // The dwell timer restarts only if the progress bar is in use, matching the check
                // before the step.
                if (toolStripProgressBar.ProgressBar != null &&
                    toolStripProgressBar.Enabled)
                {
                    videoTourDwellTimer.Enabled = true;
                }
                videoTourTimer.Enabled = true;
                _tourViewChangedMutex.ReleaseMutex();
            }
		}
        /// <summary>
        /// Shows the stop at _tickCount: syncs the track bar and the direction buttons, shows only
        /// that stop's view, moves the camera, then sets the next interval and resets the progress
        /// bar. Errors are traced and not rethrown.
        /// </summary>
        private void UpdateTour()
		{
            try
            {
                if (_tickCount >= videoTourTrackBar.Minimum &&
                    _tickCount <= videoTourTrackBar.Maximum)
                {
                    // This raises ValueChanged, but the handler sees an equal _tickCount and does
                    // not call UpdateTour again.
                    videoTourTrackBar.Value = _tickCount;
                    // At the last stop a non-looping tour disables Next; at the first stop it
                    // disables Back. A looping tour keeps both enabled. With one stop, Maximum
                    // equals Minimum and both blocks run.
                    if (_tickCount == videoTourTrackBar.Maximum)
                    {
                        if (!_dataObject.Loop)
                        {
                            toolStripButtonNext.Enabled = false;
                            toolStripButtonBack.Enabled = true;
                        }
                        else
                        {
                            toolStripButtonNext.Enabled = true;
                            toolStripButtonBack.Enabled = true;
                        }
                    }
                    if (_tickCount == videoTourTrackBar.Minimum)
                    {
                        if (!_dataObject.Loop)
                        {
                            toolStripButtonBack.Enabled = false;
                            toolStripButtonNext.Enabled = true;
                        }
                        else
                        {
                            toolStripButtonBack.Enabled = true;
                            toolStripButtonNext.Enabled = true;
                        }
                    }
                }

                ITourView view = _tourStops[_tickCount] as ITourView;

                // Bounds are checked against the name list, which is index-aligned with
                // _tourStops.
                if ( _tickCount >= 0 && _tickCount <= ( _videoControls.Count - 1 ) )
                {
                    // A null name, from a stop with no camera, finds no control, so the loop below
                    // hides every view.
                    Control nextControl = panel.Controls[ ( string )_videoControls[_tickCount] ];

                    videoTourViewToolTip.SetToolTip(videoTourTrackBar, view.Name);
                    // Tag marks a view that is already bound. A shared preset view is bound only
                    // to the first stop shown on it; later stops reach their position through
                    // GotoPreset.
                    if ( nextControl != null && nextControl.Tag == null )
                    {
                        ( (VideoViewView)nextControl ).DataObject = view;
                        nextControl.Tag = true;
                    }

                    // Only the current view stays visible and active; the others are hidden and
                    // deactivated.
                    foreach ( Control control in panel.Controls )
                    {
                        bool visible = control == nextControl;
                        var tabSupportEditor = control as IClientComponentTabSupport;
                        if ( tabSupportEditor != null )
                            tabSupportEditor.OnControlActivatedChanged(visible);
                        control.Visible = visible;
                    }

                    if ( nextControl != null )
                    {
                        nextControl.BringToFront();
                    }

                    ITourViewSupport tourViewSupport = nextControl as ITourViewSupport;
                    if ( tourViewSupport != null )
                    {
                        // A preset wins over a pattern; a stop with neither leaves the camera
                        // where it is.
                        if ( view.Preset > 0 )
                            tourViewSupport.GotoPreset( new SharedPreset( "", view.Preset ) );
                        else if ( view.Pattern > 0 )
                            tourViewSupport.GotoPattern( view.Pattern );
                        tourViewSupport.ShowOverlay( _dataObject.ShowText );
                    }
                    
                    // Sets the next step's delay and the bar's range. A dwell of 10 gives 10000
                    // ms, and the bar counts 0 to 10 on the dwell timer's one-second ticks.
                    int dwell = Convert.ToInt32(view.DwellTime);
                    videoTourTimer.Interval = dwell * 1000;

                    if (toolStripProgressBar.ProgressBar != null)
                    {
                        toolStripProgressBar.Maximum = dwell;
                        toolStripProgressBar.Value = 0;
                    }
                }
            }
            catch (Exception e)
            {
                var message = string.Format("{0} : {1}", _traceSwitch.DisplayName, e.Message);
                Trace.WriteLineIf(_traceSwitch.TraceError, message);
            }
        }

        /// <summary>
        /// Queues the rebuild on the UI thread without waiting. The sender is the changed tour, as
        /// registered with NotificationReturn.DataObject.
        /// </summary>
        private void TourViewChanged(
				object sender,
				EventArgs eventArgs)
		{
                this.BeginInvoke(new UpdateTourView(ViewChanged), new object[] { sender });
                        
		}

        /// <summary>
        /// Replaces the tour with the sender and rebuilds everything. This runs under the mutex so
        /// it cannot overlap a timer step.
        /// </summary>
        private void ViewChanged(object sender)
        {
            try
            {
                _tourViewChangedMutex.WaitOne();
                _dataObject = sender as IVideoTour;
                Initialize();
            }
            finally
            {
                _tourViewChangedMutex.ReleaseMutex();
            }
        }
        /// <summary>
        /// Rebuilds the tour when a stop's TourID changes to this tour's ID, or when the changed
        /// stop is already in the stop list.
        /// </summary>
        private void VideoViewsChanged(object sender, EventArgs eventArgs)
        {
            ObjectChangedEventArgs objectChangedEventArgs = eventArgs as ObjectChangedEventArgs;
            // The sender is the changed stop's key, as registered with
            // NotificationReturn.NotificationObject.
            int objId = (int)(((sender as ObjectKey)).Values)[0];
            // Stays -1 when TourID is not among the changed properties.
            int tourId = -1;
            foreach (PropertyChangedEventArgs propChangedEventArgs in objectChangedEventArgs.ChangedProperties)
            {
                if (propChangedEventArgs.Property == "TourID")
                {
                    tourId = (int)propChangedEventArgs.NewValue;
                }
            }
            if (tourId != -1 && tourId == _dataObject.ObjectID)
            {
                this.BeginInvoke(new UpdateTourView(ViewChanged), new object[] { _dataObject });
                return;
            }
            // The loop does not stop at the first match; each matching stop queues its own
            // rebuild.
            foreach (TourView tourView in _tourStops)
            {
                if (tourView != null && tourView.ObjectID == objId)
                {
                    this.BeginInvoke(new UpdateTourView(ViewChanged), new object[] { _dataObject });
                }
            }
        }
        private void TourViewDeleted(
            object sender,
            EventArgs eventArgs)
        {
            // The deleted tour's notification sender goes to ViewChanged, which casts it to
            // IVideoTour and rebuilds.
            this.BeginInvoke(new UpdateTourView(ViewChanged), new object[] { sender });

        }

        private void SetDirectionButton(bool value)
        {
            toolStripButtonBack.Enabled = value;
            toolStripButtonNext.Enabled = value;
            toolStripButtonPause.Enabled = value;
        }
        /// <summary>
        /// Dragging the track bar jumps straight to that stop. The equality check skips the work
        /// when UpdateTour itself set the value.
        /// </summary>
        private void videoTourTrackBar_ValueChanged(object sender, EventArgs e)
        {
            if (_tickCount != videoTourTrackBar.Value)
            {
                _tickCount = videoTourTrackBar.Value;
                UpdateTour();
            }
        }
        private void toolStripButtonNext_MouseUp(object sender, MouseEventArgs e)
        {
            videoTourTimer.Enabled = true;
        }
        /// <summary>
        /// Sets the track bar range to the stop indexes; 4 stops give 0 to 3.
        /// </summary>
        public void SetTourCount(int tourcount)
        {
            videoTourTrackBar.Maximum = tourcount-1;
            videoTourTrackBar.Minimum = 0;
            videoTourTrackBar.Value = 0;
        }
        public void SetDwellTime(int dwellTime)
        {
            toolStripProgressBar.Value = 0;
            toolStripProgressBar.Maximum = dwellTime;
            toolStripProgressBar.Minimum = 0;
        }
        /// <summary>
        /// Back and Next act as an exclusive pair. Clicking Back while Next is checked checks Back
        /// and unchecks Next; clicking a checked Back again unchecks it and checks Next.
        /// </summary>
        private void toolStripButtonNext_Click(object sender, EventArgs e)
        {
            toolStripButtonBack.Checked = !toolStripButtonNext.Checked;
        }
        private void toolStripButtonBack_Click(object sender, EventArgs e)
        {
            toolStripButtonNext.Checked = !toolStripButtonBack.Checked;
        }
        private void toolStripButtonNext_CheckedChanged(object sender, EventArgs e)
        {
            if (toolStripButtonNext.Checked)
            {
                toolStripButtonNext.Image = global::LanneDex.CrossFire.Client.VideoClientComponents.Properties.Resources.nextHot;
            }
            else
            {
                toolStripButtonNext.Image = global::LanneDex.CrossFire.Client.VideoClientComponents.Properties.Resources.next;
            }
        }
        /// <summary>
        /// Pause stops both timers and resume starts both again. The tooltip names the action the
        /// next click will perform.
        /// </summary>
        private void toolStripButtonPause_CheckedChanged(object sender, EventArgs e)
        {
            videoTourTimer.Enabled =
                !toolStripButtonPause.Checked;
            videoTourDwellTimer.Enabled =
                !toolStripButtonPause.Checked;
            if (toolStripButtonPause.Checked)
            {
                toolStripButtonPause.Image = global::LanneDex.CrossFire.Client.VideoClientComponents.Properties.Resources.pauseHot;
                toolStripButtonPause.ToolTipText = global::LanneDex.CrossFire.Client.VideoClientComponents.Properties.Resources.ResumeTour;
            }
            else
            {
                toolStripButtonPause.Image = global::LanneDex.CrossFire.Client.VideoClientComponents.Properties.Resources.pause;
                toolStripButtonPause.ToolTipText = global::LanneDex.CrossFire.Client.VideoClientComponents.Properties.Resources.PauseTour;
            }
        }
        private void toolStripButtonBack_CheckedChanged(object sender, EventArgs e)
        {
            if (toolStripButtonBack.Checked)
            {
                toolStripButtonBack.Image = global::LanneDex.CrossFire.Client.VideoClientComponents.Properties.Resources.backHot;
            }
            else
            {
                toolStripButtonBack.Image = global::LanneDex.CrossFire.Client.VideoClientComponents.Properties.Resources.back;
            }
        }
        #endregion
        
    }
}
