/*
 * Provides the map data view for the client: a component that shows a map in a cached view control
 * and offers a menu action that rescales icon positions. The action reads icon coordinates laid
 * out on a 2000-unit square, converts them into the map's own width and height, flags the map's
 * display state so the action is not offered again, and persists the map. The view property reuses
 * a cached view control per map key through a static LRU-backed cache. The cache listens for
 * server notifications about maps and icons and drops the affected map's view so the next request
 * builds a fresh one.
 */
namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    #region Using Directives
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using System.Windows.Forms;
    using System;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.Objects;
    using System.Drawing;
    using System.Xml.Serialization;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Shared;
    using System.Collections.Generic;
    using LanneDex.CrossFire.Client.ClientComponents.Properties;
    using System.Diagnostics;

    #endregion

    [ClientComponent(typeof(UnifiedMap), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "UnifiedMaps", ImageResourceName = "maps11", CategoryLevel = "DataViews")]
    public sealed class UnifiedMapClientComponent : PlatformClientComponent
    {
        #region Executors

        /// <summary>
        /// Menu action that converts a map's icons from a square coordinate layout into one that
        /// keeps the map's aspect ratio; it works on the component's selected keys and must have
        /// ClientComponent set before any member is used.
        /// </summary>
        public class RescaleMapExecutor : IExecutor
        {
            private IClientComponent _component;

            #region IExtension Members

            public IClientComponent ClientComponent
            {
                get
                {
                    return _component;
                }
                set
                {
                    _component = value;
                }
            }

            #endregion IExtension Members

            #region IExecutor Members

            public bool ShowOnContextMenu
            {
                get
                {
                    // The action is offered only when exactly one object is selected.
                    if (_component.DataObjectKeys == null || _component.DataObjectKeys.Count != 1)
                    {
                        return false;
                    }

                    // The system variable is the final answer once the checks below pass; its
                    // default of false hides the action when the variable is not set.
                    bool showExecutor = SystemVariables.GetSystemVariableBool("SystemOperations", "MapsPreserveAspectRatio", false);

                    ObjectKey key = _component.DataObjectKeys[0] as ObjectKey;
                    if (key.ClassType == typeof(UnifiedMap))
                    {
                        UnifiedMap map = ClientServerConnection.Instance.FindObject(key) as UnifiedMap;
                        if (map == null)
                            return false;

                        MapDisplayState state = new MapDisplayState(map.DisplayState);
                        // A map whose display state already carries the conversion flag is not
                        // offered the action again, so its icons are not scaled twice.
                        if (state.ConvertedUseAspectRatio)
                            return false; // we've already aspect-ratio scaled the map
                    }

                    return showExecutor;
                }
            }

            public Icon DisplayIcon
            {
                get
                {
                    return null;
                }
            }

            public string DisplayName
            {
                get
                {
                    return Resources.RescaleMapExecutor;
                }
            }

            /// <summary>
            /// Walks every selected key, but only UnifiedMap keys are converted; a missing map, or
            /// one whose height equals its width, is left untouched and is not flagged.
            /// </summary>
            public object Execute(EventArgs args)
            {
                foreach (ObjectKey key in ClientComponent.DataObjectKeys)
                {
                    if (key.ClassType == typeof(UnifiedMap))
                    {
                        UnifiedMap map = ClientServerConnection.Instance.FindObject(key) as UnifiedMap;

                        double shift = 0;        // X or Y depending on ratio orientation
                        double unitPerPixel = 0; // unit one pixel covers
                        double maximumSize = 2000.0;  // icon scaling coordinate system

                        if (map != null && map.ConvertedHeight != map.ConvertedWidth)
                        {
                            // Tracks icons already scaled, so an icon met twice across the layers
                            // is converted only once.
                            var processedIcons = new HashSet<UnifiedMapsIcons>();

                            foreach (UnifiedMapLayer layer in map.Container)
                            {
                                if (layer != null)
                                {
                                    foreach (UnifiedMapsIcons icon in layer.Container)
                                    {
                                        if (icon != null && !processedIcons.Contains(icon))
                                        {
                                            // Example for a 500-wide, 1000-high map with an icon
                                            // at X=1500: shift=250, offset=250*(2000/1000)=500,
                                            // X=max(1500-500,0)*(1000/2000)=500, then clamped to
                                            // the width 500; Y, Height and Width are multiplied by
                                            // 0.5.
                                            if (map.ConvertedHeight > map.ConvertedWidth) // portrait orientation = move X
                                            {
                                                // Half of the surplus along the long side; the short
                                                // axis is centred in the square, so this margin is
                                                // cut from the icon's short-axis coordinate.
                                                shift = (map.ConvertedHeight - (double)map.ConvertedWidth) / 2.0;

                                                unitPerPixel = shift * (maximumSize / map.ConvertedHeight);

                                                // The subtraction is clamped at 0 before scaling,
                                                // and the result is clamped to the short side, so
                                                // icons in the cut margins end up on the map's
                                                // edges.
                                                icon.X = Math.Max(icon.X - unitPerPixel, 0) * (map.ConvertedHeight / maximumSize);
                                                icon.X = Math.Min(icon.X, map.ConvertedWidth);
                                                icon.Y = icon.Y * (map.ConvertedHeight / maximumSize);
                                                icon.Height = icon.Height * (map.ConvertedHeight / maximumSize);
                                                icon.Width = icon.Width * (map.ConvertedHeight / maximumSize);
                                            }
                                            else if (map.ConvertedWidth > map.ConvertedHeight) // landscape = move Y
                                            {
                                                // Mirror of the portrait case with the axes swapped:
                                                // Y loses the scaled margin and is clamped to the
                                                // height, while X, Height and Width are only scaled
                                                // by width/2000.
                                                shift = (map.ConvertedWidth - (double)map.ConvertedHeight) / 2.0;

                                                unitPerPixel = shift * (maximumSize / map.ConvertedWidth);

                                                icon.Y = Math.Max(icon.Y - unitPerPixel, 0) * (map.ConvertedWidth / maximumSize);
                                                icon.Y = Math.Min(icon.Y, map.ConvertedHeight);
                                                icon.X = icon.X * (map.ConvertedWidth / maximumSize);
                                                icon.Height = icon.Height * (map.ConvertedWidth / maximumSize);
                                                icon.Width = icon.Width * (map.ConvertedWidth / maximumSize);
                                            }

                                            processedIcons.Add(icon);
                                        }
                                    }
                                }
                            }

                            // flag the map as having had this executor ran on it, and save it

                            MapDisplayState state = new MapDisplayState(map.DisplayState);
                            // The flag is written into the display state and saved with the map,
                            // and ShowOnContextMenu reads it to hide the action afterwards.
                            state.ConvertedUseAspectRatio = true;
                            map.DisplayState = state.ToString();
                            ClientServerConnection.Instance.PersistObject(map, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
                        }
                    }
                }

                return null; //no output object;
            }

            /// <summary>
            /// Menu-click entry point: after converting it disposes the component and clears the
            /// reference, so this instance needs a new ClientComponent before it can run again.
            /// </summary>
            public void Execute(object sender, EventArgs args)
            {
                Execute(args);
                if (_component != null)
                    _component.Dispose();
                _component = null;
            }

            public bool Separator
            {
                get
                {
                    return true;
                }
            }

            public bool ShowElipsis
            {
                get
                {
                    return false;
                }
            }

            #endregion IExecutor Members
        }

        #endregion Executors

        #region PlatformClientComponent Members

        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        protected override void BuildMenu(ToolStrip menu)
        {
            base.BuildMenu(menu);
        }

        public override bool LoadComponent()
        {
            base.LoadComponent();

            return true;
        }

        /// <summary>
        /// Both executors are registered under their type names, one given as a string and one
        /// taken from the nested type.
        /// </summary>
        public override void RegisterExecutors()
        {
            base.RegisterExecutors();
            Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor", new ChangePartitionExecutor());
            Executors.Add(typeof(RescaleMapExecutor).FullName, new RescaleMapExecutor());
        }

        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                return new MapsEditControl();
            }
        }

        [ClientComponentViewUI]
        public Control ClientComponentViewUI
        {
            get
            {
                // Without a selected key, or with a null first key, an uncached view control is
                // returned.
                if (this.DataObjectKeys != null && this.DataObjectKeys.Count > 0)
                {
                    ObjectKey key = (ObjectKey)this.DataObjectKeys[0];
                    if (key != null)
                    {
                        MapsViewControl control = null;

                        // A cached control is reused only while it is detached; if another
                        // component still hosts it, a fresh control is returned and is not added
                        // to the cache.
                        if (_mapViewCache.Has(key))
                        {
                            // Another Map ClientComponent may already have this Map open.
                            // Simply re-opening the form is the cleanest option.
                            control = _mapViewCache.Get(key);
                            if (control.Parent != null)
                            {
                                control = new MapsViewControl();
                                return control;
                            }
                            else
                            {
                                control.Visible = true;
                                return control;
                            }
                        }

                        control = new MapsViewControl();
                        // The disposing hook lets the cache keep this form alive when its host
                        // closes, so it can be reopened later.
                        control.FormDisposingObservers += new MapsViewControl.FormDisposingEvent(CanDisposeOfMapViewForm);
                        // Passing false keeps the cache's Add from disposing the form it returns,
                        // and the Add method then disposes that form only when it is hidden.
                        _mapViewCache.Add(ref key, ref control, false);

                        return control;
                    }
                    else
                    {
                        return new MapsViewControl();
                    }
                }
                else
                {
                    return new MapsViewControl();
                }
            }
        }

        /// <summary>
        /// Returns false to keep a visible, cached form: it is hidden and detached from its parent
        /// so ClientComponentViewUI can hand it out again; any other sender, hidden form or
        /// uncached key yields true.
        /// </summary>
        private bool CanDisposeOfMapViewForm(object sender, System.EventArgs e)
        {
            bool result = true;

            if (sender is MapsViewControl)
            {
                MapsViewControl control = sender as MapsViewControl;

                if (control.Visible)
                {
                    ObjectKey key = control.DataObject.ObjectKey;

                    if (key != null && _mapViewCache.Has(key))
                    {
                        result = control.Visible = false;
                        control.Parent = null;
                    }
                }
            }

            return result;
        }

        #endregion PlatformClientComponent Members

        /// <summary>
        /// Cache of map views, sized by the MapCacheSize application setting.
        /// Defaults to 10 if the setting is missing or zero, and to 1 if it cannot be converted.
        /// </summary>
        private static MapViewCache _mapViewCache;
        /// <summary>
        /// Lock object created by the static constructor.
        /// </summary>
        private static object _syncObject;

        /// <summary>
        /// The static constructor initializes the _mapViewCache instance.
        /// </summary>
        static UnifiedMapClientComponent()
        {
            // Convert.ToInt32 returns 0 for a missing (null) setting and throws for text that is
            // not a number, which selects the two fallbacks below.
            int highWaterMark;

            try
            {
                _syncObject = new object();
                highWaterMark = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["MapCacheSize"]);
                if (highWaterMark == 0) highWaterMark = 10;
            }
            catch
            {
                highWaterMark = 1;
            }

            _mapViewCache = new MapViewCache(highWaterMark);
        }
    }

    /// <summary>
    /// Holds a collection of MapViews.
    /// </summary>
    internal class MapViewCache
    {
        #region Private members

        /// <summary>
        /// LRU store of view controls keyed by map key; its capacity is the high-water mark.
        /// </summary>
        private LRUCache<ObjectKey, MapsViewControl> _formCollection;

        private int _nHighWaterMark = 10;

        #endregion Private members

        #region Construstors

        /// <summary>
        /// Create a new cache.
        /// </summary>
        public MapViewCache()
        {
            InitCache();
        }

        /// <summary>
        /// Create a new cache with the highWaterMark capacity.
        /// </summary>
        public MapViewCache(int highWaterMark)
        {
            _nHighWaterMark = highWaterMark;
            InitCache();
        }

        /// <summary>
        /// Creates the LRU store and subscribes to server notifications: icon creation and
        /// deletion, map and icon changes, and map deletion all route to one handler.
        /// </summary>
        private void InitCache()
        {
            _formCollection = new LRUCache<ObjectKey, MapsViewControl>(_nHighWaterMark);

            // Create Hooks to UnifiledMapsIcons events. This will allow the client
            // to update device icons on the fly
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new string[] { typeof(UnifiedMapsIcons).FullName }, new EventHandler(this.MapObjectsCreatedChangedDeleted));
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { typeof(UnifiedMap).FullName, typeof(UnifiedMapsIcons).FullName }, new EventHandler(this.MapObjectsCreatedChangedDeleted));
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new string[] { typeof(UnifiedMap).FullName }, new EventHandler(this.MapObjectsCreatedChangedDeleted));
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletingEventArgs), new string[] { typeof(UnifiedMapsIcons).FullName }, new EventHandler(this.MapObjectsCreatedChangedDeleted));
        }

        /// <summary>
        /// The sender is the key of the object that was notified. An icon key is walked through its
        /// layer up to its map so the map's key is used for the cache lookup. The objects looked up
        /// on the way are disposed once their IDs have been read. Any exception is written to the
        /// trace and swallowed.
        /// </summary>
        private void MapObjectsCreatedChangedDeleted(object sender, EventArgs e)
        {
            try
            {
                ObjectKey objectKey = sender as ObjectKey;
                if (objectKey.ClassType == typeof(UnifiedMapsIcons))
                {
                    // Map icons were changed; we must replace the view.

                    IUnifiedMapsIcons icons = ClientServerConnection.Instance.FindObject(objectKey, false) as IUnifiedMapsIcons;
                    if (icons != null)
                    {
                        ObjectKey layerKey = new ObjectKey(typeof(UnifiedMapLayer), icons.UnifiedMapLayerGUID);
                        IUnifiedMapsLayer layer = ClientServerConnection.Instance.FindObject(layerKey, false) as IUnifiedMapsLayer;

                        if (layer != null)
                        {
                            ObjectKey mapKey = new ObjectKey(typeof(UnifiedMap), layer.UnifiedMapGUID);
                            IUnifiedMaps map = ClientServerConnection.Instance.FindObject(mapKey, false) as IUnifiedMaps;

                            if (map != null)
                            {
                                // From here on objectKey is the map's key rather than the icon's;
                                // if the layer or map cannot be found, the icon key stays and the
                                // cache lookup below finds nothing.
                                objectKey = new ObjectKey(typeof(UnifiedMap), map.ObjectID);
                                map.Dispose();
                            }

                            layer.Dispose();
                        }

                        icons.Dispose();
                    }
                }

                if (objectKey != null && Has(objectKey))
                {
                    // the cache has a map view live with our notification key.
                    // replace it with another.
                    MapsViewControl control = Get(objectKey);

                    // The removal runs through Invoke on the control's thread and does not dispose
                    // the form, so a hosting window keeps working while later requests build a new
                    // view.
                    if (control.InvokeRequired)
                    {
                        control.Invoke(new MethodInvoker(() => {

                            // this may race, but it's the best we can do. if the object
                            // has changed, we'll just fetch it again later

                            Remove(objectKey, false);

                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message, "ICONCache");
            }
        }

        #endregion Constructors

        #region Public methods

        /// <summary>
        /// Add form to cache, By default remove and dispose the cached form if there is one. When dispose(false) it doesn't dispose cached form.
        /// </summary>
        public bool Add(ref ObjectKey key, ref MapsViewControl form, bool dispose = true)
        {
            MapsViewControl removedForm = _formCollection.Add(key, form, dispose);
            // When the store was told not to dispose, a returned form that is still visible is
            // left for its host, and a hidden one is disposed here.
            if ((removedForm != null) && (!dispose) && (!removedForm.Visible))
            {
                removedForm.Dispose();
                removedForm = null;
            }

            return true;
        }

        /// <summary>
        /// Return the value for the specified key.
        /// If the key does not exist returns null.
        /// </summary>
        public MapsViewControl Get(ObjectKey key)
        {
            return _formCollection.Get(key);
        }

        /// <summary>
        /// Indicates whether the cache holds a view for the specified key.
        /// </summary>
        public bool Has(ObjectKey key)
        {
            // A null key is reported as absent instead of being passed to the store.
            return key != null && _formCollection.ContainsKey(key);
        }

        /// <summary>
        /// Indicates if the collection is at its high-water mark.
        /// </summary>
        public bool AtHighWaterMark
        {
            get
            {
                // True only when the count equals the mark exactly; a count above the mark reads
                // as false.
                return _nHighWaterMark == _formCollection.Count;
            }
        }

        /// <summary>
        /// Removes the item with the matching key from the set.
        /// Dispose the Form. By default Dispose the form. When set dispose to false
        /// it doesn't dispose the form control.
        /// </summary>
        public void Remove(ObjectKey key, bool dispose = true)
        {
            // Passing false removes the entry but leaves the form alive for whoever still hosts
            // it.
            _formCollection.Remove(key, dispose);
        }

        /// <summary>
        /// Gets the number of items in the collection.
        /// </summary>
        public int Count
        {
            get
            {
                return _formCollection.Count;
            }
        }

        /// <summary>
        /// Gets the high-water mark of the collection.
        /// </summary>
        public int Capacity
        {
            get
            {
                return _nHighWaterMark;
            }
        }

        #endregion Public methods
    }
}
