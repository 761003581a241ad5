/*
 * Supplies the client-side behaviour for event objects. StateImage turns an event's monitor state
 * into an icon, taking the state from the single selected object or key when the caller passes -1,
 * and letting the base component answer first. RegisterExecutors replaces some of the base
 * context-menu commands with event commands. BuildMenu extends the context menu of one active
 * event with entries for the displays its DisplayViewer actions point to. Clicking one of those
 * entries runs that display component's popup view executor, using the key BuildMenu already added
 * to that component.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
    /// <summary>
    /// Event Client Component
    /// </summary>
    [LanneDex.CrossFire.Client.Core.ClientComponent(typeof(LanneDex.CrossFire.Common.Objects.XFEvent),
                                                        DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
                                                        IconResourceName = "Event",
                                                        ImageResourceName = "events_24",
                                                        CategoryLevel = "Configuration",
                                                        UseThisComponentImageForCategory = true)]
    public sealed class EventClientComponent : PlatformClientComponent
    {
        #region Image Resources
        /// <summary>
        /// Each image is held in a static ImageHolder built from a lambda over the resource, so
        /// every instance of the component shares these holders; the StateImage returns below
        /// convert a holder to Image with an explicit cast.
        /// </summary>
        private static readonly ImageHolder _imageEventUnknown = new ImageHolder(() => Resources.eventUnknown);
        private static readonly ImageHolder _imageActiveAcknowledged = new ImageHolder(() => Resources.EventStateActiveNoAcknowlegement1);
        private static readonly ImageHolder _imageArmed = new ImageHolder(() => Resources.EventStateInactive1);
        private static readonly ImageHolder _imageDisarmed = new ImageHolder(() => Resources.EventStateDisarm1);
        private static readonly ImageHolder _imageActiveAckUnknown = new ImageHolder(() => Resources.EventStateAlert1);
        private static readonly ImageHolder _imageActiveOverdue = new ImageHolder(() => Resources.EventStateActiveOverdue);
        private static readonly ImageHolder _imageOffline = new ImageHolder(() => Resources.EventStateOffline1);
        /// <summary>
        /// Offline and Disabled use the same resource, so those two states show an identical icon.
        /// </summary>
        private static readonly ImageHolder _imageDisabled = new ImageHolder(() => Resources.EventStateOffline1);
        private static readonly ImageHolder _imageRequiresClear = new ImageHolder(() => Resources.EventStateRequireClear);
        private static readonly ImageHolder _imageClearOverdue = new ImageHolder(() => Resources.EventStateClearOverdue);
        private static readonly ImageHolder _imageActiveCleared = new ImageHolder(() => Resources.EventStateActiveCleared);
        #endregion

        #region Constructors
        /// <summary>
        ///  Initializes a new instance of the Event Client Component class
        /// </summary>
        public EventClientComponent() { }
        #endregion

        #region Public Member
        /// <summary>
        /// Determine correct state image based on IXFEvent Monitor State
        /// </summary>
        /// <param name="stateEnumValue">Indicates the monitor state value</param>
        /// <param name="defaults">Indicates whether to retrieve the default state image</param>
        /// <returns>Representative state image as Image</returns>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            // Stays null unless the base component supplies an image; the check further down
            // relies on this when defaults is false.
            Image image = null;
            // With defaults true, the object and key lookup and the base call are skipped, and
            // stateEnumValue is mapped exactly as passed.
            if (!defaults) // first, see if state given or we can get it
            {
                // do we have a valid data object?
                if ((DataObjects.Count == 1) && (stateEnumValue == -1))
                {
                    // -1 acts as "state not given"; it is resolved from the data only when exactly
                    // one object or one key is selected, otherwise -1 goes to the base unchanged.
                    XFEvent xfEvent = DataObjects[0] as XFEvent;
                    if (xfEvent != null)
                    {
                        // For example, a single loaded XFEvent whose MonitorState is Armed
                        // replaces -1 with the integer value of Armed, which the mapping below
                        // turns into the armed image.
                        stateEnumValue = (int)xfEvent.MonitorState;
                    }
                }
                else if ((DataObjectKeys.Count == 1) && (stateEnumValue == -1))
                {
                    // no, so check to see if we can get a valid object
                    ObjectKey dataKey = (ObjectKey)DataObjectKeys[0];
                    // Used when no full object is loaded but one key is; the tag value is read
                    // only after ContainsProperty<int> confirms a MonitorState entry exists.
                    if (dataKey.ContainsProperty<int>("MonitorState"))
                    {
                        stateEnumValue = (int)dataKey.Tag["MonitorState"];
                    }
                }
                // The base component gets the first chance, so any state it recognises overrides
                // the event-specific mapping below.
                image = base.StateImage(stateEnumValue, defaults);
                if (image != null)
                {
                    // An image from the base is returned directly and the event mappings are never
                    // consulted.
                    return image;
                }
            }
            // Reached when defaults is true, or when the base call returned null for a resolved or
            // passed-in state.
            if ((image == null) || defaults) // no image from base, so see if it is handled by us
            {
                // Casting an int to an enum in C# does not check the value, so a number that is
                // not a listed member matches none of the branches and falls through to the
                // common-state block.
                try
                {
                    // Each listed monitor state maps to exactly one image; the first matching
                    // comparison returns.
                    EventMonitorState eventState = (EventMonitorState)stateEnumValue;
                    if (eventState == EventMonitorState.Unknown)
                    {
                        // An event of unknown state is shown with the unknown-event image.
                        return (Image)_imageEventUnknown;
                    }
                    if (eventState == EventMonitorState.ActiveAcknowledged)
                    {
                        return (Image)_imageActiveAcknowledged;
                    }
                    if (eventState == EventMonitorState.Armed)
                    {
                        return (Image)_imageArmed;
                    }
                    if (eventState == EventMonitorState.Disarmed)
                    {
                        return (Image)_imageDisarmed;
                    }
                    if (eventState == EventMonitorState.ActiveAckUnknown)
                    {
                        return (Image)_imageActiveAckUnknown;
                    }
                    if (eventState == EventMonitorState.ActiveOverdue)
                    {
                        return (Image)_imageActiveOverdue;
                    }
                    if(eventState == EventMonitorState.RequiresClear)
                    {
                        return (Image)_imageRequiresClear;
                    }
                    if (eventState == EventMonitorState.ClearOverdue)
                    {
                        return (Image)_imageClearOverdue;
                    }
                    if (eventState == EventMonitorState.ActiveCleared)
                    {
                        return (Image)_imageActiveCleared;
                    }
                }
                catch
                {
                    // not an enum, do nothing
                }

                // The same integer is read again as a CommonImageState, but only after every event
                // state has failed to match, so an event state image takes precedence over a
                // common state with the same number.
                try
                {
                     // Only Offline and Disabled are handled here; other common states end in
                     // null.
                     CommonImageState eventState = (CommonImageState)stateEnumValue;
                    if (eventState == CommonImageState.Offline)
                    {
                        return (Image)_imageOffline;
                    }
                    if (eventState == CommonImageState.Disabled)
                    {
                        return (Image)_imageDisabled;
                    }
                }
                catch
                {
                    // not an enum, do nothing
                }
            }
            // Null means that neither the base component nor the mappings above recognised the
            // value.
            return null;
        }

        /// <summary>
        /// Registers the executors that this component can run
        /// </summary>
        public override void RegisterExecutors()
        {
            // The base registers its executors first, so the removals below act on entries the
            // base has already added.
            base.RegisterExecutors();

            // Removes the base commands for popup configuration, view details and view from the
            // event context menu, leaving editing and the event-specific commands.
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor"); // remove Configuration from ctx menu
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor"); // remove View Details from ctx menu
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor"); // remove View from ctx menu
            // Most executors are keyed by their type's full name, which is the string other code
            // uses to look them up, as stripItem_Click does for the popup view.
            Executors.Add(typeof(ActivateEvent).FullName, new ActivateEvent());
            Executors.Add(typeof(DeactivateEvent).FullName, new DeactivateEvent());
            Executors.Add(typeof(ArmEvent).FullName, new ArmEvent());
            Executors.Add(typeof(DisArmEvent).FullName, new DisArmEvent());
            Executors.Add(typeof(EventActiveCauseListExecutor).FullName, new EventActiveCauseListExecutor());
            Executors.Add(typeof(EventArmedCauseListExecutor).FullName, new EventArmedCauseListExecutor());
            Executors.Add(typeof(AckEvent).FullName, new AckEvent());
            Executors.Add(typeof(EventDetailsExecutor).FullName, new EventDetailsExecutor());
            Executors.Add(typeof(EventSilenceExecutor).FullName, new EventSilenceExecutor());
            Executors.Add(typeof(EventResetActionsExecutor).FullName, new EventResetActionsExecutor());
            Executors.Add(typeof(ChangePartitionExecutor).FullName, new ChangePartitionExecutor());
            Executors.Add(typeof(EventAssessExecutor).FullName, new EventAssessExecutor());
            Executors.Add(typeof(AllowEditPredefindeLogMessageExecutor).FullName, new AllowEditPredefindeLogMessageExecutor());
            Executors.Add(typeof(LatchEvent).FullName, new LatchEvent());
            Executors.Add(typeof(UnlatchEvent).FullName, new UnlatchEvent());
            Executors.Add(typeof(ToggleEvent).FullName, new ToggleEvent());
            Executors.Add(typeof(PulseEvent).FullName, new PulseEvent());
            Executors.Add(typeof(ClearEvent).FullName, new ClearEvent());
            Executors.Add(typeof(AckAndClearEvent).FullName, new AckAndClearEvent());
            Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
            Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
            // These two are keyed by their MenuID constants instead of a type name.
            Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
            Executors.Add(AdminMonitorExecutor.MenuID, new AdminMonitorExecutor());
            Executors.Add(typeof(EventMonitoringExecutor).FullName, new EventMonitoringExecutor());
            Executors.Add(typeof(AssignPredefinedLogMessageExecutor).FullName, new AssignPredefinedLogMessageExecutor());
            Executors.Add(typeof(EditInstructionsExecutor).FullName, new EditInstructionsExecutor());
        }

        /// <summary>
        /// Adds a menu to the passed ToolStrip to use to execute when the context menu is invoked
        /// </summary>
        /// <param name="menu">The Toolstrip that is used for the context menu</param>
        protected override void BuildMenu(ToolStrip menu)
        {
            // Base menu items come first; any display-link entries are appended after them.
            base.BuildMenu(menu);
            // Links are built only when a single key is selected and it is not a Group, because
            // the lookup below needs exactly one event.
            if ((DataObjectKeys.Count == 1) && ((DataObjectKeys[0] as ObjectKey).ClassType != typeof(Group)))
            {
                try
                {
                    // A wait cursor is shown because the loop can make several FindObject
                    // requests; the finally block restores the default cursor even when one of
                    // them throws.
                    Cursor.Current = Cursors.WaitCursor;
                    ObjectKey key = DataObjectKeys[0] as ObjectKey;
                    // The ActiveStatus tag on the key is checked before any server lookup, so
                    // inactive events never trigger FindObject.
                    if (key.ContainsProperty<EventStateCode>("ActiveStatus") &&
                        ((EventStateCode)(key.Tag["ActiveStatus"])) == EventStateCode.Active)
                    {
                        // Makes sure only one separator is added, before the first link item; if
                        // no items qualify, no separator is added.
                        bool isFirstStripItem = true;
                        // The full event is fetched so its Container, which holds the action
                        // items, can be walked.
                        IXFEvent eventObject = ClientServerConnection.Instance.FindObject(key) as IXFEvent;
                        if (eventObject != null)
                        {
                            // Only ActionItem objects whose action type is DisplayViewer
                            // contribute menu entries; other contained objects are skipped.
                            foreach (IDataServiceObject obj in eventObject.Container)
                            {
                                if (obj.ObjectKey.ClassType == typeof(LanneDex.CrossFire.Common.Objects.ActionItem))
                                {
                                    IActionItem actionItem = obj as IActionItem;
                                    if (actionItem.ActionType == typeof(LanneDex.CrossFire.Common.Actions.DisplayViewer).FullName)
                                    {
                                        LanneDex.CrossFire.Common.Actions.DisplayViewer displayViewer = actionItem.ActionObject as LanneDex.CrossFire.Common.Actions.DisplayViewer;

                                        // get object from action item
                                        if (displayViewer.ObjectType != string.Empty && displayViewer.ObjectID > 0)
                                        {
                                            // get the client component associated with the Display Type of the action item
                                            IClientComponent vigilClient = ClientComponentsManager.GetComponent(displayViewer.ObjectType);
                                            // The target component is found by the viewer's
                                            // ObjectType string, and the target key is built from
                                            // that type and the viewer's ObjectID.
                                            if (vigilClient != null)
                                            {
                                                // create the object key of the vigil
                                                ObjectKey vigilKey = new ObjectKey(TypeManager.Instance[displayViewer.ObjectType], new object[] { displayViewer.ObjectID });

                                                // get the vigil object and add to the client component
                                                IDataServiceObject vigilObject = ClientServerConnection.Instance.FindObject(vigilKey) as IDataServiceObject;
                                                // An entry is created only if the server returns an
                                                // object for that key.
                                                if (vigilObject != null)
                                                {
                                                    // add object key to the clients data key collection
                                                    vigilClient.DataObjectKeys.Add(vigilKey);
                                                    // The key has already been added to the target
                                                    // component at this point, so the component keeps it
                                                    // even when it has no popup executor or the operator
                                                    // lacks permission.
                                                    if (vigilClient.Executors.Contains("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor"))
                                                    {
                                                        // The executor is bound to the target component
                                                        // before CanExecute is called, so the permission
                                                        // check is made against that component.
                                                        IExecutor popupExecutor = vigilClient.Executors["LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor"] as IExecutor;
                                                        popupExecutor.ClientComponent = vigilClient;
                                                        // Menu items are added only for popup executors the
                                                        // current operator may run.
                                                        if (ClientComponentsManager.TheCurrentOperator.CanExecute(popupExecutor))
                                                        {
                                                            System.Windows.Forms.ToolStripMenuItem stripItem = new System.Windows.Forms.ToolStripMenuItem();
                                                            if (isFirstStripItem == true)
                                                            {
                                                                // Add a separator
                                                                menu.Items.Add(new ToolStripSeparator());
                                                                isFirstStripItem = false;
                                                            }

                                                            // The menu text is the target object's ToString
                                                            // value.
                                                            stripItem.Text = vigilObject.ToString();
                                                            Icon icon = popupExecutor.DisplayIcon;
                                                            if (icon != null)
                                                            {
                                                                // An Icon is converted with IconConverter because
                                                                // ToolStripMenuItem.Image takes an Image.
                                                                IconConverter ic = new IconConverter();
                                                                stripItem.Image = ic.ConvertTo(icon, typeof(Image)) as Image;
                                                            }
                                                            // Tag carries the target component to
                                                            // stripItem_Click, which needs nothing else to open
                                                            // the view.
                                                            stripItem.Tag = vigilClient;
                                                            stripItem.Click += new EventHandler(stripItem_Click);
                                                            menu.Items.Add(stripItem);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // Runs on every exit from the try block, including exceptions thrown by server
                    // lookups.
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        //----------------------------------------------------------------------------------------------
        // stripItem_Click
        //----------------------------------------------------------------------------------------------
        /// <summary>
        /// This event handler runs the Popup View executor of the component so that it is displayed
        /// </summary>
        /// <param name="sender">Standard argument passed to all event handlers</param>
        /// <param name="e">Contains any special information for the event</param>
        //----------------------------------------------------------------------------------------------
        private void stripItem_Click(object sender, EventArgs e)
        {
            // The sender is the menu item created in BuildMenu; anything else, or an item without
            // a component in its Tag, is ignored.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null)
            {
                if (item.Tag != null)
                {
                    IClientComponent vigilComponent = item.Tag as IClientComponent;
                    if (vigilComponent != null)
                    {
                        // Runs the popup view by its executor key; the target object key was
                        // already added to the component's DataObjectKeys when the menu was built.
                        vigilComponent.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", new EventArgs());
                    }
                }
            }
        }
        /// <summary>
        /// Create and return a new Runtime Details Executor
        /// </summary>
        /// <returns>A new Runtime Executor</returns>
        public override IExecutor GetRunTimeDetailsExecutor()
        {
            // Returns a new executor on every call, so its ClientComponent is unset until the
            // caller assigns it.
            return new EventDetailsExecutor();
        }
        #endregion

        #region UI Elements for Default Panels
        /// <summary>
        /// Data Edit Panel, also known as the Editor
        /// </summary>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                // Each read creates a new editor control, so each caller gets its own instance.
                return new EventEditControl();
            }
        }

        /// <summary>
        /// Data View Panel, also known as the Viewer
        /// </summary>
        [ClientComponentViewUI]
        public Control ClientComponentViewUI
        {
            get 
            {
                // Each read creates a new viewer control, so each caller gets its own instance.
                return new EventViewControl();
            }
        }
        #endregion
    }
}
