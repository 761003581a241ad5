using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;
using System.Resources;

using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;

using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.NavigationFramework.Configure;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;

using Infragistics.Win.Misc;


namespace LanneDex.CrossFire.Client.NavigationFramework
{
    /// <summary>
    /// NavigationBar is the easy-to-use navigation controller
    /// of the CrossFire Client UI.
    /// </summary>
    public sealed class NavigationBar : UltraExplorerBar
    {
        static TraceSwitch _navigationBarTrace = new TraceSwitch("Navigation Bar", "Navigation Bar Trace switch");
        private delegate void RefreshOptionsTools();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This is the event Find buttons will fire. Listen to it to do your
        /// search.
        /// </summary>
        public event EventHandler<FindEventArgs> FindClicked;

        public void RaiseFind(FindEventArgs args)
        {
            if (FindClicked != null)
            {
                FindClicked(this, args);
            }
        }

        /// <summary>
        /// Default ctor. Visual Studio requires an empty ctor for designer 
        /// so prevent this.Initialize() from working, and automatically call that
        /// in VS designer.
        /// </summary>
        public NavigationBar()
        {
            this.InitializeComponent();
            
            if (!this.DesignMode)
            {
                // These handlers are wired only at run time, so the designer host never runs pane
                // initialisation or item clicks.
                this.SelectedGroupChanging += new SelectedGroupChangingEventHandler(this.NavigationBar_SelectedGroupChanging);
                this.ItemClick += new ItemClickEventHandler(NavigationBar_ItemClick);
            }
        }

        //-----------------------------------------------------------------------
        /// <summary>
        /// Initialize this control. This MUST be called after the Framework Initialize()
        /// has been called, otherwise the default operator will not have been
        /// acquired yet.
        /// </summary>
        public void Initialize()
        {
            // The callback rebuilds Options and Tools when any PermissionSpecifier changes.
            // Dispose removes the registration again.
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { typeof(PermissionSpecifier).FullName }, ClassToolBarUpdatePermSpec, NotificationReturn.None);
            Operator op = ClientComponentsManager.TheCurrentOperator.DataServiceObject as Operator;
            if (op != null)
            {
                // Privilege cache refreshes also trigger a rebuild. This handler is never detached
                // in the code shown.
                op.PrivilegeCacheRefresh += new Operator.PrivilegeCacheEventHandler(this.ClassToolBarUpdate);
            }

            SetupCustomResources();

            // Show the Large Icon option button
            this.NavigationPaneExpansionThreshold = this.ImageSizeLarge.Width;

            // Get all the panes in the UI
            Type[] panes = TypeManager.Instance.FindTypesByInterface(typeof(IPane));

            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            System.Security.Permissions.StrongNamePublicKeyBlob frameworkBlob =
                new System.Security.Permissions.StrongNamePublicKeyBlob(executingAssembly.GetName().GetPublicKey());
            System.Security.Permissions.StrongNamePublicKeyBlob entryBlob =
                new System.Security.Permissions.StrongNamePublicKeyBlob(Assembly.GetEntryAssembly().GetName().GetPublicKey());

            IPane pane = null;

            // Panes are checked against the framework key only when the entry assembly carries the
            // same public key as this assembly. In any other case every discovered pane type is
            // loaded without a signature check.
            bool validBlob = entryBlob == null || (frameworkBlob.Equals(entryBlob));

