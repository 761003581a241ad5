using System;
using System.Diagnostics;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using System.Linq;
using LanneDex.CrossFire.Client.NavigationFramework.Properties;
using System.Drawing;
using TORLEVO.Enterprise.Common.Services;
namespace LanneDex.CrossFire.Client.NavigationFramework
{
    /// <summary>
    /// Implementation of the Pane Container
    /// </summary>
    [System.Security.Permissions.SecurityPermission(
        System.Security.Permissions.SecurityAction.LinkDemand,
        Flags=System.Security.Permissions.SecurityPermissionFlag.Execution)]
    class PaneContainer : System.Windows.Forms.UserControl
    {
        static TraceSwitch _trace = new TraceSwitch("Pane Container", "Pane Container Trace switch");

        /// <summary>
        /// A pointer to our parent navigation pane.  Gets set in the constructor.
        /// </summary>
        INavigationPane _parentPane;

        /// <summary>
        /// pointer to the "New" items in the submenu.
        /// </summary>
        ToolStripMenuItem _newButtonItem = null;

        /// <summary>
        /// Parent navigationbar_
        /// </summary>
        NavigationBar _navigationBar;

        /// <summary>
        /// Marker to tell whether we have done updating - based on the lazy initialization
        /// </summary>
        bool _initialized;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripComboBox ClassesDropDown;
        private System.Windows.Forms.ToolStripSplitButton NewDropDownBtn;
        private System.Windows.Forms.ToolStripSplitButton goBtn;
        private System.Windows.Forms.ToolStripMenuItem displayinCurrentTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displayNewTabToolStripMenuItem;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private SearchPane searchPane;

        /// <summary>
        /// The standard constructor.  This guy takes a pointer to the parent pane in order
        /// to call back for information.
        /// </summary>
        /// <param name="parentPane">The pane that hosts this guy.</param>
        /// <param name="navigationBar">bar that contains us</param>
        public PaneContainer(INavigationPane parentPane, NavigationBar navigationBar)
            : base()
        {
            //	Windows Designer requires this
            InitializeComponent();

            ClassesDropDown.AccessibleName = "ClassesComboBox";

            //	Set Up our goodies
            this._parentPane = parentPane;

            //	Set up our events

            this.Load += new EventHandler(PaneContainer_Load);
            this.ClassesDropDown.SelectedIndexChanged += new EventHandler(ClassesDropDown_SelectedIndexChanged);

            _navigationBar = navigationBar;
            navigationBar.ActiveTypeChanged += new EventHandler<NavigationActiveTypeEventArgs>(this.navigationBar_ActiveTypeChanged);
            Operator theOperator = ClientComponentsManager.TheCurrentOperator.DataServiceObject as Operator;
            if (theOperator != null)
            {
                // Privilege cache refreshes rebuild the list through BeginInvoke on the UI thread.
                theOperator.PrivilegeCacheRefresh += new Operator.PrivilegeCacheEventHandler(OnCurrentOperatorCacheChanged);
            }
        }

        /// <summary>
        /// This Guy returns the tab control so that we can get references to panes that we have added
        /// to it.
        /// </summary>
        public Infragistics.Win.UltraWinTabControl.UltraTabControl TabControl
        {
            get { return this.ultraTabControl; }
        }

        /// <summary>
        /// This Guy is the lazy initialization flag for the Pane Container.  The base class will set it
        /// to true once the pane is becoming active to force a resynchronization.
        /// </summary>
        public bool Initialized
        {
            get { return this._initialized; }
            set
            {
                // The list is filled only on the first change from false to true; setting true
                // again does nothing until the flag is reset to false.
                if ((value == true) && (_initialized == false))
                {
                    // Repopulte the class combo box once.
                    try
                    {
                        ICollection<Type> supportedTypes = _parentPane.SupportedTypes;
                        if (supportedTypes != null)
                        {
                            this.LoadClassComboBox(supportedTypes);
                        }
                        else
                        {
                            // No supported types, or a failure while loading, hides the whole
                            // toolbar instead of showing an empty list.
                            toolStrip.Visible = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        if (_trace.TraceError)
                        {
                            Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Error loading pane. {0}", ex.Message));
                        }
                        toolStrip.Visible = false;
                    }
                }

                this._initialized = value;
            }
        }

        public SearchPane SearchPane
        {
            get { return searchPane; }
        }

        /// <summary>
        /// This method registers for permission and license changes and hooks up
        /// the events of a custom navigation pane.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PaneContainer_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;

            // Callbacks are registered on Load rather than in the constructor, and never in the
            // designer, where no server connection exists.
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { typeof(PermissionSpecifier).FullName }, new EventHandler(this.ClassComboBoxUpdate), default(NotificationReturn));
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { typeof(License).FullName }, new EventHandler(this.LicenseUpdate));

