/*
 * Hosts the application's main workspace: a left panel with a navigation bar and a connection bar
 * holding server and partition drop-downs, and a tab control that shows client component views and
 * dynamic-view search results. Choosing a server builds a default-server context and a navigation
 * context and activates both through ContextManager. Broadcast view executors and the navigation
 * bar's Find event put controls into new or reused tabs. Two contexts are tracked, one for the
 * navigation side and one raised by the last tab, and focus or mouse entry decides which is
 * reactivated and re-raised through ContextActivated. Load must run before the broadcast handlers
 * and context helpers are wired, and Dispose removes the broadcast handlers.
 */
namespace LanneDex.CrossFire.Client.NavigationFramework
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Configuration;
  using System.ComponentModel;
  using System.Data;
  using System.Drawing;
  using System.Globalization;
  using System.Text;
  using System.Windows.Forms;
  using TORLEVO.Enterprise.Common.Services;
  using Infragistics.Win;
  using Infragistics.Win.Misc;
  using Infragistics.Win.UltraWinDock;
  using Infragistics.Win.UltraWinExplorerBar;
  using Infragistics.Win.UltraWinTabControl;
  using Infragistics.Win.UltraWinTabs;
  using LanneDex.CrossFire.Client.ClientComponents.DynamicViews;
  using LanneDex.CrossFire.Client.ClientComponents.ApplicationServer;
  using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
  using LanneDex.CrossFire.Client.Core;
  using LanneDex.CrossFire.Common.Core;
  using LanneDex.CrossFire.Common.ClientInterfaceLayer;
  using LanneDex.CrossFire.Common.DataServiceLayer;
  using LanneDex.CrossFire.Common.Interfaces;
  using LanneDex.CrossFire.Common.Objects;
  using LanneDex.CrossFire.Common.Shared;
  using LanneDex.CrossFire.Common.Misc;
  using System.Diagnostics;
  using System.Linq;

  /// <summary>
  /// Provides the "Main Navigation" and "Tool Strip" portion of the user interface.
  /// </summary>
  public class ConfigurationControl : UserControl, ICrossfireContextActivator
  {
    /// <summary>
    /// Sets the trace switch for the class.
    /// </summary>
    private static TraceSwitch _trace = new TraceSwitch("Configuration Control", "New executor Trace switch");

    /// <summary>
    /// Backing delegate for the explicitly implemented ContextActivated event. OnContextActivated
    /// invokes it with _tabContext as the event arguments.
    /// </summary>
    private EventHandler _contextActivationHandler;

    /// <summary>
    /// The default application server context being tracked in this instance.
    /// </summary>
    private IDefaultApplicationServer _defaultServerContext;

    /// <summary>
    /// The object context that will be shared to others. Will be populated from the List controls.
    /// </summary>
    private ISelectedObjectContext _navigationContext;

    /// <summary>
    /// The object context last instantiated from a tab.
    /// </summary>
    private ISelectedObjectContext _tabContext;

    /// <summary>
    /// The flag that prevents the navigation events from firing while setting the empty context.
    /// </summary>
    private bool _blockNavigationContext = false;

    /// <summary>
    /// The image showed when there are no tabs to be shown.
    /// </summary>
    private Image _tabAreaBackground;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem closeMenuItem;
    private System.Windows.Forms.ToolStripMenuItem closeAllMenuItem;
    private System.Windows.Forms.ToolStripMenuItem closeAllButMenuItem;
    private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl;
    private NavigationBar navigationBar;
    private System.Windows.Forms.Splitter splitter;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
    private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar connectionBar;
    private Infragistics.Win.Misc.UltraPanel navigationPanel;
    private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl connectionBarControl;
    private System.Windows.Forms.ToolStrip toolStripServerOptions;
    private System.Windows.Forms.ToolStripLabel labelServerList;
    private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ServerDropdownList toolServerList;
    private System.Windows.Forms.ToolStripLabel labelPartitionList;
    private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.PartitionDropdownList toolPartitionList;

    /// <summary>
    /// Activated in place of _navigationContext whenever the navigation bar's options pane is
    /// selected (see OnContextChangedNav).
    /// </summary>
    private ISelectedObjectContext _nullContext = new UndefinedSelectedObjectContext();
    /// <summary>
    /// Bound in Load to the server and partition labels and drop-downs of the tool strip.
    /// </summary>
    private ApplicationServerToolStripHelper _toolStripHelper = new ApplicationServerToolStripHelper();

    /// <summary>
    /// Creates the control.
    /// </summary>
    public ConfigurationControl()
    {
      // Must run first: SetupCustomResources scales the minimum sizes of connectionBarControl and
      // connectionBar, and those controls are created here.
      InitializeComponent();
      // Runtime wiring such as broadcasts, context helpers and the initial server selection waits
      // for Load, so none of it happens in design mode.
      Load += ConfigurationControl_Load;
      // Reads the DPI of Application.OpenForms[0] through GetScreenScale, so at least one form
      // must already be open when this control is constructed.
      SetupCustomResources();
    }

    #region ICrossfireContextActivator Members

    /// <summary>
    /// Explicit interface event whose add and remove accessors only combine into or remove from
    /// _contextActivationHandler.
    /// </summary>
    event EventHandler ICrossfireContextActivator.ContextActivated
    {
      add { _contextActivationHandler += value; }
      remove { _contextActivationHandler -= value; }
    }

    /// <summary>
    /// Gets called when the context has changed. Provides the control data context to be changed.
    /// </summary>
    protected virtual void OnContextActivated()
    {
      // _tabContext is passed through an 'as EventArgs' cast, so subscribers receive null unless
      // the stored context object also derives from EventArgs.
      if (_contextActivationHandler != null)
        _contextActivationHandler(this, _tabContext as EventArgs);
    }

    /// <summary>
    /// Gets called when the context has changed. Provides the control data context to be changed.
    /// </summary>
    private void OnContextActivated(object sender, EventArgs e)
    {
      // Attached to hosted tab controls and to ViewerContextHelper instances. It stores the raised
      // context as the tab context, or null when the arguments are not an ISelectedObjectContext,
      // so that OnContextChangedTab later reactivates it.
      _tabContext = e as ISelectedObjectContext;
      OnContextActivated();
    }

    #endregion

    /// <summary>
    /// Receives the image to display when the control is empty.
    /// </summary>
    public Image TabAreaBackground
    {
      get
      {
        // Falls back to the built-in resource image when nothing was assigned, so assigning null
        // restores the default background.
        if (_tabAreaBackground != null)
          return _tabAreaBackground;
        else
          return Properties.Resources.Lormeza_logo_2945;
      }
      set { _tabAreaBackground = value; }
    }

    #region UI Events

    /// <summary>
    /// Event triggered when one of the tabs has beeen closed.
    /// </summary>
    /// <param name="sender">The parent that originally triggered the event.</param>
    /// <param name="e">Information related to the event trigger.</param>
    private void ultraTabControl_TabClosing(object sender, TabClosingEventArgs e)
    {
      // Acts only when the closing tab is still in the collection and is also the active tab. In
      // any other case this handler removes nothing.
      UltraTab tab = e.Tab;
      if (tab != null)
      {
        if (ultraTabControl.Tabs.Contains(tab) && ultraTabControl.ActiveTab == tab)
        {
          // Close the tab
          RemoveTab(tab);
          // Once the last tab is gone, the empty tab area shows the background image again.
          // ShowComponentOnTab and navigationBar_FindClicked clear it when they add a tab.
          if (ultraTabControl.Tabs.Count == 0)
            ultraTabControl.Appearance.ImageBackground = this.TabAreaBackground;

          // Force the cleanup of the component
          GC.Collect();
        }
      }
    }

    /// <summary>
    /// Updates menu visibility according to the active menu tab.
    /// </summary>
    /// <param name="sender">Not used.</param>
    /// <param name="e">Not used.</param>
    private void ultraTabControl_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
    {
      try
      {
        // Holds OnContextChangedNav off while the selection changes, because setting ActiveType
        // and activating components could otherwise switch to the navigation context. The finally
        // block resets the flag even if a component throws.
        _blockNavigationContext = true;
        // The tab's Tag holds the object Type set by ShowComponentOnTab or
        // navigationBar_FindClicked. It keeps the navigation bar's active type in step with the
        // visible tab.
        if (e.Tab != null)
          if (e.Tab.Tag != null)
            navigationBar.ActiveType = e.Tab.Tag as Type;
        foreach (UltraTab tab in ultraTabControl.Tabs)
        {
          // Only pages hosting exactly one control are notified. Each such
          // IClientComponentTabSupport control gets true if its tab is the newly selected one and
          // false otherwise, and empty or multi-control pages are skipped.
          if (tab.TabPage.Controls.Count == 1)
          {
            IClientComponentTabSupport icomp = tab.TabPage.Controls[0] as IClientComponentTabSupport;
            if (icomp != null)
              icomp.OnControlActivatedChanged(tab == e.Tab);
          }
        }
      }
      finally
      {
        _blockNavigationContext = false;
      }
    }

    /// <summary>
    /// Receives an event when the mouse is clicked over the ultraTabControl.
    /// </summary>
    /// <param name="sender">Who originated the event.</param>
    /// <param name="e">information related to the mouse event triggered.</param>
    private void ultraTabControl_MouseClick(object sender, MouseEventArgs e)
    {
      // A right click on a tab first selects it, so 'close all but this' (which keeps SelectedTab)
      // acts on the clicked tab. A right click outside any tab shows no menu.
      if (e.Button == MouseButtons.Right)
      {
        if (ultraTabControl.HotTrackedTab != null)
        {
          ultraTabControl.SelectedTab = ultraTabControl.HotTrackedTab;
          contextMenuStrip.Show(ultraTabControl, e.Location);
        }
      }
    }

    /// <summary>
    /// Resizes the panel content.
    /// </summary>
    /// <param name="bar">The navigation bar containing the panel.</param>
    private void OnBarResizing(UltraExplorerBar bar)
    {
      // Both bars take the expanded state of whichever bar raised the event, so collapsing one
      // collapses the other.
      connectionBar.NavigationPaneExpandedState = bar.NavigationPaneExpandedState;
      navigationBar.NavigationPaneExpandedState = bar.NavigationPaneExpandedState;

      // Lets the bars finish their layout before connectionBar.PreferredSize is read, so the panel
      // width follows the new state rather than the old one.
      Application.DoEvents();

      navigationPanel.Width = connectionBar.PreferredSize.Width;
    }

    private void bar_NavigationPaneResized(object sender, EventArgs e)
    {
      // Wired to the expand and collapse events of both navigationBar and connectionBar in
      // InitializeComponent.
      OnBarResizing(sender as UltraExplorerBar);        
    }

    /// <summary>
    /// Selected group changed event handler.
    /// </summary>
    /// <param name="sender">Object that sent the event.</param>
    /// <param name="e">Arguments related to the event.</param>
    private void navigationBar_SelectedGroupChanged(object sender, GroupEventArgs e)
    {
      // Focusing the navigation panel makes OnRestoreContext, which UpdateBarState reaches, take
      // its navigation branch when a navigation context exists.
      navigationPanel.Focus();

      UpdateBarState();
    }

    /// <summary>
    /// Selected the point of connection.
    /// </summary>
    /// <param name="sender">Object that sent the event.</param>
    /// <param name="e">Arguments related to the event.</param>
    private void toolServerList_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Fires on user selection, during Load when the proxy server is selected, and when a failed
      // choice is reverted below.
      CoreApplicationServer appServer = toolServerList.GetSelectedItem<CoreApplicationServer>();
      Cursor.Current = Cursors.WaitCursor;
      if (appServer != null)
      {
        IDefaultApplicationServer newDefaultServer = new DefaultApplicationServer(appServer);
        // Contexts are rebuilt only on the first selection or when the default partition changes,
        // so picking a server with the same default partition ID does nothing.
        if (_defaultServerContext == null || newDefaultServer.DefaultPartitionID != _defaultServerContext.DefaultPartitionID)
        {
          // The version check comes before the connectivity check, and a failure in either leaves
          // both existing contexts in place.
          bool isVersionAllowed = MultiVersionEnvironmentHelper.IsServerCompatible(appServer.ApplicationServerUri);
          if (isVersionAllowed && RouterUtilities.IsServerConnected(appServer))
          {
            // Both old contexts are removed before the new ones are created. On the first
            // selection both fields are still null.
            ContextManager.RemoveContext(_defaultServerContext);
            ContextManager.RemoveContext(_navigationContext);

            _defaultServerContext = newDefaultServer;
            _navigationContext = new SelectedObjectContext(_defaultServerContext.DefaultPartitionID, ObjectSelectionOperation.Fetch);
            // The navigation context is activated and announced before the default-server context
            // is activated, so ContextActivated subscribers see the new partition's fetch context
            // first.
            ContextManager.ActivateContext(_navigationContext);
            OnContextActivated();

            ContextManager.ActivateContext(_defaultServerContext);

            // Navigation panes are refreshed only when multi-server use is authorized and the
            // connected application server is the master.
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
              if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                UpdateNavigationControls();
            // Pumps pending UI messages before the navigation context is re-applied through
            // OnContextChangedNav, which respects the options-pane rule.
            Application.DoEvents();
            OnContextChangedNav(this, EventArgs.Empty);
          }
          else
          {
            if (!isVersionAllowed)
            {
              MultiVersionEnvironmentHelper.DisplayIncompatibleServerMessage(appServer.ApplicationServerUri);
            }
            else
            {
              MessageBox.Show(RouterUtilities.GetConnectivityErrorMessage(appServer),
                Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reverts the drop-down to the server of the current navigation context. This can
            // raise this handler again. With no previous context the list keeps the rejected
            // choice.
            if (_navigationContext != null)
              toolServerList.SelectedItem = _navigationContext.ResponsibleApplicationServer;
          }
        }
      }
    }

    /// <summary>
    /// For each navigation group, only the selected group refreshes or initializes at once. Search
    /// panes inside PaneContainer controls and groups tagged with ICustomNavigationPane in other
    /// groups get the delayed variants instead.
    /// </summary>
    private void UpdateNavigationControls()
    {
      foreach (UltraExplorerBarGroup group in navigationBar.Groups)
      {
        if (group.Container != null)
          foreach (Control control in group.Container.Controls)
          {
            var container = control as PaneContainer;
            if (container != null && container.SearchPane != null)
            {
              if (group.Selected)
                container.SearchPane.ForceUpdateControls();
              else
                container.SearchPane.DelayedUpdateControls();
            }
          }
        ICustomNavigationPane pane = group.Tag as ICustomNavigationPane;
        if (pane != null)
        {
          if (group.Selected)
            pane.Initialize();
          else
            pane.DelayedInitialize();
        }
      }
    }

    /// <summary>
    /// Handles the OnRestoreContext
    /// </summary>
    private void OnRestoreContext()
    {
      // Focus decides which context is reactivated: the navigation panel (when a navigation
      // context exists) wins, then the tab control. If neither holds focus, nothing is activated.
      if (navigationPanel.ContainsFocus && _navigationContext != null)
        OnContextChangedNav(this, EventArgs.Empty);
      else
      {
        if (ultraTabControl.ContainsFocus)
          OnContextChangedTab(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Refreshes the partition list.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnListRefreshed(object sender, EventArgs e)
    {
      // Wired to ListRefreshed of both the server and the partition drop-downs.
      UpdateBarState();
    }

    private void UpdateBarState()
    {
      // Shown when there is a partition choice to make or the server list is enabled, and never
      // while the options pane is selected. For example, one partition with a disabled server list
      // hides the bar.
      connectionBar.Visible = ((toolPartitionList.Items.Count > 1) || toolServerList.Enabled) && !navigationBar.IsOptionsPaneSelected;
      // With only the partition list visible, the bar shrinks to its minimum height, which
      // SetupCustomResources has already scaled for DPI.
      if (connectionBar.Visible && !toolServerList.Visible)
        connectionBar.Height = connectionBar.MinimumSize.Height;
      
      OnRestoreContext();
    }

    /// <summary>
    /// Frees memory and disposes of panels from tab
    /// </summary>
    private void CleanTab(UltraTab tab)
    {
      // Each hosted control is detached from OnContextActivated before disposal, so a closed view
      // no longer reaches this control's handler. The page is then emptied. Empty pages are left
      // untouched.
      if (tab.TabPage.Controls.Count > 0)
      {
        foreach (Control control in tab.TabPage.Controls)
        {
          // unsubscribe from the context activation event
          if (control is ICrossfireContextActivator)
            ((ICrossfireContextActivator)control).ContextActivated -= OnContextActivated;
          // we need to free all resources used by the controls being created
          control.Dispose();
        }
        // All controls are now disposed of, we can safely clear this list
        tab.TabPage.Controls.Clear();
      }
    }

    /// <summary>
    /// Frees memory and disposes of panels from tab and remove tab from the ultratab collection
    /// </summary>
    private void RemoveTab(UltraTab tab)
    {
      // A null tab is ignored, which closeMenuItem_Click relies on when no tab is active. Cleaning
      // comes before removal so hosted controls are disposed and not merely detached.
      if (tab != null)
      {
        CleanTab(tab);
        ultraTabControl.Tabs.Remove(tab);
      }
    }

    /// <summary>
    /// Set all the customizations at once here
    /// </summary>
    private void SetupCustomResources()
    {
      #region UltraWinDock Strings

      // Replaces the dock library's built-in tooltip and menu texts with the application's
      // resource strings. They are set through a static customizer and are not tied to this
      // instance.
      Infragistics.Win.UltraWinDock.Resources.Customizer.SetCustomizedString(
          "PaneButtonToolTipPin",
          Properties.Resources.PaneButtonToolTipPin);

      Infragistics.Win.UltraWinDock.Resources.Customizer.SetCustomizedString(
          "PaneButtonToolTipUnpin",
          Properties.Resources.PaneButtonToolTipUnpin);

      Infragistics.Win.UltraWinDock.Resources.Customizer.SetCustomizedString(
          "PaneButtonToolTipClose",
          Properties.Resources.PaneButtonToolTipClose);

      Infragistics.Win.UltraWinDock.Resources.Customizer.SetCustomizedString(
          "ContextMenuAutoHide",
          Properties.Resources.ContextMenuAutoHide);

      Infragistics.Win.UltraWinDock.Resources.Customizer.SetCustomizedString(
          "ContextMenuFloating",
          Properties.Resources.ContextMenuFloating);

      Infragistics.Win.UltraWinDock.Resources.Customizer.SetCustomizedString(
          "ContextMenuHide",
          Properties.Resources.ContextMenuHide);

      #endregion

      #region UltraWinTab Strings      

      // Same replacement for the tab manager's list and scroll button texts.
      Infragistics.Win.Resources.Customizer.SetCustomizedString(
        "TabManagerTabListButton",
        Properties.Resources.TabManagerTabListButton);
      Infragistics.Win.Resources.Customizer.SetCustomizedString(
        "TabManagerScrollPrevious",
        Properties.Resources.TabManagerScrollPrevious);
      Infragistics.Win.Resources.Customizer.SetCustomizedString(
        "TabManagerScrollNext",
        Properties.Resources.TabManagerScrollNext);
      

      #endregion

      // Scaling
      float scale = GetScreenScale();
      
      // Scales the designer minimum sizes by screen DPI. At 144 DPI the scale is 1.5, so
      // connectionBarControl's 0x120 becomes 0x180 and connectionBar's 0x80 becomes 0x120.
      connectionBarControl.MinimumSize = Scale(connectionBarControl.MinimumSize, scale);
      connectionBar.MinimumSize = Scale(connectionBar.MinimumSize, scale);
      MinimumSize = Scale(MinimumSize, scale);
    }

    private static Size Scale(Size size, float scale)
    {
      // Truncates toward zero through the int casts. For example, 121 × 1.25 = 151.25 gives 151.
      return new Size((int)(size.Width * scale), (int)(size.Height * scale));
    }

    private static float GetScreenScale()
    {
      // Measures the vertical DPI of the first open form against the 96 DPI baseline, so 120 DPI
      // gives 1.25. The Graphics object is disposed when the using block ends.
      using (var g = Application.OpenForms[0].CreateGraphics())
      {
        return g.DpiY / 96.0f;
      }
    }

    /// <summary>
    /// Shared functionality that will show the component on the current active tab or on a new one.
    /// </summary>
    /// <param name="component">The component being set.</param>
    /// <param name="newTab">Indicates if a new tab in going to be created or not.</param>
    private void ShowComponentOnTab(IClientComponent component, bool newTab)
    {
      try
      {
        // Reset to the default cursor in finally on every path, including the early returns.
        Cursor.Current = Cursors.WaitCursor;
        // A null component or a missing view UI is only traced. Both return before any tab is
        // touched.
        if (component == null)
        {
          if (_trace.TraceError)
            Trace.WriteLine("Client component not supported for the view operation");
          return;
        }

        // This is the new control
        Control panelControl = component.ViewUserInterface;

        if (panelControl == null)
        {
          if (_trace.TraceError)
            Trace.WriteLine("Could not display the view user interface for" + component.DisplayName);
          return;
        }

        // Let's see if we have to open a new tab
        UltraTab tab = null;
        // Reuses the selected tab only when asked to and a tab exists. Otherwise a closable tab is
        // added, so a current-tab request with no tabs open still creates one.
        if (!newTab && ultraTabControl.Tabs.Count > 0)
          tab = ultraTabControl.SelectedTab;
        else
        {
          tab = ultraTabControl.Tabs.Add();
          tab.CloseButtonVisibility = TabCloseButtonVisibility.Always;
        }

        if (panelControl.Tag != null)
        {
          try
          {
            // Tab details come from a ComponentTabInfo expected as the first element of an
            // object[] Tag. An empty array is caught below, and the tab then keeps its existing
            // text and image.
            object[] tagArray = panelControl.Tag as object[];
            ComponentTabInfo tabInfo = tagArray[0] as ComponentTabInfo;
            if (tabInfo != null)
            {
              tab.Text = tabInfo.TabText;
              tab.ToolTipText = tabInfo.TabTooltip;
              tab.Appearance.Image = tabInfo.TabImage;
              tab.Tag = tabInfo.ActiveType;
              panelControl.Dock = tabInfo.DockStyle;
            }
          }
          catch (IndexOutOfRangeException)
          {
            if (_trace.TraceError)
              Trace.WriteLine("Error trying to get the information for the tab." +
                              "Make sure that the tag of the client component has BOTH the title and the tooltip");
          }
        }
        else
        {
          // Without a Tag, the first data object key is fetched from the server. Its Name and
          // Description properties, when present, become the tab text and tooltip.
          if (component.DataObjectKeys.Count > 0)
          {
            IDataServiceObject dataObject = ClientServerConnection.Instance.FindObject(component.DataObjectKeys[0] as ObjectKey) as IDataServiceObject;
            if (dataObject != null)
            {
              if (dataObject.Property.Contains("Name"))
                tab.Text = (string)dataObject.Property["Name"];
              if (dataObject.Property.Contains("Description"))
                tab.ToolTipText = (string)dataObject.Property["Description"];
              // The object class stored here drives navigationBar.ActiveType on selection and the
              // ReuseSimilarTab match in navigationBar_FindClicked.
              tab.Tag = component.ObjectClass;
              Image image = null;
              if (component.ImageList != null)
                if (component.ImageList.Images.Count > 0)
                {
                  // Images are looked up by the object class's full type name.
                  if (component.ImageList.Images.ContainsKey((tab.Tag as Type).FullName))
                    image = component.ImageList.Images[(tab.Tag as Type).FullName];
                  if (image != null)
                    tab.Appearance.Image = image;
                }
            }
          }
        }
        // Only Tag-less controls are forced to Fill. Tagged controls keep the DockStyle from their
        // ComponentTabInfo.
        if (panelControl.Tag == null)
          panelControl.Dock = DockStyle.Fill;
        panelControl.Visible = true;

        // If the control implements ICrossfireContextActivator, subscribe to the event.
        ICrossfireContextActivator contextActivator = panelControl as ICrossfireContextActivator;
        // Controls that raise their own context are subscribed directly. Others get a
        // ViewerContextHelper seeded with the currently active selected-object context and
        // reporting to OnContextActivated.
        if (contextActivator != null)
          contextActivator.ContextActivated += OnContextActivated;
        else
        {
          // else, attach and create new context for it.
          ViewerContextHelper contextHelper = new ViewerContextHelper(panelControl, OnContextActivated, ContextManager.GetActiveContext<ISelectedObjectContext>());
        }

        // On a reused tab the previous control is unsubscribed and disposed before the new one is
        // added. A new tab has nothing to clean.
        CleanTab(tab);
        tab.TabPage.Controls.Add(panelControl);

        // Selecting the tab raises SelectedTabChanged, which syncs the navigation bar's active
        // type and notifies hosted components.
        ultraTabControl.SelectedTab = tab;
        ultraTabControl.Appearance.ImageBackground = null;
      }
      catch (DataServiceException ex)
      {
        // Only DataServiceException is traced here. Other exceptions propagate after the finally
        // block.
        if (_trace.TraceError)
          Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "{0} {1}", ex.Message, (ex.InnerException == null ? "" : ex.InnerException.Message)));
      }
      finally
      {
        Cursor.Current = Cursors.Default;
        // The component is disposed once its view UI has been taken or rejected. The control added
        // to the tab remains in use.
        if (component != null)
          component.Dispose();
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // The broadcast removal is skipped in design mode, matching Load, which adds those handlers
      // only at run time.
      if (disposing && (components != null))
        components.Dispose();

      if (!this.DesignMode)
      {
        ClientComponentsManager.Broadcast["LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor"].Remove(viewExecutor_ViewClicked);
        ClientComponentsManager.Broadcast["LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor"].Remove(viewInCurrentExecutor_ExecuteInvoked);
      }
      base.Dispose(disposing);
    }
    #endregion

    #region ToolStrip Options Events

    /// <summary>
    /// Informs that the screen has been loaded.
    /// </summary>
    /// <param name="sender">Who raised the event.</param>
    /// <param name="e">Information related to the event.</param>
    private void ConfigurationControl_Load(object sender, System.EventArgs e)
    {
      // In the designer nothing below runs: no data access, broadcasts or context helpers.
      if (DesignMode)
        return;
      ultraTabControl.UseOsThemes = DefaultableBoolean.False;
      ultraTabControl.Appearance.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
      ultraTabControl.Appearance.ImageBackground = this.TabAreaBackground;
      // Right-to-left layouts move the navigation panel to the right edge.
      if (this.RightToLeft == RightToLeft.Yes)
        navigationPanel.Dock = DockStyle.Right;

      SuspendLayout();
      
      navigationBar.Initialize();
      _toolStripHelper.Initialize(labelServerList, toolServerList, labelPartitionList, toolPartitionList);
      // Selecting the proxy server raises toolServerList_SelectedIndexChanged whenever the
      // selection changes, which builds the initial default-server and navigation contexts.
      toolServerList.SelectedItem = RouterUtilities.ProxyApplicationServer;
      
      ResumeLayout();

      // The ViewExecutor broadcast opens views in a new tab, and ViewCurrentTabExecutor reuses the
      // selected tab.
      ClientComponentsManager.Broadcast["LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor"].Add(viewExecutor_ViewClicked);
      ClientComponentsManager.Broadcast["LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor"].Add(viewInCurrentExecutor_ExecuteInvoked);

      // Will detect context changes outside this component.
      if (this.ParentForm != null)
      {
        // Need to only context Open, since the parent could be a form. (Open Partition on command line)
        EditorContextHelper editContextHelper = new EditorContextHelper(this.ParentForm, SelectedObjectContext.CloneActiveContext(), this);
        // Separate helpers report context changes for the navigation panel and the tab area to the
        // two handlers that reactivate the matching context.
        ViewerContextHelper navContextHelper = new ViewerContextHelper(navigationPanel, OnContextChangedNav);
        ViewerContextHelper tabContextHelper = new ViewerContextHelper(ultraTabControl, OnContextChangedTab);

        // Hovering only switches context when the parent form is the active form (see the two
        // MouseEnterElement handlers).
        navigationBar.MouseEnterElement += navigationBar_MouseEnterElement;
        ultraTabControl.MouseEnterElement += ultraTabControl_MouseEnterElement;
      }

      // Subscribed even when there is no parent form.
      ClientServerConnection.ServerCommunicationRestored += OnServerCommunicationRestored;
    }

    private void OnServerCommunicationRestored(Object sender, EventArgs e)
    {
      // The notification may arrive off the UI thread, so it is re-posted to the UI thread with
      // the same arguments before any control is touched.
      if (this.InvokeRequired)
      {
        this.BeginInvoke(new EventHandler(OnServerCommunicationRestored), new object[] { sender, e });
        return;
      }
      ServerStatusEventArgs args = e as ServerStatusEventArgs;
      // Only a restored connection to the server behind the current navigation context triggers a
      // refresh.
      if (args.UriChanged == _navigationContext.ResponsibleApplicationServer.ApplicationServerUri)
      {
        // A clone of the navigation context is active only while the navigation controls update.
        // Disposing the activator at the end of the using block ends it.
        using (new ContextActivator<ISelectedObjectContext>(SelectedObjectContext.CloneContext(_navigationContext)))
        {
          UpdateNavigationControls();
        }
      }
    }

    private void OnContextChangedNav(object sender, EventArgs e)
    {
      // Suppressed while ultraTabControl_SelectedTabChanged is running.
      if (!_blockNavigationContext)
      {
        // The options pane shows no object selection, so the undefined context is activated in
        // place of the partition's fetch context.
        ContextManager.ActivateContext(navigationBar.IsOptionsPaneSelected ? _nullContext : _navigationContext);        

        OnContextActivated();
      }
    }

    private void navigationBar_MouseEnterElement(object sender, UIElementEventArgs e)
    {
      // Without this check, hovering over this control in an inactive window would change the
      // application-wide context.
      if (this.ParentForm == Form.ActiveForm)
        OnContextChangedNav(sender, e);
    }

    private void OnContextChangedTab(object sender, EventArgs e)
    {
      // Unlike the navigation side, this path has no blocking flag and reactivates whatever the
      // last tab raised, even null.
      ContextManager.ActivateContext(_tabContext);
      OnContextActivated();
    }

    private void ultraTabControl_MouseEnterElement(object sender, UIElementEventArgs e)
    {
      if (this.ParentForm == Form.ActiveForm)
        OnContextChangedTab(sender, e);
    }
    #endregion

    #region Navigation Events

    /// <summary>
    /// Receives broadcast notification stating the change to run the current executer.
    /// </summary>
    /// <param name="sender">The objects (only IClientComponent) that has been interested on receiving this event.</param>
    /// <param name="e">Arguments related to the broadcast event. Includes list of Where Clauses and Objects Types (currently ignored).</param>
    private void viewInCurrentExecutor_ExecuteInvoked(object sender, BroadcastExecutorEventArgs e)
    {
      // false means the view reuses the selected tab when one exists.
      ShowComponentOnTab(sender as IClientComponent, false);
    }

    /// <summary>
    /// Applies view operation for clicked element.
    /// </summary>
    /// <param name="sender">Object (IClientcomponent) that initiated the view.</param>
    /// <param name="e">Argument containing current selected object list.</param>
    private void viewExecutor_ViewClicked(object sender, BroadcastExecutorEventArgs e)
    {
      // true means the view always gets a new tab.
      ShowComponentOnTab(sender as IClientComponent, true);
    }

    /// <summary>
    /// Searches the current navigation element.
    /// </summary>
    /// <param name="sender">The navigation element.</param>
    /// <param name="args">Argument containing the where clause.</param>
    private void navigationBar_FindClicked(object sender, FindEventArgs args)
    {
      Type activeType = navigationBar.ActiveType;
      if (activeType == null)
      {
        // A search needs an active object type, which tab selection or the navigation bar
        // provides.
        throw new ArgumentException(Properties.Resources.InvalidActiveType);
      }
      DynamicView dynView = null;
      IDefaultApplicationServer context = ContextManager.GetActiveContext<IDefaultApplicationServer>();
      // Uses the active default-server partition, or the proxy server's default partition when no
      // such context is active.
      int partitionID = context != null ? context.DefaultPartitionID : RouterUtilities.ProxyApplicationServer.DefaultPartitionId;
      // A fetch context for that partition stays active only while the view is built. The tab
      // context captured below is taken inside it.
      using (new ContextActivator<ISelectedObjectContext>(new SelectedObjectContext(partitionID, ObjectSelectionOperation.Fetch)))
      {
        try
        {
          Cursor.Current = Cursors.WaitCursor;
          DynamicViewControl dynamicViewsControl = ClientComponentsManager.GetComponent(typeof(DynamicView)).ViewUserInterface as DynamicViewControl;
          // Gets the default dynamic view for the active type. A null result shows the routing
          // error at the end.
          dynView = DynamicView.GetDefaultDynamicView(activeType.FullName, activeType.FullName, true);
          if (dynView != null)
          {
            // A query object takes precedence over a where clause. Either one switches the
            // qualifier to FinalQuery. With neither, the default view is left unchanged.
            if (args.Query != null)
            {
              dynView.QueryExpression = args.Query;
              dynView.DataQualifier = DataSetQualifier.FinalQuery;
            }
            else if (!String.IsNullOrEmpty(args.Where))
            {
              dynView.WhereClause = args.Where;
              if (args.Values != null)
                dynView.WhereArgs = args.Values.ToArray();

              // Make sure we use this as is. Casing matters in some cases.
              dynView.DataQualifier = DataSetQualifier.FinalQuery;
            }

            dynView.ViewObjectType = activeType.FullName;
            dynView.PartitionID = partitionID;
            UltraTab currentTab = null;
            // CurrentTab reuses the selected tab. ReuseSimilarTab reuses the first tab whose Tag is the
            // active type. Any other value, or no match, adds a new tab.
            if (args.TabInfo == TabInfo.CurrentTab)
            {
              if (ultraTabControl.Tabs.Count > 0)
                currentTab = ultraTabControl.SelectedTab;
            }
            else if (args.TabInfo == TabInfo.ReuseSimilarTab)
            {
              if (ultraTabControl.Tabs.Count > 0)
              {
                foreach (UltraTab tab in ultraTabControl.Tabs)
                {
                  if (tab.Tag != null)
                  {
                    if (tab.Tag as Type == activeType)
                    {
                      currentTab = tab;
                      break;
                    }
                  }
                }
              }
            }

            // Cleared before a tab is chosen, because at least one tab will exist after this call.
            ultraTabControl.Appearance.ImageBackground = null;
            // if empty tabs, add a new tab
            if (currentTab == null)
            {
              currentTab = ultraTabControl.Tabs.Add();
              currentTab.CloseButtonVisibility = TabCloseButtonVisibility.Always;
            }

            dynamicViewsControl.Dock = DockStyle.Fill;
            dynamicViewsControl.QueryPrompt = DynamicViewControl.QueryPromptMode.DisablePrompt;
            if (dynView != null)
              dynamicViewsControl.DataObject = dynView;

            // Tagging the tab with the active type lets later ReuseSimilarTab searches find it and
            // lets SelectedTabChanged restore the navigation bar's active type.
            currentTab.Tag = activeType;
            if (args.ComponentTabInfo != null)
            {
              if (args.ComponentTabInfo.TabImage != null)
                currentTab.Appearance.Image = args.ComponentTabInfo.TabImage;
              currentTab.Text = args.ComponentTabInfo.TabText;
            }
            else
            {
              // Without tab info from the caller, the image comes from the type's component image
              // list and the text from the translated type name. The component is disposed once
              // its image is read.
              IClientComponent icc = ClientComponentsManager.GetComponent(activeType, false);
              if (icc != null)
              {
                if (icc.ImageList.Images.ContainsKey(icc.ObjectClass.FullName))
                {
                  Image image = icc.ImageList.Images[icc.ObjectClass.FullName];
                  if (image != null)
                    currentTab.Appearance.Image = image;
                }
                icc.Dispose();
              }
              currentTab.Text = CoreUtilities.GetTranslatedNameFromType(activeType);
            }
            StringBuilder sb = new StringBuilder();
            // The tooltip is the caller's description, else the 'all objects' text when there is
            // no filter, else a readable form of the filter.
            if (args.Description != null && args.Description.Length > 0)
              sb.Append(args.Description);
            else if (String.IsNullOrEmpty(args.Where) && args.Query == null)
              sb.Append(Properties.Resources.AllObjects);
            else
            {
              ArrayList valuesList = args.Query != null ? args.Query.WhereArgs : args.Values;
              string whereClause = args.Query != null ? args.Query.WhereClause : args.Where;
              // Each '?' placeholder is replaced by its value in order. For 'Name = ? AND Id > ?'
              // with values a and 5, the pieces 'Name = ', ' AND Id > ' and '' give 'Name = a AND
              // Id > 5'.
              string[] subClauses = whereClause.Split('?');
              // interpret where clause to obtain field name and restriction
              if (valuesList == null)
                sb.Append(whereClause);
              else
              for (int i = 0; i < valuesList.Count; i++)
                sb.Append(subClauses[i] + valuesList[i]);
            }

            currentTab.ToolTipText = sb.ToString();
            dynamicViewsControl.Dock = DockStyle.Fill;

            // Captured while the temporary fetch context is active, so returning to this tab
            // reactivates this partition's fetch context.
            _tabContext = ContextManager.GetActiveContext<ISelectedObjectContext>();
            
            // The selection must follow the clean and add, so SelectedTabChanged sees the new
            // control when it notifies components.
            CleanTab(currentTab);
            currentTab.TabPage.Controls.Add(dynamicViewsControl);
            ultraTabControl.SelectedTab = currentTab;

            ICrossfireContextActivator contextActivator = dynamicViewsControl;
            contextActivator.ContextActivated += OnContextActivated;
          }
          else
            MessageBox.Show(RouterUtilities.RoutingErrorMessage, Properties.Resources.Error,
              MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        catch (DataServiceException ex)
        {
          if (_trace.TraceError)
            Trace.WriteLine(ex.ToString() + (ex.InnerException == null ? "" : ex.InnerException.ToString()));
        }
        finally
        {
          Cursor.Current = Cursors.Default;
        }
      }
    }

    #endregion

    #region Context Menu Events

    // Uses the defined context menus in the control designer to show options for opened and activated tabs.
    #region closeallButthisToolStripMenuItem_Click
    /// <summary>
    /// Closes all tabs except the selected one.
    /// </summary>
    /// <param name="sender">Who triggered the event.</param>
    /// <param name="e">Information about the event.</param>
    private void closeallButthisToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Walks from index 0 and steps past the selected tab once it is reached. With tabs A, B
      // (selected), C: A is removed, then index 0 is B, so index 1 (C) is removed, leaving B.
      int tabIndex = 0;

      while (ultraTabControl.Tabs.Count > 1)
      {
        if (ultraTabControl.Tabs[tabIndex] == ultraTabControl.SelectedTab)
          tabIndex++;
        RemoveTab(ultraTabControl.Tabs[tabIndex]);
      }

      // Force the cleanup of the component
      GC.Collect();
    }
    #endregion

    #region closeallOpenTabsToolStripMenuItem_Click
    /// <summary>
    /// Closes all open tabs.
    /// </summary>
    /// <param name="sender">Who triggered the event.</param>
    /// <param name="e">Information about the event.</param>
    private void closeallOpenTabsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Always removes the first remaining tab until none are left, then shows the empty-area
      // background.
      while (ultraTabControl.Tabs.Count > 0)
        RemoveTab(ultraTabControl.Tabs[0]);

      ultraTabControl.Appearance.ImageBackground = this.TabAreaBackground;

      // Force the cleanup of the component
      GC.Collect();
    }
    #endregion

    #region closeMenuItem_Click
    /// <summary>
    /// Closes the active tab.
    /// </summary>
    /// <param name="sender">Who triggered the event.</param>
    /// <param name="e">Information about the event.</param>
    private void closeMenuItem_Click(object sender, EventArgs e)
    {
      // ActiveTab is null when no tab is active, and RemoveTab ignores null.
      RemoveTab(ultraTabControl.ActiveTab);

      // Check if theres only one menu, to reset it back to the view without menus.
      if (ultraTabControl.Tabs.Count == 0)
        ultraTabControl.Appearance.ImageBackground = this.TabAreaBackground;

      // Force the cleanup of the component
      GC.Collect();
    }
    #endregion
    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Designer-built layout. Beyond the controls and sizes, it wires every event handler above to
    /// its control: server and partition list events, tab close/select/click, Find and group
    /// changes, expand/collapse of both bars, and the context-menu items.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationControl));
      Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
      this.connectionBarControl = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
      this.toolStripServerOptions = new System.Windows.Forms.ToolStrip();
      this.labelServerList = new System.Windows.Forms.ToolStripLabel();
      this.toolServerList = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ServerDropdownList();
      this.labelPartitionList = new System.Windows.Forms.ToolStripLabel();
      this.toolPartitionList = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.PartitionDropdownList();
      this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.closeAllButMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.closeAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ultraTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
      this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
      this.splitter = new System.Windows.Forms.Splitter();
      this.navigationBar = new NavigationBar();
      this.connectionBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
      this.navigationPanel = new Infragistics.Win.Misc.UltraPanel();
      this.connectionBarControl.SuspendLayout();
      this.toolStripServerOptions.SuspendLayout();
      this.contextMenuStrip.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).BeginInit();
      this.ultraTabControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.navigationBar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.connectionBar)).BeginInit();
      this.connectionBar.SuspendLayout();
      this.navigationPanel.ClientArea.SuspendLayout();
      this.navigationPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // connectionBarControl
      // 
      this.connectionBarControl.Controls.Add(this.toolStripServerOptions);
      resources.ApplyResources(this.connectionBarControl, "connectionBarControl");
      this.connectionBarControl.MinimumSize = new System.Drawing.Size(0, 120);
      this.connectionBarControl.Name = "connectionBarControl";
      // 
      // toolStripServerOptions
      // 
      resources.ApplyResources(this.toolStripServerOptions, "toolStripServerOptions");
      this.toolStripServerOptions.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStripServerOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelServerList,
            this.toolServerList,
            this.labelPartitionList,
            this.toolPartitionList});
      this.toolStripServerOptions.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
      this.toolStripServerOptions.Name = "toolStripServerOptions";
      // 
      // labelServerList
      // 
      this.labelServerList.Margin = new System.Windows.Forms.Padding(5, 5, 0, 2);
      this.labelServerList.Name = "labelServerList";
      resources.ApplyResources(this.labelServerList, "labelServerList");
      // 
      // toolServerList
      // 
      this.toolServerList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.toolServerList, "toolServerList");
      this.toolServerList.LiveData = true;
      this.toolServerList.Margin = new System.Windows.Forms.Padding(15, 0, 15, 0);
      this.toolServerList.Name = "toolServerList";
      this.toolServerList.ObjectListType = "LanneDex.CrossFire.Common.Objects.ApplicationServer";
      this.toolServerList.WhereArgs = null;
      this.toolServerList.WhereClause = null;
      this.toolServerList.SelectedIndexChanged += new System.EventHandler(this.toolServerList_SelectedIndexChanged);
      this.toolServerList.ListRefreshed += new System.EventHandler(this.OnListRefreshed);
      // 
      // labelPartitionList
      // 
      this.labelPartitionList.Margin = new System.Windows.Forms.Padding(5, 5, 0, 2);
      this.labelPartitionList.Name = "labelPartitionList";
      resources.ApplyResources(this.labelPartitionList, "labelPartitionList");
      // 
      // toolPartitionList
      // 
      this.toolPartitionList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.toolPartitionList, "toolPartitionList");
      this.toolPartitionList.LiveData = true;
      this.toolPartitionList.Margin = new System.Windows.Forms.Padding(15, 0, 15, 15);
      this.toolPartitionList.Name = "toolPartitionList";
      this.toolPartitionList.ObjectListType = "LanneDex.CrossFire.Common.Objects.Partition";
      this.toolPartitionList.WhereArgs = null;
      this.toolPartitionList.WhereClause = null;
      this.toolPartitionList.ListRefreshed += new System.EventHandler(this.OnListRefreshed);
      // 
      // contextMenuStrip
      // 
      this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeMenuItem,
            this.closeAllButMenuItem,
            this.closeAllMenuItem});
      this.contextMenuStrip.Name = "contextMenuStrip";
      resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
      // 
      // closeMenuItem
      // 
      this.closeMenuItem.AutoToolTip = true;
      this.closeMenuItem.Name = "closeMenuItem";
      resources.ApplyResources(this.closeMenuItem, "closeMenuItem");
      this.closeMenuItem.Click += new System.EventHandler(this.closeMenuItem_Click);
      // 
      // closeAllButMenuItem
      // 
      this.closeAllButMenuItem.AutoToolTip = true;
      this.closeAllButMenuItem.Name = "closeAllButMenuItem";
      resources.ApplyResources(this.closeAllButMenuItem, "closeAllButMenuItem");
      this.closeAllButMenuItem.Click += new System.EventHandler(this.closeallButthisToolStripMenuItem_Click);
      // 
      // closeAllMenuItem
      // 
      this.closeAllMenuItem.AutoToolTip = true;
      this.closeAllMenuItem.Name = "closeAllMenuItem";
      resources.ApplyResources(this.closeAllMenuItem, "closeAllMenuItem");
      this.closeAllMenuItem.Click += new System.EventHandler(this.closeallOpenTabsToolStripMenuItem_Click);
      // 
      // ultraTabControl
      // 
      this.ultraTabControl.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.Tab;
      this.ultraTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
      resources.ApplyResources(this.ultraTabControl, "ultraTabControl");
      this.ultraTabControl.Name = "ultraTabControl";
      this.ultraTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
      this.ultraTabControl.ShowTabListButton = Infragistics.Win.DefaultableBoolean.True;
      this.ultraTabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2003;
      this.ultraTabControl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ultraTabControl_MouseClick);
      this.ultraTabControl.TabClosing += new Infragistics.Win.UltraWinTabControl.TabClosingEventHandler(this.ultraTabControl_TabClosing);
      this.ultraTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl_SelectedTabChanged);
      // 
      // ultraTabSharedControlsPage1
      // 
      resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
      this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
      // 
      // splitter
      // 
      resources.ApplyResources(this.splitter, "splitter");
      this.splitter.Name = "splitter";
      this.splitter.TabStop = false;
      // 
      // navigationBar
      // 
      resources.ApplyResources(this.navigationBar, "navigationBar");
      ultraExplorerBarGroup1.Key = "OptionsGroup";
      appearance1.Image = resources.GetObject("appearance1.Image");
      resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
      resources.ApplyResources(appearance1, "appearance1");
      appearance1.ForceApplyResources = "FontData|";
      ultraExplorerBarGroup1.Settings.AppearancesLarge.HeaderAppearance = appearance1;
      appearance2.Image = resources.GetObject("appearance2.Image");
      resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
      resources.ApplyResources(appearance2, "appearance2");
      appearance2.ForceApplyResources = "FontData|";
      ultraExplorerBarGroup1.Settings.AppearancesSmall.HeaderAppearance = appearance2;
      ultraExplorerBarGroup1.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.SmallImagesWithText;
      resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
      this.navigationBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1});
      this.navigationBar.GroupSettings.NavigationAllowHide = Infragistics.Win.DefaultableBoolean.True;
      this.navigationBar.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
      this.navigationBar.ImageSizeLarge = new System.Drawing.Size(24, 24);
      this.navigationBar.ItemSettings.HotTrackStyle = Infragistics.Win.UltraWinExplorerBar.ItemHotTrackStyle.HighlightEntireItem;
      this.navigationBar.Name = "navigationBar";
      this.navigationBar.NavigationPaneExpansionMode = Infragistics.Win.UltraWinExplorerBar.NavigationPaneExpansionMode.OnButtonClick;
      this.navigationBar.ShowDefaultContextMenu = false;
      this.navigationBar.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
      this.navigationBar.FindClicked += new System.EventHandler<FindEventArgs>(this.navigationBar_FindClicked);
      this.navigationBar.SelectedGroupChanged += new Infragistics.Win.UltraWinExplorerBar.SelectedGroupChangedEventHandler(this.navigationBar_SelectedGroupChanged);
      this.navigationBar.NavigationPaneExpanded += new System.EventHandler(this.bar_NavigationPaneResized);
      this.navigationBar.NavigationPaneCollapsed += new System.EventHandler(this.bar_NavigationPaneResized);
      // 
      // connectionBar
      // 
      this.connectionBar.Controls.Add(this.connectionBarControl);
      resources.ApplyResources(this.connectionBar, "connectionBar");
      ultraExplorerBarGroup2.Container = this.connectionBarControl;
      resources.ApplyResources(ultraExplorerBarGroup2, "ultraExplorerBarGroup2");
      this.connectionBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup2});
      this.connectionBar.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
      this.connectionBar.MinimumSize = new System.Drawing.Size(0, 80);
      this.connectionBar.Name = "connectionBar";
      this.connectionBar.NavigationMaxGroupHeaders = 1;
      this.connectionBar.NavigationOverflowButtonAreaVisible = false;
      this.connectionBar.NavigationPaneExpansionMode = Infragistics.Win.UltraWinExplorerBar.NavigationPaneExpansionMode.OnButtonClick;
      this.connectionBar.Scrollbars = Infragistics.Win.UltraWinExplorerBar.ScrollbarStyle.None;
      this.connectionBar.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
      this.connectionBar.NavigationPaneExpanded += new System.EventHandler(this.bar_NavigationPaneResized);
      this.connectionBar.NavigationPaneCollapsed += new System.EventHandler(this.bar_NavigationPaneResized);
      // 
      // navigationPanel
      // 
      this.navigationPanel.ClientArea.Controls.Add(this.navigationBar);
      this.navigationPanel.ClientArea.Controls.Add(this.connectionBar);
      resources.ApplyResources(this.navigationPanel, "navigationPanel");
      this.navigationPanel.Name = "navigationPanel";
      // 
      // ConfigurationControl
      // 
      this.Controls.Add(this.splitter);
      this.Controls.Add(this.ultraTabControl);
      this.Controls.Add(this.navigationPanel);
      this.MinimumSize = new System.Drawing.Size(0, 80);
      this.Name = "ConfigurationControl";
      resources.ApplyResources(this, "$this");
      this.connectionBarControl.ResumeLayout(false);
      this.connectionBarControl.PerformLayout();
      this.toolStripServerOptions.ResumeLayout(false);
      this.toolStripServerOptions.PerformLayout();
      this.contextMenuStrip.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).EndInit();
      this.ultraTabControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.navigationBar)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.connectionBar)).EndInit();
      this.connectionBar.ResumeLayout(false);
      this.navigationPanel.ClientArea.ResumeLayout(false);
      this.navigationPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
