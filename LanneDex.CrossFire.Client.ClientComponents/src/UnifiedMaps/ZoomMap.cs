/*
 * Builds one zoomable map view: a canvas holding the map image and the objects' elements, placed
 * inside a ZoomAndPanControl that is scaled to fit once, the first time the control gets a real
 * size. Each element on the canvas is tracked with its SmartObject, so that adding, updating and
 * removing an element keeps the mouse handlers, the canvas children and the selection in step.
 * Mouse clicks on an element either change the selection, when IsSelectable is set, or are passed
 * to the SmartObject. A right click shows the Windows Forms menu that the SmartObject returns.
 * Shutdown empties the canvas and the view.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    /// <summary>
    /// One loaded map in WPFMapsUC: the map's image on a canvas in a ZoomAndPanControl, and on that canvas the
    /// elements of the map's objects (icons and widgets) at their places in map pixels. A click on an object runs
    /// it (left) or opens its menu (right); while the map is selectable, a left click selects the object instead
    /// (Ctrl adds to the selection) and tells OnMapObjectSelected.
    /// </summary>
    [CLSCompliant(false)]
    public class ZoomMap : UserControl
    {
        /// <summary>
        /// Each ZoomIn multiplies the scale by this factor and each ZoomOut divides by it, so 1
        /// becomes 1.25 and then 1.5625, and one ZoomOut brings 1.25 back to 1.
        /// </summary>
        private const double ZOOM_FACTOR = 1.25;

        public ZoomAndPanControl zoomAndPanControl;

        private readonly Canvas _canvas;
        private readonly Image _mapImage;
        /// <summary>
        /// Each element maps to one SmartObject; clicks look the object up here, and
        /// IsToolTipVisible walks it to reapply tooltips.
        /// </summary>
        private readonly Dictionary<FrameworkElement, SmartObject> _smartObjects = new Dictionary<FrameworkElement, SmartObject>();
        /// <summary>
        /// Keys of the selected objects, in the order they were clicked; a key is added only if it
        /// is not already present, so there are no duplicates.
        /// </summary>
        private readonly List<ObjectKey> _selected = new List<ObjectKey>();
        private bool _isToolTipVisible = true;
        /// <summary>
        /// Set the first time the control has a non-zero size, so the map is fitted only once and
        /// later resizes keep the operator's zoom.
        /// </summary>
        private bool _filled;

        public event EventHandler OnMapObjectSelected;

        /// <summary>
        /// Shows the map image given as bytes or, without bytes, read from the file mapname names.
        /// </summary>
        public ZoomMap(string mapname, byte[] imageBytes, MapDisplayState displayState, ObjectState objectState)
        {
            _canvas = new Canvas { HorizontalAlignment = HorizontalAlignment.Left, VerticalAlignment = VerticalAlignment.Top };
            _mapImage = new Image { Stretch = Stretch.None };
            _canvas.Children.Add(_mapImage);

            BitmapSource source = LoadImage(mapname, imageBytes);
            if (source != null)
            {
                _mapImage.Source = source;
                // The canvas takes the image's pixel size so that Fill_Click fits exactly the map;
                // without an image the Width stays NaN and Fill_Click falls back to ActualWidth.
                _canvas.Width = source.PixelWidth;
                _canvas.Height = source.PixelHeight;
                _mapImage.Width = source.PixelWidth;
                _mapImage.Height = source.PixelHeight;
            }

            zoomAndPanControl = new ZoomAndPanControl { Name = "zoomAndPanControl", Content = _canvas, Background = Brushes.White };
            Content = zoomAndPanControl;
            // Fitting cannot happen in the constructor, because ScaleToFit does nothing while
            // ActualWidth or ActualHeight is still 0.
            SizeChanged += (sender, e) =>
            {
                if (!_filled && ActualWidth > 0 && ActualHeight > 0)
                {
                    _filled = true;
                    Fill_Click(this, null);
                }
            };
        }

        private static BitmapSource LoadImage(string mapname, byte[] imageBytes)
        {
            try
            {
                Stream stream;
                // Bytes win over the file, so a map given as bytes never touches the disk.
                if (imageBytes != null && imageBytes.Length > 0)
                {
                    stream = new MemoryStream(imageBytes);
                }
                else if (!string.IsNullOrEmpty(mapname) && File.Exists(mapname))
                {
                    stream = new MemoryStream(File.ReadAllBytes(mapname));
                }
                else
                {
                    return null;
                }
                using (stream)
                {
                    BitmapImage image = new BitmapImage();
                    image.BeginInit();
                    // OnLoad decodes the whole image during EndInit, so the stream can be disposed
                    // when the using block ends; Freeze makes the bitmap read-only.
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.StreamSource = stream;
                    image.EndInit();
                    image.Freeze();
                    return image;
                }
            }
            catch (Exception)
            {
                // Not an image WPF can read (a vector drawing, say): the map shows its objects on a blank canvas.
                return null;
            }
        }

        public bool IsEditable { get; set; }

        public bool IsSelectable { get; set; }

        public bool IsToolTipVisible
        {
            get { return _isToolTipVisible; }
            set
            {
                _isToolTipVisible = value;
                foreach (KeyValuePair<FrameworkElement, SmartObject> pair in _smartObjects)
                {
                    // False clears every element's tooltip and true restores each object's own
                    // Tooltip; elements added later follow the flag through Place.
                    pair.Key.ToolTip = value ? pair.Value.Tooltip : null;
                }
            }
        }

        public IList<ObjectKey> SelectedMapObjects
        {
            // Returns a copy, so a caller changing the list does not change the selection.
            get { return new List<ObjectKey>(_selected); }
        }

        public bool IsSelectedMapObjects
        {
            get { return _selected.Count > 0; }
        }

        public void ZoomIn(Point zoomCenter)
        {
            zoomAndPanControl.ZoomAboutPoint(zoomAndPanControl.ContentScale * ZOOM_FACTOR, zoomCenter);
        }

        public void ZoomOut(Point zoomCenter)
        {
            zoomAndPanControl.ZoomAboutPoint(zoomAndPanControl.ContentScale / ZOOM_FACTOR, zoomCenter);
        }

        /// <summary>Scales the whole map into the view.</summary>
        public void Fill_Click(object sender, RoutedEventArgs e)
        {
            // With no image the canvas Width is NaN and ActualWidth is used; if that is 0 too,
            // ScaleToFit leaves the view as it is.
            zoomAndPanControl.ScaleToFit(double.IsNaN(_canvas.Width) ? _canvas.ActualWidth : _canvas.Width, double.IsNaN(_canvas.Height) ? _canvas.ActualHeight : _canvas.Height);
        }

        public void SetBackgroundColor(Color color)
        {
            zoomAndPanControl.Background = new SolidColorBrush(color);
        }

        /// <summary>Places an object's element on the map at its map object's place and size.</summary>
        public void AddSmartWPFObject(FrameworkElement img, SmartObject smartObject)
        {
            if (img == null || smartObject == null)
            {
                return;
            }
            // Adding an element that is already here does not hook its handlers a second time; it
            // is only placed again.
            if (!_smartObjects.ContainsKey(img))
            {
                _smartObjects[img] = smartObject;
                img.MouseLeftButtonUp += SmartObject_MouseLeftButtonUp;
                img.MouseRightButtonUp += SmartObject_MouseRightButtonUp;
                _canvas.Children.Add(img);
            }
            Place(img, smartObject);
            // Lets the SmartObject reach its element, for example to hand it back to
            // RemoverSmartObjectWPF.
            smartObject.DisplayObject = img;
        }

        /// <summary>Puts an element already on the map back to its map object's place, size and tooltip.</summary>
        public void UpdateSmartWPFObject(object img)
        {
            FrameworkElement element = img as FrameworkElement;
            SmartObject smartObject;
            if (element != null && _smartObjects.TryGetValue(element, out smartObject))
            {
                Place(element, smartObject);
            }
        }

        public void RemoverSmartObjectWPF(FrameworkElement displayObject)
        {
            SmartObject smartObject;
            if (displayObject == null || !_smartObjects.TryGetValue(displayObject, out smartObject))
            {
                return;
            }
            _smartObjects.Remove(displayObject);
            displayObject.MouseLeftButtonUp -= SmartObject_MouseLeftButtonUp;
            displayObject.MouseRightButtonUp -= SmartObject_MouseRightButtonUp;
            _canvas.Children.Remove(displayObject);
            // The removed object's key also leaves the selection, so SelectedMapObjects never
            // names an object that is no longer on the map.
            if (smartObject.MapReferenceKey != null)
            {
                _selected.Remove(smartObject.MapReferenceKey);
            }
        }

        public void RemoveSmartIcons()
        {
            // Iterates over a copy of the keys, because RemoverSmartObjectWPF removes entries from
            // the dictionary during the loop.
            foreach (FrameworkElement element in new List<FrameworkElement>(_smartObjects.Keys))
            {
                RemoverSmartObjectWPF(element);
            }
            _selected.Clear();
        }

        /// <summary>Takes every object off the map and lets go of the map image.</summary>
        public void Shutdown()
        {
            RemoveSmartIcons();
            _mapImage.Source = null;
            // This also removes the map image element, which only the constructor adds to the
            // canvas.
            _canvas.Children.Clear();
            zoomAndPanControl.Content = null;
        }

        private void Place(FrameworkElement element, SmartObject smartObject)
        {
            SetPlacement(element, smartObject);
            element.ToolTip = _isToolTipVisible ? smartObject.Tooltip : null;
        }

        private static void SetPlacement(FrameworkElement element, SmartObject smartObject)
        {
            var mapObject = smartObject.MapUnifiedObject;
            if (mapObject == null)
            {
                return;
            }
            Canvas.SetLeft(element, mapObject.X);
            Canvas.SetTop(element, mapObject.Y);
            // A width or height of 0 or less keeps the element's own size. An opacity outside the
            // range from just above 0 to 1 leaves the element's current opacity unchanged.
            if (mapObject.Width > 0)
            {
                element.Width = mapObject.Width;
            }
            if (mapObject.Height > 0)
            {
                element.Height = mapObject.Height;
            }
            if (mapObject.Opacity > 0 && mapObject.Opacity <= 1)
            {
                element.Opacity = mapObject.Opacity;
            }
        }

        private void SmartObject_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            SmartObject smartObject;
            // Clicks already handled further down are ignored. The cast holds because handlers are
            // attached only in AddSmartWPFObject, to FrameworkElements.
            if (e.Handled || !_smartObjects.TryGetValue((FrameworkElement)sender, out smartObject))
            {
                return;
            }
            e.Handled = true;
            if (IsSelectable)
            {
                ObjectKey key = smartObject.MapReferenceKey;
                // Without Ctrl the click replaces the selection; with Ctrl it adds to it.
                // Ctrl-clicking an object that is already selected keeps it selected rather than
                // toggling it off. The event is raised even when the object has no key.
                if ((Keyboard.Modifiers & ModifierKeys.Control) == 0)
                {
                    _selected.Clear();
                }
                if (key != null && !_selected.Contains(key))
                {
                    _selected.Add(key);
                }
                if (OnMapObjectSelected != null)
                {
                    OnMapObjectSelected(smartObject, EventArgs.Empty);
                }
                return;
            }
            // Taken relative to the canvas, so the point is in map pixels whatever the current
            // zoom and pan.
            Point at = e.GetPosition(_canvas);
            smartObject.MouseClick((short)MapsMouseButtonType.Left, at.X, at.Y);
        }

        private void SmartObject_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            SmartObject smartObject;
            if (e.Handled || !_smartObjects.TryGetValue((FrameworkElement)sender, out smartObject))
            {
                return;
            }
            e.Handled = true;
            Point at = e.GetPosition(_canvas);
            // Right clicks go to the object even while the map is selectable. The returned Windows
            // Forms menu is shown at the screen cursor, not at the canvas point.
            System.Windows.Forms.ContextMenuStrip menu = smartObject.MouseClick((short)MapsMouseButtonType.Right, at.X, at.Y);
            if (menu != null)
            {
                menu.Show(System.Windows.Forms.Cursor.Position);
            }
        }
    }
}