            //Maybe the pane is handling things its own way.
            if (this._parentPane is ICustomNavigationPane)
            {
                #region set up the working environment

                ICustomNavigationPane customPane = this._parentPane as ICustomNavigationPane;
                customPane.ActiveTypeChanged +=
                    new EventHandler<NavigationActiveTypeEventArgs>(this.customPane_ActiveTypeChanged);
                customPane.Find +=
                    new EventHandler<LanneDex.CrossFire.Client.Core.FindEventArgs>(customPane_Find);
                #endregion
            }

        }

        /// <summary>
        /// This method is used for handling the delegate sent by the search custom pane.
        /// This method will route the request to the parent navigation bar and this would route it to the corresponding listview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customPane_Find(object sender, LanneDex.CrossFire.Client.Core.FindEventArgs e)
        {
            this._navigationBar.RaiseFind(e);
        }

        private void navigationBar_ActiveTypeChanged(object sender, NavigationActiveTypeEventArgs e)
        {
            try
            {
                // Changes for types this pane does not support are ignored; errors are traced
                // only, so the bar keeps working.
                if (this._parentPane.SupportedTypes.Contains(e.NewActiveType))
                {
                    this.customPane_ActiveTypeChanged(sender, e);
                }
            }
            catch (Exception ex)
            {
                if (_trace.TraceError)
                {
                    Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Error loading pane. {0}", ex.Message));
                }
            }
        }

        /// <summary>
        /// Handles the find button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FindBtn_Click(object sender, EventArgs e)
        {
            this.searchPane.Find(LanneDex.CrossFire.Client.Core.TabInfo.NewTab);
        }

        /// <summary>
        /// Handles the Find in current tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void displayinCurrentTabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.searchPane.Find(LanneDex.CrossFire.Client.Core.TabInfo.CurrentTab);
        }

        /// <summary>
        /// Handles Resue the Tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void reuseTabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.searchPane.Find(LanneDex.CrossFire.Client.Core.TabInfo.ReuseSimilarTab);
        }

        void NewDropDownBtn_ButtonClick(object sender, System.EventArgs e)
        {
            // dont try to create a new item if the button is disabled
            if (NewDropDownBtn.ForeColor != Color.LightGray)
            {
                // A custom pane builds its own new items, and clicking the button repeats the item
                // that FixupNewButton last matched to the active type.
                if (this._parentPane is ICustomNavigationPane)
                {
                    if (_newButtonItem != null)
                        _newButtonItem.PerformClick();
                }
                else
                {
                    ComboItem item = ClassesDropDown.SelectedItem as ComboItem;

                    if (item != null)
                    {
                        IClientComponent temp = ClientComponentsManager.GetComponent(item.ClassType);

                        if (temp != null)
                        {
                            temp.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor", new EventArgs());
                        }
                    }
                }
            }
        }

        void NewDropDownBtn_DropDownOpening(object sender, System.EventArgs e)
        {
            ICustomNavigationPane customPane = this._parentPane as ICustomNavigationPane;

            // if we're not a custom pane
            if (customPane == null)
            {
                // Non-custom panes rebuild their template items every time the menu opens, so the
                // list follows the active type and partition.
                NewDropDownBtn.DropDown.Items.Clear();

                ToolStripItem[] items =
                    LanneDex.CrossFire.Client.Core.ComponentsHelper.TemplateMenuItems(_parentPane.ActiveType, Resources.Template,
                        true, null, null, null, (object[])null, ClientComponentsManager.TheCurrentOperator.ActivePartition);

                if (items != null)
                {
                    NewDropDownBtn.DropDownItems.AddRange(items);
                }
            }
            else
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    customPane.UpdateNewButton(NewDropDownBtn, null, true);
                    // The custom pane refills the menu, then FixupNewButton finds the matching new
                    // item again and sets the button colour.
                    FixupNewButton();
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void ClassesDropDown_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                // actually try and update the new button in our toolbar

                // update each of the various buttons on the toolbar that need to be updated
                ComboItem item = ClassesDropDown.SelectedItem as ComboItem;
                if (item == null)
                {
                    if (_trace.TraceError)
                    {
                        Trace.WriteLine("There no items in the combobox");
                    }
                    return;
                }
                // if the index has changed and that we are not just calling in to update
                // the UI after a status change...we need to be careful here!!!
                ICustomNavigationPane customPane = this._parentPane as ICustomNavigationPane;
                // A null sender means a refresh that the code itself forced, not a user selection,
                // so the active type is left unchanged. For a custom pane the change is passed to
                // the pane, and the rest of the toolbar update is skipped because the pane's own
                // ActiveTypeChanged is expected to call back in.
                if (sender != null && _parentPane.ActiveType != item.ClassType)
                {
                    _parentPane.ActiveType = item.ClassType;
                    if (customPane != null)
                    {
                        return;
                    }
                }
                IClientComponent component = ClientComponentsManager.GetComponent(_parentPane.ActiveType);
                if (component != null)
                {
                    System.Drawing.Image componentImage = component.ImageList.Images[component.ObjectClass.FullName];
                    NewDropDownBtn.Image = componentImage;
                }
                else
                {
                    if(_trace.TraceError)
                    {
                        Trace.WriteLine("There is no component installed for this type");
                    }
                    NewDropDownBtn.Image = null;
                }
                if (customPane != null)
                {
                    //Controls added and removed from a pane directly are expected to add
                    //and remove themselves from this collection
                    customPane.UpdateNewButton(NewDropDownBtn, item.ClassType, false);
                    FixupNewButton();
                }

                //Handle the specific problem where we want to disable Card Holders in a SCS/SMS environment
                PlatformClientComponent _component = component as PlatformClientComponent;
                bool increaseAllowed = true;
                if (MultiVersionEnvironmentHelper.IsMultiVersionedEnvironment)
                {
                    var responsibleAppServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(ClientComponentsManager.TheCurrentOperator.ActivePartition);
                    bool isGlobal = CoreAppServerPartitions.GlobalPartitions.Contains(ClientComponentsManager.TheCurrentOperator.ActivePartition);
                    // Creation stays allowed in a multi-version setup only when the client matches
                    // the server, the responsible application server (if one is found) is
                    // compatible, and a global partition is active only on the MAS.
                    if (!MultiVersionEnvironmentHelper.DoesClientMatchServer() ||
                        (responsibleAppServer != null && !MultiVersionEnvironmentHelper.IsServerCompatible(responsibleAppServer.ApplicationServerUri)) ||
                        (!MultiVersionEnvironmentHelper.IsMAS && isGlobal))
                    {
                        increaseAllowed = false; //we cannot allow them to translate the new button into something that requires a licence
                    }
                }

                // Int32.MinValue marks a key for an object that does not exist yet; the privilege
                // check gets this key tagged with the active partition, because no real object ID
                // is available before creation.
                ObjectKey key = component != null ? new ObjectKey(component.ObjectClass, Int32.MinValue) : null;
                if (key != null)
                {
                    key.Tag["PartitionID"] = ClientComponentsManager.TheCurrentOperator.ActivePartition;
                    // Every condition must hold to enable "New"; the && chain stops at the first
                    // false one, so the licence service request in IsTypeLicensed is skipped when
                    // an earlier check already fails.
                    NewDropDownBtn.Enabled = (component != null &&
                        increaseAllowed &&
                        component.Executors["LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor"] != null &&
                        IsTypeLicensed(_parentPane.ActiveType) &&
                        AppServerActivePartitionOk(_parentPane.ActiveType)
                        && CanExistInTheActivePartition(_parentPane.ActiveType)
                        && CanExistOnResponsibleServer(_parentPane.ActiveType)
                        && ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), component.ComponentType, "LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor", key)
                        && _component != null && _component.CanDoNew());
                }
                else
                {
                    NewDropDownBtn.Enabled = false;
                }

                //Disable the components that are not from our active partition
                this.searchPane.UpdateControls(_parentPane.ActiveType);

                // The component is disposed here because it is only used to read the image and
                // executors for the active type.
                if (component != null)
                {
                    component.Dispose();
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private bool AppServerActivePartitionOk(Type selectedType)
        {
            if (!ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                return true;

            switch (DataUtilities.LocalityType(selectedType))
            {
                case ConfigurableClassLocalityType.GlobalOnly:
                    // With several servers authorised, global-locality types may only be created
                    // outside the global partitions, and local-locality types only inside them.
                    // Any other locality is not restricted.
                    return !CoreAppServerPartitions.GlobalPartitions.Contains(ClientComponentsManager.TheCurrentOperator.ActivePartition);
                case ConfigurableClassLocalityType.LocalOnly:
                    return CoreAppServerPartitions.GlobalPartitions.Contains(ClientComponentsManager.TheCurrentOperator.ActivePartition);
            }

            return true;
        }

        private bool CanExistInTheActivePartition(Type selectedType)
        {
            bool canExists = true;
            // If the type can exist only on a default parition, it means it exists only on master core application server.
            if (DataUtilities.ExistInDefaultPartitionOnly(selectedType))
            {
                var responsibleAppServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(ClientComponentsManager.TheCurrentOperator.ActivePartition);
                // A type kept only in the default partition can be created only when the active
                // partition is the responsible server's default partition. If no responsible
                // server is found, creation is refused.
                canExists = (responsibleAppServer != null && responsibleAppServer.DefaultPartitionId == ClientComponentsManager.TheCurrentOperator.ActivePartition);
            }

            return canExists;
        }

        private bool CanExistOnResponsibleServer(Type selectedType)
        {
            bool canExists = true;
            // If type should not exist on MAS at all, but responsible Application server is MAS:
            if (!DataUtilities.ExistOnMAS(selectedType))
            {
                var responsibleAppServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(ClientComponentsManager.TheCurrentOperator.ActivePartition);
                // A type that must not exist on the MAS is refused both when the responsible
                // server is the MAS and when no responsible server is found.
                canExists = (responsibleAppServer != null && !responsibleAppServer.IsMasterApplicationServer);
            }

            return canExists;
        }

        /// <summary>
        /// We get this guy setup with a custom navigation pane, so that it can then pipe navigation
        /// events into the procedure.
        /// </summary>
        private void customPane_ActiveTypeChanged(object sender, NavigationActiveTypeEventArgs e)
        {
            // When the type is already selected, no selection event would fire, so the update is
            // called directly with a null sender to refresh the buttons without writing the type
            // back.
            if (this.ClassesDropDown.SelectedItem != null)
            {
                if ((this.ClassesDropDown.SelectedItem as ComboItem).ClassType != e.NewActiveType)
                {
                    //we simply set it...the selection event takes care of the rest
                    this.ClassesDropDown.SelectedItem = new ComboItem(e.NewActiveType);
                }
                else
                {
                    // we have to cause the things to update
                    ClassesDropDown_SelectedIndexChanged(null, new EventArgs());
                }
            }
            else if (this.ClassesDropDown.Items.Count > 0)
            {
                //so it doesn't allow new items
                ClassesDropDown.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Finds the new item for the active type and greys out the new button when there is none
        /// </summary>
        private void FixupNewButton()
        {
            bool foundButton = false;
            // An empty menu always leaves "New" greyed out and clears nothing else.
            if (NewDropDownBtn.DropDownItems.Count == 0)
            {
                foundButton = false;
            }
            else
            {
                foreach (ToolStripItem item in NewDropDownBtn.DropDownItems)
                {//Check for the new button
                    if (item is ToolStripMenuItem && FixupNewButton(item as ToolStripMenuItem))
                    {
                        foundButton = true;
                        break;
                    }
                }
            }

            if (!foundButton)
            {
                this.NewDropDownBtn.ForeColor = Color.LightGray;
                return;
            }

            this.NewDropDownBtn.ForeColor = System.Drawing.Color.FromKnownColor(KnownColor.ControlText);
        }

        /// <summary>
        /// Searches the menu tree depth first for a NewExecutor leaf whose component class equals
        /// the active type. Each leaf that does not match clears _newButtonItem, so a match
        /// survives only because the search returns as soon as it is found.
        /// </summary>
        private bool FixupNewButton(ToolStripMenuItem item)
        {
            if (item.DropDownItems.Count != 0)
            {//this menu has drop-downs, lets recall the item to see about those
                // The foreach casts every child to ToolStripMenuItem, so a separator or any other
                // item type in a submenu throws InvalidCastException here.
                foreach (ToolStripMenuItem dropItem in item.DropDownItems)
                {
                    if (FixupNewButton(dropItem))
                    {
                        return true;
                    }
                }
            }
            else
            {//if the ver that this is associated with the drop-down menu   
                if (item.Name == "LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor")
                {
                    IClientComponent component = item.Tag as IClientComponent;
                    if (component != null)
                    {
                        if (component.ObjectClass == _parentPane.ActiveType)
                        {
                            _newButtonItem = item;
                            return true;
                        }
                    }
                }
            }

            //if the item is not it,we need to null out the new button item
            _newButtonItem = null;
            return false;
        }

        private delegate void ClearComboBoxAndRefresh();
        private delegate void UpdateComboBox(Type type);

        /// <summary>
        /// This method is called when a PermissionSpecifier is added or removed from our privilege.
        /// </summary>
        private void ClassComboBoxUpdate(object sender, EventArgs e)
        {
            //since this can come from a callback made in another thread, check if it needs to be invoked on a different thread
            IPermissionSpecifier ps = sender as IPermissionSpecifier;
            if (ps == null)
            {
                Trace.WriteLineIf(_trace.TraceError, "Data Service Engine returned a null for object");
                return;
            }

            ObjectKey parentPrivilegeKey = new ObjectKey(typeof(Privilege), ps.ParentPrivilegeObjectID);

            // Only a permission change in one of the operator's active privileges matters. The
            // first supported type whose component class name matches is updated, then the loop
            // stops.
            if (ClientComponentsManager.TheCurrentOperator.IsPrivilegeActive(parentPrivilegeKey) && this._parentPane.SupportedTypes != null)
            {
                foreach (Type t in this._parentPane.SupportedTypes)
                {
                    IClientComponent component = ClientComponentsManager.GetComponent(t, false);

                    if (component != null &&
                        ps.FullyQualifiedClassName == component.GetType().ToString())
                    {
                        this.BeginInvoke(new UpdateComboBox(this.AddRemoveComboItem), new object[] { t });
                        return;
                    }

                }
            }
        }

        /// <summary>
        /// Gets called when a license is added or removed.
        /// </summary>
        private void LicenseUpdate(object sender, EventArgs e)
        {
            ObjectKey key = sender as ObjectKey;

            if (key == null)
            {
                return;
            }

            if (key.ClassType == typeof(License))
            {
                this.BeginInvoke(new ClearComboBoxAndRefresh(RefreshThings), null);
            }
        }

        private void AddRemoveComboItem(Type type)
        {
            // Items are matched by their translated display name. This relies on
            // ComboItem.ToString producing the same text as GetTranslatedNameFromType.
            int itemIndex = ClassesDropDown.FindStringExact(CoreUtilities.GetTranslatedNameFromType(type));
            if (itemIndex >= 0)
            {//found a match
                //redo the combo so a new item in the component will be recognized
                this.ClassesDropDown_SelectedIndexChanged(new object(), new EventArgs());
                IClientComponent comp = ClientComponentsManager.GetComponent(type, false);

                // if we don't have privilege for it remove it from the list
                if (comp != null && !ClientComponentsManager.TheCurrentOperator.CanShowOnMenu(comp.GetType().ToString(), comp.ComponentType, new ObjectKey(type, Int32.MinValue)))
                {
                    // The displayed text is saved before removal so the same entry can be selected
                    // again afterwards. If it is no longer found, FindString returns -1 and
                    // selection falls back to the first item.
                    string activeName = this.ClassesDropDown.Text;
                    this.ClassesDropDown.Items.RemoveAt(itemIndex);

                    if (this.ClassesDropDown.Items.Count > 0)
                    {
                        if (activeName.Length > 0)
                        {
                            this.ClassesDropDown.SelectedIndex = ClassesDropDown.FindString(activeName);
                        }

                        if (this.ClassesDropDown.SelectedIndex == -1)
                        {
                            ClassesDropDown.SelectedIndex = 0;
                        }
                    }
                }
            }
            else
            {
                //have a classtype coming down with no display name, lets see if the operator can even see it
                IClientComponent comp = ClientComponentsManager.GetComponent(type);

                ComboItem comItem;

                if (comp != null && ClientComponentsManager.TheCurrentOperator.CanShowOnMenu(comp.GetType().ToString(), comp.ComponentType, new ObjectKey(type, Int32.MinValue)))
                {
                    comItem = new ComboItem(type);
                    this.ClassesDropDown.Items.Add(comItem);
                }
            }
        }

        private void OnCurrentOperatorCacheChanged(object sender, EventArgs e)
        {
            this.BeginInvoke(new ClearComboBoxAndRefresh(this.RefreshThings), null);
        }

        private void LoadClassComboBox(ICollection<Type> parenttypes)
        {

            // we accidentlly get ourselves into a nasty loop here...this changes the selected item in the combo...
            //each time a new item is selected, the call to update combo items gets cascaded to the custom pane...
            //so, we'll temporarily remove the event hander, and make the selection silently
            this.ClassesDropDown.SelectedIndexChanged -= new System.EventHandler(ClassesDropDown_SelectedIndexChanged);

            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                // This stays null, so the branch that restores the entry by name never runs.
                // Selection always comes from the pane's active type or falls back to index 0.
                ComboItem activeComboItem = null;

                string activeName = this.ClassesDropDown.Text;

                this.ClassesDropDown.BeginUpdate();

                //clear out the combo.
                this.ClassesDropDown.Items.Clear();

                //figure out all the classes that applie to this pane.
                foreach (Type t in parenttypes)
                {
                    IClientComponent comp = ClientComponentsManager.GetComponent(t, false);

                    if (comp != null && ClientComponentsManager.TheCurrentOperator.CanShowOnMenu(comp.GetType().ToString(), comp.ComponentType, new ObjectKey(t, Int32.MinValue)))
                    {
                        ComboItem comItem = new ComboItem(t);
                        this.ClassesDropDown.Items.Add(comItem);

                        comp.Dispose();
                    }
                }

                //Updating the width of the combo box to fit the longest item if the length is bigger
                Graphics comboBoxGraphic = toolStrip.CreateGraphics();
                int Margin = 20;

                foreach (ComboItem item in ClassesDropDown.Items)
                {
                    SizeF sizeInPixels = comboBoxGraphic.MeasureString(item.ToString(), toolStrip.Font);
                    // The combo only widens when one text is wider than its current width, and it
                    // gets a 20 pixel margin. For example, a 150 px text in a 130 px combo gives
                    // 170 px. The combo never shrinks.
                    if (ClassesDropDown.Size.Width < (int)sizeInPixels.Width)
                    {
                        ClassesDropDown.Size = new System.Drawing.Size((int)sizeInPixels.Width + Margin, ClassesDropDown.Size.Height);
                    }
                }
                ClassesDropDown.EndUpdate();
                // Re-attached before the early return below, so an empty list still leaves the
                // handler connected.
                this.ClassesDropDown.SelectedIndexChanged += new System.EventHandler(ClassesDropDown_SelectedIndexChanged);

                if (ClassesDropDown.Items.Count == 0)
                {
                    // im assuming that there is no use doing anything past this if we don't have any
                    // types...it will just be a no-op and the thing will appear blank to the user
                    this.NewDropDownBtn.Enabled = false;
                    return;
                }

                if (activeComboItem != null)
                {
                    int ind = this.ClassesDropDown.FindString(activeComboItem.ToString());

                    if (ind == -1)
                    {
                        this.ClassesDropDown.SelectedIndex = 0;
                    }
                    else
                    {
                        this.ClassesDropDown.SelectedIndex = ind;
                    }
                }
                else if (_parentPane != null)
                {
                    if (_parentPane.ActiveType != null)
                    {
                        ComboItem activeItem = new ComboItem(_parentPane.ActiveType);

                        // Contains depends on ComboItem equality for a newly created item; if no
                        // item matches, the first entry is selected.
                        if (this.ClassesDropDown.Items.Contains(activeItem))
                        {
                            this.ClassesDropDown.SelectedItem = activeItem;
                        }
                        else
                        {
                            this.ClassesDropDown.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        this.ClassesDropDown.SelectedIndex = 0;
                    }
                }
                else
                {
                    this.ClassesDropDown.SelectedIndex = 0;
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void RefreshThings()
        {
            // A full rebuild is followed by a forced update with a non-null sender, so licence or
            // privilege changes are also applied to the "New" button.
            this.LoadClassComboBox(this._parentPane.SupportedTypes);
            this.ClassesDropDown_SelectedIndexChanged(new object(), new EventArgs());
        }

        private bool IsTypeLicensed(Type t)
        {
            ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName, "IsTypeLicensed", new object[] { t.FullName });

            // Any exception, fault or null result from the licence service counts as unlicensed.
            if (result.Exception == null && result.Fault == null)
            {
                bool? retValue = (bool?)result.OperationResult;

                return retValue == null ? false : retValue.Value;
            }

            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // Only the permission callback is removed here, by a new delegate for the same method.
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), new EventHandler(this.ClassComboBoxUpdate));

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaneContainer));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab(true);
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.searchPane = new SearchPane();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.NewDropDownBtn = new System.Windows.Forms.ToolStripSplitButton();
            this.ClassesDropDown = new System.Windows.Forms.ToolStripComboBox();
            this.goBtn = new System.Windows.Forms.ToolStripSplitButton();
            this.displayinCurrentTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayNewTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl2.SuspendLayout();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).BeginInit();
            this.ultraTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.searchPane);
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // searchPane
            // 
            resources.ApplyResources(this.searchPane, "searchPane");
            this.searchPane.Name = "searchPane";
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewDropDownBtn,
            this.ClassesDropDown,
            this.goBtn});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.TabStop = true;
            // 
            // NewDropDownBtn
            // 
            this.NewDropDownBtn.DropDownButtonWidth = 15;
            resources.ApplyResources(this.NewDropDownBtn, "NewDropDownBtn");
            this.NewDropDownBtn.Name = "NewDropDownBtn";
            this.NewDropDownBtn.ButtonClick += new System.EventHandler(this.NewDropDownBtn_ButtonClick);
            this.NewDropDownBtn.DropDownOpening += new System.EventHandler(this.NewDropDownBtn_DropDownOpening);
            // 
            // ClassesDropDown
            // 
            this.ClassesDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ClassesDropDown.DropDownWidth = 130;
            resources.ApplyResources(this.ClassesDropDown, "ClassesDropDown");
            this.ClassesDropDown.Name = "ClassesDropDown";
            this.ClassesDropDown.Sorted = true;
            // 
            // goBtn
            // 
            this.goBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.goBtn.DropDownButtonWidth = 15;
            this.goBtn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displayinCurrentTabToolStripMenuItem,
            this.displayNewTabToolStripMenuItem});
            this.goBtn.Image = Resources.Go;
            resources.ApplyResources(this.goBtn, "goBtn");
            this.goBtn.Name = "goBtn";
            this.goBtn.ButtonClick += new System.EventHandler(this.reuseTabToolStripMenuItem_Click);
            // 
            // displayinCurrentTabToolStripMenuItem
            // 
            this.displayinCurrentTabToolStripMenuItem.Name = "displayinCurrentTabToolStripMenuItem";
            resources.ApplyResources(this.displayinCurrentTabToolStripMenuItem, "displayinCurrentTabToolStripMenuItem");
            this.displayinCurrentTabToolStripMenuItem.Click += new System.EventHandler(this.displayinCurrentTabToolStripMenuItem_Click);
            // 
            // displayNewTabToolStripMenuItem
            // 
            this.displayNewTabToolStripMenuItem.Name = "displayNewTabToolStripMenuItem";
            resources.ApplyResources(this.displayNewTabToolStripMenuItem, "displayNewTabToolStripMenuItem");
            this.displayNewTabToolStripMenuItem.Click += new System.EventHandler(this.FindBtn_Click);
            // 
            // ultraTabControl
            // 
            this.ultraTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl.Controls.Add(this.ultraTabPageControl2);
            resources.ApplyResources(this.ultraTabControl, "ultraTabControl");
            this.ultraTabControl.Name = "ultraTabControl";
            this.ultraTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2007Ribbon;
            this.ultraTabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowSizeToFit;
            ultraTab3.Key = "Main";
            ultraTab3.TabPage = this.ultraTabPageControl1;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.ForceApplyResources = "";
            ultraTab4.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab4, "ultraTab4");
            ultraTab4.ForceApplyResources = "";
            this.ultraTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab3,
            ultraTab4});
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // PaneContainer
            // 
            this.Controls.Add(this.ultraTabControl);
            this.Controls.Add(this.toolStrip);
            this.Name = "PaneContainer";
            resources.ApplyResources(this, "$this");
            this.ultraTabPageControl2.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl)).EndInit();
            this.ultraTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