            // Iterate through each IPane for displaying in the navbar
            foreach (Type type in panes)
            {
                if (_navigationBarTrace.TraceVerbose)
                {
                    Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Loading Navigation Pane: {0}", type.FullName));
                }

                try
                {
                    if (validBlob == true)
                    {
                        System.Security.Permissions.StrongNamePublicKeyBlob blob =
                            new System.Security.Permissions.StrongNamePublicKeyBlob(type.Assembly.GetName().GetPublicKey());

                        // Make sure we don't load assemblies with an unknown signature
                        if (!frameworkBlob.Equals(blob) && !TypeManager.IsAssemblyAuthorized(type.Assembly))
                        {
                            if (_navigationBarTrace.TraceError)
                            {
                                Trace.WriteLine("The assembly you are trying to load is not signed by a valid key " + type.Assembly.GetName());
                            }

                            continue;
                        }
                    }

                    // Create an instance of the type
                    pane = type.InvokeMember(null,
                                         BindingFlags.DeclaredOnly |
                                         BindingFlags.Public | BindingFlags.NonPublic |
                                         BindingFlags.Instance | BindingFlags.CreateInstance, null, null, null, CultureInfo.InvariantCulture) as IPane;
                    if (pane != null)
                    {
                        // Add a navigation group to the UI for each pane
                        ConfigureExternalPane externalPane = pane as ConfigureExternalPane;
                        // An external configure pane is shown only when it supports at least one
                        // type. AddGroup applies the same test to every INavigationPane.
                        if (externalPane != null)
                        {
                            if (externalPane.SupportedTypes.Count != 0)
                                this.AddGroup(pane);
                        }
                        else
                        {
                            this.AddGroup(pane);
                        }
                    }
                }
                catch (ArgumentException argException)
                {
                    if (_navigationBarTrace.TraceError)
                    {
                        // The pane is badly formed
                        Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Pane could not be loaded: {0}, {1}", type.FullName, argException.Message));
                    }
                }
                catch (System.Reflection.AmbiguousMatchException ambiguousMatchException)
                {
                    if (_navigationBarTrace.TraceError)
                    {
                        // The pane is badly formed
                        Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Pane could not be loaded: {0}, {1}", type.FullName, ambiguousMatchException.Message));
                    }
                }
                catch (System.MissingMethodException missingMethodException)
                {
                    if (_navigationBarTrace.TraceError)
                    {
                        // The pane is badly formed
                        Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Pane could not be loaded: {0}, {1}", type.FullName, missingMethodException.Message));
                    }
                }
                catch (TargetInvocationException targetInvocationException)
                {
                    if (_navigationBarTrace.TraceError)
                    {
                        // The pane is badly formed
                        Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Pane could not be loaded: {0}, {1}", type.FullName, targetInvocationException.Message));
                    }
                }
            }

            // The options list is built before the custom options panes are filled in. Both run
            // only after every pane group has been added, because CreateCustomOptionsAndTools
            // walks the finished Groups collection.
            CreateOptionsTools();
            CreateCustomOptionsAndTools();

            // Group keys are the pane type's full name, as set in AddGroup, so the configure pane
            // can be found by its type name. Selecting it raises SelectedGroupChanging, and that
            // handler initialises the pane.
            if (Groups.Exists(typeof(ConfigurePane).FullName))
            {
                this.Groups[typeof(ConfigurePane).FullName].Selected = true;
            }
        }

