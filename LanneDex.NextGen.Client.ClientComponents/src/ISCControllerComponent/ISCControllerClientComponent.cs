using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.NextGen.Client.ClientComponents.ISCControllerComponent
{
    /// <summary>
    /// The ISCControllerClientComponent integrates the ISC Controller product extenstion with CCure. It us used for defining ISC Controllers and viewing their monitor points.
    /// </summary>
    // EditExecutor is used instead of NewMapExecutor.
    // NewMapExecutor uses the MapData property to visualize the mask height and width. This property does not exist on an ISCController object.
    [ClientComponent(typeof(ISCController), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
        IconResourceName = "ISCController", ImageResourceName = "panelMapsDefault", CategoryLevel = "Hardware|apCAndiStar|ISCCategory", NodePermissionExplanationResource = "Priv_ISCPermissionString")]
    public sealed class ISCControllerClientComponent : ProductClientComponent
    {
        /// <summary>
        /// Controls the verbose tracing written from the constructor.
        /// </summary>
        private static System.Diagnostics.TraceSwitch _traceSwitch = new System.Diagnostics.TraceSwitch("ISCControllerComponent", "ISCControllerComponent Trace Switch");

        private const int UndefinedCommonImageState = -2;

        /// <summary>
        /// The state images are static and shared by every instance. Each one is created from the
        /// resources by the delegate it is given.
        /// </summary>
        private static readonly ImageHolder _imagePanelBatteryTrouble = new ImageHolder(() => NextGen.Client.ClientComponents.Properties.Resources.panelBatteryTrouble);
        private static readonly ImageHolder _imagePanelCommFail1 = new ImageHolder(() => NextGen.Client.ClientComponents.Properties.Resources.panelCommFail1);
        private static readonly ImageHolder _imagePanelOffline1 = new ImageHolder(() => NextGen.Client.ClientComponents.Properties.Resources.panelOffline1);
        private static readonly ImageHolder _imagePanelDownloadError = new ImageHolder(() => NextGen.Client.ClientComponents.Properties.Resources.panelDownloadError);
        private static readonly ImageHolder _imagePanelOnline1 = new ImageHolder(() => NextGen.Client.ClientComponents.Properties.Resources.panelOnline1);
        private static readonly ImageHolder _imagePanelPowerfail = new ImageHolder(() => NextGen.Client.ClientComponents.Properties.Resources.panelPowerfail);
        private static readonly ImageHolder _imagePanelTamper = new ImageHolder(() => NextGen.Client.ClientComponents.Properties.Resources.panelTamper);
        private static readonly ImageHolder _imagePanelUnknown = new ImageHolder(() => NextGen.Client.ClientComponents.Properties.Resources.panelUnknown);

        /// <summary>
        /// Initializes a new instance of the <see cref="ISCControllerClientComponent"/>.
        /// </summary>
        public ISCControllerClientComponent() 
        {
            Utilities.XFTrace(_traceSwitch, System.Diagnostics.TraceLevel.Verbose, "In ISCControllerClientComponent constructor");
        }

        /// <summary>
        /// Returns the appropriate state image based on the monitor state.
        /// </summary>
        /// <remarks>
        /// CrossFire.Client.Core ClientComponent.StateImage has been overidden to return a status image based on the current state.
        /// The CCure monitor states enum is used to retrieve the correct monitor state image whether audible annunciation is on or off.
        /// </remarks>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            Image retVal = null;

            // If the images are not default images, the the following line returns the correct image based on the input state 
            if (!defaults)
            {
                // DataObjects.Count is greater than 1 when the Controller node is highlighted (layout tab is shown) while
                // taking action on one or more nodes.
                if (DataObjects.Count == 1)
                {
                    // StateImage(int, bool) is overridden however StateImage(CommonImageState, bool) in
                    // CCure.NextGen.Client.ClientComponents is used first and does not override this property.
                    // The StateImage(CommonImageState, bool) implementation in ClientComponents returns CommonImageState.Default (0).
                    // Hence, here, the controller's monitor state is used.
                    // (Cotenext: LanneDex.CrossFire.Client.Core.NodeStateControl.UpdateTo in NavigationFramework sets the state image
                    // based upon the CommonImageState or complex type. It does not return the ClientComponent.StateImage based on complex type
                    // if the CommonImageState is not Unknown (-1).)
                    ISCController tempISCController = DataObjects[0] as ISCController;
                    if (tempISCController != null)
                    {
                        // Replaces the state passed in by the live monitor state of the single
                        // selected controller. When several nodes are selected, the value passed
                        // in is kept as it is.
                        stateEnumValue = (int)tempISCController.MonitorState;
                    }
                }
                // Falls back to the base lookup with the possibly replaced state value, and
                // returns the result when the base finds an image.
                retVal = base.StateImage(stateEnumValue, defaults);
                if (retVal != null)
                {
                    return retVal;
                }
            }

            // Reached when the base lookup found no image or when default images are asked for.
            // The same integer is tried as a controller monitor state first and then as a
            // CommonImageState.
            if ((retVal == null) || defaults) // No state enum was found in the database or we have to return a default image
            {
                try
                {
                    // Cast the incoming state enum value back to the correct monitor state enum
                    ISCControllerMonitorState state = (ISCControllerMonitorState)stateEnumValue;

                    // A value that matches no monitor state falls through this chain with no image
                    // chosen. Casting an int to an enum does not throw, so the empty catch never
                    // takes over here.
                    if (state == ISCControllerMonitorState.BatteryTrouble)
                    {
                        return _imagePanelBatteryTrouble;
                    }
                    else if (state == ISCControllerMonitorState.CommFail)
                    {
                        return _imagePanelCommFail1;
                    }
                    else if (state == ISCControllerMonitorState.Offline)
                    {
                        return _imagePanelOffline1;
                    }
                    else if (state == ISCControllerMonitorState.DownloadError)
                    {
                        return _imagePanelDownloadError;
                    }
                    else if (state == ISCControllerMonitorState.Online)
                    {
                        return _imagePanelOnline1;
                    }
                    else if (state == ISCControllerMonitorState.PowerFail)
                    {
                        return _imagePanelPowerfail;
                    }
                    else if (state == ISCControllerMonitorState.Tamper)
                    {
                        return _imagePanelTamper;
                    }
                    else if (state == ISCControllerMonitorState.Unknown)
                    {
                        return _imagePanelUnknown;
                    }
                }
                catch
                {
                }

                try
                {
                    // CommonImageState.Offline (-1) and the undefined value (-2) both show the
                    // offline image, so a node with no known state appears offline and not blank.
                    CommonImageState commonImageState = (CommonImageState)stateEnumValue;
                    if( commonImageState == CommonImageState.Offline)
                    {
                        return _imagePanelOffline1;
                    }
                    else if ((int)commonImageState == UndefinedCommonImageState)
                    {
                        return _imagePanelOffline1;
                    }
                }
                catch
                {
                }
            }

            // Any other value gives no image, and the caller decides what to show.
            return null; // Return null - there is no default image for a client component
        }

        #region Remove executors
        public override void RegisterExecutors()
        {
            // The base executors must be registered before the removals, because removing entries
            // before they exist would have no effect. Removing the new, view and add-to-group
            // actions leaves editing as the main way to work with a controller.
            base.RegisterExecutors();
            Executors.Remove(@"LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove(@"LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove(@"LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            Executors.Remove(@"LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor");
            Executors.Remove(@"LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor");
            Executors.Remove(@"LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");
        }
        #endregion

        #region CanDoNew
        public override bool CanDoNew()
        {
            // Together with the removed New executors, this means controllers cannot be created
            // from this node.
            return false;
        }
        #endregion

        #region ClientComponentEditUI

        /// <summary>
        /// Creates the view to edit an existing object.
        /// </summary>
        [ClientComponentEditUI]
        public System.Windows.Forms.Control ClientComponentEditUI
        {
            get
            {
                return new ISCControllerEditControl();
            }
        }
        #endregion

        #region Actions

        /// <summary>
        /// Context-menu action that runs the controller configuration download. Its constructor
        /// passes true to the base, while the two personnel and full downloads pass false.
        /// </summary>
        public class ControllerConfigurationDownload : ManualActionExecutor
        {
            public ControllerConfigurationDownload()
                : base(Properties.Resources.ControllerConfigurationDownload, null, new LanneDex.NextGen.Common.Actions.ControllerConfigurationDownload(), true) { }

            public override bool ShowOnContextMenu
            {
                get
                {
                    bool retVal = base.ShowOnContextMenu;
                    // Keeps the item only when every selected key is a controller. It is hidden
                    // when any key is the group with key 1664, when any key is another type, or
                    // when any controller that is found is not online.
                    if (ClientComponent.DataObjectKeys != null && retVal) // an item is selected
                    {
                        foreach (ObjectKey key in ClientComponent.DataObjectKeys)
                        {
                            // Return false if one or more items are the top Controllers node
                            if (key.ClassType == typeof(Group) && (int)key.Values[0] == 1664)
                            {
                                retVal = false;
                                break;
                            }

                            if (key.ClassType == typeof(ISCController))
                            {
                                // Looks the object up without forcing a fetch (false). A
                                // controller that cannot be found is not checked and does not hide
                                // the action.
                                ISCController isc = ClientServerConnection.Instance.FindObject(key, false) as ISCController;

                                // Hide the menu option if the Controller is not online
                                if (isc != null && isc.OnlineStatus != OnlineStatus.Online)
                                {
                                    retVal = false;
                                    break;
                                }
                            }
                            else
                            {
                                retVal = false;
                                break;
                            }
                        }
                    }

                    return retVal;
                }
            }
        } // Controller Configuration Download

        /// <summary>
        /// Context-menu action that runs a full personnel download. It uses the same visibility
        /// rule as the configuration download.
        /// </summary>
        public class FullPersonnelDownload : ManualActionExecutor
        {
            public FullPersonnelDownload()
                : base(Properties.Resources.FullPersonnelDownload, null, new LanneDex.NextGen.Common.Actions.FullPersonnelDownload(), false)
            { }

            public override bool ShowOnContextMenu
            {
                get
                {
                    bool retVal = base.ShowOnContextMenu;
                    // Same rule as the configuration download: there must be no 1664 group, no
                    // keys that are not controllers, and no controller that is loaded but not
                    // online.
                    if (ClientComponent.DataObjectKeys != null && retVal) // an item is selected
                    {
                        foreach (ObjectKey key in ClientComponent.DataObjectKeys)
                        {
                            // Return false if one or more items are the top Controllers node
                            if (key.ClassType == typeof(Group) && (int)key.Values[0] == 1664)
                            {
                                retVal = false;
                                break;
                            }

                            if (key.ClassType == typeof(ISCController))
                            {
                                ISCController isc = ClientServerConnection.Instance.FindObject(key, false) as ISCController;

                                // Hide the menu option if the Controller is not online
                                if (isc != null && isc.OnlineStatus != OnlineStatus.Online)
                                {
                                    retVal = false;
                                    break;
                                }
                            }
                            else
                            {
                                retVal = false;
                                break;
                            }
                        }
                    }

                    return retVal;
                }
            }
        } // Full Personnel Download

        /// <summary>
        /// Context-menu action that runs a full download. The visibility check is the same as in
        /// the other two actions.
        /// </summary>
        public class FullDownload : ManualActionExecutor
        {
            public FullDownload()
                : base(Properties.Resources.FullDownload, null, new LanneDex.NextGen.Common.Actions.FullDownload(), false)
            { }

            public override bool ShowOnContextMenu
            {
                get
                {
                    bool retVal = base.ShowOnContextMenu;
                    // The selection must contain only controllers. A controller that is loaded and
                    // not online hides the item; one that is not loaded does not.
                    if (ClientComponent.DataObjectKeys != null && retVal) // an item is selected
                    {
                        foreach (ObjectKey key in ClientComponent.DataObjectKeys)
                        {
                            // Return false if one or more items are the top Controllers node
                            if (key.ClassType == typeof(Group) && (int)key.Values[0] == 1664)
                            {
                                retVal = false;
                                break;
                            }

                            if (key.ClassType == typeof(ISCController))
                            {
                                ISCController isc = ClientServerConnection.Instance.FindObject(key, false) as ISCController;

                                // Hide the menu option if the Controller is not online
                                if (isc != null && isc.OnlineStatus != OnlineStatus.Online)
                                {
                                    retVal = false;
                                    break;
                                }
                            }
                            else
                            {
                                retVal = false;
                                break;
                            }
                        }
                    }

                    return retVal;
                }
            }
        } // Full Download

        #endregion // Actions
    }
}
