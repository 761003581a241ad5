/*
 * Hosts a WPF map view in an ElementHost below a strip that holds the name and description (bound
 * through the BindingSource) and the image and background buttons. Setting DataObject calls
 * ShowMap, which removes the current smart objects and loads the unified map's image, display
 * state and background. It then builds one smart object, with grab handles, for each icon on each
 * layer. Every smart object reports its menu choice to SmartObject_Complete, which adds records to
 * or removes them from the layer containers. Drops create new icons on ActiveLayer at the drop
 * point. Saving and Canceled only end or cancel the binding edit.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    /// <summary>
    /// Edits a map: its name and description (a legacy map has only these), and for a unified map its image
    /// (a raster file loaded into the map), its background colour and its objects. Every object on the map has
    /// grab handles: it is moved into place and saved, cancelled, edited or deleted from their menu. An object
    /// dragged onto the map (from the hardware tree or a view) becomes a new icon on the map's first layer.
    /// The map and its layers' objects are saved with the form.
    /// </summary>
    [CLSCompliant(false)]
    public class MapsEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// The name given to the layer that ActiveLayer creates for a map without layers.
        /// </summary>
        private const string RASTER_LAYER_NAME = "0";

        private readonly ElementHost _elementHost;
        private readonly WPFMapsUC _wpfMaps;
        private readonly TextBox _name = new TextBox { Width = 200 };
        private readonly TextBox _description = new TextBox { Width = 300 };
        private readonly Button _loadMap = new Button { Text = "Load Map...", AutoSize = true };
        private readonly Button _background = new Button { Text = "Background...", AutoSize = true };
        private readonly ErrorProvider _errorProvider = new ErrorProvider();
        private readonly HelpProvider _helpProvider = new HelpProvider();
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly BindingSource _bindingSource = new BindingSource();
        /// <summary>
        /// Every smart object now on the map. ShowMap and Dispose remove each one from the map
        /// before clearing this list.
        /// </summary>
        private readonly List<SmartObject> _smartObjects = new List<SmartObject>();
        /// <summary>
        /// One id per editor instance, given to every SmartIconWPF it creates.
        /// </summary>
        private readonly string _mapInstanceId = Guid.NewGuid().ToString();
        /// <summary>
        /// Created when the first unified map is shown, and hands out a fresh tag for each smart
        /// object. Drops are ignored while it is still null.
        /// </summary>
        private MapsCommon _mapsCommon;
        private IDataServiceObject _dataObject;

        public MapsEditControl()
        {
            // AllowDrop lets the WPF view receive the Drop event.
            _wpfMaps = new WPFMapsUC { AllowDrop = true };
            _wpfMaps.Drop += WpfMaps_Drop;
            _elementHost = new ElementHost { Dock = DockStyle.Fill, Child = _wpfMaps };

            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = true };
            top.Controls.Add(new Label { Text = "Name:", AutoSize = true, Anchor = AnchorStyles.Left });
            top.Controls.Add(_name);
            top.Controls.Add(new Label { Text = "Description:", AutoSize = true, Anchor = AnchorStyles.Left });
            top.Controls.Add(_description);
            top.Controls.Add(_loadMap);
            top.Controls.Add(_background);
            // OnPropertyChanged writes every keystroke to the bound object, and true turns on
            // formatting of the bound value.
            _name.DataBindings.Add("Text", _bindingSource, "Name", true, DataSourceUpdateMode.OnPropertyChanged);
            _description.DataBindings.Add("Text", _bindingSource, "Description", true, DataSourceUpdateMode.OnPropertyChanged);
            _loadMap.Click += LoadMap_Click;
            _background.Click += Background_Click;

            // The map is added before the strip. Docking runs from the last-added control, so the
            // strip takes the top band and the map fills the space below it.
            Controls.Add(_elementHost);
            Controls.Add(top);
        }

        public string HelpNameSpace
        {
            get { return Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
        }

        public string HelpKeyWord
        {
            get { return "DataViews.chm::/UnifiedMaps.htm"; }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get { return _errorProvider; }
        }

        public HelpProvider ComponentHelpProvider
        {
            get { return _helpProvider; }
        }

        public ToolTip ComponentToolTip
        {
            get { return _toolTip; }
        }

        public BindingSource ComponentBindingSource
        {
            get { return _bindingSource; }
        }

        public ClientComponentFormBehavior Behavior
        {
            get
            {
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.Sizable = true;
                return behavior;
            }
        }

        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            set
            {
                _dataObject = value;
                _bindingSource.DataSource = value;
                UnifiedMap map = value as UnifiedMap;
                // Only a unified map has an image and a background, so a legacy map leaves both
                // buttons disabled, and ShowMap(null) just clears the view.
                _loadMap.Enabled = _background.Enabled = map != null;
                ShowMap(map);
            }
        }

        private UnifiedMap Map
        {
            get { return _dataObject as UnifiedMap; }
        }

        private void ShowMap(UnifiedMap map)
        {
            // Removes every old object from the view before the list and the map are cleared.
            foreach (SmartObject smartObject in _smartObjects)
            {
                smartObject.RemoveThisObject();
            }
            _smartObjects.Clear();
            _wpfMaps.ClearMap();
            if (map == null)
            {
                return;
            }
            if (_mapsCommon == null)
            {
                _mapsCommon = new MapsCommon(this);
            }
            _wpfMaps.LoadMap(map.FileName, map.RasterImage, new MapDisplayState(map.DisplayState), map.State);
            System.Drawing.Color background = System.Drawing.Color.FromArgb(map.BackgroundColor);
            // BackgroundColor is stored as an ARGB int. A colour with alpha 0, such as a stored 0,
            // is not applied, so the map keeps its default background. For example, an opaque
            // white has A 255 and is applied.
            if (background.A != 0)
            {
                // Converts the System.Drawing colour to a WPF colour one channel at a time.
                _wpfMaps.SetBackGroundColor(System.Windows.Media.Color.FromArgb(background.A, background.R, background.G, background.B));
            }
            _wpfMaps.AllowEdit = true;
            foreach (UnifiedMapLayer layer in map.Container)
            {
                if (layer == null)
                {
                    continue;
                }
                foreach (UnifiedMapsIcons icon in layer.Container)
                {
                    if (icon == null)
                    {
                        continue;
                    }
                    try
                    {
                        // Each object gets a fresh tag from the shared counter.
                        int tag = _mapsCommon.SmartObjectUserTagIncrement();
                        // An icon without a widget class becomes a plain icon; any other icon
                        // becomes a widget.
                        SmartObject smartObject = string.IsNullOrEmpty(icon.WidgetClassType)
                            ? new SmartIconWPF(_mapInstanceId, tag, SmartIconType.Selected, icon, _wpfMaps, _elementHost)
                            : new SmartWidgetWPF(tag, SmartIconType.Selected, icon, _wpfMaps, _elementHost);
                        // Lets SmartObject_Complete find the object's layer again by GUID.
                        smartObject.LayerGuid = layer.GUID;
                        smartObject.DisableRegistration = true;
                        AddSmartObject(smartObject);
                    }
                    catch (Exception ex)
                    {
                        // A failing icon is traced and skipped, so the rest of the map still
                        // loads.
                        Trace.WriteLine(ex.Message, "UnifiedMapsComponent");
                    }
                }
            }
        }

        private bool AddSmartObject(SmartObject smartObject)
        {
            // The editor shows every object, whatever its layer's display setting.
            smartObject.Visible = true;
            smartObject.CompleteSmartObject += SmartObject_Complete;
            // When generation fails, the handler is unhooked and the object is not tracked, so the
            // caller gets false and leaves it alone.
            if (!smartObject.GenerateSmartObject(this))
            {
                smartObject.CompleteSmartObject -= SmartObject_Complete;
                return false;
            }
            _smartObjects.Add(smartObject);
            return true;
        }

        /// <summary>
        /// A saved new object joins its layer; a deleted one leaves it; a cancelled new one leaves the map.
        /// </summary>
        private void SmartObject_Complete(object sender, SmartObjectWPFEventArgs e)
        {
            SmartObject smartObject = e.TheSmartObject;
            UnifiedMapsIcons record = smartObject.MapUnifiedObject;
            UnifiedMapLayer layer = FindLayer(smartObject.LayerGuid);
            // True for icons loaded from the map. A dropped icon is false until it is saved onto
            // its layer.
            bool onLayer = record != null && layer != null && layer.Container.Contains(record);
            switch (e.Result)
            {
                case GrabHandleResults.Save:
                    // A record already on its layer needs nothing added; only a new one joins it.
                    if (record != null && layer != null && !onLayer)
                    {
                        // Stamps the layer's GUID and name on the record before adding it, so the
                        // record and its container agree.
                        record.UnifiedMapLayerGUID = layer.GUID;
                        record.Layer = layer.Name;
                        layer.Container.Add(record);
                    }
                    break;
                // Delete takes the record off its layer, if it is there, and always takes the
                // object off the map. Edit and any other result change nothing here.
                case GrabHandleResults.Delete:
                    if (onLayer)
                    {
                        layer.Container.Remove(record);
                    }
                    smartObject.RemoveThisObject();
                    _smartObjects.Remove(smartObject);
                    break;
                case GrabHandleResults.Cancel:
                    // Cancelling a new object removes it from the map, while cancelling a loaded
                    // object leaves it shown.
                    if (!onLayer)
                    {
                        smartObject.RemoveThisObject();
                        _smartObjects.Remove(smartObject);
                    }
                    break;
            }
        }

        /// <summary>
        /// Linear search over the map's layers. Returns null without a unified map or without a
        /// matching GUID.
        /// </summary>
        private UnifiedMapLayer FindLayer(Guid layerGuid)
        {
            UnifiedMap map = Map;
            if (map == null)
            {
                return null;
            }
            foreach (UnifiedMapLayer layer in map.Container)
            {
                if (layer != null && layer.GUID == layerGuid)
                {
                    return layer;
                }
            }
            return null;
        }

        /// <summary>The map's first layer; a map without layers gets its raster layer.</summary>
        private UnifiedMapLayer ActiveLayer()
        {
            UnifiedMap map = Map;
            // Null entries are skipped, so the first non-null layer wins.
            foreach (UnifiedMapLayer layer in map.Container)
            {
                if (layer != null)
                {
                    return layer;
                }
            }
            // A map with no usable layer gets a new displayed layer, linked to the map and added
            // to it, so later drops reuse it.
            UnifiedMapLayer raster = new UnifiedMapLayer();
            raster.GUID = Guid.NewGuid();
            raster.Name = RASTER_LAYER_NAME;
            raster.Displayed = true;
            raster.UnifiedMapGUID = map.GUID;
            map.Container.Add(raster);
            return raster;
        }

        private void WpfMaps_Drop(object sender, System.Windows.DragEventArgs e)
        {
            UnifiedMap map = Map;
            // Drops are ignored without a unified map, before any map has been shown, or while the
            // view has no zoom object.
            if (map == null || _mapsCommon == null || _wpfMaps.ZoomMapObject == null)
            {
                return;
            }
            List<ObjectKey> keys = new List<ObjectKey>();
            // Takes a single key or an array of keys. Any other data adds nothing, and the loop
            // below then does nothing.
            if (e.Data.GetDataPresent(typeof(ObjectKey)))
            {
                keys.Add((ObjectKey)e.Data.GetData(typeof(ObjectKey)));
            }
            else if (e.Data.GetDataPresent(typeof(ObjectKey[])))
            {
                keys.AddRange((ObjectKey[])e.Data.GetData(typeof(ObjectKey[])));
            }
            System.Windows.Point at = e.GetPosition(_wpfMaps.ZoomMapObject.zoomAndPanControl);
            // Converts the drop point from screen space on the zoom control to map content
            // coordinates. For example, offset 100, scale 2 and a point at 50 give 125. All
            // dropped keys share this one point.
            double x = _wpfMaps.ContentOffsetX + at.X / _wpfMaps.ContentScale;
            double y = _wpfMaps.ContentOffsetY + at.Y / _wpfMaps.ContentScale;
            // May add a new layer to the map when it has none.
            UnifiedMapLayer layer = ActiveLayer();
            foreach (ObjectKey key in keys)
            {
                SmartIconWPF icon = new SmartIconWPF(_mapInstanceId, _mapsCommon.SmartObjectUserTagIncrement(), SmartIconType.New, key, _wpfMaps, _elementHost, layer);
                icon.DisableRegistration = true;
                // The position is set only on an icon that was generated and has a record, and the
                // view is then redrawn for it.
                if (AddSmartObject(icon) && icon.MapUnifiedObject != null)
                {
                    icon.MapUnifiedObject.X = x;
                    icon.MapUnifiedObject.Y = y;
                    _wpfMaps.UpdateSmartWPFObject(icon.DisplayObject);
                }
            }
        }

        /// <summary>Loads a raster image file as the map's image.</summary>
        private void LoadMap_Click(object sender, EventArgs e)
        {
            UnifiedMap map = Map;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // The filter offers JPEG and PNG images, or all files.
                dialog.Filter = Properties.Resources.MapsRasterFiles + " (*.jpg;*.png;)|*.jpg;*.png;|" + Properties.Resources.MapsAllFiles + " (*.*)|*.*";
                // With no unified map the dialog is never shown, since the null test comes first.
                if (map == null || dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The file is read once: the bytes give the picture's size and are also stored as
                // the map's image.
                byte[] image = File.ReadAllBytes(dialog.FileName);
                using (MemoryStream stream = new MemoryStream(image))
                using (System.Drawing.Image picture = System.Drawing.Image.FromStream(stream))
                {
                    // The map records the image's size in pixels, for example 1024 by 768 for an
                    // image of that size.
                    map.ConvertedWidth = picture.Width;
                    map.ConvertedHeight = picture.Height;
                }
                // Only the file name is kept; the folder is dropped.
                map.FileName = Path.GetFileName(dialog.FileName);
                map.RasterImage = image;
                // Reloads the whole view, objects included, so the new image is shown.
                ShowMap(map);
            }
        }

        private void Background_Click(object sender, EventArgs e)
        {
            UnifiedMap map = Map;
            using (ColorDialog dialog = new ColorDialog())
            {
                // The dialog opens at the map's current colour. The button that calls this is
                // enabled only for a unified map.
                dialog.Color = System.Drawing.Color.FromArgb(map.BackgroundColor);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Stored in the same ARGB form that ShowMap reads.
                    map.BackgroundColor = dialog.Color.ToArgb();
                    System.Drawing.Color c = dialog.Color;
                    _wpfMaps.SetBackGroundColor(System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B));
                }
            }
        }

        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // Commits pending name and description edits to the object before it is saved.
            _bindingSource.EndEdit();
        }

        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        public void Canceled(object sender, EventArgs args)
        {
            // Discards any uncommitted edit of the bound fields.
            _bindingSource.CancelEdit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removes every smart object from the view before the map is cleared and the owned
                // components are disposed.
                foreach (SmartObject smartObject in _smartObjects)
                {
                    smartObject.RemoveThisObject();
                }
                _smartObjects.Clear();
                _wpfMaps.ClearMap();
                _errorProvider.Dispose();
                _toolTip.Dispose();
                _bindingSource.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
