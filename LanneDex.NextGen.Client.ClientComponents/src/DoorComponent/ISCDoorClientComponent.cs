/*
 * Registers the client UI component for ISC doors, plus six context-menu actions that enable or
 * disable a door's entrance reader, exit reader and REX. The component builds on
 * DoorClientComponent. It supplies a new ISCDoorEditControl as its edit UI, strips the view, new,
 * template and group executors its base registers, and refuses creation of new doors. Each action
 * executor hands a resource label and a fresh action object to ManualActionExecutor. All six show
 * themselves only when ISCHelperClass.ISCShowOnContext accepts every selected object key, so they
 * share one visibility rule.
 */
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using System.ComponentModel;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    /// <summary>
    /// Client Component for the ISCDoor
    /// </summary>
    [LanneDex.CrossFire.Client.Core.ClientComponent(typeof(LanneDex.NextGen.Common.SecurityObjects.ISCDoor), CategoryLevel = "Hardware|apCAndiStar|ISCCategory",
        DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
        IconResourceName = "ISCDoor",    // The small icon to display in CrossFire Client UI
        ImageResourceName = "doorNormal" // The full size image to display in CrossFire Client UI
        )]
    public class ISCDoorClientComponent : DoorClientComponent
    {
        /// <summary>
        /// Shared by all instances. The constructor logs through it at Verbose level, so whether
        /// that message appears depends on the level configured for the ISCDoorComponent switch.
        /// </summary>
        static System.Diagnostics.TraceSwitch _traceSwitch = new System.Diagnostics.TraceSwitch("ISCDoorComponent", "ISCDoorComponent Trace Switch");

        public ISCDoorClientComponent()
        {
            Utilities.XFTrace(_traceSwitch, System.Diagnostics.TraceLevel.Verbose, "In ISCDoorClientComponent constructor");
        }

        /// <summary>
        /// The edit-UI attribute marks this property for the framework. Each get builds a fresh
        /// ISCDoorEditControl, so callers never share one control instance.
        /// </summary>
        [LanneDex.CrossFire.Client.Core.ClientComponentEditUI()]
        public Control ClientComponentEditUI
        {
            get
            {
                return new ISCDoorEditControl();
            }
        }

        public override void RegisterExecutors()
        {
            // Base registration runs first so that the removals below act on the entries it has
            // just added. The result is an ISC door with no view, popup, new, template or
            // add-to-group commands.
            base.RegisterExecutors();

            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");
        }

        /// <summary>
        /// Always reports that a new ISC door cannot be created, consistent with removing
        /// NewExecutor and NewFromTemplateExecutor above.
        /// </summary>
        public override bool CanDoNew()
        {
            return false;
        }
        public class ISCHelperClass
        {
            /// <summary>
            /// Returns true only if every key refers to an ISCDoor that loads as an IDoor, is not a
            /// template and has an enabled controller. The first key that fails any of these tests
            /// ends the loop with false. An empty list returns true, because the loop body never
            /// runs. Example: keys for two live doors on enabled controllers give true, but adding
            /// one key of another class type gives false. The foreach casts each element to
            /// ObjectKey, so a list holding other types throws.
            /// </summary>
            public static bool ISCShowOnContext(System.Collections.IList dataObjectKeys)
            {
                foreach (ObjectKey key in dataObjectKeys)
                {
                    if (key.ClassType == typeof(ISCDoor))
                    {
                        // Each key triggers a server lookup, so cost grows with the size of the
                        // selection. A missing object, or one that is not an IDoor, yields null
                        // and fails the test below.
                        IDoor door = ClientServerConnection.Instance.FindObject(key) as IDoor;

                        if (door != null && !door.Template
                          && CommonObjectUtilities.IsControllerEnabled(door.ControllerObjectKey))
                        {
                            // This door qualifies, so the loop goes on to check the rest of the
                            // selection.
                            continue;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
        }
    }
    public class ISCDoorEntranceReaderEnabled : ManualActionExecutor
    {
        public ISCDoorEntranceReaderEnabled()
            : base(Resources.DoorEntranceReaderEnabled, null, new LanneDex.NextGen.Common.Actions.DoorEntranceReaderEnabled(), true)
        {
        }

        public override bool ShowOnContextMenu
        {
            get
            {
                // The null check short-circuits before the helper, whose foreach would throw on a
                // null list. The other five executors repeat this same test.
                return (base.ClientComponent.DataObjectKeys != null && ISCDoorClientComponent.ISCHelperClass.ISCShowOnContext(ClientComponent.DataObjectKeys));
            }
        }
    }
    public class ISCDoorEntranceReaderDisabled : ManualActionExecutor
    {
        public ISCDoorEntranceReaderDisabled()
            : base(Resources.DoorEntranceReaderDisabled, null, new LanneDex.NextGen.Common.Actions.DoorEntranceReaderDisabled(), false)
        {
        }
        public override bool ShowOnContextMenu
        {
            get
            {
                return (base.ClientComponent.DataObjectKeys != null && ISCDoorClientComponent.ISCHelperClass.ISCShowOnContext(ClientComponent.DataObjectKeys));
            }
        }

    }
    public class ISCDoorExitReaderEnabled : ManualActionExecutor
    {
        public ISCDoorExitReaderEnabled()
            : base(Resources.DoorExitReaderEnabled, null, new LanneDex.NextGen.Common.Actions.DoorExitReaderEnabled(), false)
        {
        }

        public override bool ShowOnContextMenu
        {
            get
            {
                return (base.ClientComponent.DataObjectKeys != null && ISCDoorClientComponent.ISCHelperClass.ISCShowOnContext(ClientComponent.DataObjectKeys));
            }
        }
    }
    public class ISCDoorExitReaderDisabled : ManualActionExecutor
    {
        public ISCDoorExitReaderDisabled()
            : base(Resources.DoorExitReaderDisabled, null, new LanneDex.NextGen.Common.Actions.DoorExitReaderDisabled(), false)
        {
        }

        public override bool ShowOnContextMenu
        {
            get
            {
                return (base.ClientComponent.DataObjectKeys != null && ISCDoorClientComponent.ISCHelperClass.ISCShowOnContext(ClientComponent.DataObjectKeys));
            }
        }

    }
    public class ISCDoorRexEnabled : ManualActionExecutor
    {
        public ISCDoorRexEnabled()
            : base(Resources.DoorRexEnabled, null, new LanneDex.NextGen.Common.Actions.DoorRexEnabled(), false)
        {
        }

        public override bool ShowOnContextMenu
        {
            get
            {
                return (base.ClientComponent.DataObjectKeys != null && ISCDoorClientComponent.ISCHelperClass.ISCShowOnContext(ClientComponent.DataObjectKeys));
            }
        }
    }
    public class ISCDoorRexDisabled : ManualActionExecutor
    {
        public ISCDoorRexDisabled()
            : base(Resources.DoorRexDisabled, null, new LanneDex.NextGen.Common.Actions.DoorRexDisabled(), false)
        {
        }

        public override bool ShowOnContextMenu
        {
            get
            {
                return (base.ClientComponent.DataObjectKeys != null && ISCDoorClientComponent.ISCHelperClass.ISCShowOnContext(ClientComponent.DataObjectKeys));
            }
        }

    }
}
