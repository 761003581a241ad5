namespace LanneDex.NextGen.GeneralPurposeInterface.Client
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Client.NavigationFramework;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.Shared;

    /// <summary>
    /// Provides a UI representation of a Hardware sub-system.
    /// </summary>
    public class BiDirectionalInterfacePane : ICustomNavigationPane
    {
        /// <summary>
        /// The Bi directional tree
        /// </summary>
        private HardwareTreeView _biDiTreeView;

        /// <summary>
        /// The active type
        /// </summary>
        private Type _activeType;

        /// <summary>
        /// True if initialization complete.
        /// </summary>
        private bool _isInitialized;

        /// <summary>
        /// Initializes a new instance of the <see cref="BiDirectionalInterfacePane"/> class.
        /// </summary>
        public BiDirectionalInterfacePane()
        {
            // The pane only shows the real tree when this option is licensed; the Guid identifies
            // the option to the consent authority.
            ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName, "IsOptionLicensed", new object[] { new Guid("D87E9EED-0849-4B59-BF0C-4D4B0A9C4776") });
            // A faulted or failed call counts as unlicensed; the cast assumes a successful result
            // is a bool.
            if (result.Exception == null && result.Fault == null && (bool)result.OperationResult)
            {
                this._biDiTreeView = new HardwareTreeView(this, HardwareTreeType.BiDirectional);
                this._biDiTreeView.Root.Text = Properties.Resources.BiDirectionalInterfacePaneText;
            }
            else
            {
                // Without a licence an empty tree is used, so ContainerControl, SupportedTypes and
                // Dispose still have a control to work on.
                this._biDiTreeView = new HardwareTreeView();
            }
        }

        /// <summary>
        /// Gets the name of the pane.
        /// </summary>
        /// <value>The name.</value>
        public string PaneName
        {
            get
            {
                return Properties.Resources.BiDirectionalInterfacePaneText;
            }
        }

        /// <summary>
        /// Gets the image for the pane tab.
        /// </summary>
        /// <value>The pane icon.</value>
        public Image PaneIcon
        {
            get
            {
                IconConverter conv = new IconConverter();
                return conv.ConvertTo(Properties.Resources.GeneralPurposeInterfacePaneIcon, typeof(Image)) as Image;
            }
        }

        /// <summary>
        /// Gets the control.
        /// </summary>
        /// <value>The control.</value>
        public Control ContainerControl
        {
            get
            {
                return this._biDiTreeView;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance supports find.
        /// </summary>
        /// <value><c>true</c> if this instance supports find; otherwise, <c>false</c>.</value>
        public bool QuickFind
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance supports Smart Finder.
        /// </summary>
        /// <value><c>true</c> if Smart Finder is supported; otherwise, <c>false</c>.</value>
        public bool SearchBuilder
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Sets the type of the active object.
        /// </summary>
        /// <value>The type of the active.</value>
        public Type ActiveType
        {
            get
            {
                return this._activeType;
            }

            set
            {
                this._activeType = value;

                // Listeners are told of every assignment, even when the new type equals the old
                // one.
                if (this.ActiveTypeChanged != null)
                {
                    NavigationActiveTypeEventArgs activeTypeChangeEvent = new NavigationActiveTypeEventArgs();
                    activeTypeChangeEvent.NewActiveType = value;
                    this.ActiveTypeChanged(this, activeTypeChangeEvent);
                }
            }
        }

        /// <summary>
        /// Gets the supported types.
        /// </summary>
        /// <value>The supported types.</value>
        public ICollection<Type> SupportedTypes
        {
            get
            {
                return this._biDiTreeView.SupportedTypes;
            }
        }

        /// <summary>
        /// Notifies the Pane that a generic 'Find' action should occur.
        /// </summary>
        /// <value>The request find.</value>
        public event EventHandler<FindEventArgs> Find;

        /// <summary>
        /// Raise the find event.
        /// </summary>
        /// <param name="args">Find args</param>
        public void RaiseFind(FindEventArgs args)
        {
            if (this.Find != null)
            {
                this.Find(this, args);
            }
        }

        /// <summary>
        /// Notifies the Pane that the ActiveType for the Pane has been changed.
        /// </summary>
        public event System.EventHandler<NavigationActiveTypeEventArgs> ActiveTypeChanged;

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public void Initialize()
        {
            this._biDiTreeView.Initialize();

            // Set only after the tree has initialized, so a throwing Initialize leaves the pane
            // reported as not initialized.
            this._isInitialized = true;
        }

        /// <summary>
        /// Determines whether this instance is initialized.
        /// </summary>
        /// <returns><c>true</c> if this instance is initialized; otherwise, <c>false</c>.</returns>
        public bool IsInitialized()
        {
            return this._isInitialized;
        }

        /// <summary>
        /// Updates the new button.
        /// </summary>
        /// <param name="newButton">The new button.</param>
        /// <param name="filterType">Type of the filter.</param>
        /// <param name="buildDropDownItems">if set to <c>true</c> [build drop down items].</param>
        public void UpdateNewButton(ToolStripSplitButton newButton, Type filterType, bool buildDropDownItems)
        {
            // Menu items for the current selection become the New button's drop-down; a null menu
            // leaves the drop-down empty.
            ContextMenuStrip contextMenu = this._biDiTreeView.BuildMenuForSelection(false, filterType, buildDropDownItems);

            // Cleared first so items from the previous selection never linger.
            newButton.DropDownItems.Clear();
            if (contextMenu != null)
            {
                // Items are copied into an array first because adding them to another strip
                // removes them from the context menu, which would change the collection while it
                // is being walked.
                ToolStripItem[] subMenus = new ToolStripItem[contextMenu.Items.Count];
                contextMenu.Items.CopyTo(subMenus, 0);
                newButton.DropDownItems.AddRange(subMenus);
            }
        }

        /// <summary>
        /// Gets the container tab text.
        /// </summary>
        /// <value>The container tab text.</value>
        public string ContainerTabText
        {
            get
            {
                return LanneDex.NextGen.GeneralPurposeInterface.Client.Properties.Resources.GeneralPurposeInterfaceTree;
            }
        }

        /// <summary>
        /// Delayeds the initialize.
        /// </summary>
        public void DelayedInitialize()
        {
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            this._biDiTreeView.Dispose();
        }
    }
}
