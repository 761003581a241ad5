/*
 * Shows a live view of the cameras of one video server inside a client form, with a toolbar for
 * overlay text, snapshot, video retrieval, recording, refresh and an about box. Once DataObject
 * supplies the server, the video control's OnCreated event logs in, and
 * SearchAndDisplayVideoCamera loads the server's cameras from the data service and picks a
 * single-pane or multi-pane layout. That step also stores _mode and _cameraMask, which the toolbar
 * actions later pass on. When no camera can be shown, an overlay writes an unavailable message and
 * most buttons are disabled. Server change and delete callbacks, each serialized by its own mutex,
 * reload or blank the view, and three lock objects guard the video control, the remote probe
 * control and the overlay.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Diagnostics;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using CoreTimeZone = LanneDex.CrossFire.Common.DataServiceLayer.CoreTimeZone;
using LanneDex.NextGen.Client.ClientComponents.VideoCommon;
using CalmeLio.Client.Intellex.ClientComponent.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.Video
{
  /// <summary>
  /// The video server control class
  /// </summary>
  public class VideoServerViewControl : UserControl, IClientComponentControlBuilder, IClientComponentTabSupport, IClientComponentMoveable
  {
    /// <summary>
    /// Serializes VideoServerChanged so that overlapping change callbacks cannot interleave while
    /// _dataObject is being replaced and the cameras are reloaded.
    /// </summary>
    private readonly System.Threading.Mutex _videoServerChangedMutex = new System.Threading.Mutex();
    /// <summary>
    /// Serializes VideoServerDeleted. It is a separate mutex from the change one, so a change
    /// callback and a delete callback can still run at the same time.
    /// </summary>
    private readonly System.Threading.Mutex _videoServerDeletedMutex = new System.Threading.Mutex();
    /// <summary>
    /// Created in the constructor. It carries out record, retrieve and snapshot, and RetrieveVideo
    /// leaves its results (Videofile, StartDateTime, EndDateTime) on this object for the click
    /// handler to read.
    /// </summary>
    private VideoCommon.VideoUIFunctions UICommand;
    /// <summary>
    /// A single overlay instance is reused. DisplayVideoUnavailable attaches it and writes the
    /// message, and RemoveVideoUnavailableMsg clears all text on it.
    /// </summary>
    private VIDEOOVERLAYCOMLib.VideoOverlayClass videoOverlay;
    #region Instance Variables

    /// <summary>
    /// Static, so every instance of this control shares one switch. Both XFTrace helpers read it to
    /// decide whether to write at a given level.
    /// </summary>
    private static TraceSwitch _traceSwitch = new TraceSwitch("VideoServerViewControl", "VideoServerViewControl Trace Switch");
    /// <summary>
    /// Verb name passed to the operator CanDo check in the constructor. The result is stored in
    /// _canDoPrivilege.
    /// </summary>
    private static string _emailExecutorString = "LanneDex.NextGen.Client.ClientComponents.Video.EmailExecutor";

    /// <summary>
    /// Current server. It is set by DataObject, replaced by VideoServerChanged and cleared by
    /// VideoServerDeleted, which makes later camera searches show the unavailable message.
    /// </summary>
    IVideoServer _dataObject;
    /// <summary>
    /// Stays empty unless the server's VideoProtocol is 0. It is passed to the about box, the
    /// retrieve call and the player form.
    /// </summary>
    string _vendor = string.Empty;
    /// <summary>
    /// Copied from the server when DataObject is set. It is kept separately so the unavailable
    /// message can still show the address after _dataObject has been cleared on deletion.
    /// </summary>
    string _IPAddress;
    /// <summary>
    /// In single-camera mode this holds the camera number itself. In multi-pane mode it holds the
    /// sum of 2^Number over the cameras that were added.
    /// </summary>
    int _cameraMask;
    /// <summary>
    /// Pane layout chosen by SearchAndDisplayVideoCamera: 1, 4, 9 or 16. A value of 1 makes
    /// recording use single-camera semantics and keeps Snapshot enabled.
    /// </summary>
    int _mode;
    bool _canDoPrivilege;
    /// <summary>
    /// Set only by the OnCreated event. Until then, OnControlActivatedChanged does nothing.
    /// </summary>
    bool _videoControlCreated;
    /// <summary>
    /// Counts timer ticks after a record request. It is compared against _postalarmtime to decide
    /// when recording is finished.
    /// </summary>
    int _progressCount;
    int _postalarmtime;
    /// <summary>
    /// Probe timeout in milliseconds for IsUnitPresent. The default of 10000 applies until
    /// DataObject sets it from CommFailDelay.
    /// </summary>
    int _unitPresentTimeout = 10000;
    /// <summary>
    /// Lazily created on the first OnSetInitialLocation call. If it is still null,
    /// OnSaveCurrentLocation saves nothing.
    /// </summary>
    UserConfigurationData _configData;

    private IContainer components;
    private ToolTip serverViewToolTip;
    private HelpProvider serverViewHelpProvider;
    private ToolStrip videoServerToolStrip;
    private ToolStripButton toolStripButtonShowText;
    private ToolStripButton toolStripButtonSnapshot;
    private ToolStripButton toolStripButtonRetrieveVideo;
    private ToolStripButton toolStripButtonRecordVideo;
    private AxINTELLEXAPILib.AxVELNERIORemoteAx axVELNERIORemote;
    private ToolStripButton toolStripButtonRefresh;
    private ToolStripButton toolStripButtonAbout;
    private ToolStripProgressBar toolStripProgressBar;
    private Timer videoServerTimer;
    private AxIxnoDor.AxVelnerioVideoCtrl videoVelnerioCtrl;

    /// <summary>
    /// Lock objects guarding the video control, the remote control and the overlay
    /// </summary>
    private object videoCtrlLock;
    /// <summary>
    /// Guards the remote control used only for the IsUnitPresent probe, in the Refresh and
    /// dropped-connection handlers and in Dispose.
    /// </summary>
    private object axVELNERIORemoteLock;
    private object videoOverlayLock;

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the VideoServerViewControl class.
    /// </summary>
    public VideoServerViewControl(bool editMode)
    {
      // Builds the child controls first, so the progress bar configured below already exists.
      InitializeComponent();
      IClientComponent vs = ClientComponentsManager.GetComponent(typeof(VideoServer));
      // If the VideoServer component is missing, the constructor stops here, so the privilege
      // flag, UICommand, the callbacks and the lock objects are never set up.
      if (vs == null)
      {
        Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Missing component: ", typeof(VideoServer).ToString());
        return;
      }
      // The privilege check uses a VideoServer key with int.MinValue as its id, not the key of the
      // server that will later be shown.
      ObjectKey key = new ObjectKey(typeof(VideoServer), int.MinValue);
      _canDoPrivilege = ClientComponentsManager.TheCurrentOperator.CanDo(vs.GetType().ToString(), _emailExecutorString, key);
      UICommand = new VideoCommon.VideoUIFunctions();

      // The bar runs from 0 to 15 and stays hidden until a record request. The timer tick clamps
      // its value to this maximum.
      toolStripProgressBar.Maximum = 15;
      toolStripProgressBar.Minimum = 0;
      toolStripProgressBar.Enabled = false;
      toolStripProgressBar.Visible = false;

      //videoOverlay UI control
      videoOverlay = new VIDEOOVERLAYCOMLib.VideoOverlayClass();

      try
      {
        // Subscribes to change and delete notifications for every VideoServer. Each handler
        // filters by the id of the current server, and Dispose unregisters both.
        ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { typeof(VideoServer).FullName }, new EventHandler(VideoServerChanged));
        ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new string[] { typeof(VideoServer).FullName }, new EventHandler(VideoServerDeleted));

        // The lock objects are created only after both registrations succeed. If a
        // DataServiceException is thrown there, the constructor returns with the locks still null.
        videoCtrlLock = new object();
        if (videoCtrlLock == null) return;
        axVELNERIORemoteLock = new object();
        if (axVELNERIORemoteLock == null) return;
        videoOverlayLock = new object();
        if (videoOverlayLock == null) return;
      }
      catch (DataServiceException) { return; }

      XFTrace(TraceLevel.Verbose, "In VideoServerViewControl constructor");
    }

    #endregion

    #region IClientComponentControlBuilder Properties

    /// <summary>
    /// Gets the name of the Namespace
    /// </summary>
    public string HelpNameSpace
    {
      get
      {
        // Resolves the help namespace from the main help file path. HelpKeyWord then names the
        // topic inside it.
        return Utility.GetHelpNameSpace("help\\MainHelp.chm");
      }
    }

    /// <summary>
    /// Gets the Keyword to be displayed on the regiser page of help file
    /// </summary>
    public string HelpKeyWord
    {
      get
      {
        return "Video.chm::/Video_Server_Viewer.htm";
      }
    }

    /// <summary>
    /// Gets the Form behavior properies.
    /// </summary>
    public ClientComponentFormBehavior Behavior
    {
      get
      {
        // A new behavior object is built on each get: the form can be resized, and both the
        // framework toolbar and the default controls are hidden, so this control's own tool strip
        // is the only toolbar.
        ClientComponentFormBehavior behabiour = new ClientComponentFormBehavior();
        behabiour.Sizable = true;
        behabiour.ShowToolBar = false;
        behabiour.ShowDefaultControls = false;
        return behabiour;
      }
    }

    /// <summary>
    /// Gets the data binding source.
    /// </summary>
    public BindingSource ComponentBindingSource
    {
      // No data binding is used. The view reads the server object directly through DataObject.
      get { return null; }
    }

    /// <summary>
    /// Gets the error provider.
    /// </summary>
    public ErrorProvider ComponentErrorProvider
    {
      get { return null; }
    }

    /// <summary>
    /// Gets the help provider
    /// </summary>
    public HelpProvider ComponentHelpProvider
    {
      get { return serverViewHelpProvider; }
    }

    /// <summary>
    /// Gets the tool tip control.
    /// </summary>
    public ToolTip ComponentToolTip
    {
      get { return serverViewToolTip; }
    }

    /// <summary>
    /// Gets or sets the data object the control is going to display.
    /// </summary>
    public IDataServiceObject DataObject
    {
      get
      {
        return _dataObject;
      }
      set
      {
        XFTrace(TraceLevel.Verbose, "New VideoServer DataObject Set");
        // The value is cast with as and dereferenced on the next line, so it must implement
        // IVideoServer.
        _dataObject = value as IVideoServer;

        // Only protocol 0 sets a vendor name. For any other value _vendor keeps its earlier
        // content, which is empty on a new control.
        if (_dataObject.VideoProtocol == 0)
        {
          _vendor = Resources.VideoVendorNameIntellex;
        }

        // CommFailDelay is taken as seconds and converted to the millisecond probe timeout, so 5
        // becomes 5000.
        _unitPresentTimeout = _dataObject.CommFailDelay * 1000;
        _IPAddress = _dataObject.IPAddress;
      }
    }
    /// <summary>
    /// Gets the control activated changed.
    /// </summary>
    public void OnControlActivatedChanged(bool activated)
    {
      // Before the video control has raised OnCreated, there is nothing to clear or reload.
      if (!_videoControlCreated) return;

      try
      {
        lock (videoCtrlLock)
        {
          if (videoVelnerioCtrl != null)
          {
            // The cameras are always removed when activation changes. They are added back only
            // when the control becomes active, so an inactive view holds no live streams.
            videoVelnerioCtrl.RemoveAllCameras();
            if (activated)
            {
              SearchAndDisplayVideoCamera();
              videoVelnerioCtrl.Refresh();
            }
          }
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Get Initial Location when Control is Activated
    /// </summary>
    /// <param name="parentForm">Parent Form</param>
    /// <param name="xOffset">The xOffset</param>
    /// <param name="yOffset">The yOffset</param>
    public void OnSetInitialLocation(FormTemplate parentForm, int xOffset, int yOffset)
    {
      // With no parent form, nothing is positioned or shown.
      if (parentForm != null)
      {
        // The saved position is read and applied only on the first call. Later calls just make the
        // form visible.
        if (_configData == null)
        {
          _configData = new UserConfigurationData(this.ToString());
          int x = 0;
          int y = 0;

          try
          {
            // If the saved values are missing or do not parse, x and y stay 0.
            x = int.Parse(_configData.userData.elementOne.leftPosition, CultureInfo.CurrentCulture.NumberFormat);
            y = int.Parse(_configData.userData.elementOne.topPosition, CultureInfo.CurrentCulture.NumberFormat);
          }
          catch (Exception) { }

          //now set size and position bits
          if ((parentForm.Top < y) || (parentForm.Left < x))
          {
            parentForm.Top = y + yOffset;
            parentForm.Left = x + xOffset;
          }

          //Check the position in the screen
          Screen scr = Screen.FromControl(this);
          // If the form's top is above the screen or its bottom is below it, the form is pulled to
          // 60 pixels below the screen top.
          if (parentForm.Top < scr.Bounds.Top || parentForm.Top + parentForm.Height > scr.Bounds.Top + scr.Bounds.Height)
          {
            parentForm.Top = scr.Bounds.Top + 60;
          }
          // If less than 60 pixels of the form would remain on the screen horizontally, the form
          // is moved to 60 pixels right of the screen's left edge. The width used here comes from
          // this control's ParentForm.
          if (parentForm.Left + this.ParentForm.Width - 60 < scr.Bounds.Left || parentForm.Left + 60 > scr.Bounds.Left + scr.Bounds.Width)
          {
            parentForm.Left = scr.Bounds.Left + 60;
          }
        }
        parentForm.Visible = true;
      }
    }

    /// <summary>
    /// Save the current postion of Video server view control
    /// </summary>
    public void OnSaveCurrentLocation(FormTemplate parentForm)
    {
      if (_configData != null)
      {
        _configData.userData.elementOne.topPosition = parentForm.Location.Y.ToString(CultureInfo.CurrentCulture.NumberFormat);
        _configData.userData.elementOne.leftPosition = parentForm.Location.X.ToString(CultureInfo.CurrentCulture.NumberFormat);
        // Saved under the same ToString-based key that OnSetInitialLocation used to load it.
        _configData.SaveConfigFile(this.ToString());
      }
    }

    private void VideoServerViewControl_SizeChanged(object sender, EventArgs e)
    {
      // Keeps the video control placed under the tool strip, with the strip as wide as the video,
      // whenever this control is resized.
      OnResize();
    }
    #endregion

    #region Control Event Handlers

    /// <summary>
    /// Also called directly by the Refresh button after a successful probe, so it must be safe to
    /// run more than once.
    /// </summary>
    private void videoVelnerioCtrl_OnCreated(object sender, EventArgs e)
    {
      _videoControlCreated = true;

      // All four action buttons are enabled first. DisplayVideoUnavailable disables them again if
      // the server or its cameras cannot be shown.
      toolStripButtonShowText.Enabled = true;
      toolStripButtonSnapshot.Enabled = true;
      toolStripButtonRetrieveVideo.Enabled = true;
      toolStripButtonRecordVideo.Enabled = true;

      try
      {
        lock (videoCtrlLock)
        {
          if (videoVelnerioCtrl != null)
          {
            // For a disabled server, the return here leaves the method, so the Snapshot adjustment
            // and OnResize below are skipped.
            if (_dataObject.Enabled == false)
            {
              DisplayVideoUnavailable(_dataObject.IPAddress);
              return;
            }
            videoVelnerioCtrl.DirectDraw = 0;
            videoVelnerioCtrl.EnableRtClickMenu = 0;
            videoVelnerioCtrl.Visible = true;
            videoVelnerioCtrl.ShowOverlay = 1;
            // Logs in with the server's stored credentials before the camera search adds streams.
            // The search repeats this in single-camera mode.
            videoVelnerioCtrl.SetUser(1, _dataObject.UserID, _dataObject.DecodedPassword, _dataObject.Domain);
            SearchAndDisplayVideoCamera();
          }
        }
      }
      catch (COMException ex)
      {
        MessageBox.Show(string.Format(CultureInfo.CurrentCulture, "{0} - videoVelnerioCtrl_OnCreated {1}", Resources.COMError, ex.Message), Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
      }

      // _mode was just set by SearchAndDisplayVideoCamera. Snapshot stays usable only when exactly
      // one camera fills the view.
      if (_mode == 1) //single camera view
      {
        toolStripButtonSnapshot.Enabled = true;
      }
      else //multiple camera view
      {
        toolStripButtonSnapshot.Enabled = false;
      }

      OnResize();
    }

    /// <summary>
    /// Callers already hold videoCtrlLock. C# lock is re-entrant for the same thread, so the nested
    /// locks here and in DisplayVideoUnavailable do not block.
    /// </summary>
    private void SearchAndDisplayVideoCamera()
    {
      // With no server, for example after deletion, the message falls back to the saved
      // _IPAddress.
      if (_dataObject == null)
      {
        DisplayVideoUnavailable(_IPAddress);
        return;
      }
      string filter = "ServerID = ?";
      IDataServiceCollection videoCameraCollection = null;
      try
      {
        // Loads every camera whose ServerID matches the current server, including disabled ones.
        // Those are filtered out when panes are added.
        videoCameraCollection = ClientServerConnection.Instance.FindCollection(typeof(VideoCamera), filter, new object[] { _dataObject.ObjectID }) as IDataServiceCollection;
      }
      catch (DataServiceException)
      {
        MessageBox.Show(Resources.NoSuchRecord, Resources.DataBaseError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        return;
      }
      catch (NullReferenceException)
      {
        this.Dispose();
        return; // the control has been disposed.
      }

      if (videoCameraCollection == null)
      {
        return;
      }

      int count = videoCameraCollection.Count;

      lock (videoCtrlLock)
      {
        if (videoVelnerioCtrl == null)
          return;
        // A server with no cameras gets the unavailable message, and the collection is disposed
        // here.
        if (count <= 0)
        {
          DisplayVideoUnavailable(_dataObject.IPAddress);
          videoCameraCollection.Dispose();
          return;
        }
        short paneWidth;
        short paneHeight;
        // With exactly one camera, the mask holds the camera number itself rather than a bit, and
        // the camera is added as the default in the single-pane layout.
        if (count == 1) // only one camera, so we change to single camera view format
        {
          VideoCamera camera = videoCameraCollection[0] as VideoCamera;
          _mode = 1;
          _cameraMask = camera.Number;
          videoVelnerioCtrl.SetMode(1);
          // A disabled camera or one with video loss is not added. The overlay message is shown
          // instead.
          if (camera.Enabled && !camera.Videoloss)
          {
            try
            {
              videoVelnerioCtrl.SetUser(1, _dataObject.UserID, _dataObject.DecodedPassword, _dataObject.Domain);
              videoVelnerioCtrl.AddDefaultCamera(_dataObject.IPAddress, _dataObject.LivePort, (short)camera.Number, 0);
            }
            catch (COMException ex)
            {
              MessageBox.Show(string.Format(CultureInfo.CurrentCulture, "{0}-SearchAndDisplayVideoCamera AddDefaultCamera {1}", Resources.COMError, ex.Message), Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
            }
          }
          else
          {
            DisplayVideoUnavailable(_dataObject.IPAddress);
          }
        }
        else //multiple cameras, so we change to multiple camera view format depending on the number of cameras
        {
          // Layout by camera count: 2 to 4 cameras give 4 panes of 320x240, 5 to 9 give 9 panes of
          // 214x160, and 10 or more give 16 panes of 160x120. For example, 6 cameras select mode
          // 9.
          if (count < 5)
          {
            _mode = 4;
            paneWidth = 320;
            paneHeight = 240;
          }
          else if (count < 10)
          {
            _mode = 9;
            paneWidth = 214;
            paneHeight = 160;
          }
          else
          {
            _mode = 16;
            paneWidth = 160;
            paneHeight = 120;
          }
          try
          {
            int temp;
            short index = 0;
            // Existing streams are cleared before the mode changes, and the mask is rebuilt from
            // zero over the cameras added in this pass.
            videoVelnerioCtrl.RemoveAllCameras();
            videoVelnerioCtrl.SetMode((short)_mode);
            _cameraMask = 0;
            videoCameraCollection.LoadContainerOnEnumeration = false;
            foreach (VideoCamera camera in videoCameraCollection)
            {

              // The pane index increases only for cameras that are actually added, so the shown
              // panes fill from 0 with no gaps left by skipped cameras.
              if (camera.Enabled && !camera.Videoloss)
              {
                videoVelnerioCtrl.AddCamera(_dataObject.IPAddress, _dataObject.LivePort, (short)camera.Number, index++, paneWidth, paneHeight, 80, 100, 100);
                // Each added camera contributes 2^Number, or 1 for a number of 0 or below. For
                // example, cameras 1 and 3 give 2 + 8 = 10.
                if (0 < camera.Number)
                {
                  temp = (int)Math.Pow(2, camera.Number);
                }
                else
                {
                  temp = 1;
                }
                _cameraMask = _cameraMask + temp;
              }
            }//foreach loop
            // Every added camera adds at least 1 to the mask, so 0 means none passed the enabled
            // and video-loss check.
            if (_cameraMask == 0)
            {
              DisplayVideoUnavailable(_dataObject.IPAddress);
            }
          }
          catch (COMException ex)
          {
            MessageBox.Show(string.Format(CultureInfo.CurrentCulture, "{0}-SearchAndDisplayVideoCamera {1}", Resources.COMError, ex.Message), Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
          }
        }
      }
    }

    private void DisplayVideoUnavailable(string ipAddress)
    {
      try
      {
        lock (videoCtrlLock)
        {
          if (videoVelnerioCtrl != null)
          {
            // Attaches the shared overlay to the video control and makes the overlay visible, so
            // the text written below can appear.
            videoVelnerioCtrl.VideoOverlay(videoOverlay, 1);
            videoVelnerioCtrl.ShowOverlay = 1;
          }
        }

        lock (videoOverlayLock)
        {
          videoOverlay.SetFont("Times New Roman", 24, 1, 0, 0);
          // The text starts 120 pixels left of the centre, with the lines at 18 pixels above and 6
          // pixels below the vertical centre. For a 640x480 control that gives x 200 and y values
          // of 222 and 246.
          short startX = (short)((videoVelnerioCtrl.Size.Width / 2) - 120);
          videoOverlay.AddText(startX, (short)((videoVelnerioCtrl.Size.Height / 2) - 18), Resources.VideoUnavailable);
          videoOverlay.AddText(startX, (short)((videoVelnerioCtrl.Size.Height / 2) + 6), Resources.IPAddress + ":" + ipAddress);
        }
      }
      catch (COMException ex)
      {
        MessageBox.Show(string.Format(CultureInfo.CurrentCulture, "{0}-DisplayVideoAvailable {1}", Resources.COMError, ex.Message), Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
      }
      // These buttons are disabled even when the overlay call failed. Refresh is left as it is, so
      // the user can probe the server again.
      toolStripButtonRecordVideo.Enabled = false;
      toolStripButtonRetrieveVideo.Enabled = false;
      toolStripButtonShowText.Enabled = false;
      toolStripButtonSnapshot.Enabled = false;
    }

    private void RemoveVideoUnavailableMsg()
    {
      try
      {
        lock (videoOverlayLock)
        {
          // Clears every text item on the overlay, not only the unavailable message.
          videoOverlay.RemoveAll();
        }
      }
      catch (COMException ex)
      {
        MessageBox.Show(string.Format(CultureInfo.CurrentCulture, "{0}-RemoveVideoUnavailableMsg {1}", Resources.COMError, ex.Message), Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void toolStripButtonRefresh_Click(object sender, EventArgs e)
    {
      System.Diagnostics.Trace.WriteLine("Entering toolStripButtonRefresh_Click");

      // Does nothing until a server has been set, or once it has been deleted.
      if (_dataObject == null) return;

      int bServerExists = -1;

      // Disabled during the probe so it cannot be clicked again. Every exit below, except an
      // exception from the display step, enables it again.
      toolStripButtonRefresh.Enabled = false;

      try
      {
        lock (axVELNERIORemoteLock)
        {
          // IsUnitPresent returns 0 when the server cannot be reached within _unitPresentTimeout.
          // Any other result is treated as reachable.
          bServerExists = axVELNERIORemote.IsUnitPresent(_dataObject.IPAddress, 1, _dataObject.RemotePort, _unitPresentTimeout);
        }
      }
      catch (COMException ex)
      {
        toolStripButtonShowText.Enabled = false;
        toolStripButtonSnapshot.Enabled = false;
        toolStripButtonRetrieveVideo.Enabled = false;
        toolStripButtonRecordVideo.Enabled = false;
        toolStripButtonRefresh.Enabled = true;
        MessageBox.Show(string.Format(CultureInfo.CurrentCulture, "{0}-RefreshClick - {1}", Resources.UnableToDetermineVideoServerUp, ex.Message), Resources.Connection, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        return;
      }

      if (bServerExists == 0) //communication failed
      {
        toolStripButtonShowText.Enabled = false;
        toolStripButtonSnapshot.Enabled = false;
        toolStripButtonRetrieveVideo.Enabled = false;
        toolStripButtonRecordVideo.Enabled = false;
        toolStripButtonRefresh.Enabled = true;
        MessageBox.Show(Resources.VideoServerNotExist, Resources.Connection, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
      }
      else
      {
        // On success, the whole login and camera search from OnCreated is run again.
        videoVelnerioCtrl_OnCreated(sender, new EventArgs());
        toolStripButtonRefresh.Enabled = true;
      }

      // This runs after both probe outcomes, so overlay text written during the re-run above is
      // cleared as well. The early return on a COM error skips it.
      RemoveVideoUnavailableMsg();

      System.Diagnostics.Trace.WriteLine("Exiting toolStripButtonRefresh_Click");
    }

    private void toolStripButtonAbout_Click(object sender, EventArgs e)
    {
      List<IVideoServer> serverList = new List<IVideoServer>();
      // The about dialog takes a list, so the single current server is wrapped in one.
      serverList.Add(_dataObject);

      using (VideoAboutBoxForm form = new VideoAboutBoxForm(serverList))
      {
        form.Vendor = _vendor;
        form.ShowDialog();
      }
    }

    private void toolStripButtonRecordVideo_Click(object sender, EventArgs e)
    {
      // Single-camera mode passes true, and _cameraMask is then a camera number. Otherwise it is
      // the bit sum built during the camera search.
      if (_mode == 1) //single camera view
      {
        // The returned post-alarm time becomes the number of one-second timer ticks before the
        // buttons come back.
        _postalarmtime = UICommand.SetRecordVideo(_dataObject.ObjectID, _cameraMask, true);
      }
      else //multiple camera view
      {
        _postalarmtime = UICommand.SetRecordVideo(_dataObject.ObjectID, _cameraMask, false);
      }

      //turn on progress bar
      toolStripProgressBar.Enabled = true;
      toolStripProgressBar.Visible = true;
      // Record, Refresh and Retrieve stay disabled until videoServerTimer_Tick reaches
      // _postalarmtime.
      toolStripButtonRecordVideo.Enabled = false;
      toolStripButtonRefresh.Enabled = false;
      toolStripButtonRetrieveVideo.Enabled = false;

      //initialize progress count and start the timer
      _progressCount = 0;
      // The timer interval is 1000 ms, so for example a post-alarm time of 10 re-enables the
      // buttons about 10 seconds later.
      videoServerTimer.Enabled = true;
      videoServerTimer.Start();
    }

    private void toolStripButtonRetrieveVideo_Click(object sender, EventArgs e)
    {
      // RetrieveVideo asks for the clip and leaves the file name and the time range on UICommand.
      // An empty or null Videofile means no player is opened.
      UICommand.RetrieveVideo(_vendor, _dataObject.IPAddress, _dataObject.RemotePort, _dataObject.LivePort, _dataObject.UserID, _dataObject.Domain, _dataObject.DecodedPassword, _mode, _cameraMask, _canDoPrivilege, this.ParentForm);
      
      if ((UICommand.Videofile != null) && (UICommand.Videofile.Length != 0))
      {
        VideoPlayerForm _vid = new VideoPlayerForm(UICommand.Videofile);

        _vid.Vendor = _vendor;
        _vid.IPAddress = _dataObject.IPAddress;
        _vid.Port = _dataObject.RemotePort;
        _vid.Mode = _mode;
        _vid.CameraNo = _cameraMask;

        ObjectKey timezoneKey = _dataObject.TimeZoneKey;
        LanneDex.CrossFire.Common.Objects.TimeZone timeZone = null;
        if (timezoneKey != null)
        {
          // If the server's time zone record cannot be loaded, the method returns without opening
          // the player.
          try { timeZone = ClientServerConnection.Instance.FindObject(timezoneKey, false) as LanneDex.CrossFire.Common.Objects.TimeZone; }
          catch (DataServiceException) { return; }
          if (timeZone == null) { return; }
        }

        //Currently XPRO adds the Malay Peninsula Standard Time if the VS timezone
        //is the local time zone of the PC. This is bad because the names of the timezone
        //id must be consistent with the Microsoft naming specifications. As a solution
        //we will convert the malay peninsula to the singapore time. 
        //ref. http://msdn.microsoft.com/en-us/library/ms912391-winembedded-standard.aspx 
        string timezoneID = "";
        if (timeZone != null && timeZone.StandardName.ToString().CompareTo("Malay Peninsula Standard Time") == 0)
          timezoneID = "Singapore Standard Time";
        else if (timeZone != null)
          timezoneID = timeZone.StandardName;

        string pctimezoneID = "";
        if (TimeZone.CurrentTimeZone.StandardName.ToString().CompareTo("Malay Peninsula Standard Time") == 0)
          pctimezoneID = "Singapore Standard Time";
        else
          pctimezoneID = TimeZone.CurrentTimeZone.StandardName;

        // A server with no time zone key is treated as being in the PC's zone, so no adjustment is
        // made.
        if (timeZone == null)
          timezoneID = pctimezoneID;

        // The IDs are compared as plain strings after the Malay-to-Singapore mapping. Equal names
        // skip any conversion.
        if (string.Compare(timezoneID, pctimezoneID) == 0) //no adjustment on playback
        {
          _vid.StartDataTime = UICommand.StartDateTime;
          _vid.StopDataTime = UICommand.EndDateTime;
        }
        else //need to adjust playback time to PC time
        {
          System.TimeSpan adjustTS = new System.TimeSpan(0, 0, 0);
          TimeZoneInfo VStimeZoneInfo = null;
          try { VStimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(timezoneID); }
          catch (TimeZoneNotFoundException) { }
          if (VStimeZoneInfo != null)
          {
            DateTime now = DateTime.Now;

            //get offsets
            TimeSpan timeZoneOffset = VStimeZoneInfo.GetUtcOffset(now);
            // Both offsets are taken at the current moment, not at the clip times, so the zero
            // check reflects today's daylight-saving state.
            TimeSpan PCtimeZoneOffset = TimeZone.CurrentTimeZone.GetUtcOffset(now);

            //work out difference, so it can work out the number of hours we need to change the time
            adjustTS = timeZoneOffset.Subtract(PCtimeZoneOffset);
          }

          // Zones with different names but the same current offset also skip conversion.
          if (adjustTS.Ticks == 0) //no adjust
          {
            _vid.StartDataTime = UICommand.StartDateTime;
            _vid.StopDataTime = UICommand.EndDateTime;
          }
          else
          {
            try
            {
              // Converts the selected times into the server's zone. For example, with the server
              // at UTC+8 and the PC at UTC+0, a PC time of 10:00 becomes 18:00.
              _vid.StartDataTime = TimeZoneInfo.ConvertTime(UICommand.StartDateTime, VStimeZoneInfo);
              _vid.StopDataTime = TimeZoneInfo.ConvertTime(UICommand.EndDateTime, VStimeZoneInfo);
            }
            catch (ArgumentException argEx) // in case the timezone information is incorrect
            {
              MessageBox.Show(string.Format(CultureInfo.CurrentCulture, Resources.UnableToRetrieveRequestedVideo, argEx.Message));
              toolStripButtonRetrieveVideo.Checked = false;
              return;
            }
          }
        }
        _vid.VideoFileName = UICommand.Videofile;
        _vid.OperatorCanDO = _canDoPrivilege;

        // The player receives the domain, user ID and decoded password joined into one string,
        // each part preceded by a backslash.
        _vid.AuthString = "\\" + _dataObject.Domain + "\\" + _dataObject.UserID + "\\" + _dataObject.DecodedPassword;

        _vid.Show();
      }
      toolStripButtonRetrieveVideo.Checked = false;
    }

    private void toolStripButtonSnapshot_Click(object sender, EventArgs e)
    {
      // _cameraMask is passed as is. Snapshot is enabled only in single-camera mode, where the
      // mask is the camera number.
      UICommand.VideoSnapshot(_dataObject.IPAddress, _dataObject.LivePort, _dataObject.UserID, _dataObject.Domain, _dataObject.DecodedPassword, _cameraMask, _canDoPrivilege);
    }

    private void toolStripButtonShowText_Click(object sender, EventArgs e)
    {
      lock (videoCtrlLock)
      {
        if (videoVelnerioCtrl != null)
        {
          // Switches ShowOverlay between 0 and 1, then reruns the resize logic so the layout
          // matches the new state.
          if (videoVelnerioCtrl.ShowOverlay == 0)
          {
            videoVelnerioCtrl.ShowOverlay = 1;
          }
          else
          {
            videoVelnerioCtrl.ShowOverlay = 0;
          }
          VideoServerViewControl_SizeChanged(sender, e);
        }
      }
    }

    private void videoVelnerioCtrl_OnPaneSelect(object sender, AxIxnoDor._IVelnerioVideoCtrlEvents_OnPaneSelectEvent e)
    {
      short sCamera = e.sCamera;

      string filter = "ServerID = ? AND Number = ?";
      VideoCamera camera = null;
      try
      {
        // Finds the camera by the current server's id and the camera number reported for the
        // selected pane. A database error shows a message and leaves camera null.
        camera = ClientServerConnection.Instance.FindObject(typeof(VideoCamera), filter, new object[] { _dataObject.ObjectID, sCamera }, false) as VideoCamera;
      }
      catch (DataServiceException)
      {
        MessageBox.Show(Resources.NoSuchRecord, Resources.DataBaseError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
      }
      if (camera == null)
      {
        return;
      }
      // The camera view opens through the VideoCamera component: its key is added to
      // DataObjectKeys, and then the popup view verb is executed.
      IClientComponent videoCameraComponent = ClientComponentsManager.GetComponent(typeof(VideoCamera));
      if (videoCameraComponent == null)
      {
        if (_traceSwitch.TraceError)
          Trace.WriteLine("Component not installed correctly");
      }
      else
      {
        // show camera view form
        try
        {
          videoCameraComponent.DataObjectKeys.Add(camera.ObjectKey);
          videoCameraComponent.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", new EventArgs());
        }
        catch (DataServiceException de)
        {
          // A DataServiceException from opening the view is reported in the error dialog as a
          // single item.
          using (MultipleErrorDialog form = new MultipleErrorDialog())
          {
            form.Show(this);
            form.ItemCount = 1;
            form.AddExceptionError(0, de);
          }
          if (_traceSwitch.TraceError)
            Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Could not create a new camera. {0}", de.Message));
        }
      }
    }

    private void videoVelnerioCtrl_OnUnexpectedDroppedConnection(object sender, AxIxnoDor._IVelnerioVideoCtrlEvents_OnUnexpectedDroppedConnectionEvent e)
    {
      System.Diagnostics.Trace.WriteLine("Entering videoVelnerioCtrl_OnUnexpectedDroppedConnnection");

      int bServerExists = -1;

      // Unlike Refresh, this handler only probes and reports. A reachable server is left as it is,
      // with no camera reload.
      try //to find the problematic video server
      {
        lock (axVELNERIORemoteLock)
        {
          bServerExists = axVELNERIORemote.IsUnitPresent(_dataObject.IPAddress, 1, _dataObject.RemotePort, _unitPresentTimeout);
        }
      }
      catch (COMException ex)
      {
        toolStripButtonShowText.Enabled = false;
        toolStripButtonSnapshot.Enabled = false;
        toolStripButtonRetrieveVideo.Enabled = false;
        toolStripButtonRecordVideo.Enabled = false;
        toolStripButtonRefresh.Enabled = true;
        MessageBox.Show(string.Format(CultureInfo.CurrentCulture, "{0}-UnexpectedDroppedConnectionHandler {1}", Resources.UnableToDetermineVideoServerUp, ex.Message), Resources.Connection, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        System.Diagnostics.Trace.WriteLine("Exiting videoVelnerioCtrl_OnUnexpectedDroppedConnection from COM Exception");
        return;
      }

      if (bServerExists == 0) //communication failed
      {
        toolStripButtonShowText.Enabled = false;
        toolStripButtonSnapshot.Enabled = false;
        toolStripButtonRetrieveVideo.Enabled = false;
        toolStripButtonRecordVideo.Enabled = false;
        toolStripButtonRefresh.Enabled = true;
        // Refresh is left enabled so the user can retry the connection later.
        MessageBox.Show(Resources.VideoServerNotExist, Resources.Connection, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
      System.Diagnostics.Trace.WriteLine("Exiting videoVelnerioCtrl_OnUnexpectedDroppedConnection normal");
    }

    private void videoServerTimer_Tick(object sender, EventArgs e)
    {
      // For example, with _postalarmtime at 20 the bar shows 1 through 15, holds at 15 for ticks
      // 15 to 19, and resets on tick 20.
      _progressCount++;
      // Stops once the count reaches _postalarmtime, or on the first tick when it is below 1.
      if (_progressCount >= _postalarmtime) //re-set
      {
        videoServerTimer.Stop();
        videoServerTimer.Enabled = false;
        toolStripProgressBar.Enabled = false;
        toolStripProgressBar.Visible = false;
        toolStripButtonRecordVideo.Enabled = true;
        toolStripButtonRefresh.Enabled = true;
        toolStripButtonRetrieveVideo.Enabled = true;
      }
      else
        toolStripProgressBar.Value = Math.Min(_progressCount, toolStripProgressBar.Maximum);
    }

    #endregion

    #region DataService Event Handlers
    /// <summary>
    /// Refresh the currect screen and changed image if the current one been changed.
    /// </summary>
    /// <param name="sender">The object which sending this event.</param>
    /// <param name="eventArgs">The event parameter which having the container of the object.</param>
    private void VideoServerChanged(Object sender, EventArgs eventArgs)
    {
      // Waits for any earlier change callback to finish. The finally block releases the mutex on
      // every return path below.
      _videoServerChangedMutex.WaitOne();
      try
      {
        ObjectChangedEventArgs args = (eventArgs as ObjectChangedEventArgs);
        ObjectKey key = sender as ObjectKey;
        VideoServer changedDataObject = null;

        if (key == null) return;

        // The first key value is compared with the current server's ObjectID, so notifications for
        // other servers are ignored.
        if (_dataObject == null || (int)key.Values[0] != _dataObject.ObjectID)
          return;

        try
        {
          changedDataObject = ClientServerConnection.Instance.FindObject(key, false) as VideoServer;
        }
        catch (DataServiceException ex)
        {
          XFTrace(TraceLevel.Verbose, "In VideoCameraViewControl ObjectChange:" + ex.Message);
          return;
        }
        catch (NullReferenceException ex)
        {
          XFTrace(TraceLevel.Verbose, "In VideoCameraViewControl ObjectChange:" + ex.Message);
          return;
        }
        if (changedDataObject == null)
        {
          return;
        }

        // A template object is disposed here and never shown.
        if (changedDataObject.Template)
        {
          changedDataObject.Dispose();
          return;
        }

        // The fresh object replaces the current one directly, without going through DataObject, so
        // _IPAddress, _vendor and _unitPresentTimeout keep their earlier values.
        _dataObject = changedDataObject;

        RemoveVideoUnavailableMsg();

        // The cameras are cleared and searched again only when the Enabled or Online property
        // changed. Other changes only replace the object and clear the overlay.
        if (args.Contains("Enabled") || args.Contains("Online")) // enable server
        {
          lock (videoCtrlLock)
          {
            if (videoVelnerioCtrl != null)
            {
              videoVelnerioCtrl.RemoveAllCameras();
              SearchAndDisplayVideoCamera();
              videoVelnerioCtrl.Refresh();
            }
          }
        }

        XFTrace(TraceLevel.Verbose, key.ToString());
      }
      finally
      {
        _videoServerChangedMutex.ReleaseMutex();
      }
    }

    /// <summary>
    /// Video server deleted handler
    /// </summary>
    /// <param name="sender">The Event sender handle</param>
    /// <param name="eventArgs">The Event parameters</param>
    private void VideoServerDeleted(Object sender, EventArgs eventArgs)
    {
      _videoServerDeletedMutex.WaitOne();
      try
      {
        ObjectKey key = sender as ObjectKey;
        // The deletion must be compared before _dataObject is cleared. Afterwards, later events
        // for any server are ignored.
        int currentId = (int)key.Values[0];
        if (_dataObject == null || currentId != _dataObject.ObjectID)
          return;

        // Cleared before the view is blanked, so any later camera search or Refresh sees no
        // server.
        _dataObject = null;
        lock (videoCtrlLock)
        {
          if (videoVelnerioCtrl != null)
          {
            videoVelnerioCtrl.RemoveAllCameras();
            toolStripButtonShowText.Enabled = false;
            toolStripButtonSnapshot.Enabled = false;
            toolStripButtonRetrieveVideo.Enabled = false;
            toolStripButtonRecordVideo.Enabled = false;
            // Uses the saved _IPAddress because _dataObject has just been set to null.
            DisplayVideoUnavailable(_IPAddress);
          }
        }

        XFTrace(TraceLevel.Verbose, key.ToString());
      }
      finally
      {
        _videoServerDeletedMutex.ReleaseMutex();
      }
    }
    #endregion

    #region User Interface Methods

    public void OnResize()
    {
      try
      {
        lock (videoCtrlLock)
        {
          if (videoVelnerioCtrl != null)
          {
            // The control is resized first, then placed just below the tool strip, and the strip
            // is then widened to the video control's width. Any exception is ignored.
            videoVelnerioCtrl.Resize();
            videoVelnerioCtrl.Location = new Point(0, videoServerToolStrip.Height);
            videoServerToolStrip.Width = videoVelnerioCtrl.Width;
          }
        }
      }
      catch (Exception) { }
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Formats the arguments with the invariant culture and writes the result only when the shared
    /// switch allows the given level. TraceLevel.Off and other values never write.
    /// </summary>
    private static void XFFormattedTrace(TraceLevel level, string format, params Object[] args)
    {
      bool traceSwitch = false;
      switch (level)
      {
        case TraceLevel.Info:
          traceSwitch = _traceSwitch.TraceInfo;
          break;

        case TraceLevel.Warning:
          traceSwitch = _traceSwitch.TraceWarning;
          break;

        case TraceLevel.Error:
          traceSwitch = _traceSwitch.TraceError;
          break;

        case TraceLevel.Verbose:
          traceSwitch = _traceSwitch.TraceVerbose;
          break;
      }
      if (traceSwitch == true)
        Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, format, args));
    }

    /// <summary>
    /// Uses the same level gate as XFFormattedTrace, but joins the ToString of each argument with
    /// no separator. For example, "Missing component: " followed by a type name gives one line.
    /// </summary>
    private static void XFTrace(TraceLevel level, params Object[] source)
    {
      bool traceSwitch = false;
      switch (level)
      {
        case TraceLevel.Info:
          traceSwitch = _traceSwitch.TraceInfo;
          break;

        case TraceLevel.Warning:
          traceSwitch = _traceSwitch.TraceWarning;
          break;

        case TraceLevel.Error:
          traceSwitch = _traceSwitch.TraceError;
          break;

        case TraceLevel.Verbose:
          traceSwitch = _traceSwitch.TraceVerbose;
          break;
      }
      if (traceSwitch == true)
      {
        StringBuilder message = new StringBuilder();
        foreach (object o in source)
        {
          message.Append(o.ToString());
        }
        Trace.WriteLine(message.ToString());
      }
    }

    #endregion
    #region IDisposable Support

    /// <summary>
    /// Dispose flag, reference the definition of Microsoft recommended dispose pattern.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Both callbacks are unregistered on every Dispose call, whatever the value of disposing.
      ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), new EventHandler(VideoServerChanged));
      ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectDeletedEventArgs), new EventHandler(VideoServerDeleted));
      // Managed cleanup runs only when disposing and when the designer container exists. Each lock
      // is taken in turn, so no handler holding a lock is using a control while it is being
      // released.
      if (disposing && (components != null))
      {
        lock (videoCtrlLock)
        {
          if (videoVelnerioCtrl != null)
          {
            videoVelnerioCtrl.Dispose();
            videoVelnerioCtrl = null;
          }
        }
        lock (axVELNERIORemoteLock)
        {
          if (axVELNERIORemote != null)
          {
            axVELNERIORemote.Dispose();
            axVELNERIORemote = null;
          }
        }
        lock (videoOverlayLock)
        {
          if (videoOverlay != null)
          {
            // Only the reference to the overlay is dropped. It is not released any other way here.
            videoOverlay = null;
          }
        }
        _videoServerChangedMutex.Dispose();
        _videoServerDeletedMutex.Dispose();
        components.Dispose();
      }

      base.Dispose(disposing);
    }
    #endregion

    #region Compiler generated code
    /// <summary>
    /// Designer setup. The timer interval of 1000 ms makes each record tick one second, the
    /// progress bar step is 15, and the video control's OnCreated, OnPaneSelect and
    /// dropped-connection events are wired to the handlers above.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoServerViewControl));
      this.serverViewToolTip = new System.Windows.Forms.ToolTip(this.components);
      this.videoVelnerioCtrl = new AxIxnoDor.AxVelnerioVideoCtrl();
      this.serverViewHelpProvider = new System.Windows.Forms.HelpProvider();
      this.videoServerToolStrip = new System.Windows.Forms.ToolStrip();
      this.toolStripButtonShowText = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonSnapshot = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonRetrieveVideo = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonRecordVideo = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonAbout = new System.Windows.Forms.ToolStripButton();
      this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
      this.axVELNERIORemote = new AxINTELLEXAPILib.AxVELNERIORemoteAx();
      this.videoServerTimer = new System.Windows.Forms.Timer(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.videoVelnerioCtrl)).BeginInit();
      this.videoServerToolStrip.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.axVELNERIORemote)).BeginInit();
      this.SuspendLayout();
      // 
      // videoVelnerioCtrl
      // 
      resources.ApplyResources(this.videoVelnerioCtrl, "videoVelnerioCtrl");
      this.videoVelnerioCtrl.Name = "videoVelnerioCtrl";
      this.videoVelnerioCtrl.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("videoVelnerioCtrl.OcxState")));
      this.serverViewHelpProvider.SetShowHelp(this.videoVelnerioCtrl, ((bool)(resources.GetObject("videoVelnerioCtrl.ShowHelp"))));
      this.serverViewToolTip.SetToolTip(this.videoVelnerioCtrl, resources.GetString("videoVelnerioCtrl.ToolTip"));
      this.videoVelnerioCtrl.OnUnexpectedDroppedConnection += new AxIxnoDor._IVelnerioVideoCtrlEvents_OnUnexpectedDroppedConnectionEventHandler(this.videoVelnerioCtrl_OnUnexpectedDroppedConnection);
      this.videoVelnerioCtrl.OnCreated += new System.EventHandler(this.videoVelnerioCtrl_OnCreated);
      this.videoVelnerioCtrl.OnPaneSelect += new AxIxnoDor._IVelnerioVideoCtrlEvents_OnPaneSelectEventHandler(this.videoVelnerioCtrl_OnPaneSelect);
      // 
      // videoServerToolStrip
      // 
      resources.ApplyResources(this.videoServerToolStrip, "videoServerToolStrip");
      this.videoServerToolStrip.GripMargin = new System.Windows.Forms.Padding(1, 1, 1, 1);
      this.videoServerToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.videoServerToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonShowText,
            this.toolStripButtonSnapshot,
            this.toolStripButtonRetrieveVideo,
            this.toolStripButtonRecordVideo,
            this.toolStripButtonRefresh,
            this.toolStripButtonAbout,
            this.toolStripProgressBar});
      this.videoServerToolStrip.Name = "videoServerToolStrip";
      this.videoServerToolStrip.Stretch = true;
      // 
      // toolStripButtonShowText
      // 
      this.toolStripButtonShowText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(this.toolStripButtonShowText, "toolStripButtonShowText");
      this.toolStripButtonShowText.Margin = new System.Windows.Forms.Padding(1);
      this.toolStripButtonShowText.Name = "toolStripButtonShowText";
      this.toolStripButtonShowText.Click += new System.EventHandler(this.toolStripButtonShowText_Click);
      // 
      // toolStripButtonSnapshot
      // 
      this.toolStripButtonSnapshot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(this.toolStripButtonSnapshot, "toolStripButtonSnapshot");
      this.toolStripButtonSnapshot.Margin = new System.Windows.Forms.Padding(1);
      this.toolStripButtonSnapshot.Name = "toolStripButtonSnapshot";
      this.toolStripButtonSnapshot.Click += new System.EventHandler(this.toolStripButtonSnapshot_Click);
      // 
      // toolStripButtonRetrieveVideo
      // 
      this.toolStripButtonRetrieveVideo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(this.toolStripButtonRetrieveVideo, "toolStripButtonRetrieveVideo");
      this.toolStripButtonRetrieveVideo.Margin = new System.Windows.Forms.Padding(1);
      this.toolStripButtonRetrieveVideo.Name = "toolStripButtonRetrieveVideo";
      this.toolStripButtonRetrieveVideo.Click += new System.EventHandler(this.toolStripButtonRetrieveVideo_Click);
      // 
      // toolStripButtonRecordVideo
      // 
      this.toolStripButtonRecordVideo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(this.toolStripButtonRecordVideo, "toolStripButtonRecordVideo");
      this.toolStripButtonRecordVideo.Margin = new System.Windows.Forms.Padding(1);
      this.toolStripButtonRecordVideo.Name = "toolStripButtonRecordVideo";
      this.toolStripButtonRecordVideo.Click += new System.EventHandler(this.toolStripButtonRecordVideo_Click);
      // 
      // toolStripButtonRefresh
      // 
      this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(this.toolStripButtonRefresh, "toolStripButtonRefresh");
      this.toolStripButtonRefresh.Margin = new System.Windows.Forms.Padding(1);
      this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
      this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
      // 
      // toolStripButtonAbout
      // 
      this.toolStripButtonAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(this.toolStripButtonAbout, "toolStripButtonAbout");
      this.toolStripButtonAbout.Name = "toolStripButtonAbout";
      this.toolStripButtonAbout.Click += new System.EventHandler(this.toolStripButtonAbout_Click);
      // 
      // toolStripProgressBar
      // 
      resources.ApplyResources(this.toolStripProgressBar, "toolStripProgressBar");
      this.toolStripProgressBar.Name = "toolStripProgressBar";
      this.toolStripProgressBar.Step = 15;
      this.toolStripProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
      // 
      // axVELNERIORemote
      // 
      resources.ApplyResources(this.axVELNERIORemote, "axVELNERIORemote");
      this.axVELNERIORemote.Name = "axVELNERIORemote";
      this.axVELNERIORemote.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVELNERIORemote.OcxState")));
      // 
      // videoServerTimer
      // 
      this.videoServerTimer.Interval = 1000;
      this.videoServerTimer.Tick += new System.EventHandler(this.videoServerTimer_Tick);
      // 
      // VideoServerViewControl
      // 
      this.BackColor = System.Drawing.SystemColors.Control;
      this.Controls.Add(this.videoVelnerioCtrl);
      this.Controls.Add(this.axVELNERIORemote);
      this.Controls.Add(this.videoServerToolStrip);
      this.Name = "VideoServerViewControl";
      resources.ApplyResources(this, "$this");
      this.SizeChanged += new System.EventHandler(this.VideoServerViewControl_SizeChanged);
      ((System.ComponentModel.ISupportInitialize)(this.videoVelnerioCtrl)).EndInit();
      this.videoServerToolStrip.ResumeLayout(false);
      this.videoServerToolStrip.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.axVELNERIORemote)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
