/*
 * Displays a map read-only inside a WinForms control, with each object on a displayed layer drawn
 * as a live icon or widget. Setting DataObject or calling EnableMapSwitching goes through ShowMap,
 * which discards the current objects and builds new ones, each with a fresh tag. Icons can
 * register their tag for blinking, and one timer flips a shared phase and applies it to every
 * registered icon. Disposal first asks the FormDisposingObservers, and if any of them answers
 * false, the control, its map and its objects stay alive.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    /// <summary>
    /// Shows a unified map (or the unified map a legacy map was converted into) with its objects live: the map
    /// in a WPFMapsUC hosted in an ElementHost, each displayed layer's objects as state icons or widgets that
    /// follow their objects, blinking icons blinking together. A map-link icon can switch the view to another
    /// map. When the hosting form is disposed, the observers may keep the view for reuse (a map view cache).
    /// </summary>
    [CLSCompliant(false)]
    public class MapsViewControl : UserControl, IClientComponentControlBuilder
    {
        /// <summary>
        /// Milliseconds per tick. Each tick flips the phase, so a full on-off cycle takes 1000 ms.
        /// </summary>
        private const int BLINK_INTERVAL = 500;

        /// <summary>Asked before the view is disposed; false keeps it alive.</summary>
        public delegate bool FormDisposingEvent(object sender, EventArgs e);

        /// <summary>
        /// Every observer is asked, and the answers are ANDed. One false answer keeps the view
        /// alive.
        /// </summary>
        public event FormDisposingEvent FormDisposingObservers;

        private readonly ElementHost _elementHost;
        private readonly WPFMapsUC _wpfMaps;
        /// <summary>
        /// The objects shown for the current map; ShowMap rebuilds this list and ClearSmartObjects
        /// empties it.
        /// </summary>
        private readonly List<SmartObject> _smartObjects = new List<SmartObject>();
        /// <summary>
        /// Tags of the icons that blink. The timer is enabled only while this set is non-empty.
        /// </summary>
        private readonly HashSet<int> _blinkingTags = new HashSet<int>();
        private readonly Timer _blinkTimer;
        /// <summary>
        /// One value per view, passed to each state icon it builds.
        /// </summary>
        private readonly string _mapInstanceId = Guid.NewGuid().ToString();
        private readonly ErrorProvider _errorProvider = new ErrorProvider();
        private readonly HelpProvider _helpProvider = new HelpProvider();
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly BindingSource _bindingSource = new BindingSource();
        private MapsCommon _mapsCommon;
        private IDataServiceObject _dataObject;
        /// <summary>
        /// Either 0 or 1, flipped on each tick.
        /// </summary>
        private int _blinkState;

        public MapsViewControl()
        {
            _wpfMaps = new WPFMapsUC();
            _elementHost = new ElementHost { Dock = DockStyle.Fill, Child = _wpfMaps };
            Controls.Add(_elementHost);
            // A WinForms timer, so ticks run on the UI thread that owns the hosted WPF map.
            _blinkTimer = new Timer { Interval = BLINK_INTERVAL };
            _blinkTimer.Tick += BlinkTimer_Tick;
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
                // A new behaviour object is built on each read.
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.ShowToolBar = false;
                behavior.ShowDefaultControls = false;
                behavior.Sizable = true;
                return behavior;
            }
        }

        /// <summary>
        /// The map viewed: a unified map, or a legacy map, which shows the unified map it was converted into.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            set
            {
                _dataObject = value;
                _bindingSource.DataSource = value;
                UnifiedMap map = value as UnifiedMap;
                // A legacy map with UnifiedMapID 0, or a value that is neither kind of map,
                // reaches ShowMap as null, which clears the view.
                global::LanneDex.CrossFire.Common.Objects.Maps legacy = value as global::LanneDex.CrossFire.Common.Objects.Maps;
                if (map == null && legacy != null && legacy.UnifiedMapID != 0)
                {
                    map = FindMap(legacy.UnifiedMapID);
                }
                ShowMap(map);
            }
        }

        /// <summary>Shows, in this view, the unified map with the given id (a map-link icon's target).</summary>
        public void EnableMapSwitching(int targetObjectID)
        {
            // An id that finds no map leaves the current map shown.
            UnifiedMap map = FindMap(targetObjectID);
            if (map != null)
            {
                ShowMap(map);
            }
        }

        /// <summary>The icon with this tag blinks with the others until removed.</summary>
        public void AddIconBlinkState(int smartObjectUserTag)
        {
            // The set ignores a duplicate tag, so a single RemoveIconBlinkState call undoes any
            // number of adds.
            _blinkingTags.Add(smartObjectUserTag);
            if (!_blinkTimer.Enabled)
            {
                _blinkTimer.Start();
            }
        }

        public void RemoveIconBlinkState(int smartObjectUserTag)
        {
            _blinkingTags.Remove(smartObjectUserTag);
            if (_blinkingTags.Count == 0)
            {
                _blinkTimer.Stop();
            }
        }

        private static UnifiedMap FindMap(int objectID)
        {
            return DataUtilities.Downcast<UnifiedMap>(ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(UnifiedMap), objectID), true));
        }

        private void ShowMap(UnifiedMap map)
        {
            // The old objects and the old map go first, even for a null map, so a null map leaves
            // an empty view.
            ClearSmartObjects();
            _wpfMaps.ClearMap();
            if (map == null)
            {
                return;
            }
            if (_mapsCommon == null)
            {
                // Created once and kept across map switches; it supplies the object tags.
                _mapsCommon = new MapsCommon(this);
            }
            _wpfMaps.LoadMap(map.FileName, map.RasterImage, new MapDisplayState(map.DisplayState), map.State);
            // BackgroundColor is packed ARGB. An alpha of 0 keeps the map's own background;
            // 0xFF336699 gives alpha 255 and is applied.
            System.Drawing.Color background = System.Drawing.Color.FromArgb(map.BackgroundColor);
            if (background.A != 0)
            {
                _wpfMaps.SetBackGroundColor(System.Windows.Media.Color.FromArgb(background.A, background.R, background.G, background.B));
            }
            // The view only shows the map: the operator can neither edit nor select in it.
            _wpfMaps.AllowEdit = false;
            _wpfMaps.AllowSelection = false;

            foreach (UnifiedMapLayer layer in map.Container)
            {
                // Objects on hidden layers are never built, so showing a layer later needs another
                // ShowMap.
                if (layer == null || !layer.Displayed)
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
                        // This tag is the value icons pass to AddIconBlinkState and
                        // RemoveIconBlinkState.
                        int tag = _mapsCommon.SmartObjectUserTagIncrement();
                        // An empty WidgetClassType gives a state icon; any other value gives a
                        // widget, which gets no map instance id.
                        SmartObject smartObject = string.IsNullOrEmpty(icon.WidgetClassType)
                            ? new SmartIconWPF(_mapInstanceId, tag, SmartIconType.Put, icon, _wpfMaps, _elementHost)
                            : new SmartWidgetWPF(tag, SmartIconType.Put, icon, _wpfMaps, _elementHost);
                        smartObject.LayerGuid = layer.GUID;
                        smartObject.IsLayerDisplayed = true;
                        // An object that fails to generate is not kept, so ClearSmartObjects never
                        // removes it.
                        if (smartObject.GenerateSmartObject(this))
                        {
                            _smartObjects.Add(smartObject);
                        }
                    }
                    catch (Exception ex)
                    {
                        // One object that cannot be shown leaves the rest of the map shown.
                        Trace.WriteLine(ex.Message, "UnifiedMapsComponent");
                    }
                }
            }
        }

        private void ClearSmartObjects()
        {
            // Stopping first keeps a tick from reaching icons that are being removed.
            _blinkTimer.Stop();
            _blinkingTags.Clear();
            foreach (SmartObject smartObject in _smartObjects)
            {
                smartObject.RemoveThisObject();
            }
            _smartObjects.Clear();
        }

        private void BlinkTimer_Tick(object sender, EventArgs e)
        {
            _blinkState = 1 - _blinkState;
            foreach (SmartObject smartObject in _smartObjects)
            {
                SmartIconWPF icon = smartObject as SmartIconWPF;
                // Only state icons with a registered tag blink; widgets are skipped.
                if (icon != null && _blinkingTags.Contains(icon.SmartObjectUserTag))
                {
                    icon.BlinkMapsIcon(_blinkState);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The observers are consulted only on an explicit dispose, not from a finalizer.
            if (disposing && FormDisposingObservers != null)
            {
                bool dispose = true;
                // Uses &= rather than &&, so every observer runs even after one returns false.
                foreach (FormDisposingEvent observer in FormDisposingObservers.GetInvocationList())
                {
                    dispose &= observer(this, EventArgs.Empty);
                }
                // Returning here skips base.Dispose, so the control and its handle stay usable.
                if (!dispose)
                {
                    // Kept (hidden and detached) for a later view of the same map.
                    return;
                }
            }
            if (disposing)
            {
                // The objects come off the map before the map itself is cleared.
                ClearSmartObjects();
                _blinkTimer.Dispose();
                _wpfMaps.ClearMap();
                _errorProvider.Dispose();
                _toolTip.Dispose();
                _bindingSource.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
