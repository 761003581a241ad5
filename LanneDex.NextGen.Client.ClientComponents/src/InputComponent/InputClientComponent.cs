/*
 * Defines the client component for Input objects and the set of executors it offers.
 * RegisterExecutors lets the base install its standard executors and then removes the three view
 * commands. It replaces the edit command with the input-specific EditExecutor and adds Arm and
 * Disarm. For any class other than ISCInput it also adds the armed cause list, maintenance mode,
 * association and admin monitor commands. The nested HelperClass supplies the group test that
 * ArmInput and DisArmInput use for group selections.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LMF = LanneDex.NextGen.Common.LogMessageFormats;
using SecObjects = LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Client.ClientComponents.InputComponent
{
    //---------------------------------------------------------------------
    /// <summary>
    /// Client Component for Input objects. Defines Input specific menus
    /// </summary>
    //---------------------------------------------------------------------
    [ClientComponent(typeof(LanneDex.NextGen.Common.SecurityObjects.Input), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "Input", ImageResourceName = "input256")]
    [LanneDex.CrossFire.Client.Core.PrivilegeClientComponentAttribute(false)]
    public class InputClientComponent : ProductClientComponent
    {
        /// <summary>
        /// Static, so all instances share one switch named InputComponent. The messages below are
        /// written at Verbose level through XFTrace.
        /// </summary>
        protected static TraceSwitch _traceSwitch = new TraceSwitch("InputComponent", "InputComponent Trace Switch");
        public InputClientComponent()
            : base()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In InputClientComponent constructor");
        }

        #region IClientComponent Members

        //---------------------------------------------------------------------
        /// <summary>
        /// RegisterExecutors
        /// </summary>
        //---------------------------------------------------------------------
        public override void RegisterExecutors()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In InputClientComponent RegisterExecutors");

            // we first must call the base class to install some core client component commands
            base.RegisterExecutors();

            // register input specific executors ...............................................
            // remove unwanted commands
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            // These removals act on entries the base call just installed, so they must come after
            // it.
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");

            // Indexer assignment stores the input EditExecutor under the framework EditExecutor
            // key. The class attribute's DefaultVerb names that same key, so the default verb runs
            // the input version.
            this.Executors["LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor"] =  new EditExecutor();

            // Arm and Disarm are keyed by their full type names and are registered for every
            // object class, ISCInput included.
            this.Executors.Add(typeof(ArmInput).FullName, new ArmInput());
            this.Executors.Add(typeof(DisArmInput).FullName, new DisArmInput());
            
            //these are not wanted for isc inputs
            if (this.ObjectClass != typeof(ISCInput))
            {
                // The cause list and maintenance executors are keyed by full type name, while the
                // association and admin monitor executors use their MenuID values.
                this.Executors.Add(typeof(InputArmedCauseListExecutor).FullName, new InputArmedCauseListExecutor());
                this.Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
                this.Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
                this.Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
                this.Executors.Add(AdminMonitorExecutor.MenuID, new AdminMonitorExecutor());
            }
        }

        //----------------------------------------------------------
        /// <summary>
        /// Override for the GetRunTimeDetailsExecutor used for the 
        /// default executor when right double clicking on this object type
        /// </summary>
        //----------------------------------------------------------
        public override IExecutor GetRunTimeDetailsExecutor()
        {
            // Each call returns a new instance, separate from the one stored in Executors.
            return new InputArmedCauseListExecutor();
        }
        #endregion //IClientComponent Members

        /// <summary>
        /// Holds the static group check that ArmInput and DisArmInput call for group keys.
        /// </summary>
        public class HelperClass
        {
            /// <summary>
            /// Returns true when every child node of the InputsAll root group has the same
            /// containing-object class, and false at the first child whose class differs from the
            /// first child's. With no children the result stays true. For example, children of
            /// iStarInput, iStarInput and ApcInput give false at the third child.
            /// </summary>
            public static bool CheckInputGroup(ObjectKey objectKey)
            {
                bool showOnContextMenu = true;
                bool initial = true;
                Type subClass = null;

                //special case, the group Inputs group is treated the same as the InputsAll sub group so use the InputsAll one as alias
                if ((Int32)objectKey.Values[0] == CrossFire.Common.Shared.Misc.Constants.InputAllRootGroup.GroupID)
                {
                    objectKey = CrossFire.Common.Shared.Misc.Constants.InputAllRootGroup;
                }

                //ok find node for "Group.InputsAll"
                NodePath inputAllNodePath = new NodePath(new ObjectKey(typeof(CrossFire.Common.Objects.Group),
                    new object[1] { CrossFire.Common.Shared.Misc.Constants.InputAllRootGroup.GroupID }));
                // The children come from the InputsAll root group path built above, with true
                // passed as the second argument.
                NodeCollection children = Node.GetChildren(inputAllNodePath, true);

                foreach (Node n in children)
                {
                    //ensure group object for this node
                    ObjectKey subChildKey = n.GetContainingObjectKey();


                    //ok see if this object type of child is different than the previous
                    if (initial)
                    {
                        // The first child sets the class that every later child is compared
                        // against.
                        subClass = subChildKey.ClassType;
                        initial = false;
                    }
                    else if (subChildKey.ClassType != subClass)
                    {
                        // A mismatch ends the scan early, because one differing class is enough to
                        // hide the entry.
                        showOnContextMenu = false;
                        break;
                    }
                }
                return showOnContextMenu;
            }
        }

    }
}
