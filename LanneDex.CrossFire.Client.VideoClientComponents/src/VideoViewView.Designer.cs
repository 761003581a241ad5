#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;

#endregion

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    /// <summary>
    ///     Designer partial class
    /// </summary>
    partial class VideoViewView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private TableLayoutPanel tableLayoutPanel = null;
        private bool _editMode;
        private bool _staticMode;
        private bool _viewMode;
        private ITourView _tourView;

        /// <summary>
        /// Internal data binding source
        /// </summary>
        private BindingSource bindingSource;
        
        /// <summary>
        /// Tool Tip for the user
        /// </summary>
        private ToolTip toolTip;
        /// <summary>
        /// Help provider
        /// </summary>
        private HelpProvider helpProvider;
        /// <summary>
        /// Error provider
        /// </summary>
        private ErrorProvider errorProvider;

        private IList<ObjectKey> _loadingViews = new List<ObjectKey>();
        private Timer loadTimer;
        private int _loadingIndex = 0;
        private object _lockObj = new object();

         private bool _showOverlay = false;
        private int _pattern = 0;
        private SharedPreset _preset = null;
        private bool _hetero = false;
        private bool _isDirty = false;
        private UserConfigurationData _configData;
        public static bool AsynInitiatedFromVideoViewView = false;
        private static bool? _asyncConnectCamera = null;
        private VideoGridType _gridType = VideoGridType.Grid1X1;

        public VideoViewView()
        {
            this.InitializeComponent();
        }

        public VideoViewView(bool editMode,bool staticMode )
            : this()
        {
            _editMode = editMode;
            _staticMode = staticMode;
        }

        public bool StaticMode
        {
            get { return _staticMode; }
            set { _staticMode = value; }
        }

        public static bool asyncConnectCamera
        {
            get
            {
                if (_asyncConnectCamera == null)
                {
                    _asyncConnectCamera = SystemVariables.GetSystemVariableBool("Monitoring",
                                                                                "ConnectCameraAsynchronously");
                }
                return (bool) _asyncConnectCamera;
            }
        }

        public bool EditMode
        {
            get { return _editMode; }
            set { _editMode = value; }
        }

        public bool ViewMode
        {
            get { return _viewMode; }
            set { _viewMode = value; }
        }

        public VideoGridType GridType
        {
            get { return _gridType; }
            set { _gridType = value; }
        }

        public void Initialize(VideoGridType gridType)
        {
            _gridType = gridType;

            this.tableLayoutPanel.Visible = false;

            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Clear();
            this.tableLayoutPanel.RowStyles.Clear();

            var panels = new Control[this.tableLayoutPanel.Controls.Count];
            this.tableLayoutPanel.Controls.CopyTo(panels, 0);
            foreach (Control cc in panels)
            {
                var children = new Control[cc.Controls.Count];
                cc.Controls.CopyTo(children, 0);
                foreach (Control con in children)
                {
                    con.Dispose();
                }
                cc.Dispose();
            }
            this.tableLayoutPanel.Controls.Clear();

            // Configure tableLayoutPanel 
            if (gridType == VideoGridType.Grid1X1)
            {
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 0, 0);
            }
            else if (gridType == VideoGridType.Grid2X2)
            {
                this.tableLayoutPanel.RowCount = 2;
                this.tableLayoutPanel.ColumnCount = 2;
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 0, 0);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 0, 1);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 1, 0);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 1, 1);
                this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
                this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
                this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
                this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            }
            else if (gridType == VideoGridType.Grid3X3)
            {
                this.tableLayoutPanel.RowCount = 3;
                this.tableLayoutPanel.ColumnCount = 3;
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 0, 0);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 0, 1);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 0, 2);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 1, 0);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 1, 1);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 1, 2);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 2, 0);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 2, 1);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 2, 2);
                this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
                this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
                this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
                this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
                this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
                this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            }
            else if (gridType == VideoGridType.Grid4X4)
            {
                this.tableLayoutPanel.RowCount = 4;
                this.tableLayoutPanel.ColumnCount = 4;
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 0, 0);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 0, 1);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 0, 2);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 0, 3);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 1, 0);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 1, 1);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 1, 2);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 1, 3);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 2, 0);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 2, 1);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 2, 2);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 2, 3);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 3, 0);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 3, 1);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 3, 2);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 3, 3);
                this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
                this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
                this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
                this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
                this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
                this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
                this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
                this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            }
            else if (gridType == VideoGridType.Grid1X5)
            {
                this.tableLayoutPanel.RowCount = 3;
                this.tableLayoutPanel.ColumnCount = 3;
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 0, 0);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 0, 1);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 0, 2);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 1, 0);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 1, 1);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 1, 2);
                this.tableLayoutPanel.SetColumnSpan(this.tableLayoutPanel.GetControlFromPosition(0, 0), 2);
                this.tableLayoutPanel.SetRowSpan(this.tableLayoutPanel.GetControlFromPosition(0, 0), 2);
                this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
                this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
                this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
                this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
                this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
                this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            }
            else if (gridType == VideoGridType.Grid2X8)
            {
                this.tableLayoutPanel.RowCount = 4;
                this.tableLayoutPanel.ColumnCount = 4;
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 0, 0);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 0, 2);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 0, 3);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 1, 2);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 1, 3);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 2, 0);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 2, 2);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 2, 3);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 3, 2);
                this.tableLayoutPanel.Controls.Add(BuildDefaultControl(), 3, 3);
                this.tableLayoutPanel.SetColumnSpan(this.tableLayoutPanel.GetControlFromPosition(0, 0), 2);
                this.tableLayoutPanel.SetRowSpan(this.tableLayoutPanel.GetControlFromPosition(0, 0), 2);
                this.tableLayoutPanel.SetColumnSpan(this.tableLayoutPanel.GetControlFromPosition(2, 0), 2);
                this.tableLayoutPanel.SetRowSpan(this.tableLayoutPanel.GetControlFromPosition(2, 0), 2);
                this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
                this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
                this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
                this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
                this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
                this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
                this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
                this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            }

            this.tableLayoutPanel.Update();
            this.tableLayoutPanel.Visible = true;
        }

        private Control BuildDefaultControl()
        {
            Panel p = new Panel();

            p.Dock = DockStyle.Fill;
            p.AllowDrop = true;
            p.Margin = new Padding(0, 0, 0, 0);
            if (!_staticMode)
            {
                p.DragDrop += panel_DragDrop;
                p.DragEnter += panel_DragEnter;
                p.DragOver += panel_DragOver;
            }
            return p;
        }

        private void close_Click(object sender, EventArgs e)
        {
            _isDirty = true;
            Control p = ((sender as ToolStripMenuItem).Owner.Parent as Panel);
            if (p != null)
            {
                foreach (Control cc in new System.Collections.ArrayList(p.Controls))
                {
                    cc.Dispose();
                }
                p.Controls.Clear();
            }
        }

        private void AddToolStrip(Panel panel, string name)
        {
            if (_editMode)
            {
                ToolStrip ts = new ToolStrip();
                ts.AutoSize = false;
                ts.Height = 20;
                ts.Dock = DockStyle.Top;
                ts.GripStyle = ToolStripGripStyle.Hidden;

                ToolStripLabel label = new ToolStripLabel(name);
                label.TextAlign = ContentAlignment.TopLeft;
                label.Font = new Font("Segoe UI", 8, FontStyle.Bold);
                ts.Items.Add(label);

                if (!_viewMode)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem("x  ");

	                item.AutoSize = false;
                    item.Width = 16;
                    item.Font = new Font("Segoe UI", 8, FontStyle.Bold );
                    item.Alignment = ToolStripItemAlignment.Right;
                    item.TextAlign = ContentAlignment.TopLeft;
                    item.Click += new EventHandler(close_Click);
                    ts.Items.Add(item);      
                }

                panel.Controls.Add(ts);
            }
        }

        private void loadTimer_Tick(object sender, EventArgs e)
        {
            loadTimer.Enabled = false;
            int i = 1;
            int j;
            if (_gridType == VideoGridType.Grid2X2 || _gridType == VideoGridType.Grid4X4)
            {
                i = 2;
            }
            else if (_gridType == VideoGridType.Grid3X3)
            {
                i = 3;
            }
            for (j = 0; j < i; j++)
            {
                if (_loadingViews.Count == 0 || this.tableLayoutPanel.Controls.Count < (_loadingIndex + 1))
                {
                    break;
                }

                InitializeQuadrant(_loadingViews[0], this.tableLayoutPanel.Controls[_loadingIndex++] as Panel);
                if (_loadingViews.Count > 0)
                {
                    _loadingViews.RemoveAt(0);
                }                
            }
            if (_loadingViews.Count > 0)
            {
                loadTimer.Enabled = true;
            }
        }

        private delegate void OnInitializeQuadrantDelegate(Control view, Panel child);

        private void InspectForGridSupport()
        {
            if (!EditMode && (_gridType != VideoGridType.Grid2X8 && _gridType != VideoGridType.Grid1X5 && _gridType != VideoGridType.Grid1X1))
            {
                ObjectKey key = null;
                foreach (ObjectKey ok in _loadingViews)
                {
                    if (ok != null)
                    {
                        key = ok;
                        break;
                    }
                }

                if (key != null)
                {
                    IClientComponent ccomponent = ClientComponentsManager.GetComponent(key.ClassType, false);
                    if (ccomponent != null)
                    {
                        VideoCameraClientComponentBase vccBase = ccomponent as VideoCameraClientComponentBase;
                        if (vccBase != null)
                        {
                            try
                            {
                                bool objGridType = (bool)ccomponent.GetType().InvokeMember(
                                        "SupportGrid",
                                        BindingFlags.GetProperty,
                                        null,
                                        ccomponent,
                                        null);

                                if (objGridType)
                                {
                                    vccBase.DataObjects.Add(_tourView);
                                    _loadingViews.Clear();
                                    Initialize(VideoGridType.Grid1X1);
                                    Control view = null;
                                    if (_staticMode && ccomponent.HasStaticViewUserInterface)
                                    {
                                        AsynInitiatedFromVideoViewView = true;
                                        view = ccomponent.StaticViewUserInterface;
                                        AsynInitiatedFromVideoViewView = false;
                                    }
                                    else if (ccomponent.HasViewUserInterface)
                                    {
                                        AsynInitiatedFromVideoViewView = true;
                                        view = ccomponent.ViewUserInterface;
                                        AsynInitiatedFromVideoViewView = false;
                                    }
                                    var cav = new CameraViewAndPanelCombo(view,
                                                                          this.tableLayoutPanel.Controls[0] as Panel );
                                    var videoCamView = view as VideoCameraViewControl;
                                    if (asyncConnectCamera && videoCamView != null && videoCamView.NeedCallConnectCamera)
                                    {
                                        var thr = new System.Threading.Thread(PseudoInitializeQuadrant) {IsBackground = true};
                                        thr.Start(cav);
                                    }
                                    else if (view != null)
                                    {
                                        InitializeQuadrant(view, this.tableLayoutPanel.Controls[0] as Panel);
                                    }
                                }
                                vccBase.Dispose();
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
        }

        private void PseudoInitializeQuadrant(object obj)
        {
            var cav = (CameraViewAndPanelCombo) obj;
            var videoCamView = (VideoCameraViewControl)cav.CameraViewControlObject;
            try
            {
                lock (_lockObj)
                {
                    if (videoCamView != null && !videoCamView.IsDisposed)
                    {
                        videoCamView.Connection();
                    }
                }
                if (IsHandleCreated && !IsDisposed)
                {
                    BeginInvoke(new OnInitializeQuadrantDelegate(InitializeQuadrant),cav.CameraViewControlObject, cav.Panel);
                }
            }
            catch (Exception)
            {
            }
        }

        private void InitializeQuadrant(ObjectKey key, Panel child)
        {
            if (key == null)
            {
                return;
            }

            IClientComponent ccomponent = ClientComponentsManager.GetComponent(key.ClassType, false);
            if (ccomponent != null)
            {
                ccomponent.DataObjectKeys.Add(key);

                // Create camera view control
                Control view = null;
                if (_staticMode && ccomponent.HasStaticViewUserInterface)
                {
                    AsynInitiatedFromVideoViewView = true;
                    view = ccomponent.StaticViewUserInterface;
                    AsynInitiatedFromVideoViewView = false;
                }
                else if (ccomponent.HasViewUserInterface)
                {
                    AsynInitiatedFromVideoViewView = true;
                    view = ccomponent.ViewUserInterface;
                    AsynInitiatedFromVideoViewView = false;
                }
                var cav = new CameraViewAndPanelCombo(view, child);
                var videoCamView = view as VideoCameraViewControl;
                if (asyncConnectCamera && videoCamView != null && videoCamView.NeedCallConnectCamera)
                {
                    var thr = new System.Threading.Thread(PseudoInitializeQuadrant) { IsBackground = true };
                    thr.Start(cav);
                }
                else
                {
                    InitializeQuadrant(view, child);
                }
                ccomponent.Dispose();
            }
        }

        private void InitializeQuadrant(Control view, Panel child)
        {
            if (view == null)
            {
                return;
            }

            view.Dock = DockStyle.Fill;
            if (child != null)
            {
                foreach (Control cc in new System.Collections.ArrayList(child.Controls))
                {
                    cc.Dispose();
                }
                child.Controls.Clear();
                
                var videoCamView = view as VideoCameraViewControl;
                if (videoCamView != null)
                {
                    if (_editMode || _staticMode)
                    {
                        videoCamView.ShowToolBar(VideoToolBarMode.Hidden);
                    }

                    if (_gridType != VideoGridType.Grid1X1)
                    {
                        videoCamView.ShowRecordedVideo(false);
                    }

                    videoCamView.ShowStatusBar(false);
                    videoCamView.ShowOverlay(_showOverlay);
                    if (_preset != null)
                    {
                        videoCamView.GotoPreset(_preset);
                    }
                    if (_pattern > 0)
                    {
                        videoCamView.GotoPattern(_pattern);
                    }
                }
                child.Controls.Add(view);
                if (_editMode)
                {
                    AddToolStrip(child, (string)((IClientComponentControlBuilder)view).DataObject.Property["Name"]);
                }
            }
        }

        public bool IsIntellexOnlyView()
        {
            bool retVal = true;
            foreach (Control p in this.tableLayoutPanel.Controls)
            {
                if (p.Controls.Count > 0)
                {
                    var ccb = p.Controls[0] as IClientComponentControlBuilder;
                    if (ccb != null && ccb.GetType().Name.CompareTo("IntellexViewCameraViewer") != 0)
                    {
                        retVal = false;
                        break;
                    }
                }
            }
            return retVal;
        }

        public bool HasDuplicateCameras()
        {
            bool retVal = false;
            var camList = new List<int>();
            foreach (Control p in this.tableLayoutPanel.Controls)
            {
                if (p.Controls.Count > 0)
                {
                    var ccb = p.Controls[0] as IClientComponentControlBuilder;
                    if (ccb != null && ccb.DataObject != null)
                    {
                        var key = (int)((object[]) ccb.DataObject.ObjectKey.ObjectIdentifier.Values)[0];
                        if (camList.Contains(key))
                        {
                            retVal = true;
                            break;
                        }
                        camList.Add(key);
                    }
                }
            }
            camList.Clear();
            return retVal;
        }

        #region IClientComponentControlBuilder events
        private void panel_DragOver(object sender, DragEventArgs e)
        {
            var v = e.Data.GetData(typeof(List<ObjectKey>)) as List<ObjectKey>;
            if (v != null)
            {
                e.Effect = DragDropEffects.Link;
            }
        }

        private void panel_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                _isDirty = true;
                var data = e.Data.GetData(typeof(List<ObjectKey>)) as List<ObjectKey>;
                if (data != null)
                {
                    int i = 0;
                    if (this.tableLayoutPanel.Controls.Contains(sender as Panel) == true)
                    {
                        i = this.tableLayoutPanel.Controls.IndexOf(sender as Panel);
                    }
                    for (int j = 0; i < this.tableLayoutPanel.Controls.Count && j < data.Count; i++, j++)
                    {
                        InitializeQuadrant(data[j], this.tableLayoutPanel.Controls[i] as Panel);
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void panel_DragEnter(object sender, DragEventArgs e)
        {
            var v = e.Data.GetData(typeof(List<ObjectKey>)) as List<ObjectKey>;
            if (v != null)
            {
                e.Effect = DragDropEffects.Link;
            }
        }
        #endregion

        #region IClientComponentTabSupport Members
        public void OnControlActivatedChanged(bool activated)
        {
            foreach (Control cc in this.tableLayoutPanel.Controls)
            {
                if (cc.Controls.Count > 0)
                {
                    IClientComponentTabSupport comp = cc.Controls[0] as IClientComponentTabSupport;
                    if (comp != null)
                    {
                        comp.OnControlActivatedChanged(activated);
                    }
                }
            }
        }
        #endregion

        #region IClientComponentControlBuilder Members

        /// <summary>
        /// Get or Set the data object bound to this component
        /// </summary>
        /// <seealso cref="IClientComponentControlBuilder">For an overview see IClientComponentControlBuilder</seealso>
        /// <value>An instance the data object bound to this component</value>
        public IDataServiceObject DataObject
        {
            get
            {
                if (_isDirty)
                {
                    var camInfo = new XmlDocument();
                    camInfo.LoadXml("<View></View>");
                    foreach (Control cc in this.tableLayoutPanel.Controls)
                    {
                        XmlNode cameraNode = camInfo.CreateNode(XmlNodeType.Element, "VideoItem", "");
                        if (cc.Controls.Count > 0)
                        {
                            var ccb = cc.Controls[0] as IClientComponentControlBuilder;
                            if (ccb != null && ccb.DataObject != null)
                            {
                                cameraNode.InnerText = ccb.DataObject.ObjectKey.ObjectIdentifier.ToEncodedString();
                            }
                        }
                        camInfo.DocumentElement.AppendChild(cameraNode);
                    }
                    _tourView.CameraInfo = camInfo.OuterXml;
                }
                _tourView.VideoGridEnum = _gridType;
                return _tourView;
            }
            set
            {
                if (value != null)
                {
                    _tourView = value as ITourView;
                    this.bindingSource.DataSource = value;

                    // make sure loading is stopped before starting again
                    this.loadTimer.Enabled = false;
                    this._loadingViews.Clear();
                    this._loadingIndex = 0;

                    if (_tourView.CameraInfo.Length > 0)
                    {
                        SetupCameraConfiguration();
                    }
                    else
                    {
                        Initialize(_tourView.VideoGridEnum);
                    }
                }
            }
        }

        private void SetupCameraConfiguration()
        {
            var camInfo = new XmlDocument();

            camInfo.LoadXml(_tourView.CameraInfo);

            // Is this an old Configuration?
            if (camInfo.DocumentElement.Name == "Config")
            {
                if (camInfo.DocumentElement.FirstChild != null)
                {
                    XmlNodeList configNodeList = camInfo.DocumentElement.FirstChild.ChildNodes;
                    if (configNodeList != null && configNodeList.Count > 0)
                    {
                        foreach (XmlNode configNode in configNodeList)
                        {
                            var videoServer =
                                ClientServerConnection.Instance.FindObject(typeof (VideoServer),
                                                                           "IPAddress = ?",
                                                                           new object[]
                                                                               {
                                                                                   configNode.FirstChild.InnerText
                                                                               },
                                                                           false) as IVideoServer;

                            if (videoServer != null)
                            {
                                string strCameraID = configNode.ChildNodes[2].InnerText;
                                if (strCameraID != "-1")
                                {
                                    var camera =
                                        ClientServerConnection.Instance.FindObject(typeof (VideoCamera),
                                                                                   "ServerID = ? AND Number = ?",
                                                                                   new object[]
                                                                                       {
                                                                                           videoServer.ObjectID,
                                                                                           Convert.ToInt32(strCameraID)
                                                                                       },
                                                                                   false) as IVideoCamera;
                                    if (camera != null)
                                    {
                                        if (ClientComponentsManager.TheCurrentOperator.CanShowObject(camera, null))
                                        {
                                            _loadingViews.Add(camera.ObjectKey);
                                        }
                                    }
                                }
                                else
                                {
                                    _loadingViews.Add((ObjectKey) null);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Parse out the values that we are going to initialize with
                for (int i = 0; i < camInfo.DocumentElement.ChildNodes.Count; i++)
                {
                    if (camInfo.DocumentElement.ChildNodes[i].InnerText.Length > 0)
                    {
                        var key = new ObjectKey(camInfo.DocumentElement.ChildNodes[i].InnerText);
                        if (key != null)
                        {
                            if (IsIntellexOnlyView())
                            {
                                if (!_loadingViews.Contains(key))
                                {
                                    _loadingViews.Add(key);
                                }
                            }
                            else _loadingViews.Add(key);
                        }
                        else
                        {
                            _loadingViews.Add(null);
                        }
                    }
                    else
                    {
                        _loadingViews.Add(null);
                    }
                }
            }

            Type hetero = null;
            foreach (ObjectKey ok in _loadingViews)
            {
                if (ok != null)
                {
                    if (hetero == null)
                    {
                        hetero = ok.ClassType;
                    }
                    else if (hetero != ok.ClassType)
                    {
                        _hetero = true;
                        break;
                    }
                }
            }
            
            // Lets configure the Panel
            Initialize(_tourView.VideoGridEnum);

            if (!_hetero)
            {
                // see if this component supports the Grid.... if it does the
                // load it and be done with it...
                InspectForGridSupport();
            }

            // start loading the views one timer tick at a time
            loadTimer.Enabled = true;
        }
        #endregion

        #region IClientComponentControlBuilder Members

        /// <value>The behavior.</value>
        public ClientComponentFormBehavior Behavior
        {
            get 
            {
                return new ClientComponentFormBehavior
                    {
                        Sizable = true,
                        ShowDefaultControls = false,
                        ShowToolBar = false
                    };
            }
        }

        /// <summary>
        /// Gets the binding source that is configured in this view.
        /// </summary>
        /// <value>The data objects binding source.</value>
        public BindingSource ComponentBindingSource
        {
            get { return this.bindingSource; }
        }

        /// <summary>
        /// Gets this view tool tip component.
        /// </summary>
        /// <value>The tool tip.</value>
        public ToolTip ComponentToolTip
        {
            get { return this.toolTip; }
        }

        /// <summary>
        /// Gets the help provider used by this view.
        /// </summary>
        /// <value>The help provider.</value>
        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return this.helpProvider;
            }
        }

        /// <summary>
        /// Get the error provider component used by this component.
        /// </summary>
        /// <value>The error provider.</value>
        public ErrorProvider ComponentErrorProvider
        {
            get { return this.errorProvider; }
        }

        public string HelpNameSpace
        {
            get { return Common.Misc.Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
        }

        /// <value>The help key word.</value>
        public string HelpKeyWord
        {
            get { return "Video.chm::/Video_Tour.htm"; }
        }
        #endregion
 
        #region Tour View Support
        public void GotoPreset(SharedPreset preset)
        {
            // If Single view and fully loaded then give to embedded component (if it supports this)
            if (_gridType == VideoGridType.Grid1X1 && _loadingViews.Count == 0)
            {
                var p = this.tableLayoutPanel.Controls[0] as Panel;
                if (p != null && p.Controls.Count > 0)
                {
                    var tourSupport = p.Controls[0] as ITourViewSupport;
                    if (tourSupport != null)
                    {
                        tourSupport.GotoPreset(preset);
                    }
                }
            }
            _preset = preset;
        }

        public void GotoPattern(int pattern)
        {
            // If Single view and fully loaded then give to embedded component (if it supports this)
            if (_gridType == VideoGridType.Grid1X1 && _loadingViews.Count == 0)
            {
                var p = this.tableLayoutPanel.Controls[0] as Panel;
                if (p != null && p.Controls.Count > 0)
                {
                    var tourSupport = p.Controls[0] as ITourViewSupport;
                    if (tourSupport != null)
                    {
                        tourSupport.GotoPattern(pattern);
                    }
                }
            }
            _pattern = pattern;
        }

        public void ShowOverlay(bool show)
        {
            _showOverlay = show;
        }
        #endregion

        #region IClientComponentMoveable Members

        /// <summary> 
        /// Delegated event from the FormView
        /// </summary>
        public void OnSetInitialLocation(FormTemplate parentForm, int xOffset, int yOffset)
        {
            if (parentForm != null)
            {
                if (_configData == null)
                {
                    _configData = new UserConfigurationData(this.ToString());
                    var top = 0;
                    var left = 0;
                    try
                    {
                        left = int.Parse(_configData.userData.elementOne.leftPosition);
                        top = int.Parse(_configData.userData.elementOne.topPosition);
                    }
                    catch (Exception)
                    {
                        // Invalid number format...set it to zero....
                    }

                    if (parentForm.Top < top || parentForm.Left < left)
                    {
                        parentForm.Top = top + yOffset;
                        parentForm.Left = left + xOffset;
                    }

                    // Check the screen boundaries at every time
                    Screen screen = Screen.FromControl(this);
                    if (parentForm.Top < screen.Bounds.Top || parentForm.Top + parentForm.Height > screen.Bounds.Top + screen.Bounds.Height)
                    {
                        parentForm.Top = screen.Bounds.Top + 60;
                    } 
                    if (parentForm.Left + this.ParentForm.Width -60  < screen.Bounds.Left || parentForm.Left + 60 > screen.Bounds.Left + screen.Bounds.Width)
                    {
                        parentForm.Left = screen.Bounds.Left + 60;
                    }
                }
                parentForm.Visible = true;
            }
        }

        /// <summary> 
        /// Delegated event from the FormView
        /// </summary>
        public void OnSaveCurrentLocation(FormTemplate parentForm)
        {
            if (_configData != null)
            {
                _configData.userData.elementOne.topPosition = parentForm.Location.Y.ToString();
                _configData.userData.elementOne.leftPosition = parentForm.Location.X.ToString();
                _configData.SaveConfigFile(this.ToString());
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Control cc in ((this.Controls[0] as TableLayoutPanel).Controls))
                {
                    cc.Dispose();
                }
            }
            if (components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.bindingSource = new BindingSource(this.components);
            this.toolTip = new ToolTip(this.components);
            this.helpProvider = new HelpProvider();
            this.errorProvider = new ErrorProvider(this.components);
            this.loadTimer = new Timer(this.components);
            ((ISupportInitialize)(this.bindingSource)).BeginInit();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            //
            // tableLayoutPanel
            //
            this.tableLayoutPanel.AllowDrop = true;
            this.tableLayoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.InsetDouble;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel.Size = new Size(477, 378);
            this.tableLayoutPanel.TabIndex = 2;
            //
            // bindingSource
            //
            this.bindingSource.DataSource = typeof (TourView);
            //
            // errorProvider
            //
            this.errorProvider.ContainerControl = this;
            //
            // loadTimer
            //
            this.loadTimer.Tick += this.loadTimer_Tick;
            //
            // VideoViewView
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "VideoViewView";
            this.Size = new Size(477, 378);
            ((ISupportInitialize)(this.bindingSource)).EndInit();
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
