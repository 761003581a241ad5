/*
 * Supplies the edit and view controls for the Maps data object, and keeps recently shown map view
 * controls in a process-wide LRU cache keyed by ObjectKey so that viewing a map again can reuse
 * its control. The cache size comes from the MapCacheSize app setting, which the static
 * constructor reads once. A view request reuses a cached control unless it still has a parent, and
 * an edit request evicts that key. When a cached view's form is disposing, the callback hides the
 * view and clears its parent, and that is what lets it be handed out again. The executor set is
 * also changed so that New runs NewLegacyMapsExecutor.
 */
using System;
using System.Configuration;
using System.Security.Permissions;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps;

namespace LanneDex.CrossFire.Client.ClientComponents.Maps
{
    /// <summary>
    /// Client component for Maps.
    /// Specifically called on New/Edit/Create/Delete* requests.
    /// * Actually this shouldn't typically happen for a Maps component.
    /// </summary>
    [ClientComponent(typeof(global::LanneDex.CrossFire.Common.Objects.Maps), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "Maps", ImageResourceName = "maps1", CategoryLevel = "DataViews")]
    public sealed class MapsClientComponent : PlatformClientComponent
    {
        /// <summary>
        /// Static, so every instance of the component shares it, and a view cached by one instance
        /// can be returned by another.
        /// </summary>
        private static MapViewCache _mapViewCache;
        private static object _syncObject;
        #region Constructor

        static MapsClientComponent()
        {
            _syncObject = new object();
            int max; 
            try
            {
                // Convert.ToInt32 returns 0 for a missing (null) setting, so an absent key falls
                // to the default of 10 below, while "25" gives a cache of 25 views.
                max = Convert.ToInt32(ConfigurationManager.AppSettings["MapCacheSize"]);
                if (max == 0)
                {
                    max = 10;
                }
            }
            catch
            {
                // Any conversion failure, such as a non-numeric value or one too large for Int32,
                // uses the same default of 10.
                max = 10;
            }
            _mapViewCache = new MapViewCache(max);
        }
        #endregion //Constructor

        #region Override
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        protected override void BuildMenu(ToolStrip menu)
        {
            base.BuildMenu(menu);
        }

        /// <summary>
        /// this is where any application level intialization would occur
        /// It is already initialized in the shell, so only component specific init is here
        /// </summary>
        /// <returns></returns>
        public override bool LoadComponent()
        {
            // The base result is ignored, so loading always reports success.
            base.LoadComponent();
            return true;
        }

        /// <summary>
        /// Register custom executors from here. this maps the executor to a rule to control 
        /// invocation of the executor
        /// </summary>
        public override void RegisterExecutors()
        {
            // Base registration runs first so that the lines below can replace and remove
            // executors it has added.
            base.RegisterExecutors();
            // Adds the partition change executor, then swaps the default New executor for one that
            // only shows a warning and removes New from template, so neither New path creates a
            // map from this component.
            Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor", new ChangePartitionExecutor());
            
            //Change the default new executor
            Executors["LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor"] = new NewLegacyMapsExecutor();

            //Remove new from template executor
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor");
           
        }

        #endregion
      #region Properties

        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                // Only the first selected key is considered.
                if (DataObjectKeys != null && DataObjectKeys.Count > 0)
                {
                    var key = (ObjectKey)DataObjectKeys[0];
                    if (key != null)
                    {
                        if (_mapViewCache.Has(key))
                        {
                            // Evicting the key means the next view request for this map builds a
                            // fresh control instead of reusing the one shown before the edit.
                            _mapViewCache.Remove(key);
                        }
                    }
                }

                // The edit control itself is never cached.
                return new MapsEditControl();
            }
        }
        [ClientComponentViewUI]
        public Control ClientComponentViewUI
        {
            get
            {
                if (DataObjectKeys != null && DataObjectKeys.Count > 0)
                {
                    var key = (ObjectKey)DataObjectKeys[0];
                    if (key != null)
                    {
                        MapsViewControl ctl = null;
                        //maybe we were already viewing this map? if so we will not need to create
                        if (_mapViewCache.Has(key))
                        {
                            ctl = _mapViewCache.Get(key);
                            // A cached control that still has a parent is on screen elsewhere, so
                            // an uncached new control is returned instead of moving it, and the
                            // cached one stays in the cache.
                            if (ctl.Parent != null)
                            {
                                ctl = new MapsViewControl();
                                return ctl;
                            }
                            
                            // A cached control with no parent was hidden and detached by
                            // MapViewFormDisposing, so it is shown again and reused.
                            ctl.Visible = true;
                            return ctl;
                        }                                               
                        ctl = new MapsViewControl();
                        //set up to receive notifications of disposal   
                        ctl.FormDisposingObservers += MapViewFormDisposing;
                        // The control subscribes to the disposing callback before it is cached, so
                        // closing its form puts it back into the parentless state checked above.
                        _mapViewCache.Add(ref key, ref ctl);
                        return ctl;
                    }
                }

                // With no selected key nothing can be cached, so each call returns a plain new
                // control.
                return new MapsViewControl();
            }
        }

        /// <summary>
        /// Returns false for a view whose key is still cached, after hiding it and clearing its
        /// parent. Returns true for anything else, including senders that are not map views.
        /// </summary>
        private bool MapViewFormDisposing(object sender, EventArgs e)
        {
            var ret = true;
            if (sender is MapsViewControl mapView)
            {
                var key = mapView.DataObject.ObjectKey;
                if (key != null)
                {
                    if (_mapViewCache.Has(key))
                    {
                        // Assigns false to Visible and uses that same false as the return value.
                        ret = mapView.Visible = false;
                        mapView.Parent = null;
                    }
                    else
                        ret = true;
                }
            }

            return ret;
        }

        #endregion
    }

    /// <summary>
    /// Thin wrapper over LRUCache keyed by ObjectKey. The capacity given at construction is also
    /// the count that AtHighWaterMark compares against.
    /// </summary>
    internal class MapViewCache
    {
        private LRUCache<ObjectKey, MapsViewControl> _formCollection;
        private int _nHighWaterMark = 10;

        public MapViewCache()
        {
            _formCollection = new LRUCache<ObjectKey, MapsViewControl>(_nHighWaterMark);
        }

        public MapViewCache(int highWaterMark)
        {
            _nHighWaterMark = highWaterMark;
            _formCollection = new LRUCache<ObjectKey, MapsViewControl>(_nHighWaterMark);
        }

        public bool Add(ref ObjectKey key, ref MapsViewControl form)
        {
            _formCollection.Add(key, form, true);
            return true;
        }

        public MapsViewControl Get(ObjectKey key)
        {
            return _formCollection.Get(key);
        }

        public bool Has(ObjectKey key)
        {
            // A null key counts as not cached and never reaches the underlying cache.
            if (key == null) return false;
            return _formCollection.ContainsKey(key);
        }
        public bool AtHighWaterMark 
        {
            // For example, with a capacity of 10 this is true only while exactly 10 views are
            // held.
            get { return _nHighWaterMark == _formCollection.Count; }
        }

        public void Remove(ObjectKey key)
        {
            _formCollection.Remove(key, true);
        }
    }

}
