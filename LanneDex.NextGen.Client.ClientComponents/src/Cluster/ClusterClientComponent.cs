namespace LanneDex.NextGen.Client.ClientComponents.Cluster {
    using System;
    using System.Windows.Forms;
    using System.Drawing;

    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Client.NavigationFramework;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Misc;

    /// <summary>
    /// Client component for the Cluster
    /// </summary>
    [ClientComponent(typeof(NextGen.Common.SecurityObjects.Cluster),
    DefaultVerb = EditExecutor.MenuID,
    IconResourceName = "Cluster",
    ImageResourceName = "iSTAR_Cluster_Normal",
    CategoryLevel = "Hardware|apCAndiStar|iStarCategory"
    )]
    public class ClusterClientComponent : ProductClientComponent, IHardwareTreeExtenderOverride {
        #region ClientComponent Static Cached Images
        /// <summary>
        /// These images are static, so every instance of the component shares one holder per image.
        /// The (Image) casts below depend on ImageHolder converting to Image.
        /// </summary>
        private static readonly ImageHolder _imageCardReject241 = new ImageHolder(() => Properties.Resources.cardReject241);
        private static readonly ImageHolder _imageiSTARClusterNormal = new ImageHolder(() => Properties.Resources.iSTAR_Cluster_Normal);
        private static readonly ImageHolder _imagePanelOnline1 = new ImageHolder(() => Properties.Resources.panelOnline1);
        private static readonly ImageHolder _imagePanelCommFail1 = new ImageHolder(() => Properties.Resources.panelCommFail1);
        private static readonly ImageHolder _imagePanelDisabled = new ImageHolder(() => Properties.Resources.panelDisabled);
        private static readonly ImageHolder _imagePanelUnknown = new ImageHolder(() => Properties.Resources.panelUnknown);
        private static readonly ImageHolder _imagePanelOffline1 = new ImageHolder(() => Properties.Resources.panelOffline1);
        #endregion
        #region Public methods
        /// <summary>
        /// Create the executors for cluster class
        /// </summary>
        public override void RegisterExecutors() {
            //////////////////////////////////////////////////////////////////////////
            //Default Executors     
            Executors.Clear();
            // Executors are keyed by MenuID, and Add throws on a duplicate key. Clearing first
            // lets this method run again without that exception.
            Executors.Add(EditExecutor.MenuID, new EditExecutor());
            Executors.Add(NewExecutor.MenuID, new NewExecutor());
            Executors.Add(NewFromTemplateExecutor.MenuID, new NewFromTemplateExecutor());
            Executors.Add(DeleteExecutor.MenuID, new DeleteExecutor());
            Executors.Add(PropertySetExecutor.MenuID, new PropertySetExecutor());
            Executors.Add(AddToGroupExecutor.MenuID, new AddToGroupExecutor());                        
            // Advanced executors are registered between the defaults and the maintenance entries.
            // Any of them that reuses a key added below would make that later Add throw.
            RegisterAdvancedExecutors(true);

            // The maintenance executors are keyed by their full type name instead of a MenuID.
            Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
            Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
            
            Executors.Add(CopyAndPasteExecutor.MenuID, new CopyAndPasteExecutor());
            Executors.Add(CopyExecutor.MenuID, new CopyExecutor());
            Executors.Add(PasteExecutor.MenuID, new PasteExecutor());
            Executors.Add(RenameExecutor.MenuID, new RenameExecutor());
            Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
        }


        /// <summary>
        /// Override for setting the image state in the tree
        /// </summary>
        /// <param name="stateCode">the state code</param>
        /// <returns>the new state image</returns>
        public override Image StateImage(string stateCode) {
            // Enum.Parse is case-sensitive here and accepts either a member name or a numeric
            // string; null or unmatched text throws instead of falling through to the base image.
            int enumState = Convert.ToInt32(Enum.Parse(typeof(JournalLogStateCode), stateCode),
                System.Globalization.CultureInfo.InvariantCulture);

            JournalLogStateCode code = (JournalLogStateCode)enumState;
            switch (code)
            {
                case JournalLogStateCode.Reject:
                    return (Image)_imageCardReject241;

                default:
                    return base.StateImage(stateCode);
            }
        }

        /// <summary>
        /// Override for setting the image state in the tree
        /// </summary>
        /// <param name="stateEnumValue">the state code</param>
        /// <param name="defaults">should we use defaults</param>
        /// <returns>the new state image</returns>
        public override System.Drawing.Image StateImage(int stateEnumValue, bool defaults)
        {
            Image stateImage = null;

            if (!defaults)
            {
                //Check if value is negative. If yes then use the monitor state of the cluster object instead
                if (DataObjects.Count == 1 && stateEnumValue < 0)
                {
                    ICluster cluster = DataObjects[0] as ICluster;
                    if (cluster != null)
                    {
                        stateEnumValue = (int)cluster.MonitorState;
                    }
                }


                // The base class result takes priority; the cluster-specific images below are used
                // only when the base returns null or when defaults are requested.
                stateImage = base.StateImage(stateEnumValue, defaults);
                // So, if the base class handled it, we don't have to do anything. 
                // If base.StateImage returns null, we try our own versions now.
                if (stateImage != null)
                    return stateImage;

            }

            // Reached either when defaults is true, in which case the base is never asked, or when
            // the base found no image.
            if ((stateImage == null) || defaults)
            {  // Do	Test #1 : iStar component status default images ....
                try
                {
                    // Casting an int to an enum does not check that the value is defined, so
                    // unknown values reach the default branch and fall through to the second
                    // mapping.
                    ClusterMonitorState ourMonitorState = (ClusterMonitorState)stateEnumValue;
                    switch (ourMonitorState)
                    {
                        case ClusterMonitorState.Idle:
                            return (Image)_imageiSTARClusterNormal;
                        case ClusterMonitorState.PrimaryOnline:
                            return (Image)_imagePanelOnline1;
                        case ClusterMonitorState.Shutdown:
                            return (Image)_imagePanelCommFail1;
                        // Reconfiguring uses the same comm-fail icon as Shutdown, so the tree
                        // cannot tell these two states apart.
                        case ClusterMonitorState.Reconfiguring:
                            return (Image)_imagePanelCommFail1;
                        case ClusterMonitorState.Disabled:
                            return (Image)_imagePanelDisabled;
                        case ClusterMonitorState.Unknown:
                            return (Image)_imagePanelUnknown;
                        default:
                            break;
                    }
                }
                catch
                {
                    return null;
                }

                // Do	Test #2 : generic (CommonImageState) status images ....
                try
                {
                    // The same number is read again as a CommonImageState. Because the cluster
                    // mapping runs first, a value named in both enums always gets the cluster
                    // image.
                    CommonImageState ciState = (CommonImageState)stateEnumValue;
                    switch (ciState)
                    {
                        case CommonImageState.Offline:
                            return (Image)_imagePanelOffline1;
                        case CommonImageState.Disabled:
                            return (Image)_imagePanelDisabled;
                        default:
                            break;
                    }
                }
                catch
                {
                    return null;
                }
            }

            // If we got here, we did not find a specific default, so just return null.
            return null;
        }

        /// <summary>
        /// This method returns complete edit ui
        /// </summary>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI {
            // Each read builds a new control, so callers own the instance they get and must
            // dispose of it.
            get {
                return new LanneDex.NextGen.Client.ClientComponents.Cluster.ClusterEditControl();
            }
        }

        [ClientComponentRenameUI]
        public Control ClientComponentRenameUI {
            get {
                return new LanneDex.NextGen.Client.ClientComponents.Cluster.ClusterRenameControl();
            }
        }

        /// <summary>
        /// This method returns the static detail view
        /// </summary>
        /// <returns>Returns the static detail view.</returns>
        [ClientComponentStaticViewUI]
        public Control ClientComponentStaticViewUI {
            get {
                return new LanneDex.NextGen.Client.ClientComponents.Cluster.ClusterViewControl();
            }
        }
        #endregion

        #region Private support methods & variable

        /// <summary>
        /// One static switch is shared by every instance. Its level comes from the
        /// "ClusterComponent" switch in the application configuration.
        /// </summary>
        private static System.Diagnostics.TraceSwitch _traceSwitch = new System.Diagnostics.TraceSwitch("ClusterComponent", "ClusterComponent Trace Switch");
        
        /// <summary>
        ///  Default constructor
        /// </summary>
        public ClusterClientComponent()
        {
            LanneDex.CrossFire.Common.Shared.Utilities.XFTrace(_traceSwitch, System.Diagnostics.TraceLevel.Verbose, "In ClusterClientComponent constructor");
        }

        /// <summary>
        /// Use the TemplateMenuItems in ComponentsHelper, but first pass a WhereClause to the data service to refine
        /// which templates should be included.  Uses our private fucntion TemplateWhereClause to compute the WhereClause.
        /// Uses the ClusterType or ControllerType to define the Template where clause for the type of button clicked.
        /// </summary>
        /// <param name="controllerType">the type for which to create menu items.For downstream controller, use pass cluster controller type</param>
        /// <param name="includeTemplates">true if want to include templates in the returned menu</param>
        /// <param name="newTemplateEventHandler">custom event handler for clicking New template menu item, null for default</param>
        /// <param name="newFromTemplateEventHandler">custom event handler for clicking New item from Template, null for default</param>
        /// <param name="partitionID">ID of partition on which new object will be created</param>
        /// <returns>the menu item</returns>
        public ToolStripItem[] TemplateMenuItems(Type controllerType, bool includeTemplates, EventHandler newTemplateEventHandler, EventHandler newFromTemplateEventHandler, Int32 partitionID) {
            // The result is used without a check, so controllerType must have a registered client
            // component.
            IClientComponent controllerClientComponent = ClientComponentsManager.GetComponent(controllerType);
            // Templates are looked up under the controller's object class, narrowed by the
            // ControllerType filter built below.
            ToolStripItem[] items = ComponentsHelper.TemplateMenuItems(controllerClientComponent.ObjectClass,
                LanneDex.CrossFire.Client.ClientResources.ResourceMgr.GetStringFromResourceId("NewTemplateVerbDisplayName"),
                includeTemplates,
                newTemplateEventHandler,
                newFromTemplateEventHandler,
                TemplateWhereClause(controllerType),
                new object[0],
                partitionID);

            if (items != null) {
                // Replace the Tag (array) with the right component
                IClientComponent component = null;
                for (int i = 0; i < items.Length; i++) {
                    // Only items with a Tag are replaced, and that Tag must be an IClientComponent
                    // or the cast throws.
                    if (items[i].Tag != null) {
                        // The component is fetched again for each item instead of once for the
                        // whole loop.
                        component = ClientComponentsManager.GetComponent(controllerType);
                        // The template key is copied only when the original tag holds exactly one
                        // key. Otherwise the item still gets the controller component, but no key
                        // is added.
                        if (component != null && ((IClientComponent)items[i].Tag).DataObjectKeys.Count == 1) {
                            component.DataObjectKeys.Add(((IClientComponent)items[i].Tag).DataObjectKeys[0]);
                        }
                        items[i].Tag = component;
                    }
                }
            }

            // This can be null when the helper returns null, so callers must handle that.
            return items;
        }

        /// <summary>
        /// Return correct where clause to use in templates request based on controller type
        /// </summary>
        /// <param name="controllerType">the controller type</param>
        /// <returns>the new whereClause Template which belongs to controllers</returns>
        private string TemplateWhereClause(Type controllerType) {
            // A template has no cluster, so its screen gives it the screen's unencrypted board type
            // (IStarClientComponent.SetControllerTypeForTemplate); each model's search asks for that
            // type. The Edge and the eX share the plain iStar with the Classic and the Pro.
            // Type.Equals needs an exact match, so a subclass of one of these controller types
            // gets the empty clause.
            if (controllerType.Equals(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarClassicController))) {
                // For example, a Classic controller gives "Template = 1 AND ControllerType = n",
                // where n is the integer value of ControllerTypes.iStar.
                return String.Format("Template = 1 AND ControllerType = {0}", (int)ControllerTypes.iStar); 
            } else if (controllerType.Equals(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarProController))) {
                return String.Format("Template = 1 AND ControllerType = {0}", (int)ControllerTypes.iStar);
            } else if (controllerType.Equals(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarEdgeController))) {
                return String.Format("Template = 1 AND ControllerType = {0}", (int)ControllerTypes.iStar);
            } else if (controllerType.Equals(typeof(LanneDex.NextGen.Common.SecurityObjects.iStareXController))) {
                return String.Format("Template = 1 AND ControllerType = {0}", (int)ControllerTypes.iStar);
            } else if (controllerType.Equals(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarUltraController))) {
                return String.Format("Template = 1 AND ControllerType = {0}", (int)ControllerTypes.iStarUltraE);
            } else if (controllerType.Equals(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarVideoController))) {
                return String.Format("Template = 1 AND ControllerType = {0}", (int)ControllerTypes.iStarUltraVideoE);
            } else if (controllerType.Equals(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarUltraLiteController))) {
                return String.Format("Template = 1 AND ControllerType = {0}", (int)ControllerTypes.IStarUltraLiteE);
            }
            else
            {
                // Types not listed above get an empty where clause, which is passed on to the
                // template lookup unchanged.
                return String.Empty;
            }
        }    
        #endregion
    }
}
