namespace LanneDex.CrossFire.Client.VideoNavigation
{
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Client.NavigationFramework;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.VideoNavigation.Properties;
    using LanneDex.CrossFire.Common.VideoObjects;

	/// <summary>
	/// Navigation pane that presents the video hardware tree.
	/// </summary>
    public class VideoPane : ICustomNavigationPane
    {
        HardwareTreeView _videoTreeView;
        private Type _activeType;
        private bool _isInitialized = false;

        public VideoPane()
        {
            // The tree is built here but loads nothing until Initialize runs, so the constructor
            // makes no server round trips.
            _videoTreeView = new HardwareTreeView(this, HardwareTreeType.Video);
            this._videoTreeView.Root.Text = Resource.VideoPaneName;
        }

        // ICustomNavigationPane //////////////////////////////
        #region ICustomNavigationPane
        /// <summary>
        /// Get the name of the navigation pane.
        /// </summary>
        /// <value>The name.</value>
        public string PaneName
        {
            get
            {
                return Resource.VideoPaneName;
            }
        }

        /// <summary>
        /// Pane icon.
        /// </summary>
        /// <value>The pane icon.</value>
        public Image PaneIcon
        {
            get
            {
                // Resource.Video is an Icon; it is converted to Image on every read, so each
                // access returns a new Image.
                var ic = new IconConverter();
                var img = ic.ConvertTo(Resource.Video, typeof(System.Drawing.Image));

                return img as System.Drawing.Image;
            }
        }

        /// <summary>
        /// Gets the TreeView or container UI associated with this pane.
        /// </summary>
        public Control ContainerControl
        {
            get { return _videoTreeView; }
        }

        /// <summary>
        /// Whether this pane should raise Quickfind events. This is the default
        /// behavior.
        /// </summary>
        /// <value>The quick find.</value>
        public bool QuickFind
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Whether this pane supports the Search Builder functionality.
        /// </summary>
        /// <value>The search builder.</value>
        public bool SearchBuilder
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets or sets the type of the active.
        /// </summary>
        /// <value>The type of the active.</value>
        public Type ActiveType
        {
            get { return this._activeType; }
            set
            {
                // The field is set before subscribers are told, so a handler reading ActiveType
                // sees the new value. The event fires even when the value is unchanged.
                this._activeType = value;

                if (this.ActiveTypeChanged != null)
                {
                    var e = new NavigationActiveTypeEventArgs();
                    e.NewActiveType = value;
                    this.ActiveTypeChanged(this, e);
                }
            }
        }

        /// <summary>
        /// Gets the supported node types for the tree view.
        /// </summary>
        /// <value>
        /// The supported types.
        /// </value>
        public System.Collections.Generic.ICollection<Type> SupportedTypes
        {
            get { return this._videoTreeView.SupportedTypes; }
        }

        /// <summary>
        /// Occurs when user request to search using Search Dialog box.
        /// </summary>
        public event EventHandler<FindEventArgs> Find;

        /// <summary>
        /// Raises the <see cref="E:Find"/> event.
        /// </summary>
        /// <param name="args"></param>
        public void RaiseFind(FindEventArgs args)
        {
            if (this.Find != null)
            {
                this.Find(this, args);
            }
        }

        /// <summary>
        /// Occurs when the active type of the pane changes.
        /// </summary>
        public event EventHandler<NavigationActiveTypeEventArgs> ActiveTypeChanged;

        /// <summary>
        /// Initializes this instance.
        /// Called when the pane is docked.
        /// Pane should do it's own lazy loading when this is called.
        /// Should avoid doing server round trips in the constructor.
        /// </summary>
        public void Initialize()
        {
            _videoTreeView.Initialize();
            // The flag is set only after the tree view initialized without throwing; if that call
            // fails the pane still reports itself uninitialized.
            _isInitialized = true;
        }

        public bool IsInitialized()
        {
            return _isInitialized;
        }

        /// <summary>
        /// Updates the new button.
        /// </summary>
        /// <param name="newButton">The new button.</param>
        /// <param name="filterType">Type of the filter.</param>
        /// <param name="buildDropDownItems">If true, builds the collection of objects.</param>
        public void UpdateNewButton(ToolStripSplitButton newButton, Type filterType, bool buildDropDownItems)
        {
            // A null menu is valid and leaves the button with no drop-down items, because they
            // were cleared just below.
            ContextMenuStrip menu = this._videoTreeView.BuildMenuForSelection(false, filterType, buildDropDownItems);
            // Clearing first keeps items from an earlier filter type from piling up across calls.
            newButton.DropDownItems.Clear();

            if (menu != null)
            {
                // The items are copied to an array before AddRange, because adding a ToolStripItem
                // to another owner removes it from the menu and would change the collection during
                // a direct loop.
                ToolStripItem[] menuStrip = new ToolStripItem[menu.Items.Count];
                menu.Items.CopyTo(menuStrip, 0);
                newButton.DropDownItems.AddRange(menuStrip);
            }
        }

        /// <summary>
        /// Gets the container tab text.
        /// </summary>
        /// <value>
        /// The container tab text.
        /// </value>
        public string ContainerTabText
        {
            get { return Resource.VideoTree; }
        }

        /// <summary>
        /// Deferred loading marks the pane uninitialized so the host knows Initialize must still be
        /// called later.
        /// </summary>
        public void DelayedInitialize()
        {
            // when this is delayed intialized, set the _isInitialized to false.
            _isInitialized = false;
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // Only the tree view is disposed; the pane owns it because the constructor created it.
            _videoTreeView.Dispose();
        }

        #endregion
    }
}
