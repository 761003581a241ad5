/*
 * Client-side component for output objects: it picks a state image from an output's monitor state,
 * registers the menu executors offered on outputs, and supplies the edit control and the run-time
 * details executor. Each executor below decides whether it appears through ShowOnContextMenu. It
 * reads the selected keys from ClientComponent.DataObjectKeys and looks objects up through
 * ClientServerConnection.Instance. The activate, deactivate and pulse commands share one rule:
 * each output must be standalone, not a template, not on an ISCController, and on an enabled
 * controller. Groups are checked member by member through HelperClass.CheckOutputGroup. The flash
 * commands are registered but never shown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;

using Resources = LanneDex.NextGen.Client.ClientComponents.Properties.Resources;
using SSPObjects = LanneDex.NextGen.Common.SecurityObjects;
using SSPObjectDefinitions = LanneDex.NextGen.Common.SecurityObjectDefinitions;
using SSPActions = LanneDex.NextGen.Common.Actions;
using TORLEVO.Enterprise.Common.Services;

namespace LanneDex.NextGen.Client.ClientComponents.OutputComponent
{
    /// <summary>
    /// Binds this component to the Output object type; the default verb names the edit executor
    /// entry that RegisterExecutors overwrites with the local EditExecutor subclass.
    /// </summary>
    [ClientComponent(typeof(SSPObjects.Output), DefaultVerb="LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "outputnormal", ImageResourceName = "output3",
        CategoryLevel = "Hardware|apCAndiStar", NodePermissionExplanationResource = "Priv_ControllersPermissionString")]
    public sealed class OutputClientComponent : ProductClientComponent
    {
        public OutputClientComponent() 
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In OutputClientComponent constructor");
        }

        /// <summary>
        /// Resolves the image in two stages. Unless defaults is true, the base lookup is tried
        /// first. If that gives nothing, or defaults is true, the value is matched against
        /// OutputMonitorState and then CommonImageState, and an unmatched value gives null.
        /// Example: defaults false, one selected output whose MonitorState is Offline,
        /// stateEnumValue -1; the state becomes Offline, and if the base returns null the offline
        /// image is returned.
        /// </summary>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            Image tmpImage = null;
            if(!defaults)
            {
                // A negative value means no explicit state was passed, so it is read from the
                // output. This only happens when exactly one object is selected, since only then
                // is there a single state to read.
                if(DataObjects.Count == 1 && stateEnumValue < 0)
                {
                    SSPObjectDefinitions.IOutput output = DataObjects[0] as SSPObjectDefinitions.IOutput;
                    if (output != null)
                    {
                        stateEnumValue = (int)output.MonitorState;
                    }
                }

                tmpImage = base.StateImage(stateEnumValue, defaults);
                if(tmpImage != null)
                    return tmpImage;
            }
     
            // When defaults is false, tmpImage is always null here, because a non-null base result
            // has already been returned.
            if(tmpImage == null || defaults)
            {
                try
                {
                    // Casting an int to an enum does not validate it, so a value outside the enum
                    // falls through every comparison instead of failing.
                    SSPObjectDefinitions.OutputMonitorState outputMonitorState = (SSPObjectDefinitions.OutputMonitorState)stateEnumValue;
                    if(outputMonitorState == SSPObjectDefinitions.OutputMonitorState.Active)
                    {
                        return _imageOutputActive1;
                    }
                    if(outputMonitorState == SSPObjectDefinitions.OutputMonitorState.Offline)
                    {
                        return _imageOutputOffline1;
                    }
                    if(outputMonitorState == SSPObjectDefinitions.OutputMonitorState.Inactive)
                    {
                        return _imageOutputInactive1;
                    }
                    if(outputMonitorState == SSPObjectDefinitions.OutputMonitorState.Flashing)
                    {
                        return _imageOutputFlashing;
                    }
                    if(outputMonitorState == SSPObjectDefinitions.OutputMonitorState.Unknown)
                    {
                        return _imageOutputUnknown;
                    }
                }
                catch{}

                try
                {
                    // The same integer is reread as a common image state; both
                    // controller-not-enabled and module-object-error map to the offline picture.
                    CommonImageState ci = (CommonImageState)stateEnumValue;
                    if (ci == CommonImageState.ControllerNotEnabled)
                    {
                        return _imageOutputOffline1;
                    }
                    else if (ci == CommonImageState.ModuleObjectError)
                    {
                        return _imageOutputOffline1;
                    }
                }
                catch{}
            }
            return null;
        }

        /// <summary>
        /// The base set is built first, so the removals and replacements below act on entries the
        /// base has already added. The three view executors are dropped. The add-to-group and edit
        /// entries are overwritten, under the framework names, with the subclasses in this file.
        /// Output-specific commands are added under their full type names or their MenuID.
        /// </summary>
        public override void RegisterExecutors()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In OutputClientComponent RegisterExecutors");
            base.RegisterExecutors();
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            Executors["LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor"] = new AddToGroupExecutor();
            Executors["LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor"] = new EditExecutor();
            Executors.Add(typeof(ActivateOutput).FullName, new ActivateOutput());
            Executors.Add(typeof(DeactivateOutput).FullName, new DeactivateOutput());
            Executors.Add(typeof(PulseOutput).FullName, new PulseOutput());
            Executors.Add(typeof(OutputActiveCauseListExecutor).FullName, new OutputActiveCauseListExecutor());
            Executors.Add(typeof(SlowFlashOutput).FullName, new SlowFlashOutput());
            Executors.Add(typeof(MomentarySlowFlashOutput).FullName, new MomentarySlowFlashOutput());
            Executors.Add(typeof(FastFlashOutput).FullName, new FastFlashOutput());
            Executors.Add(typeof(MomentaryFastFlashOutput).FullName, new MomentaryFastFlashOutput());
            Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
            Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
            Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
            Executors.Add(AdminMonitorExecutor.MenuID, new AdminMonitorExecutor());

        }

        /// <summary>
        /// A new cause-list executor is built on each call, carrying its own activate, deactivate
        /// and pulse actions.
        /// </summary>
        public override IExecutor GetRunTimeDetailsExecutor()
        {
            return new OutputActiveCauseListExecutor();
        }

        /// <summary>
        /// Each read of this property creates a new OutputEditControl, so no control instance is
        /// shared between callers.
        /// </summary>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                return new OutputEditControl();
            }
        }

        /// <summary>
        /// Static holders shared by every instance; each wraps a delegate that reads one resource
        /// image, and StateImage returns them directly.
        /// </summary>
        private static readonly ImageHolder _imageOutputActive1 = new ImageHolder( () => Resources.outputActive1 );
        private static readonly ImageHolder _imageOutputOffline1 = new ImageHolder(() => Resources.outputOffline1);
        private static readonly ImageHolder _imageOutputInactive1 = new ImageHolder( () => Resources.outputInactive1 );
        private static readonly ImageHolder _imageOutputFlashing = new ImageHolder(() => Resources.outputFlashing);
        private static readonly ImageHolder _imageOutputUnknown = new ImageHolder(() => Resources.outputUnknown);
        /// <summary>
        /// Switch read by the trace calls in the constructor and in RegisterExecutors.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("OutputComponent", "OutputComponent Trace Switch");

        /// <summary>
        /// Static checks used by the executors below to decide whether output commands may appear
        /// for a selection.
        /// </summary>
        public class HelperClass
        {
            /// <summary>
            /// Returns false when any group member is not an unowned, non-template output on an
            /// enabled controller. It also returns false when members mix ISCController outputs
            /// with outputs on other controllers. A key that does not resolve to a group, or a
            /// group with no members, gives true. Example: member A is on an ISCController and
            /// member B on another controller. After A, hasIed is true; after B, hasDirect is also
            /// true, so false is returned.
            /// </summary>
            public static bool CheckOutputGroup(ObjectKey key)
            {
                IGroup group = ClientServerConnection.Instance.FindObject(key, true) as IGroup;
                if (group != null)
                {
                   
                    bool hasIed = false;
                    bool hasDirect = false;
                    foreach (GroupMember gm in group.Container)
                    {
                        SSPObjectDefinitions.IOutput output = ClientServerConnection.Instance.FindObject(typeof(SSPObjects.Output), gm.TargetObjectID, false) as SSPObjectDefinitions.IOutput;
                        if (output != null && output.OwnerID == 0 && (output.Template == false))
                        {
                            if (output.ControllerClassType == typeof(SSPObjects.ISCController))
                            {
                                hasIed = true;
                            }
                            else
                            {
                                hasDirect = true;
                            }

                            // Tested before the controller check, so a mix is refused even when
                            // both controllers are enabled.
                            if (hasDirect && hasIed)
                            {
                                return false;
                            }

                            // An enabled controller moves on to the next member; a disabled one
                            // ends the check with false.
                            if (CommonObjectUtilities.IsControllerEnabled(output.ControllerObjectKey))
                            {
                                continue;
                            }

                            return false;
                        }

                        // Reached for a member that is not an output, is owned (OwnerID not 0), or
                        // is a template; any such member rejects the whole group.
                        return false;
                    }
                }

                return true;
            }

            /// <summary>
            /// True only when the id resolves to an output with OwnerID 0 that is not a template
            /// and whose controller is enabled; an id that finds no output gives false.
            /// </summary>
            public static bool AllowCauseListForOutput(int outputID)
            {
                bool show = false;
                SSPObjectDefinitions.IOutput output = ClientServerConnection.Instance.FindObject(typeof(SSPObjects.Output), outputID, false) as SSPObjectDefinitions.IOutput;
                if (output != null && output.OwnerID == 0 && (output.Template == false))
                {
                    show = CommonObjectUtilities.IsControllerEnabled(output.ControllerObjectKey);
                }

                return show;
            }
        }
    }

    /// <summary>
    /// Edit command that, in an authorized multi-server setup on the master application server, can
    /// hide itself. It does so when a selected output's partition is served by a different
    /// application server than the operator's active partition.
    /// </summary>
    public class EditExecutor : LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor
    {
        public override bool ShowOnContextMenu
        {
	        get 
	        {
                bool showMenu = base.ShowOnContextMenu;

                // Outside the master multi-server case, or when the base already hides the
                // command, the base answer is returned unchanged.
                if (showMenu && ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized &&
                    ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                {
                    int currentPartition = LanneDex.CrossFire.Client.Core.ClientComponentsManager.TheCurrentOperator.ActivePartition;
                    CoreApplicationServer appServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(currentPartition);

                    // Non-output keys are skipped. The first key assignable to Output settles the
                    // result, whether or not its object is found.
                    if (ClientComponent.DataObjectKeys != null)
                    {
                        foreach (ObjectKey o in ClientComponent.DataObjectKeys)
                        {
                            if (typeof(SSPObjects.Output).IsAssignableFrom(o.ClassType))
                            {
                                SSPObjects.Output key = ClientServerConnection.Instance.FindObject(o, false) as SSPObjects.Output;
                                if (key != null)
                                {
                                    CoreApplicationServer appServerOutput = ApplicationServerClient.Instance.FindResponsibleApplicationServer(key.PartitionID);
                                    // Servers are compared by ObjectID; a different responsible
                                    // server for the output hides the edit command.
                                    if (appServer.ObjectID != appServerOutput.ObjectID)
                                    {
                                        return false;
                                    }
                                }

                                return showMenu;
                            }
                        }
                    }

                    return showMenu;
                }

		        return showMenu;
	        }
        }
    }

    /// <summary>
    /// Cause-list executor passing the ActiveStatus name to the base and offering activate,
    /// deactivate and pulse as manual actions from the list.
    /// </summary>
    public class OutputActiveCauseListExecutor : CauseListExecutor
    {
        public OutputActiveCauseListExecutor()
            : base(ResourceMgr.GetStringFromResourceId("ActiveCauses"), null, true, "ActiveStatus",
			new ManualActionExecutor[] { new ActivateOutput(), new DeactivateOutput(), new PulseOutput() }, 
			new[] { "ActiveStatus" }) { }

        public override bool ShowOnContextMenu
        {
            get
            {
                // Starts true, so a null or empty key list falls through to the base answer; every
                // key must pass AllowCauseListForOutput.
                bool status = true;
                if (ClientComponent.DataObjectKeys != null)
                {
                    foreach (ObjectKey o in ClientComponent.DataObjectKeys)
                    {
                        if (o.ClassType == typeof(LanneDex.CrossFire.Common.Objects.Group))
                        {
                            IGroup group = ClientServerConnection.Instance.FindObject(o, true) as IGroup;
                            if (group != null)
                            {
                                // Every group member must pass. The first failing member stops
                                // both loops, and a group with no members leaves status as it was.
                                foreach (GroupMember gm in group.Container)
                                {
                                    status = OutputClientComponent.HelperClass.AllowCauseListForOutput(gm.TargetObjectID);
                                    if (!status)
                                        break;
                                }
                                if (!status)
                                    break;
                            }
                        }
                        else
                        {
                            // A non-group key is treated as an output whose first key value is its
                            // integer id.
                            int id = (int)o.Values[0];
                            status = OutputClientComponent.HelperClass.AllowCauseListForOutput(id);
                            if (!status)
                                break;
                        }
                    }
                }

                // The base is consulted only after every selected key has passed.
                if (status)
                {
                    status = base.ShowOnContextMenu;
                }
                return status;
            }
        }
    }

    /// <summary>
    /// Visibility rule shared with DeactivateOutput and PulseOutput. The base must allow the
    /// command; then every selected key is checked, and any failure hides it. Group keys whose
    /// first value is 1665 are refused outright, and other groups go through CheckOutputGroup. An
    /// output key must be found, not a template, not on an ISCController, unowned, and on an
    /// enabled controller. Keys of other types pass unchecked.
    /// </summary>
    public class ActivateOutput : ManualActionExecutor
    {
        public ActivateOutput()
            : base(ResourceMgr.GetStringFromResourceId("Activate"), null, new SSPActions.ActivateOutput(), true) { }

        public override bool ShowOnContextMenu
        {
            get
            {
                bool status = false;
                status = base.ShowOnContextMenu;
                if (!status)
                    return status;

                if (ClientComponent.DataObjectKeys != null)
                {
                    foreach (ObjectKey o in ClientComponent.DataObjectKeys)
                    {
                        if (o.ClassType == typeof(LanneDex.CrossFire.Common.Objects.Group) && (int)o.Values[0] == 1665)
                        {
                            return false;
                        }
                        if (o.ClassType == typeof(LanneDex.CrossFire.Common.Objects.Group) &&
                            OutputClientComponent.HelperClass.CheckOutputGroup(o) == false)
                        {
                            return false;
                        }
                        if (o.ClassType == typeof(SSPObjects.Output))
                        {
                            SSPObjectDefinitions.IOutput output = ClientServerConnection.Instance.FindObject(o, false) as SSPObjectDefinitions.IOutput;
                            if ((output == null) || (output.Template == true))
                                return false;

                            if (output.ControllerClassType == typeof(SSPObjects.ISCController))
                                return false;

                            // Any positive OwnerID counts as owned; the group helper likewise
                            // accepts only OwnerID 0.
                            if (output.OwnerID > 0)
                                return false;

                            if (!CommonObjectUtilities.IsControllerEnabled(output.ControllerObjectKey))
                                return false;
                        }
                    }
                }

                return status;
            }
        }
    }

    /// <summary>
    /// Same visibility rule as ActivateOutput, wrapped around the deactivate action.
    /// </summary>
    public class DeactivateOutput : ManualActionExecutor
    {
        public DeactivateOutput()
            : base(ResourceMgr.GetStringFromResourceId("Deactivate"), null, new SSPActions.DeactivateOutput(), false) { }

        public override bool ShowOnContextMenu
        {
            get
            {
                bool status = false;
                status = base.ShowOnContextMenu;
                if (!status)
                    return status;

                if (ClientComponent.DataObjectKeys != null)
                {
                    foreach (ObjectKey o in ClientComponent.DataObjectKeys)
                    {
                        if (o.ClassType == typeof(LanneDex.CrossFire.Common.Objects.Group) && (int)o.Values[0] == 1665)
                        {
                            return false;
                        }
                        if (o.ClassType == typeof(LanneDex.CrossFire.Common.Objects.Group) &&
                            OutputClientComponent.HelperClass.CheckOutputGroup(o) == false)
                        {
                            return false;
                        }
                        if (o.ClassType == typeof(SSPObjects.Output))
                        {
                            SSPObjectDefinitions.IOutput output = ClientServerConnection.Instance.FindObject(o, false) as SSPObjectDefinitions.IOutput;
                            if ((output == null) || (output.Template == true))
                                return false;

                            if (output.ControllerClassType == typeof(SSPObjects.ISCController))
                                return false;

                            if (output.OwnerID > 0)
                                return false;

                            if (!CommonObjectUtilities.IsControllerEnabled(output.ControllerObjectKey))
                                return false;
                        }
                    }
                }

                return status;
            }
        }
    }

    /// <summary>
    /// Same visibility rule as ActivateOutput; both DateTime arguments are read once, when the
    /// executor is constructed.
    /// </summary>
    public class PulseOutput : ManualActionExecutor
    {
        public PulseOutput()
            : base(Resources.Pulse, new SSPActions.PulseOutput(), DateTime.Now, DateTime.Now, true) { }

        public override bool ShowOnContextMenu
        {
            get
            {
                bool status = false;
                status = base.ShowOnContextMenu;
                if (!status)
                    return status;

                if (ClientComponent.DataObjectKeys != null)
                {
                    foreach (ObjectKey o in ClientComponent.DataObjectKeys)
                    {
                        if (o.ClassType == typeof(LanneDex.CrossFire.Common.Objects.Group) && (int)o.Values[0] == 1665)
                        {
                            return false;
                        }
                        if (o.ClassType == typeof(LanneDex.CrossFire.Common.Objects.Group) &&
                            OutputClientComponent.HelperClass.CheckOutputGroup(o) == false)
                        {
                            return false;
                        }
                        if (o.ClassType == typeof(SSPObjects.Output))
                        {
                            SSPObjectDefinitions.IOutput output = ClientServerConnection.Instance.FindObject(o, false) as SSPObjectDefinitions.IOutput;
                            if ((output == null) || (output.Template == true))
                                return false;

                            if (output.ControllerClassType == typeof(SSPObjects.ISCController))
                                return false;

                            if (output.OwnerID > 0)
                                return false;

                            if (!CommonObjectUtilities.IsControllerEnabled(output.ControllerObjectKey))
                                return false;
                        }
                    }
                }

                return status;
            }
        }
    }

    /// <summary>
    /// Registered so it can be found under its type name, but ShowOnContextMenu always returns
    /// false, so it never appears on the context menu.
    /// </summary>
    public class SlowFlashOutput : ManualActionExecutor
    {
        public SlowFlashOutput()
            : base(ResourceMgr.GetStringFromResourceId("SlowFlash"), null, new SSPActions.SlowFlashOutput(), false) { }

        public override bool ShowOnContextMenu
        {
            get
            {
                return false;
            }
        }
    }
    
    /// <summary>
    /// Registered like the other flash commands and likewise never shown on the context menu; its
    /// DateTime arguments are read at construction.
    /// </summary>
    public class MomentarySlowFlashOutput : ManualActionExecutor
    {
        public MomentarySlowFlashOutput()
            : base(Resources.MomentarySlowFlash, new SSPActions.MomentarySlowFlashOutput(), DateTime.Now, DateTime.Now, false) { }

        public override bool ShowOnContextMenu
        {
            get
            {
                return false;
            }
        }
    }
    
    /// <summary>
    /// Registered under its type name, but always hidden from the context menu.
    /// </summary>
    public class FastFlashOutput : ManualActionExecutor
    {
        public FastFlashOutput()
            : base(ResourceMgr.GetStringFromResourceId("FastFlash"), null, new SSPActions.FastFlashOutput(), false) { }
    
        public override bool ShowOnContextMenu
        {
            get
            {
                return false;
            }
        }
    }
    
    /// <summary>
    /// Registered under its type name, but always hidden from the context menu; its DateTime
    /// arguments are read at construction.
    /// </summary>
    public class MomentaryFastFlashOutput : ManualActionExecutor
    {
        public MomentaryFastFlashOutput()
            : base(Resources.MomentaryFastFlash, new SSPActions.MomentaryFastFlashOutput(), DateTime.Now, DateTime.Now, false) { }
    
        public override bool ShowOnContextMenu
        {
            get
            {
                return false;
            }
        }
    }

    /// <summary>
    /// This class extends the base AddToGroupExecutor to only show in the context menu 
    /// if the output is not owned by a door
    /// </summary>
    public class AddToGroupExecutor : LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor, IExecutor
    {
        /// <summary>
        /// Every selected key must resolve to an output whose owner type is not Door or a subclass
        /// of it. In addition, all non-global keys must share one responsible application server.
        /// An empty or null key list hides the command.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            get
            {
                //If the client component has no references then don't show
                if (ClientComponent.DataObjectKeys == null || ClientComponent.DataObjectKeys.Count == 0)
                {
                    return false;
                }

                SSPObjectDefinitions.IOutput output = null;
                foreach (ObjectKey key in ClientComponent.DataObjectKeys)
                {
                    // When SasContext is null, it is set from the first non-global key; a later
                    // non-global key whose responsible server has a different ObjectID hides the
                    // command. Global objects skip this comparison.
                    ISelectedObjectContext sasContext = new SelectedObjectContext(key, ObjectSelectionOperation.EditOperation);
                    if (!sasContext.IsObjectGlobal)
                    {
                        if (SasContext == null)
                        {
                            SasContext = sasContext;
                        }
                        else if (SasContext.ResponsibleApplicationServer.ObjectID !=
								 sasContext.ResponsibleApplicationServer.ObjectID)
                        {
                            return false;
                        }
                    }
                    output = ClientServerConnection.Instance.FindObject(key, false) as SSPObjectDefinitions.IOutput;
                    if (output != null)
                    {
                        if (output.OwnerClassType != null && typeof(SSPObjects.Door).IsAssignableFrom(output.OwnerClassType))
                        {
                            return false;
                        }
                        continue;
                    }
                    // A key that does not resolve to an output hides the command.
                    return false;
                }
                return true;
            }
        }
    }
}
