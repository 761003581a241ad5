using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    /// <summary>
    /// The base of the objects placed on a unified map (state icons and widgets): the map object record
    /// (UnifiedMapsIcons) and the object it refers to, the layer it stands on, the element that shows it on the
    /// map, and, while it is placed or edited, the grab handles that move it and end the edit with save, cancel,
    /// edit or delete. The derived classes build the element and follow their object's changes.
    /// </summary>
    [CLSCompliant(false)]
    public abstract class SmartObject : INotifyPropertyChanged
    {
        protected static TraceSwitch _traceSwitch = new TraceSwitch("UnifiedMapsComponent", "Unified Maps Trace Switch");

        protected WPFMapsUC _zoomAndPan;
        protected ElementHost _elementHost;
        protected System.Windows.Forms.UserControl _mapsControl;
        protected Mutex _mutexChangedEventReceived;
        protected Mutex _mutexActivityReceived;
        protected Mutex _mutexObjectDeleting;
        protected Mutex _mutexObjectChanging;

        /// <summary>The grab handles of an object being placed or edited; null otherwise.</summary>
        protected GrabHandleBox _ghBox;

        /// <summary>The notice shown while a new object is placed (see ShowFaderForm).</summary>
        protected System.Windows.Forms.Form _ghPbox;

        /// <summary>How many times the properties form was opened during the current edit.</summary>
        protected int _editFormUseCount;

        private FrameworkElement _displayObject;
        private bool _visible;
        private double[] _savedPlacement;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Raised when an edit of the object ends (saved, cancelled or deleted from its grab handles).</summary>
        public event EventHandler<SmartObjectWPFEventArgs> CompleteSmartObject;

        public int SmartObjectUserTag { get; set; }
        public string Layername { get; set; }
        public Guid LayerGuid { get; set; }
        public SmartIconType SmarticonType { get; set; }

        /// <summary>When set, a placed object does not follow its object's changes from the server.</summary>
        public bool DisableRegistration { get; set; }

        /// <summary>When set, a left click on the object runs nothing.</summary>
        public bool DisableLeftClick { get; set; }

        public virtual ObjectKey MapReferenceKey { get; set; }
        public virtual UnifiedMapsIcons MapUnifiedObject { get; protected set; }
        public virtual IDataServiceObject DataServiceObject { get; set; }

        public virtual SmartIconBlinkState BlinkState
        {
            get { return SmartIconBlinkState.Undefine; }
            set { }
        }

        public virtual bool IconHiddenState
        {
            get { return false; }
        }

        public virtual bool IsLayerDisplayed { get; set; } = true;

        public virtual string Tooltip
        {
            get { return MapUnifiedObject != null ? MapUnifiedObject.ToolTip : null; }
        }

        protected virtual int DefaultIconHeight
        {
            get { return 64; }
        }

        protected virtual int DefaultIconWidth
        {
            get { return 64; }
        }

        /// <summary>
        /// The element that shows the object on the map, set by the map when the object is added to it. While
        /// grab handles are open they take hold of the element.
        /// </summary>
        public FrameworkElement DisplayObject
        {
            get { return _displayObject; }
            set
            {
                if (_ghBox != null)
                {
                    _ghBox.Detach();
                }
                _displayObject = value;
                if (_displayObject != null)
                {
                    _displayObject.Visibility = _visible ? Visibility.Visible : Visibility.Hidden;
                    if (_ghBox != null)
                    {
                        _ghBox.Attach(_displayObject);
                    }
                }
                OnPropertyChanged("DisplayObject");
            }
        }

        /// <summary>Whether the object is shown on the map.</summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                FrameworkElement element = _displayObject;
                if (element != null)
                {
                    element.Dispatcher.BeginInvoke(new Action(() => element.Visibility = value ? Visibility.Visible : Visibility.Hidden));
                }
                OnPropertyChanged("Visible");
            }
        }

        /// <summary>Shows the object on the map (the map's view or editor control).</summary>
        public abstract bool GenerateSmartObject(System.Windows.Forms.UserControl mapsControl);

        /// <summary>Shows the object on the given map, hosted in the given element host.</summary>
        public abstract bool GenerateSmartObject(System.Windows.Forms.UserControl mapsControl, UserControl zoomAndPan, ElementHost elementHost);

        /// <summary>Asks the operator for the object's settings; false when cancelled.</summary>
        protected abstract bool GetObjectUserProperties();

        /// <summary>Runs a click on the object; returns a menu to show, or null.</summary>
        public virtual System.Windows.Forms.ContextMenuStrip MouseClick(short buttonclicked, double dxloc, double dyloc)
        {
            return null;
        }

        public virtual bool IsObjectAppearanceHide()
        {
            return false;
        }

        /// <summary>Takes the object off the map and closes its grab handles.</summary>
        public virtual void RemoveThisObject()
        {
            CloseHandleBox();
            if (_zoomAndPan != null && _displayObject != null)
            {
                _zoomAndPan.RemoveSmartIcon(this);
            }
            DisplayObject = null;
            Visible = false;
        }

        protected virtual void OnCompleteSmartObject(object obj, SmartObjectWPFEventArgs e)
        {
            if (CompleteSmartObject != null)
            {
                CompleteSmartObject(obj, e);
            }
        }

        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// A new map object record for the referred object on the object's layer, made by the current operator,
        /// of the default size.
        /// </summary>
        protected void CreateMapsUnifiedObject()
        {
            UnifiedMapsIcons mapObject = new UnifiedMapsIcons();
            mapObject.GUID = Guid.NewGuid();
            mapObject.Layer = Layername;
            mapObject.UnifiedMapLayerGUID = LayerGuid;
            mapObject.Width = DefaultIconWidth;
            mapObject.Height = DefaultIconHeight;
            if (ClientComponentsManager.TheCurrentOperator != null && ClientComponentsManager.TheCurrentOperator.DataServiceObject != null)
            {
                mapObject.LastModifiedByID = ClientComponentsManager.TheCurrentOperator.DataServiceObject.ObjectID;
            }
            if (MapReferenceKey != null)
            {
                mapObject.TargetGUID = MapReferenceKey.Guid;
                mapObject.TargetType = MapReferenceKey.TypeFullName;
            }
            MapUnifiedObject = mapObject;
        }

        /// <summary>Keeps the object's placement, which a cancelled edit puts back.</summary>
        protected void SaveMapsObject()
        {
            UnifiedMapsIcons mapObject = MapUnifiedObject;
            _savedPlacement = mapObject == null ? null : new[] { mapObject.X, mapObject.Y, mapObject.Width, mapObject.Height };
        }

        /// <summary>Opens grab handles on the object (on its element once the map shows it); false without a map.</summary>
        protected bool SetHandleBox()
        {
            if (_zoomAndPan == null)
            {
                return false;
            }
            CloseHandleBox();
            _ghBox = new GrabHandleBox();
            if (_displayObject != null)
            {
                _ghBox.Attach(_displayObject);
            }
            return true;
        }

        /// <summary>
        /// Shows, over the map, a notice that fades away, telling the operator to place the new object and end with
        /// its grab handles' menu.
        /// </summary>
        protected void ShowFaderForm(System.Windows.Forms.UserControl mapsControl)
        {
            if (_ghPbox != null)
            {
                _ghPbox.Dispose();
            }
            System.Windows.Forms.Form notice = new System.Windows.Forms.Form
            {
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.None,
                ShowInTaskbar = false,
                StartPosition = System.Windows.Forms.FormStartPosition.Manual,
                Size = new System.Drawing.Size(320, 40),
                Opacity = 0.9
            };
            notice.Controls.Add(new System.Windows.Forms.Label
            {
                Dock = System.Windows.Forms.DockStyle.Fill,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                Text = "Move the object into place, then save it from its right-click menu."
            });
            if (mapsControl != null)
            {
                System.Drawing.Point corner = mapsControl.PointToScreen(System.Drawing.Point.Empty);
                notice.Location = new System.Drawing.Point(corner.X + Math.Max(0, (mapsControl.Width - notice.Width) / 2), corner.Y + 8);
            }
            System.Windows.Forms.Timer fade = new System.Windows.Forms.Timer { Interval = 100 };
            fade.Tick += (sender, e) =>
            {
                notice.Opacity -= 0.03;
                if (notice.Opacity <= 0.05)
                {
                    fade.Dispose();
                    notice.Close();
                }
            };
            notice.FormClosed += (sender, e) => fade.Dispose();
            _ghPbox = notice;
            notice.Show(mapsControl != null ? mapsControl.FindForm() : null);
            fade.Start();
        }

        /// <summary>
        /// Ends the edit as the grab handles' menu says: save takes the element's placement into the map object,
        /// cancel puts the kept placement back, edit opens the object's settings again and keeps the handles
        /// open; the others close the handles and tell the edit is complete.
        /// </summary>
        protected void ghBox_OnCompleteGrabHandleBox(object sender, GrabHandleBoxEventArgs e)
        {
            UnifiedMapsIcons mapObject = MapUnifiedObject;
            switch (e.ContextMenuSelection)
            {
                case GrabHandleResults.Edit:
                    _editFormUseCount++;
                    GetObjectUserProperties();
                    return;
                case GrabHandleResults.Save:
                    if (mapObject != null && _ghBox != null && _ghBox.HasPlacement)
                    {
                        mapObject.X = _ghBox.Left;
                        mapObject.Y = _ghBox.Top;
                        mapObject.Width = _ghBox.Width;
                        mapObject.Height = _ghBox.Height;
                    }
                    break;
                case GrabHandleResults.Cancel:
                    if (mapObject != null && _savedPlacement != null)
                    {
                        mapObject.X = _savedPlacement[0];
                        mapObject.Y = _savedPlacement[1];
                        mapObject.Width = _savedPlacement[2];
                        mapObject.Height = _savedPlacement[3];
                        if (_ghBox != null)
                        {
                            _ghBox.MoveTo(mapObject.X, mapObject.Y);
                        }
                    }
                    break;
            }
            CloseHandleBox();
            OnCompleteSmartObject(this, new SmartObjectWPFEventArgs(this, e.ContextMenuSelection));
        }

        /// <summary>
        /// Opens the referred object's menu (when the map object shows one) at the mouse, for that object.
        /// </summary>
        protected void RightMouseExecute(IClientComponent component, double dxloc, double dyloc)
        {
            if (component == null || MapReferenceKey == null || (MapUnifiedObject != null && !MapUnifiedObject.ShowContextMenu))
            {
                return;
            }
            component.DataObjectKeys.Clear();
            component.DataObjectKeys.Add(MapReferenceKey);
            System.Windows.Forms.ContextMenuStrip menu = component.ComponentMenu;
            System.Windows.Forms.Control host = (System.Windows.Forms.Control)_elementHost ?? _mapsControl;
            if (menu != null && host != null)
            {
                menu.Show(host, host.PointToClient(System.Windows.Forms.Cursor.Position));
            }
        }

        private void CloseHandleBox()
        {
            if (_ghBox != null)
            {
                _ghBox.Dispose();
                _ghBox = null;
            }
        }
    }
}
