/*
 * Builds a side-bar accordion of groups and items from XML that the bound data object supplies,
 * then hides items that the current operator may not open or that are not licensed. When an item
 * is clicked, it either launches an external program or opens a status list. OnLoad splits the
 * data object's Groups string into a category block and an item block. It calls CreateUltraGroup
 * for each category, which calls IntializeItemsInCategory to add the items, and then runs a
 * visibility and icon pass over each visible group. The selected-object context held in
 * _explorerContext is activated on entry and replaced when the server combo changes.
 * Connection-loss events disable every item and restoration re-enables them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using TORLEVO.Enterprise.Common.Services;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientComponents.ApplicationServer;
using LanneDex.CrossFire.Client.ClientComponents.DynamicViews;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.VideoClientComponents;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.ClientComponents.Properties; 
using Resources = LanneDex.NextGen.Client.ClientComponents.Properties.Resources;
using VideoServer = LanneDex.CrossFire.Common.VideoObjects.VideoServer;
using VideoCamera = LanneDex.CrossFire.Common.VideoObjects.VideoCamera;

namespace LanneDex.NextGen.Client.ClientComponents.ExplorerBar
{
    /// <summary>
    /// Summary description for ExplorerBarViewControl.
    /// </summary>
    public partial class ExplorerBarViewControl : System.Windows.Forms.UserControl, IClientComponentControlBuilder, ICrossfireContextActivator, IFilterable
    {
        /// <summary>
        /// Holds the bound data object only when it implements IExplorerBarViewer; it stays null
        /// otherwise, and OnLoad then builds no groups from data.
        /// </summary>
        private IExplorerBarViewer  _dataObject;
        /// <summary>
        /// Wires the server label and combo in the tool strip; set up by InitializeContextCombobox
        /// during OnLoad.
        /// </summary>
        private ApplicationServerToolStripHelper _toolStripHelper;
        /// <summary>
        /// Used by OnExploreItem to build, cache and show status-list forms, and by OnLoad to apply
        /// right-to-left layout.
        /// </summary>
        private StatusListHelper _statusListHelper;
        /// <summary>
        /// The selected-object context for this control. It is cloned at construction, replaced
        /// when another server is picked, activated on focus and removed when the handle is
        /// destroyed.
        /// </summary>
        private ISelectedObjectContext  _explorerContext;
        /// <summary>
        /// Shared by every instance; the TraceError and TraceInfo checks below gate all diagnostic
        /// output of this control.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("Explorer Bar","Trace switch for the explorer bar");
        /// <summary>
        /// Backing delegate for the explicitly implemented ContextActivated event; it is invoked by
        /// RaiseContextActivated.
        /// </summary>
        private EventHandler _contextActivator;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="editMode"></param>
        public ExplorerBarViewControl(bool editMode)
        {
            // Created before InitializeComponent so that it exists by the time OnLoad calls
            // InitializeContextCombobox.
            _toolStripHelper = new ApplicationServerToolStripHelper();
            
            _statusListHelper = new StatusListHelper(false);

            // Designer setup creates ultraExplorerBar and the tool-strip controls, so the click
            // subscription below must come after it.
            this.InitializeComponent();

            // In the designer no context is cloned and no click handler is attached, so
            // _explorerContext stays null there.
            if (!this.DesignMode)
            {
                _explorerContext = SelectedObjectContext.CloneActiveContext();
                // The item click is wired here rather than in InitializeComponent, so the designer
                // surface never reaches the navigation code.
                ultraExplorerBar.ItemClick += ultraExplorerBar_ItemClick; 
            }
        }

        /// <summary>
        /// When we are destroyed then tidy up
        /// </summary>
        /// <param name="e">The current event args</param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Removes whichever context is current at this point, which may be the replacement
            // created by toolServerList_SelectedIndexChanged rather than the clone from the
            // constructor.
            ContextManager.RemoveContext<ISelectedObjectContext>(_explorerContext);

            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Where the loading of the control data occurs
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnLoad(EventArgs e)
        {
            // Load the accordian.
            if (this.DesignMode == false && _dataObject!=null)
            {
               // A null Groups string, or a category or item node with fewer child elements than
               // expected, surfaces as a NullReferenceException caught below. This is because
               // XmlNodeList indexing past the end yields null, and reading InnerText from it then
               // throws.
               try
               {
                   // Groups holds two concatenated fragments: a well-formed <Groups> document
                   // listing categories, followed by a run of <Categories> elements that describe
                   // the items.
                   string groups = _dataObject.Groups;

                   //Search for last ocurrence of </Groups> to identify the section for categories or group xml data
                   int endOfGroupsNode = groups.LastIndexOf("</Groups>");
                   // Requires </Groups> after position zero; -1 (not found) or 0 leaves the bar
                   // empty. The +9 below is the length of the closing tag. For example, if
                   // "</Groups>" starts at index 120, categories is characters 0 to 128 and items
                   // is everything from 129 on.
                   if (endOfGroupsNode > 0)
                   {
                       //This string is for list of Categories and group definitions
                       string categories = groups.Substring(0, endOfGroupsNode + 9);
                       //This string is for list of items -- This string should go to the next section in the UI
                       string items = groups.Substring(categories.Length);

                       // Only the category fragment is parsed as a document; the item fragment is
                       // never parsed as a whole. CreateUltraGroup splits it as text instead.
                       XmlDocument xmlCategories = new XmlDocument();
                       xmlCategories.LoadXml(categories);

                       // Fetched once and reused for each CanShowOnMenu permission check in the
                       // loops below.
                       CurrentOperator currentOperator = ClientComponentsManager.TheCurrentOperator;
                       // Each category node is read by position: child 0 is the visible flag,
                       // child 1 the display name, and child 2 the group key.
                       foreach (XmlNode xmlCategoryNode in xmlCategories.DocumentElement)
                       {
                           // Runs for every category, including ExternalApplications. If a group
                           // with that key already exists, BuildExternalApplicationsGroup returns
                           // without adding anything.
                           CreateUltraGroup(xmlCategoryNode.ChildNodes[1].InnerText, xmlCategoryNode.ChildNodes[2].InnerText, items);

                           //Disable Groups
                           if (xmlCategoryNode.ChildNodes[2].InnerText == "ExternalApplications")
                           {
                               // Convert.ToBoolean accepts only "True" or "False" text, in any
                               // case and with surrounding whitespace allowed.
                               if (Convert.ToBoolean(xmlCategoryNode.ChildNodes[0].InnerText))
                               {
                                   //Special case to load External Applications Tree
                                   BuildExternalApplicationsGroup(xmlCategoryNode.ChildNodes[1].InnerText);
                               }
                           }
                           else if(ultraExplorerBar.Groups.Exists(xmlCategoryNode.ChildNodes[2].InnerText))
                           {
                               // Only groups that CreateUltraGroup managed to add are shaped here;
                               // a category whose key had no item block is skipped silently.
                               UltraExplorerBarGroup currentGroup = ultraExplorerBar.Groups[xmlCategoryNode.ChildNodes[2].InnerText];
                               // The category flag controls the whole group; when it is false, the
                               // item pass below does not run and the items keep their layout
                               // flags.
                               bool visible = Convert.ToBoolean(xmlCategoryNode.ChildNodes[0].InnerText);
                               currentGroup.Visible = visible;

                               // Each item below starts from its layout flag, as set by
                               // IntializeItemsInCategory. It is then narrowed, or for camera
                               // types replaced, by permission and licence checks, and a real icon
                               // is loaded when the item can be shown.
                               if (visible)
                               {
                                   // Select the item we are going to build.
                                   foreach (UltraExplorerBarItem item in currentGroup.Items)
                                   {
                                       // Check if the item should be visible based on the current group settings
                                       bool canShow = item.Visible;

                                       // Set the icons.
                                       Type objectType = TypeManager.Instance[item.Key];
                                       
                                       // If the item is the video server we need to display it differently
                                       if (objectType == typeof (VideoServer))
                                       {
                                           // only build the video server item when there are licensed options
                                           var optionTally = ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName, "LicensedOptionTally", new object[] { 0 });
                                           // When the tally request fails or returns zero, this
                                           // item's visibility and placeholder icon are left
                                           // exactly as loaded.
                                           if (optionTally.Exception == null && optionTally.Fault == null && (int)optionTally.OperationResult > 0)
                                           {
                                               // The item is shown if at least one licensed type
                                               // derived from VideoServer has a registered
                                               // component that the operator may show on the menu.
                                               // Each probe component is disposed right after the
                                               // check.
                                               canShow = false;
                                               var videoServerTypes = TypeManager.Instance.FindTypesByBase(typeof(VideoServer));
                                               foreach (var videoServerType in videoServerTypes)
                                               {
                                                   var component = ClientComponentsManager.GetComponent(videoServerType);
                                                   if (IsOptionLicensed(videoServerType))
                                                   {    
                                                       if (component != null)
                                                       {
                                                           canShow |= (objectType != null && currentOperator.CanShowOnMenu(component.GetType().ToString(), component.ComponentType, new ObjectKey(objectType)));
                                                           component.Dispose();
                                                       }
                                                   }
                                               }                                           

                                               // ANDs with the layout flag, so a layout that hides
                                               // the item keeps it hidden even when the operator is
                                               // allowed.
                                               item.Visible = item.Visible & canShow;

                                               if (canShow)
                                               {
                                                   // The icon comes from a fresh base component and is
                                                   // converted to an Image, because the small
                                                   // appearance takes an Image rather than an Icon.
                                                   VideoServerClientComponentBase component = new VideoServerClientComponentBase();
                                                   var iconConverter = new IconConverter();
                                                   item.Settings.AppearancesSmall.Appearance.Image =
                                                       iconConverter.ConvertTo(component.DisplayIcon, typeof(Image)) as Image;
                                               }
                                           }                                                                                       
                                       }
                                       else if(objectType == typeof (VideoCamera))
                                       {
                                           // Unlike the video server branch, no licence check is
                                           // made; any derived camera type with a component that
                                           // the operator may show is enough.
                                           canShow = false;
                                           var videoCameraTypes = TypeManager.Instance.FindTypesByBase(typeof(VideoCamera));
                                           foreach (var videoCameraType in videoCameraTypes)
                                           {                                           
                                               var component = ClientComponentsManager.GetComponent(videoCameraType);
                                               if (component != null)
                                               {
                                                   canShow |= (objectType != null && currentOperator.CanShowOnMenu(component.GetType().ToString(), component.ComponentType, new ObjectKey(objectType)));
                                                   component.Dispose();
                                               }
                                           }
                                           // This assignment is not ANDed with the layout flag, so
                                           // the item ends up visible when any derived camera
                                           // component allows it.
                                           item.Visible = canShow;
                                           // The icon is loaded only when the item ends up
                                           // visible; hidden items keep their placeholder
                                           // appearance.
                                           if (canShow)
                                           {
                                               var iconConverter = new IconConverter();
                                               VideoCameraClientComponentBase component = new VideoCameraClientComponentBase();
                                               item.Settings.AppearancesSmall.Appearance.Image =
                                                   iconConverter.ConvertTo(component.DisplayIcon, typeof(Image)) as Image;
                                           }
                                       }
                                       else if (objectType == typeof(LanneDex.CrossFire.Common.VideoObjects.IPCamera))
                                       {
                                           // Same pattern as cameras, for types derived from
                                           // IPCamera; again the layout flag is overwritten rather
                                           // than combined.
                                           canShow = false;
                                           var ipCameraTypes = TypeManager.Instance.FindTypesByBase(typeof(LanneDex.CrossFire.Common.VideoObjects.IPCamera));
                                           foreach (var ipCameraType in ipCameraTypes)
                                           {
                                               var component = ClientComponentsManager.GetComponent(ipCameraType);
                                               if (component != null)
                                               {
                                                   canShow |= (objectType != null && currentOperator.CanShowOnMenu(component.GetType().ToString(), component.ComponentType, new ObjectKey(objectType)));
                                                   component.Dispose();
                                               }
                                           }
                                           // Overwrites the layout flag, so this item's visibility
                                           // depends only on the permission result above.
                                           item.Visible = canShow;
                                           if (canShow)
                                           {
                                               var iconConverter = new IconConverter();
                                               var component = new IPCameraClientComponentBase();
                                               item.Settings.AppearancesSmall.Appearance.Image =
                                                   iconConverter.ConvertTo(component.DisplayIcon, typeof(Image)) as Image;
                                           }
                                       }
                                       else
                                       {
                                           // get the base component
                                           var component = ClientComponentsManager.GetComponent(objectType);
                                           // With no registered component, canShow keeps the
                                           // layout flag, so the AND below leaves the item's
                                           // visibility unchanged.
                                           if (component != null)
                                           {
                                               // Replaces canShow outright, so a permission denial
                                               // hides the item even when the layout marks it
                                               // visible.
                                               canShow = (objectType != null && currentOperator.CanShowOnMenu(component.GetType().ToString(), component.ComponentType, new ObjectKey(objectType)));
                                           }
                                           // Example: layout true and permission false gives
                                           // false; layout false and permission true also gives
                                           // false.
                                           item.Visible = item.Visible & canShow;

                                           // Check if the type exists
                                           if (objectType != null && component != null)
                                           { 
                                               // The icon is looked up in the component's image
                                               // list under the type's full name.
                                               item.Settings.AppearancesSmall.Appearance.Image = component.ImageList.Images[objectType.FullName];
                                           }
                                       
                                           // Each looked-up component is disposed once its
                                           // permission and icon have been read, as in the
                                           // branches above.
                                           if (component != null)
                                               component.Dispose();
                                       }
                                   }
                               }
                           }

                       }
                   }
               }
                catch (NullReferenceException)
                {
                    // Any failure during the build hides the whole bar instead of showing a partly
                    // filled one.
                    if (_trace.TraceError)
                    {
                        Trace.WriteLine("There was an error loading the explorer bar in this layout.");
                    }
                    ultraExplorerBar.Visible = false;
                }
                catch (XmlException xmlException)
                {
                    
                    // Malformed category XML, or malformed item XML parsed inside CreateUltraGroup
                    // or IntializeItemsInCategory, ends up here.
                    if (_trace.TraceError)
                    {
                        Trace.WriteLine("There was an error loading the explorer bar in this layout. " + xmlException.Message);
                    }
                    // Groups added before the failure stay in the collection, but the bar itself
                    // is hidden.
                    ultraExplorerBar.Visible = false;
                    
                }

            }
            
            // Help wiring runs even when there was no data object or the build failed, so F1 on
            // the bar always opens this topic.
            explorerBarHelpProvider.HelpNamespace = HelpNameSpace;
            explorerBarHelpProvider.SetHelpKeyword(ultraExplorerBar, HelpKeyWord);
            explorerBarHelpProvider.SetHelpNavigator(ultraExplorerBar, HelpNavigator.Topic);
            explorerBarHelpProvider.SetShowHelp(ultraExplorerBar, true);

            // Under a right-to-left culture, text and icons are right-aligned and the status lists
            // are told to lay out right to left too.
            if (Application.CurrentCulture.TextInfo.IsRightToLeft)
            {
                ultraExplorerBar.Appearance.TextHAlign = HAlign.Right;
                ultraExplorerBar.ItemSettings.AppearancesSmall.Appearance.ImageHAlign = HAlign.Right;
                _statusListHelper.RightToLeft = RightToLeft.Yes;
                // Update all the item text.
                foreach (UltraExplorerBarGroup currentGroup in ultraExplorerBar.Groups)
                {
                    foreach (UltraExplorerBarItem item in currentGroup.Items)
                    {
                        // The check keeps the padding from being appended twice if OnLoad runs
                        // again for the same items.
                        if (item.Text.IndexOf("      .") < 0)
                        {
                            // Add the padding in for the icon.
                            item.Text = item.Text + "      .";
                        }
                    }
                }
            }
            
            // The connection raises these events as connectivity changes; both handlers marshal to
            // the UI thread before touching items.
            ClientServerConnection.LostServerCommunication += ClientServerConnection_LostServerCommunication;
            ClientServerConnection.ServerCommunicationRestored += ClientServerConnection_ServerCommunicationRestored;


            // On servers without Area support, the ClusterArea item is removed from the
            // NonHardwareStatus group. Only the first item with that key is removed.
            if (!DataUtilities.IsSupportedInVersion(typeof(Area)))
            {
                var items = ultraExplorerBar.Groups["NonHardwareStatus"].GetItemsByKey(typeof(ClusterArea).FullName);
                if (items != null)
                {
                    ultraExplorerBar.Groups["NonHardwareStatus"].Items.Remove(items[0]);
                }
            }
            // Runs after the bar is built, so the server combo reflects the proxy server when the
            // control is first shown.
            InitializeContextCombobox();
            base.OnLoad(e);
        }   

        /// <summary>
        /// Create a Group with the items building each based on the xml that is passed
        /// </summary>
        /// <param name="groupName">Group name to display</param>
        /// <param name="groupKey">Group key to retrieve</param>
        /// <param name="xmlCategoryNode">Items belonging to the group key</param>
        [SuppressMessage("Microsoft.Security", "CA2131:SecurityTransparentCodeShouldNotReferenceNonpublicSecurityCriticalCode", Justification = "This is fine for what it does")]
        private void CreateUltraGroup(string groupName,  string groupKey, string xmlCategoryNode)
        {
            // Stays zero, so each key search scans its chunk from the start.
            int StartPosition = 0;
            string groupKeyNode = "<Key>" + groupKey + "</Key>";

            // When the data carries no item block, three known group keys fall back to built-in
            // defaults from resources. Any other key keeps the empty string, splits to no chunks,
            // and gets no group.
            if (xmlCategoryNode.Length == 0)
            {
                if (groupKey == "NonHardwareStatus")
                {
                    xmlCategoryNode = Resources.DefaultNonHardwareItems_dataload;
                }
                else if (groupKey == "HardwareStatus")
                {
                    xmlCategoryNode = Resources.DefaultHardwareStatusItems_dataload;
                }
                else if (groupKey == "Video")
                {
                    xmlCategoryNode = Resources.DefaultVideoItems_dataload;
                }
            }
            
            // Splitting removes the "<Categories" prefix from each chunk. For example,
            // "<Categories><Key>Video</Key>…" becomes "><Key>Video</Key>…", which is why the
            // prefix is added back before parsing. RemoveEmptyEntries drops the empty piece before
            // the first separator.
            string[] items = xmlCategoryNode.Split(new string[]{"<Categories"}, StringSplitOptions.RemoveEmptyEntries);

            // add the next group
            if (!ultraExplorerBar.Groups.Exists(groupKey))
            {
                foreach (string item in items)
                {
                    int CurrentKeyNode = item.IndexOf(groupKeyNode, StartPosition);
                    // The key node can never sit at index 0 of a chunk, because at least the ">"
                    // that closed the opening tag comes first, so the check just means "found".
                    if (CurrentKeyNode > 0)
                    {
                            // A group is built from the first chunk that contains its key; any
                            // later chunk with the same key is ignored because of the return.
                            UltraExplorerBarGroup newUltraGroup = new UltraExplorerBarGroup();
                            newUltraGroup.Key = groupKey;
                            newUltraGroup.Text = groupName;
                            IntializeItemsInCategory("<Categories " + item, newUltraGroup);
                            // Items are added before the group joins the bar, so OnLoad's
                            // existence check then finds a fully populated group.
                            ultraExplorerBar.Groups.Add(newUltraGroup);
                        return;
                    }
                }
            }
        }      
        
        /// <summary>
        /// Provides links to and from this toolstrip and the application server to
        /// provide the combo that allows the user to switch crossfire servers
        /// </summary>
        private void InitializeContextCombobox()
        {
            // Read before the helper fills the combo, so that the current proxy server can be
            // preselected afterwards.
            TORLEVO.Enterprise.Common.Services.CoreApplicationServer currentServer = RouterUtilities.ProxyApplicationServer;
            _toolStripHelper.Initialize(labelServerList, toolServerList, null, null);
            toolServerList.SelectedItem = currentServer;
            // The server picker is only shown when the client is authorised for several servers;
            // otherwise the proxy server's partition is used on click.
            toolStrip.Visible = ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized;
        }

        /// <summary>
        /// Handles laying out the appearance of each item for a group based on the xml for the item is found
        /// and the node builds an item that is placed into the ultaltragroup passed as parameter
        /// </summary>
        /// <param name="docXML">The children xml for a category </param>
        /// <param name="group">The item that tells where the items are added</param>
        [SuppressMessage("Microsoft.Security", "CA2131:SecurityTransparentCodeShouldNotReferenceNonpublicSecurityCriticalCode", Justification = "This is fine for what it does")]
        private void IntializeItemsInCategory(string docXML, UltraExplorerBarGroup group)
        {
            // Each item node is read by position: child 0 is the visible flag, child 1 the display
            // text or resource name, child 2 the key that maps to a type, and child 3 a second tag
            // value.
            string localDisplayText = String.Empty;
            XmlDocument xmlCategoryDetails=new XmlDocument();
            xmlCategoryDetails.LoadXml(docXML);
            // Lookups use this control's own resource set, so a display name is localised only
            // when a resource string of the same name exists there.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExplorerBarViewControl));

            foreach (XmlNode xmnlCategoryChildNodes in xmlCategoryDetails.DocumentElement)
            {
                try
                {
                    //Check if the Display text in Datamodel matches the field key in the resource file to display the item name in the current locale
                    localDisplayText = resources.GetString(xmnlCategoryChildNodes.ChildNodes[1].InnerText, System.Globalization.CultureInfo.CurrentUICulture);
                    // A missing or empty resource falls back to the raw text from the data, so an
                    // item always has a caption.
                    if ((localDisplayText == null) || (localDisplayText.Length == 0))
                    {
                        localDisplayText = xmnlCategoryChildNodes.ChildNodes[1].InnerText;
                    }
                }
                catch (Exception ex)
                {
                    // Any lookup failure is treated like a missing resource and the raw display
                    // text is used.
                    localDisplayText = xmnlCategoryChildNodes.ChildNodes[1].InnerText;
                }
                
                UltraExplorerBarItem newUltraGroupItem = new UltraExplorerBarItem(localDisplayText);
                newUltraGroupItem.Text = localDisplayText;
                // The tag pairs the caption with the fourth child's text; OnExploreItem reads a
                // string[] tag only for ExternalApplications items.
                newUltraGroupItem.Tag = new string[] { localDisplayText, xmnlCategoryChildNodes.ChildNodes[3].InnerText };
                // OnLoad resolves this key through TypeManager, and OnExploreItem passes it to the
                // status list helper, so it must match what those expect.
                newUltraGroupItem.Key = xmnlCategoryChildNodes.ChildNodes[2].InnerText;

                // This layout flag is what OnLoad later ANDs with, or replaces by, the permission
                // result.
                newUltraGroupItem.Visible = Convert.ToBoolean(xmnlCategoryChildNodes.ChildNodes[0].InnerText);

                // Add the icon to the items.
                Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
                // A placeholder appearance that OnLoad swaps for the component's icon when the
                // item can be shown.
                appearance.Image = "door.ico";
                newUltraGroupItem.Settings.AppearancesSmall.Appearance = appearance;

                group.Items.Add(newUltraGroupItem);
            }            
        }

        /// <summary>
        /// Gaining focus makes this control's context the active selected-object context and
        /// notifies listeners with it.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            ContextManager.ActivateContext<ISelectedObjectContext>(_explorerContext);
            RaiseContextActivated();

            base.OnEnter(e);
        }

        private void toolServerList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection keeps the current context, but listeners are still notified below.
            CoreApplicationServer coreServer = toolServerList.GetSelectedItem<CoreApplicationServer>();
            if (coreServer != null)
            {
               # region Remove current context and Replace it with a new Context based on the Server Selection
                // The old context is removed before its replacement is created, so only one
                // context of this control is registered at a time.
                ContextManager.RemoveContext<ISelectedObjectContext>(_explorerContext);

                // The new context is tied to the chosen server's default partition and starts a
                // new selection operation.
                _explorerContext = new SelectedObjectContext(coreServer.DefaultPartitionId, ObjectSelectionOperation.NewOperation);

                ContextManager.ActivateContext<ISelectedObjectContext>(_explorerContext);
                #endregion
            }

            // Raised in both cases, so hosts always learn of a server change even when nothing was
            // selected.
            RaiseContextActivated();
        }

        /// <summary>
        /// Event from the connection indicating it has been restored.  In this instance, we want to reset
        /// the explorer bar icons to their default enabled state
        /// </summary>
        /// <param name="sender">The object which raised the event</param>
        /// <param name="e">Event arguments</param>
        private void ClientServerConnection_ServerCommunicationRestored(object sender, EventArgs e)
        {
            // The event may come from a non-UI thread, so the handler re-posts itself to the bar's
            // thread and returns.
            if (ultraExplorerBar.InvokeRequired)
            {
                ultraExplorerBar.BeginInvoke(new EventHandler(ClientServerConnection_ServerCommunicationRestored), new object[] { sender, e });
                return;
            }
            // Default hands each item's enabled state back to the bar's own settings. This also
            // replaces the False set on external-application items whose file was missing.
            EnableAllItems(DefaultableBoolean.Default);
        }

        /// <summary>
        /// Event from the connection indicating it has now gone.  In this instance, we want to disbale
        /// the explorer bar icons so that bad database not connected exceptions dont occur
        /// </summary>
        /// <param name="sender">The object which raised the event</param>
        /// <param name="e">Event arguments</param>
        private void ClientServerConnection_LostServerCommunication(object sender, EventArgs e)
        {
            // The state is checked on the raising thread, before marshaling; any other state
            // leaves the items as they are.
            if (ClientServerConnection.Instance.CurrentConnectivityState == ClientConnectivityState.Disconnected)
            {
                if (ultraExplorerBar.InvokeRequired)
                {
                    ultraExplorerBar.BeginInvoke(new EventHandler(ClientServerConnection_LostServerCommunication), new object[] { sender, e });
                    return;
                }
                // Disabling every item stops clicks from starting server requests while the
                // connection is down.
                EnableAllItems(DefaultableBoolean.False);
            }

        }

        /// <summary>
        /// Determines whether or not the a license is enabled
        /// </summary>
        /// <param name="t">license to test</param>
        /// <returns>true if licesne is enabled</returns>
        private bool IsOptionLicensed(Type t)
        {
            

            // The type itself is sent as the request argument, and the result is read as a bool.
            var result = ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName, "IsOptionLicensed", new object[] { t });
            if (result.Exception == null && result.Fault == null)
            {
                // A null result counts as not licensed, as does any exception or fault reported by
                // the request.
                return (bool)(result.OperationResult ?? false);                
            }
            return false;
        }

        /// <summary>
        /// Sets all the items in the explorer bar to a given value
        /// </summary>
        /// <param name="val">the value to set the items to</param>
        private void EnableAllItems(DefaultableBoolean val)
        {
            // Covers every item in every group, including hidden ones and external-application
            // items.
            foreach (UltraExplorerBarGroup grp in ultraExplorerBar.Groups)
            {
                foreach (UltraExplorerBarItem itm in grp.Items)
                {
                    itm.Settings.Enabled = val;
                }
            }
        }

        /// <summary>
        /// Event handler to the item
        /// </summary>
        /// <param name="sender">The object raising the event</param>
        /// <param name="e">Event arguments</param>
        private void ultraExplorerBar_ItemClick(object sender, ItemEventArgs e)
        {
            // build the selected context for the item - this will determine what is being exploded at the minute -
            // someone might want to add selected contexts for other items and explictly state 
            int partitionId = RouterUtilities.ProxyApplicationServer.DefaultPartitionId;
            // A server picked in the combo takes precedence over the proxy server's partition.
            if (toolServerList.GetSelectedItem<CoreApplicationServer>() != null)
            {
                partitionId = toolServerList.GetSelectedItem<CoreApplicationServer>().DefaultPartitionId;
            }


            // activate a context and an object filter - this provides us with a basic activated filter at all times for
            // operations like getlist in the explorer bar
            using (new ContextActivator<ISelectedObjectContext>(new SelectedObjectContext(partitionId, ObjectSelectionOperation.NewOperation)))
            {
                // The selected-object and filter contexts are active only for the duration of
                // these using blocks, so whatever OnExploreItem builds sees this partition and
                // ObjectFilter.
                using (new ContextActivator<IFilterContext>(new DefaultFilterContext(ObjectFilter)))
                {
                    // The client's active partition is saved here so that the finally block can
                    // restore it even if exploring throws.
                    var activePartition = ClientServerConnection.Instance.ClientInfo.ActivePartition;
                    try
                    {
                        //Set the active partition based on the selected partition in the context box
                        ClientServerConnection.Instance.ClientInfo.ActivePartition = partitionId;

                        // if we get here, then we have a list and an object.  Basically, this is the navigation hook
                        // where we can explore to a specific object
                        OnExploreItem(e);
                    }
                    finally
                    {
                        // Restored before the using blocks end, so the contexts and the partition
                        // are reset in reverse order.
                        ClientServerConnection.Instance.ClientInfo.ActivePartition = activePartition;
                    }
                }
            }
        }

        /// <summary>
        /// Show the appropraite screen for the item which has been clicked
        /// </summary>
        /// <param name="e"></param>
        private void OnExploreItem(ItemEventArgs e)
        {
            // External-application items launch a program; every other item opens a status list
            // for the type named by its key.
            if (e.Item.Group.Key == "ExternalApplications")
            {
                if (e.Item.Tag is string[])
                {
                    try
                    {
                        string[] tag = (string[])e.Item.Tag;
                        // The first tag entry is the file to start and the second its arguments,
                        // as set by BuildExternalApplicationsGroup.
                        Process.Start(tag[0], tag[1]);
                    }
                    catch (InvalidCastException)
                    {
                        if (_trace.TraceError)
                        {
                            Trace.WriteLine("The external application could no be invoked");
                        }
                    }
                    catch (System.ComponentModel.Win32Exception)
                    {
                        // Process.Start throws this when the file cannot be found or started; the
                        // click is then only traced.
                        if (_trace.TraceError)
                        {
                            Trace.WriteLine("The external application could no be invoked");
                        }
                    }
                }
            }
            else
            {
                // When a form for this key is already available, it is shown again rather than
                // rebuilt.
                if (!_statusListHelper.IsFormAvaliable(e.Item.Key))
                {
                    Type optionalArg = null;
                    // The helper may name a different type through the out argument; when it does,
                    // that type takes precedence over the item key.
                    List<SelectionColumn> result = _statusListHelper.GetDefaultDynamicViewColumns(e.Item.Key, out optionalArg);
                    Type rt = optionalArg != null ?
                                      optionalArg :
                                      TypeManager.Instance[e.Item.Key];

                    // A key that resolves to no type opens nothing.
                    if (rt != null)
                    {
                        DynamicViewControl control = _statusListHelper.BuildStatusListsFromList(rt, result , false);

                        if (control != null)
                        {
                            _statusListHelper.DisplayStatusForm(control, e.Item.Key);
                        }
                    }
                }
                else
                {
                    // Passing null asks the helper to show the form it already holds for this key.
                    _statusListHelper.DisplayStatusForm(null, e.Item.Key);
                }
            }
        }

        /// <summary>
        /// Builds all the category groups on the sidebar
        /// </summary>
        private void BuildCategoryGroups()
        { 
        
        }

        /// <summary>
        /// Create the external application bar to allow the user to start e.g. explorer if configured
        /// correctly in the explorer bar
        /// </summary>
        /// <param name="groupName">The name for the group e.g. text for the item</param>
        [SuppressMessage("Microsoft.Security", "CA2131:SecurityTransparentCodeShouldNotReferenceNonpublicSecurityCriticalCode", Justification = "This is fine for what it does")]
        private void BuildExternalApplicationsGroup(string groupName)
        {
            // Only null references and XML errors are caught here; other exceptions reach OnLoad's
            // handlers or propagate.
            try
            {
                // A second call, or a group already made by CreateUltraGroup under this key, adds
                // nothing.
                if (ultraExplorerBar.Groups.Exists("ExternalApplications"))
                {
                    return;
                }
                
                UltraExplorerBarGroup externalApplications = new UltraExplorerBarGroup();
                externalApplications.Key = "ExternalApplications";
                externalApplications.Text = groupName;
                // The group joins the bar before the XML is parsed, so an XmlException below
                // leaves an empty group in place.
                ultraExplorerBar.Groups.Add(externalApplications);
                UltraExplorerBarGroup Group = ultraExplorerBar.Groups["ExternalApplications"];

                if (Group == null)
                { throw new InvalidOperationException(); }
                IconConverter iconConverter = new IconConverter();
                XmlDocument xmlCategoryDetails = new XmlDocument();
                // Each child of the root describes one program by position: child 0 is the
                // caption, child 1 the file path, and child 2 the arguments.
                xmlCategoryDetails.LoadXml(_dataObject.ExternalApplications);

                foreach (XmlNode xmnlCategoryChildNodes in xmlCategoryDetails.DocumentElement.ChildNodes)
                {
                    UltraExplorerBarItem newUltraGroupItem = new UltraExplorerBarItem();
                    newUltraGroupItem.Text = xmnlCategoryChildNodes.ChildNodes[0].InnerText;
                    // The tag holds path and arguments, which OnExploreItem passes to
                    // Process.Start.
                    newUltraGroupItem.Tag = new string[] { xmnlCategoryChildNodes.ChildNodes[1].InnerText, xmnlCategoryChildNodes.ChildNodes[2].InnerText };
                    try
                    {
                        // The icon is taken from the file the path names, so the path must point
                        // to an existing file for an icon to appear.
                        newUltraGroupItem.Settings.AppearancesSmall.Appearance.Image = iconConverter.ConvertTo(Icon.ExtractAssociatedIcon(xmnlCategoryChildNodes.ChildNodes[1].InnerText), typeof(Image));
                    }
                    catch (ArgumentException)
                    {
                        if (_trace.TraceInfo)
                        {
                            Trace.WriteLine("There is no icon for the application requested");
                        }
                    }
                    catch (System.IO.FileNotFoundException)
                    {
                        // A missing file leaves the item in place but disabled, with a tooltip
                        // naming it, so the user can see why it will not start.
                        newUltraGroupItem.ToolTipText = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.FileNotFound, newUltraGroupItem.Text);
                        newUltraGroupItem.Settings.Enabled = DefaultableBoolean.False;
                    }
                    // Items are added even when no icon could be found.
                    Group.Items.Add(newUltraGroupItem);
                }

            }
            catch (NullReferenceException nullRefExt)
            {
                if (_trace.TraceInfo)
                {                    
                    string message = String.Format("Null Reference Exception : {0}", nullRefExt.Message);
                    Trace.WriteLine(message);
                }
            }
            catch (XmlException xmlExt)
            {
                if (_trace.TraceInfo)
                {
                    string message = String.Format("XML Exception : {0}", xmlExt.Message);
                    Trace.WriteLine(message);
                }
            }
        }

        #region IClientComponentControlBuilder Members

        /// <summary>
        /// Resolved on each read from the relative path of the main help file.
        /// </summary>
        public string HelpNameSpace
        {
            get { return Utility.GetHelpNameSpace(@"help\MainHelp.chm"); }
        }

        public string HelpKeyWord
        {
            // Used by OnLoad as the help keyword for the bar, opened with the Topic navigator.
            get { return @"MonitoringStation.chm::/Explorer_Bar_Viewer.htm"; }
        }

        /// <summary>
        /// Set the appropriate behaviour for the control
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behaviour object is returned on each read, so changes made by a caller do
                // not persist.
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.ShowDefaultControls = false;
                behavior.Title = Resources.ExplorerBarDisplayName;
                behavior.ShowSaveAndNew = false;
                return behavior;
            }
        }

        /// <summary>
        /// Get the control binding source
        /// </summary>
        public System.Windows.Forms.BindingSource ComponentBindingSource
        {
            // Receives the raw data object in the DataObject setter, even when that object is not
            // an IExplorerBarViewer.
            get { return explorerBarBindingSource; }
        }

        /// <summary>
        /// The error provider
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get { return explorerBarErrorProvider; }
        }

        /// <summary>
        /// Get the help provider always or must do
        /// </summary>
        public HelpProvider ComponentHelpProvider
        {
            get { return explorerBarHelpProvider; }
        }

        /// <summary>
        /// Get the Tooltip control
        /// </summary>
        public System.Windows.Forms.ToolTip ComponentToolTip
        {
            get { return explorerBarToolTip; }
        }

        /// <summary>
        /// The actual component data object
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                // Returns null when the last value set was not an IExplorerBarViewer, even though
                // the binding source holds it.
                return _dataObject;
            }
            set
            {
                // only use this if it is of the right type
                _dataObject = value as IExplorerBarViewer;
                // Must be set before OnLoad runs, because the groups are built only once, during
                // load.
                explorerBarBindingSource.DataSource = value;
            }
        }

        #endregion
       

        #region IFilterable Members

        /// <summary>
        /// The filter that the explored item's operations run under (see ultraExplorerBar_ItemClick).
        /// </summary>
        public LanneDex.CrossFire.Common.ObjectDefinitions.IObjectFilter ObjectFilter { get; set; }

        /// <summary>
        /// The explorer bar has no filter editor of its own; the value is only kept.
        /// </summary>
        public bool ShowFilterEditor { get; set; }

        #endregion

        #region ICrossfireContextActivator Members

        /// <summary>
        /// Implemented explicitly, so hosts subscribe through the ICrossfireContextActivator
        /// interface.
        /// </summary>
        event EventHandler ICrossfireContextActivator.ContextActivated
        {
            add { _contextActivator += value; }
            remove { _contextActivator -= value; }
        }

        /// <summary>
        /// Raise the activated event for this host control
        /// </summary>
        private void RaiseContextActivated()
        {
            if (_contextActivator != null)
            {
                // The context is passed as the event arguments; listeners get null if it is not an
                // EventArgs.
                _contextActivator(this, _explorerContext as EventArgs);
            }
        }

        #endregion

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The component container disposes the tooltip, error provider and binding source
            // created in InitializeComponent.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExplorerBarViewControl));
            this.explorerBarHelpProvider = new System.Windows.Forms.HelpProvider();
            this.ultraExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.explorerBarToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.explorerBarErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.explorerBarBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.labelServerList = new System.Windows.Forms.ToolStripLabel();
            this.toolServerList = new ServerDropdownList();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarBindingSource)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraExplorerBar
            // 
            this.ultraExplorerBar.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.ultraExplorerBar, "ultraExplorerBar");
            this.ultraExplorerBar.GroupSettings.HotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBar.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Office2003;
            this.ultraExplorerBar.ItemSettings.HotTrackStyle = Infragistics.Win.UltraWinExplorerBar.ItemHotTrackStyle.UnderlineIcon;
            this.ultraExplorerBar.Name = "ultraExplorerBar";
            this.ultraExplorerBar.SettingsKey = "";
            this.ultraExplorerBar.ShowDefaultContextMenu = false;
            this.explorerBarHelpProvider.SetShowHelp(this.ultraExplorerBar, ((bool)(resources.GetObject("ultraExplorerBar.ShowHelp"))));
            // 
            // explorerBarErrorProvider
            // 
            this.explorerBarErrorProvider.ContainerControl = this;
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelServerList,
            this.toolServerList});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // labelServerList
            // 
            this.labelServerList.Name = "labelServerList";
            resources.ApplyResources(this.labelServerList, "labelServerList");
            // 
            // toolServerList
            // 
            this.toolServerList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolServerList.LiveData = true;
            this.toolServerList.Name = "toolServerList";
            this.toolServerList.ObjectListType = "LanneDex.CrossFire.Common.Objects.ApplicationServer";
            this.toolServerList.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            resources.ApplyResources(this.toolServerList, "toolServerList");
            this.toolServerList.WhereArgs = null;
            this.toolServerList.WhereClause = null;
            this.toolServerList.SelectedIndexChanged += new System.EventHandler(this.toolServerList_SelectedIndexChanged);
            // 
            // ExplorerBarViewControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraExplorerBar);
            this.Controls.Add(this.toolStrip);
            this.Name = "ExplorerBarViewControl";
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarBindingSource)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }      

        #endregion
    }
}