        #region Properties
        /// <summary>
        /// The type (in the CrossFire object model class library)
        /// that the navigation bar will display.
        /// You should listen to ClientComponentManager.NavigationActiveTypeChanged
        /// and set this whenever that is fired. Don't use this for working out
        /// what the active type is. This has to be EXPLICITLY set.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        public Type ActiveType
        {
            get
            {
                // This assumes a group is selected. The Tag of each pane group is the pane set in
                // AddGroup. The OptionsGroup Tag is null, so null is returned for it.
                if (this.SelectedGroup.Tag == null)
                    return null;
                else
                    return (this.SelectedGroup.Tag as INavigationPane).ActiveType;
            }
            set
            {
                // Ensure the control has focus when we change the active type
                this.Focus();
                
                // Make sure we actually need to change the active type
                if (value == null || value == this.ActiveType)
                    return;

                foreach (UltraExplorerBarGroup namedGroup in this.Groups)
                {
                    try
                    {
                        INavigationPane pane = namedGroup.Tag as INavigationPane;
                        if (pane != null)
                        {
                            // Check each ExplorerBar and select the first one with support this requested Type
                            if (pane.SupportedTypes.Contains(value))
                            {
                                this.SelectedGroup = namedGroup;
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        if (_navigationBarTrace.TraceError)
                        {
                            Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Error loading pane. {0}", ex.Message));
                        }
                        namedGroup.Enabled = false;
                    }
                }

                // Tell anyone who cares the active type has been successfully changed
                if (ActiveTypeChanged != null)
                {
                    NavigationActiveTypeEventArgs eventArgs = new NavigationActiveTypeEventArgs();
                    eventArgs.NewActiveType = value;
                    ActiveTypeChanged(this, eventArgs);
                }
            }
        }

        public event EventHandler<NavigationActiveTypeEventArgs> ActiveTypeChanged;

        /// <summary>
        /// Is the options pane currently selected?
        /// </summary>
        public bool IsOptionsPaneSelected
        {
            get
            {
                // Custom options panes are cloned from OptionsGroup, so a selected custom options
                // pane counts as the options pane too.
                return ((this.SelectedGroup != null) &&
                    ((SelectedGroup.Tag is ICustomOptionsAndToolsPane) || (SelectedGroup == this.Groups["OptionsGroup"])));
            }
        }

        #endregion

        #region Private Methods
        void SetupCustomResources()
        {
            Infragistics.Win.UltraWinExplorerBar.Resources.Customizer.SetCustomizedString("NavigationQuickCustomizeMenu_AddOrRemoveButtons", Properties.Resources.NavigationQuickCustomizeMenu_AddOrRemoveButtons);
            Infragistics.Win.UltraWinExplorerBar.Resources.Customizer.SetCustomizedString("NavigationQuickCustomizeMenu_ShowFewerButtons", Properties.Resources.NavigationQuickCustomizeMenu_ShowFewerButtons);
            Infragistics.Win.UltraWinExplorerBar.Resources.Customizer.SetCustomizedString("NavigationQuickCustomizeMenu_ShowMoreButtons", Properties.Resources.NavigationQuickCustomizeMenu_ShowMoreButtons);
            Infragistics.Win.UltraWinExplorerBar.Resources.Customizer.SetCustomizedString("NavigationPaneOptionsDialog_Caption", Properties.Resources.NavigationPaneOptionsDialog_Caption);
            Infragistics.Win.UltraWinExplorerBar.Resources.Customizer.SetCustomizedString("NavigationQuickCustomizeMenu_NavigationPaneOptions", Properties.Resources.NavigationQuickCustomizeMenu_NavigationPaneOptions);
            Infragistics.Win.UltraWinExplorerBar.Resources.Customizer.SetCustomizedString("NavigationPaneOptionsDialog_Label", Properties.Resources.NavigationPaneOptionsDialog_Label);
            Infragistics.Win.UltraWinExplorerBar.Resources.Customizer.SetCustomizedString("NavigationPaneOptionsDialog_MoveUpButton", Properties.Resources.NavigationPaneOptionsDialog_MoveUpButton);
            Infragistics.Win.UltraWinExplorerBar.Resources.Customizer.SetCustomizedString("NavigationPaneOptionsDialog_MoveDownButton", Properties.Resources.NavigationPaneOptionsDialog_MoveDownButton);
            Infragistics.Win.UltraWinExplorerBar.Resources.Customizer.SetCustomizedString("NavigationPaneOptionsDialog_OKButton", Properties.Resources.NavigationPaneOptionsDialog_OKButton);
            Infragistics.Win.UltraWinExplorerBar.Resources.Customizer.SetCustomizedString("NavigationPaneOptionsDialog_CancelButton", Properties.Resources.NavigationPaneOptionsDialog_CancelButton);
            Infragistics.Win.UltraWinExplorerBar.Resources.Customizer.SetCustomizedString("NavigationQuickCustomizeButton_Tooltip", Properties.Resources.NavigationQuickCustomizeButton_Tooltip);
        }

        //-------------------------------------------------------------------------
        /// <summary>
        /// Given an IPane, add it to the UI.
        /// </summary>
        private void AddGroup(IPane genericPane)
        {
            ICustomNavigationPane customPane = genericPane as ICustomNavigationPane;
            // A custom navigation pane with QuickFind switched off gets no group at all.
            if ((customPane != null) && (customPane.QuickFind == false))
            {
                return;
            }

            INavigationPane pane = genericPane as INavigationPane;

            // A pane that does not implement INavigationPane skips this test. The null check
            // further down then stops before a container is added.
            if (pane != null && pane.SupportedTypes.Count == 0)
            {
                return;
            }

            UltraExplorerBarGroup group;
            // When we find a type that can has the ability to provide Options and Tools
            if ((genericPane as ICustomOptionsAndToolsPane) != null)
            {
                // Clone a default group
                group = this.Groups["OptionsGroup"].Clone();
                group.Key = genericPane.GetType().FullName;
                this.Groups.Add(group);
            }
            else
            {
                // Create a default group
                group = this.Groups.Add();
                group.Settings.Style = GroupStyle.UseNavigationPane;
            }

            // Give the Explorer Group the same text as the IPane
            group.Text = genericPane.PaneName;
            group.Settings.NavigationPaneCollapsedGroupAreaText = genericPane.PaneName;
            // The key is the type's full name. ActiveType, Initialize and the group lookups all
            // rely on this key being unique for each pane type.
            group.Key = genericPane.GetType().FullName;

            //Set the tag on the CF panes so we can later retrieve it from the selected pane
            group.Tag = genericPane;

            //Set the Pane Icon
            group.Settings.AppearancesSmall.HeaderAppearance.Image = genericPane.PaneIcon;
            group.Settings.AppearancesLarge.HeaderAppearance.Image = genericPane.PaneIcon;

            // Handle whether or not to enable the pane
            ICustomOptionsAndToolsPane optionsAndToolsPane = genericPane as ICustomOptionsAndToolsPane;
            if (optionsAndToolsPane != null)
            {
                group.Enabled = optionsAndToolsPane.PaneEnabled;
            }

            if (pane == null)
            {
                return;
            }

            PaneContainer container = new PaneContainer(pane, this);

            if (pane.QuickFind != false)
            {
                SearchPane p = container.SearchPane;
                this.CreateSearchInternals(p);
            }
            else
            {
                // The Search tab is hidden rather than removed, so tab lookups by key still find
                // it.
                container.TabControl.Tabs["Search"].Visible = false;
            }

            // Special case for right to left support, the Explorer Bar sets things according
            // to the Lar control's settings, not the explorer bar itself. Except for images
            // which seem to default to always being left aligned.
            if (this.RightToLeft == RightToLeft.Yes)
            {
                group.Settings.AppearancesLarge.HeaderAppearance.TextHAlign = HAlign.Right;
                group.Settings.AppearancesSmall.HeaderAppearance.TextHAlign = HAlign.Right;
                group.Settings.AppearancesLarge.NavigationPaneHeaderAppearance.TextHAlign = HAlign.Right;
                group.Settings.AppearancesLarge.HeaderAppearance.ImageHAlign = HAlign.Right; 
            }

            container.TabControl.SelectedTabChanged += new SelectedTabChangedEventHandler(this.TabControl_SelectedTabChanged);

            if (customPane != null)
            {
                container.TabControl.Tabs["Main"].Text = customPane.ContainerTabText;
                container.TabControl.Tabs["Main"].Key = "Main";

                // For custom panes the second tab is keyed "Search", because
                // TabControl_SelectedTabChanged looks for that key.
                if (container.TabControl.Tabs.Count > 1)
                {
                    container.TabControl.Tabs[1].Key = "Search";
                }
            }
            else
            {
                // Non-custom panes never fill the Main tab, so it is hidden.
                container.TabControl.Tabs["Main"].Visible = false;
            }

            // Add the container to the scope of the Navigation.
            this.Controls.Add(container);

            // Add the container to the scope of the Explorer Bar.
            group.Container.Controls.Add(container);

            // Occupy all the real estate on the IPane
            container.Dock = DockStyle.Fill;

            // Init the Navigation Bar width according to the width of the controls inside each IPane
            Size parentSize = GetTopParentSize();

            // Each control overwrites the width, so the last control's preferred width plus a 20
            // pixel margin decides it. For example, a preferred width of 230 gives a width of 250.
            foreach (Control control in container.Controls)
            {
                Size preferred = control.GetPreferredSize(parentSize);
                this.Width = preferred.Width + 20;
            }
        }
        private Size GetTopParentSize()
        {
            // This walks up to the nearest Form. If there is none, or no parent, Size.Empty is
            // returned, and GetPreferredSize then applies no constraint.
            Control parent = this.Parent;
            
            while (parent != null && !(parent is Form))
            {
                parent = parent.Parent;

                if (parent == null)
                {
                    break;
                }
            }

            return parent != null ? parent.Size : Size.Empty;
        }

        /// <summary>
        /// Init a specific SearchPane to what's required for the concrete pane that inherits it.
        /// </summary>
        private void CreateSearchInternals(SearchPane searchPane)
        {
            QuickFind quickSearchArea = new QuickFind(this);
            quickSearchArea.Dock = DockStyle.Fill;
            // The SearchPane must already contain groups keyed "Quick" and "Advanced", or the
            // indexer fails.
            searchPane.ExplorerBar.Groups["Quick"].Container.Controls.Add(quickSearchArea);

            QuerySearch querySearchArea = new QuerySearch(this);
            querySearchArea.Dock = DockStyle.Fill;
            searchPane.ExplorerBar.Groups["Advanced"].Container.Controls.Add(querySearchArea);
        }

        /// <summary>
        /// Add all the custom options and items to the Options and Tools to which it is applicable
        /// </summary>
        private void CreateCustomOptionsAndTools()
        {
            foreach (UltraExplorerBarGroup group in this.Groups)
            {
                if (group.Tag != null)
                {
                    if (group.Tag is ICustomOptionsAndToolsPane)
                    {
                        if (this.RightToLeft == RightToLeft.Yes)
                        {
                            group.Settings.AppearancesLarge.HeaderAppearance.TextHAlign = HAlign.Right;
                            group.Settings.AppearancesLarge.HeaderAppearance.ImageHAlign = HAlign.Right;
                            group.Settings.AppearancesLarge.NavigationPaneHeaderAppearance.TextHAlign = HAlign.Right;
                        }
                        group.Settings.NavigationPaneCollapsedGroupAreaText = group.Text;

                        ICustomOptionsAndToolsPane customPane = group.Tag as ICustomOptionsAndToolsPane;

                        foreach (ICustomOptionsAndToolsItem item in customPane.PaneItems)
                        {
                            if (item != null)
                            {
                                UltraExplorerBarItem explorerItem = new UltraExplorerBarItem();

                                explorerItem.Tag = item;
                                explorerItem.Text = item.DisplayName;
                                explorerItem.Settings.Enabled = (item.ItemEnabled) ? DefaultableBoolean.True : DefaultableBoolean.False;

                                Image image = item.DisplayIcon;
                                if (image != null)
                                {
                                    explorerItem.Settings.AppearancesLarge.Appearance.Image = image;
                                    explorerItem.Settings.AppearancesSmall.Appearance.Image = image;
                                }
                                if (this.RightToLeft == RightToLeft.Yes)
                                {
                                    // In right-to-left mode trailing spaces and a dot are added to
                                    // the text. This text is also the sort key in
                                    // CreateOptionsTools.
                                    explorerItem.Text += @"        .";
                                    explorerItem.Settings.AppearancesLarge.Appearance.ImageHAlign = HAlign.Right;
                                    explorerItem.Settings.AppearancesLarge.Appearance.TextHAlign = HAlign.Right;
                                }

                                group.Items.Add(explorerItem);
                            }
                        }
                    }
                }
            }
        }

        //-------------------------------------------------------------------------
        /// <summary>
        /// Build up the OPtions and Tools collection based on permissions
        /// </summary>
        private void CreateOptionsTools()
        {
            UltraExplorerBarGroup optionsGroup = this.Groups["OptionsGroup"];
            if (this.RightToLeft == RightToLeft.Yes)
            {
                optionsGroup.Settings.AppearancesLarge.HeaderAppearance.TextHAlign = HAlign.Right;
                optionsGroup.Settings.AppearancesLarge.HeaderAppearance.ImageHAlign = HAlign.Right;
                optionsGroup.Settings.AppearancesLarge.NavigationPaneHeaderAppearance.TextHAlign = HAlign.Right;
            }
            // Clearing first lets permission changes call this method again without adding items
            // twice.
            optionsGroup.Items.Clear();
            optionsGroup.Settings.NavigationPaneCollapsedGroupAreaText = optionsGroup.Text;

            // Add the client components to the collection of toolbar items
            Type[] optionsAndToolsItems = TypeManager.Instance.FindTypesByInterface(typeof(IOptionsAndToolsItem));

            // Items are sorted by their display text. A second item with the same text makes
            // SortedList.Add throw ArgumentException. That item is then traced and dropped, and
            // the first one stays.
            SortedList<string, UltraExplorerBarItem> items = new SortedList<string, UltraExplorerBarItem>();

            // Iterate through each IOptionsAndToolsItem
            foreach (Type type in optionsAndToolsItems)
            {
                if (_navigationBarTrace.TraceVerbose)
                {
                    Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Loading Option/Tools: {0}", type.FullName));
                }

                try
                {
                    IOptionsAndToolsItem operation = type.InvokeMember(null,
                                    BindingFlags.DeclaredOnly |
                                    BindingFlags.Public |
                                    BindingFlags.Instance | BindingFlags.CreateInstance, null, null, null, CultureInfo.InvariantCulture) as IOptionsAndToolsItem;

                    // A type that is not an IOptionsAndToolsItem becomes null here and throws
                    // NullReferenceException, which none of the handlers catch.
                    if (operation.Show)
                    {
                        // Add to Options/Tools if the current operator has the correct perissions
                        if (operation.ClientComponentType != null)
                        {
                            // Options and Tools that relate to Client Components are only to be visible
                            // to operators with at least read only access to that Client Component type,
                            // otherwise don't add them.
                            if (!ClientComponentsManager.DoesClientComponentTypeExist(operation.ClientComponentType))
                                continue;

                            if (!ClientComponentsManager.TheCurrentOperator.CanDo(operation.ClientComponentType.FullName,
                                operation.ClientComponentType.ToString(), "LanneDex.CrossFire.Client.ClientComponentsFramework.ReadOnly"))
                                continue;
                        }

                        UltraExplorerBarItem ultraOperation = new UltraExplorerBarItem();
                        ultraOperation.Tag = operation;
                        ultraOperation.Text = operation.DisplayName;

                        Image image = operation.DisplayIcon;
                        if (image != null)
                        {
                            ultraOperation.Settings.AppearancesLarge.Appearance.Image = image;
                            ultraOperation.Settings.AppearancesSmall.Appearance.Image = image;
                        }
                        if (this.RightToLeft == RightToLeft.Yes)
                        {
                            ultraOperation.Text += @"        .";
                            ultraOperation.Settings.AppearancesLarge.Appearance.ImageHAlign = HAlign.Right;
                            ultraOperation.Settings.AppearancesLarge.Appearance.TextHAlign = HAlign.Right;
                        }

                        items.Add(ultraOperation.Text, ultraOperation);
                    }
                }
                catch (ArgumentException argException)
                {
                    if (_navigationBarTrace.TraceError)
                    {
                        // init'ing Option/Tool is badly formed
                        Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Option/Tools could not be loaded: {0}, {1}", type.FullName, argException.Message));
                    }
                }
                catch (System.Reflection.AmbiguousMatchException ambiguousMatchException)
                {
                    if (_navigationBarTrace.TraceError)
                    {
                        // init'ing Option/Tool is badly formed
                        Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Option/Tools could not be loaded: {0}, {1}", type.FullName, ambiguousMatchException.Message));
                    }
                }
                catch (System.MissingMethodException missingMethodException)
                {
                    if (_navigationBarTrace.TraceError)
                    {
                        // init'ing Option/Tool is badly formed
                        Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Option/Tools could not be loaded: {0}, {1}", type.FullName, missingMethodException.Message));
                    }
                }
                catch (TargetInvocationException targetInvocationException)
                {
                    if (_navigationBarTrace.TraceError)
                    {
                        // init'ing Option/Tool is badly formed
                        Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Option/Tools could not be loaded: {0}, {1}", type.FullName, targetInvocationException.Message));
                    }
                }
            }

            // The list is added in one call, in the sorted key order.
            List<UltraExplorerBarItem> itemsList = new List<UltraExplorerBarItem>(items.Values);
            optionsGroup.Items.AddRange(itemsList.ToArray());
        }

        void TabControl_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            if (e.Tab.Key == "Search")
            {
                // This assumes the search tab page holds the SearchPane as its first control.
                SearchPane pane = e.Tab.TabPage.Controls[0] as SearchPane;
                pane.UpdateControls(this.ActiveType);
            }
        }

        void NavigationBar_ItemClick(object sender, ItemEventArgs e)
        {
            if (e.Item.Tag != null && e.Item.Tag is INavigationItem)
            {
                // Set the wait cursor
                Cursor.Current = Cursors.WaitCursor;

                INavigationItem op = e.Item.Tag as INavigationItem;
                op.OptionClicked();
            }
        }

        void NavigationBar_SelectedGroupChanging(object sender, CancelableGroupEventArgs e)
        {
            INavigationPane pane = e.Group.Tag as INavigationPane;
            if (pane == null)
            {
                return;
            }

            try
            {
                // Each pane group container holds exactly one PaneContainer, added in AddGroup.
                PaneContainer container = e.Group.Container.Controls[0] as PaneContainer;
                this.Cursor = Cursors.WaitCursor;

                // First check if we've initialized this pane or not
                if (container.Initialized == false)
                {
                    // Tell it to start initializing the entire pane.
                    container.Initialized = true;
                }

                // Initialize custom containers, they have to initialize their own tabs
                ICustomNavigationPane customPane = pane as ICustomNavigationPane;

                // Custom panes add their control to the Main tab and initialise once, before the
                // group becomes selected.
                if (customPane != null && customPane.IsInitialized() == false)
                {
                    Control cont = customPane.ContainerControl;
                    if (cont != null)
                    {
                        cont.Dock = DockStyle.Fill;
                        container.TabControl.Tabs["Main"].TabPage.Controls.Add(cont);
                    }

                    customPane.Initialize();
                }
            }
            catch (Exception)
            {
                if (_navigationBarTrace.TraceError)
                {
                    Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Could not initialize {0}", pane.PaneName));
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void ClassToolBarUpdate(object sender, EventArgs e)
        {
            // Privilege refreshes can arrive off the UI thread, so the rebuild is posted to the
            // control's thread. BeginInvoke requires the control handle to exist.
            this.BeginInvoke(new RefreshOptionsTools(CreateOptionsTools));
        }

        private void ClassToolBarUpdatePermSpec(object sender, EventArgs e)
        {
            // Is this for one of the Privileges or PSs that are currently loaded in the Operator ?
            IPermissionSpecifier ps = sender as IPermissionSpecifier;
            if (ps != null)
            {
                // It needs to be removed if ps's parent privilege is currently loaded
                CurrentOperator op = ClientComponentsManager.TheCurrentOperator;
                // The list is rebuilt only when the changed specifier belongs to a privilege the
                // current operator has active.
                if(op != null && op.IsPrivilegeActive(new ObjectKey(typeof(Privilege), ps.ParentPrivilegeObjectID)) == true)
                    this.BeginInvoke(new RefreshOptionsTools(CreateOptionsTools));
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // This runs whether or not disposing is true, so the server callback is removed even
            // on a finaliser path.
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), ClassToolBarUpdatePermSpec);
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// This is a special sorting comparer to be used for CF client tree type nodes. Usually sort won't need to
    /// be applied since we specifiy SortedNodes in data bound nodes we build.
    /// This class specifically deals with the class type to sort. Children are sorted alphabetically.
    /// </summary>
    internal class ClassFolderSortComparer : System.Collections.IComparer
    {
        #region IComparer Members

        public int Compare(object x, object y)
        {
            UltraTreeNode xNode = x as UltraTreeNode;
            UltraTreeNode yNode = y as UltraTreeNode;

            // Type folder nodes sort before ObjectKey nodes. Any other mix, or nodes of the same
            // kind, sort by text. Both arguments must be UltraTreeNode, and a non-node argument
            // makes this fail.
            if (xNode.Tag is Type && yNode.Tag is ObjectKey)
            {
                return -1;
            }

            if (xNode.Tag is ObjectKey && yNode.Tag is Type)
            {
                return 1;
            }

            return xNode.Text.CompareTo(yNode.Text);
        }

        #endregion
    }

    #region CrossFireTreeExtender

    public class CrossFireTreeExtender
    {
        public virtual System.Windows.Forms.ImageList ClassFoldersImageList
        {
            get { return null; }
        }

        /// <summary>
        /// The base extender supports nothing. Overrides supply types, an image list and folder
        /// text.
        /// </summary>
        public virtual System.Type[] SupportedTypesForNode(System.Type node) { return new System.Type[] { }; }

        public virtual System.Type[] SupportedTypesForNode(System.Type node, ObjectKey key) { return new System.Type[] { }; }

        public virtual System.Type[] SupportedTypesForCreation(System.Type node)
        { return new System.Type[] { }; }

        public virtual System.Type[] SupportedTypesForCreation(System.Type node, IClientComponent parentComponent)
        { return new System.Type[] { }; }
        public virtual System.Type[] SupportedTypesForTemplateCreation(System.Type node)
        { return new System.Type[] { }; }

        public virtual string DisplayTextForClassFolder(System.Type node)
        { return string.Empty; }

        public virtual Type[] OrphanTypes()
        { return new System.Type[] { }; }

        /// <summary>
        /// The default tree is the hardware tree.
        /// </summary>
        public virtual HardwareTreeType SupportedTreeType
        { get { return HardwareTreeType.Hardware; } }
    }
    #endregion CrossFireTreeExtender

    /// <summary>
    /// class that takes the new type as event arg.
    /// </summary>
    public class NavigationActiveTypeEventArgs : EventArgs
    {
        private Type _newActiveType;

        public Type NewActiveType
        {
            get { return _newActiveType; }
            set { _newActiveType = value; }
        }
    }
}
