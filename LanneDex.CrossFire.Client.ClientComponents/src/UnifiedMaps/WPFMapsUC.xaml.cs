/*
 * A WPF user control that hosts a ZoomMap inside the _dock panel and forwards zoom, selection,
 * tooltip, smart-icon and offset operations to it; each forwarding member does nothing, or returns
 * a default, while no map is loaded. A map arrives either through LoadMap with caller-supplied
 * bytes or through Load_Click, which asks for a file and checks its size. Unload_Click detaches,
 * removes and shuts down the map, then forces garbage collection. A one-second timer, created once
 * the control is loaded and toggled by Cycle_Click, alternates loading and unloading. Print_Map
 * scales the control to the printable area, prints the map's zoom-and-pan control and restores the
 * layout.
 */
using LanneDex.CrossFire.Common.Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Threading;
using System.Collections;
using System.Windows.Input.StylusPlugIns;
using Point = System.Windows.Point;
using System.Printing;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    [CLSCompliant(false)]
    public partial class WPFMapsUC : UserControl
    {
        private const string VECTOR_EXTENSIONS = "*.dxf;*.dwg";
        private const string RASTER_EXTENSIONS = "*.jpg;*.png;";
        private const string RASTER_LAYER_NAME = "0";
        private const double ZOOM_SCALE_INCREMENT = .25;
        private const double ZOOM_TRANSLATE_INCREMENT = 25;
        private const double DEFAULT_CAMERA_DISTANCE = 0;
        private const uint PRINT_CANCEL_CODE = 0x800A0000;
        /// <summary>
        /// The hosted map; null whenever nothing is loaded, which is why every forwarding member
        /// tests it first.
        /// </summary>
        private ZoomMap _zoomMap;

        /// <summary>
        /// A public delegate field rather than an event, so outside code can replace it with = as
        /// well as add handlers with +=.
        /// </summary>
        public EventHandler OnMapObjectSelectedEvent;

        private DispatcherTimer timerOriginalMapPlacement;
        /// <summary>
        /// Flips between 0 and 1 on each timer tick to choose between loading and unloading.
        /// </summary>
        private int loaded;

        private const string COLOR_CATEGORY = "MapsCustomColors";
        private const int NUMBER_OF_COLORS = 16;

        public WPFMapsUC()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(MainWindow_Loaded);
        }
        void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Removing a delegate built from the same target and method detaches the handler, so
            // the timer is created only on the first Loaded even if the control re-enters the
            // visual tree.
            this.Loaded -= new RoutedEventHandler(MainWindow_Loaded);

            timerOriginalMapPlacement = new DispatcherTimer();
            // 1000 ms interval; the timer is only created here, and Cycle_Click is what starts it.
            timerOriginalMapPlacement.Interval = new TimeSpan(0, 0, 0, 0, 1000);
            timerOriginalMapPlacement.Tick += new EventHandler(timerOriginalMapPlacement_Tick);
            loaded = 0;
        }
        public ZoomMap ZoomMapObject
        {
            get { return _zoomMap; }
        }

        private void Load_Click(object sender, RoutedEventArgs e)
        {
            // Empty when the dialog was cancelled or WarnAboutFileSize rejected the file.
            string mapName = OnLoad_Click();
            if (mapName.Length == 0) return;
            // Builds the map with no image bytes and a fresh display state; unlike LoadMap, no
            // OnMapObjectSelected handler is attached here.
            _zoomMap = new ZoomMap(mapName, null, new MapDisplayState(null), ObjectState.Unchanged);

            if (_zoomMap != null)
            {
                // A map already in _dock stays there; Unload_Click later acts on Children[0], the
                // earliest child added.
                _dock.Children.Add(_zoomMap);
            }
        }

        public void OnMapObjectSelected(object sender, EventArgs args)
        {
            // The field stays null until a caller assigns a handler, so the check keeps the call
            // from throwing.
            if (OnMapObjectSelectedEvent != null)
            {
                OnMapObjectSelectedEvent(sender, args);
            }
        }

        /// <summary>
        /// The scale argument serves as both coordinates of the zoom centre, e.g. 2.0 zooms in
        /// about point (2, 2); any exception is caught and ignored, so the call never throws.
        /// </summary>
        public void zoomingIn(double scale)
        {
            try
            {
                if (_zoomMap != null)
                {
                    Point zoomCenter = new Point(scale, scale);
                    _zoomMap.ZoomIn(zoomCenter);
                }
            }
            catch { };
        }

        public void zoomingOut(double scale)
        {
            try
            {
                if (_zoomMap != null)
                {
                    Point zoomCenter = new Point(scale, scale);
                    _zoomMap.ZoomOut(zoomCenter);
                }
            }
            catch { };
        }

        /// <summary>
        /// The same value is both the zoom level and both centre coordinates: 1.5 becomes
        /// ZoomAboutPoint(1.5, (1.5, 1.5)).
        /// </summary>
        public void zoomingAbout(double scale)
        {
            try
            {
                if (_zoomMap != null)
                {
                    Point zoomCenter = new Point(scale, scale);
                    _zoomMap.zoomAndPanControl.ZoomAboutPoint(scale, zoomCenter);
                }
            }
            catch { };
        }

        /// <summary>
        /// Returns the chosen path, or an empty string when the user cancels or the size check
        /// refuses the file; the filter offers vector, raster and all-files entries labelled from
        /// resources.
        /// </summary>
        private string OnLoad_Click()
        {
            string fileName = string.Empty;
            var dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.Filter = Properties.Resources.MapsVectorFiles + " (*.dxf;*.dwg)|*.dxf;*.dwg|" + Properties.Resources.MapsRasterFiles + " (*.jpg;*.png;)|*.jpg;*.png;|" + Properties.Resources.MapsAllFiles + " (*.*)|*.*";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                fileName = dlg.FileName;

                if (fileName.Length > 0)
                {
                    if (!WarnAboutFileSize(fileName)) return string.Empty;
                    return fileName;
                }
            }
            return fileName;
        }

        /// <summary>
        /// Returns false to block the load. Over 10,000,000 bytes is refused with an OK-only box;
        /// over 2,000,000 asks Yes/No, showing whole megabytes by integer division, so 5,600,000
        /// bytes reads as 5.
        /// </summary>
        bool WarnAboutFileSize(string fileName)
        {
            try
            {
                FileInfo info = new FileInfo(fileName);

                // The larger limit is checked first; reversed, a file over 10 MB would only get
                // the Yes/No prompt.
                if (info.Length > 10000000)
                {
                    string msg = string.Format(Properties.Resources.MapFileTooLarge, fileName);
                    MessageBoxResult res = MessageBox.Show(msg, Properties.Resources.MapsMessageCaption, MessageBoxButton.OK);
                    return false;
                }

                if (info.Length > 2000000)
                {
                    string msg = string.Format(Properties.Resources.MapsLargeFile, (info.Length / 1000000).ToString());
                    MessageBoxResult res = MessageBox.Show(msg, Properties.Resources.MapsMessageCaption, MessageBoxButton.YesNo);
                    if (res == MessageBoxResult.No) return false;
                }

                return true;
            }
            catch
            {
                // Any failure to read the file's size lets the load proceed rather than blocking
                // it.
                return true;
            }
        }

        private void Unload_Click(object sender, RoutedEventArgs e)
        {
            if (_dock.Children.Count > 0)
            {
                // Only the first child is considered, and only if it is a ZoomMap; otherwise
                // nothing happens.
                _zoomMap = _dock.Children[0] as ZoomMap;

                if (_zoomMap != null)
                {
                    timerOriginalMapPlacement.Tick -= new EventHandler(timerOriginalMapPlacement_Tick);
                    _zoomMap.OnMapObjectSelected -= new EventHandler(OnMapObjectSelected);
                    _dock.Children.Remove(_zoomMap);
                    // The map is taken out of the visual tree before Shutdown is called.
                    _zoomMap.Shutdown();
                    _zoomMap = null;
                    // A forced full collection, a wait for finalizers, then a second collection,
                    // so objects released by those finalizers are reclaimed as well.
                    GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
                    GC.WaitForPendingFinalizers();
                    GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
                }
            }
        }

        /// <summary>
        /// Toggles the load-unload cycle: starts the timer if stopped, stops it if running.
        /// </summary>
        private void Cycle_Click(object sender, RoutedEventArgs e)
        {
            if (timerOriginalMapPlacement.IsEnabled)
            {
                timerOriginalMapPlacement.Stop();
            }
            else
            {
                timerOriginalMapPlacement.Start();
            }
        }

        private void timerOriginalMapPlacement_Tick(object sender, EventArgs e)
        {
            // Starting from 0, the first tick sets 1 and loads, the second sets 0 and unloads, and
            // so on.
            loaded = 1 - loaded;
            if (loaded == 1)
            {
                Load_Click(this, null);
            }
            else
            {
                Unload_Click(this, null);
            }


        }

        /// <summary>
        /// Replaces the _zoomMap reference with a new map built from the supplied bytes and states,
        /// and adds it to _dock.
        /// </summary>
        public void LoadMap(string mapname, byte[] imageBytes, MapDisplayState displayState, ObjectState objectState)
        {
            _zoomMap = new ZoomMap(mapname, imageBytes, displayState, objectState);

            if (_zoomMap != null)
            {
                _dock.Children.Add(_zoomMap);
                // Removing a handler that is not attached is a no-op, so the remove-then-add pair
                // leaves exactly one subscription on this map.
                _zoomMap.OnMapObjectSelected -= new EventHandler(OnMapObjectSelected);
                _zoomMap.OnMapObjectSelected += new EventHandler(OnMapObjectSelected);
            }
        }

        public void SetBackGroundColor(System.Windows.Media.Color color)
        {
            if (_zoomMap != null)
            {
                _zoomMap.SetBackgroundColor(color);
            }
        }

        public void ClearMap()
        {
            // Unload_Click shuts down the first ZoomMap; Clear then drops every remaining child of
            // _dock, including any other maps.
            Unload_Click(this, null);
            _dock.Children.Clear();
        }


        public void RemoveSmartIcon(SmartObject smartObject)
        {
            if (_zoomMap != null)
            {
                // Passes the object's DisplayObject, so a null smartObject throws only when a map
                // is loaded.
                _zoomMap.RemoverSmartObjectWPF(smartObject.DisplayObject);
            }
        }

        public void RemoveSmartIcons()
        {
            if (_zoomMap != null)
            {
                _zoomMap.RemoveSmartIcons();
            }
        }

        public void ResetMapScale()
        {
            if (_zoomMap != null)
            {
                // Calls the map's Fill_Click handler directly, with null event args.
                _zoomMap.Fill_Click(this, null);
            }
        }

        public void AddSmartWPFObject(FrameworkElement img, SmartObject smartObject)
        {
            if (_zoomMap != null)
            {
                _zoomMap.AddSmartWPFObject(img, smartObject);
            }
        }

        public void UpdateSmartWPFObject(object img)
        {
            if (_zoomMap != null)
            {
                _zoomMap.UpdateSmartWPFObject(img);
            }
        }

        /// <summary>
        /// With no map the getter returns false and the setter discards the value; nothing is
        /// remembered, so setting this before LoadMap does not affect the map loaded later.
        /// </summary>
        public bool AllowEdit
        {
            get { return _zoomMap != null ? _zoomMap.IsEditable : false; }
            set { if (_zoomMap != null) _zoomMap.IsEditable = value; }
        }

        public bool AllowSelection
        {
            get { return _zoomMap != null ? _zoomMap.IsSelectable : false; }
            set { if (_zoomMap != null) _zoomMap.IsSelectable = value; }
        }

        public IList<ObjectKey> SelectedMapObjects
        {
            get
            {
                // Null, not an empty list, when no map is loaded.
                if (_zoomMap != null)
                    return _zoomMap.SelectedMapObjects;
                return null;
            }
        }

        public bool IsSelectedMapObjects
        {
            get
            {
                return _zoomMap == null ? false : _zoomMap.IsSelectedMapObjects;
            }
        }


        public bool IsToolTipVisible
        {
            get { return _zoomMap != null ? _zoomMap.IsToolTipVisible : false; }
            set { if (_zoomMap != null) _zoomMap.IsToolTipVisible = value; }
        }

        public double ContentOffsetX
        {
            get { return _zoomMap != null ? _zoomMap.zoomAndPanControl.ContentOffsetX : 0.0; }
            set { if (_zoomMap != null) _zoomMap.zoomAndPanControl.ContentOffsetX = value; }
        }

        public double ContentOffsetY
        {
            get { return _zoomMap != null ? _zoomMap.zoomAndPanControl.ContentOffsetY : 0.0; }
            set { if (_zoomMap != null) _zoomMap.zoomAndPanControl.ContentOffsetY = value; }
        }

        public double ContentScale
        {
            // With no map the defaults are 1.0 for scale and 0.0 for the offsets, meaning unscaled
            // and unshifted.
            get { return _zoomMap != null ? _zoomMap.zoomAndPanControl.ContentScale : 1.0; }
            set { if (_zoomMap != null) _zoomMap.zoomAndPanControl.ContentScale = value; }
        }
        public void Print_Map()
        {
            PrintDialog dialog = new PrintDialog();

            if (dialog.ShowDialog() == true)
            {
                // calculate how much we have to scale the visual
                // to fill a page
                PrintCapabilities capabilities = dialog.PrintQueue.GetPrintCapabilities(dialog.PrintTicket);
                // The smaller ratio keeps the whole control on the page: an 816 x 1056 imageable
                // area and a 1632 x 1056 control give min(0.5, 1.0) = 0.5.
                double scale = Math.Min(capabilities.PageImageableArea.ExtentWidth / this.ActualWidth, capabilities.PageImageableArea.ExtentHeight / this.ActualHeight);

                // apply the scaling.
                Transform originalTransform = this.LayoutTransform;
                this.LayoutTransform = new ScaleTransform(scale, scale);

                // measure the content using the resolution of the printer
                Size sz = new Size(capabilities.PageImageableArea.ExtentWidth, capabilities.PageImageableArea.ExtentHeight);
                this.Measure(sz);
                // Arranging at the imageable origin with the page size makes the new scale take
                // effect in layout before the visual is printed.
                this.Arrange(new Rect(new Point(capabilities.PageImageableArea.OriginWidth, capabilities.PageImageableArea.OriginHeight), sz));
                if (_zoomMap != null)
                {
                    // Only the zoom-and-pan control is sent to the printer, with its Name as the
                    // print job description.
                    dialog.PrintVisual(_zoomMap.zoomAndPanControl, _zoomMap.zoomAndPanControl.Name);
                }
                // Putting back the saved transform and forcing a re-measure returns the control to
                // its on-screen size.
                this.LayoutTransform = originalTransform;
                this.InvalidateMeasure();
                this.UpdateLayout();
            }

        }
    }
}
