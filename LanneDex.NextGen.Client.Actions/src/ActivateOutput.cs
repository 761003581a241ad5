/*
 * Configures an action that activates outputs and limits what its editor offers in two layers. The
 * constructor builds a where clause from the door and controller types that TypeManager reports,
 * which keeps template outputs, door-owned outputs and some controller outputs out of the output
 * list. GroupFilter then deletes whole groups from a loaded collection: group 1665, and any group
 * holding an output owned by an ApcDoor, iStarDoor, ISCDoor or Button. The Editor getter attaches
 * GroupFilter to the SetPropertyControl returned by the base class.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using NextGenAction = LanneDex.NextGen.Common.Actions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Client.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    public class ActivateOutput : SetPropertyActionBase, IActionConfiguration
    {
        public ActivateOutput() : base()
        {
            ActionObject = new NextGenAction.ActivateOutput() { TargetType = typeof(Output).FullName, ConfigurationType = typeof(ActivateOutput).FullName };

            //Cache Typemanager results to make sure that there is no mismatch in ordering, and restrict output
            //to non-template lab outputs, and outputs with no owner (ApcDoor, iStarDoor, ISCDoor, Button have their own outputs).
            string doorClause = string.Join(" OR ", TypeManager.Instance.FindConstructableDerivations(typeof(Door)).Select(t => string.Format("OwnerClassType = '{0}'", t.FullName)));
            // Each derivation becomes one equality test joined by OR. With controller types X and
            // Y this gives "ControllerClassType = 'X' OR ControllerClassType = 'Y'", and the door
            // clause is built the same way against OwnerClassType.
            string controllerClause = string.Join(" OR ", TypeManager.Instance.FindConstructableDerivations(typeof(Controller)).Select(t => string.Format("ControllerClassType = '{0}'", t.FullName)));
            // A row is kept only if none of three tests hold: it is a template, it has an owner of
            // one of the door types, or its OutputType is 6 on one of the controller types.
            WhereClause = string.Format("NOT (Template = 1 OR (OwnerID > 0 AND ({0})) OR (OutputType = 6 and ({1})))", doorClause, controllerClause);
            this.WhereClauseArgs = new object[] { };
        }

        /// <summary>
        /// Deletes rows in place and returns the same collection. Row positions come from counting
        /// during enumeration, so enumeration order must match the order of
        /// collection.DataTable.Rows.
        /// </summary>
        public IDataServiceCollection GroupFilter(IDataServiceCollection collection)
        {
            collection.LoadContainerOnEnumeration = false;

            int i = 0;

            List<int> itemIndices = new List<int>();

            foreach (DataServiceObject dso in collection)
            {
                IGroup group = dso as IGroup;

                // A group matched here is not added again by the member scan below, so each row
                // index is deleted once.
                if (group.ObjectID == 1665)
                {
                    itemIndices.Add(i);
                }

                //determine whether the group has lab outputs selected
                IDataServiceCollection groupMembers = DataUtilities.Downcast < IDataServiceCollection>(
                    ClientServerConnection.Instance.FindCollection(typeof(GroupMember), 
                    "GroupMember.GroupId = ?",
                    new object[] { group.ObjectID }));

                // A group is marked as soon as one member resolves to an output owned by one of
                // the four listed types; the break skips its remaining members.
                foreach (DataServiceObject memberObject in groupMembers)
                {
                    IGroupMember member = (IGroupMember)memberObject;

                    IOutput output = ClientServerConnection.Instance.FindObject(typeof(IOutput), member.TargetObjectID, false) as IOutput;

                    if (output != null && output.OwnerID > 0)
                    {
                        if (output.OwnerClassType == typeof(ApcDoor) || output.OwnerClassType == typeof(iStarDoor)
                            || output.OwnerClassType == typeof(ISCDoor) || output.OwnerClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.Button))
                        {
                            if (!itemIndices.Contains(i))
                            {
                                itemIndices.Add(i);
                            }
                            break;
                        }
                    }
                }

                groupMembers.Dispose();

                i++;
            }


            if (itemIndices.Count > 0)
            {
                DataTable dt = collection.DataTable;

                // Working from the highest index down keeps the lower indices valid, because
                // Delete removes a row in Added state at once and shifts the rows after it. With
                // marks at 1 and 3, row 3 goes first and then row 1.
                for (int j = itemIndices.Count - 1; j >= 0; j--)
                {
                    //remove rows that are not to be shown from the collection
                    dt.Rows[itemIndices[j]].Delete();
                }

                dt.AcceptChanges();
            }

            return collection;
        }
        public override Control Editor
        {
            get
            {
                Control ctrl = base.Editor;

                if (ctrl != null)
                {
                    SetPropertyControl spCtrl = ctrl as SetPropertyControl;

                    // An existing filter is left in place, so reading Editor again does not
                    // replace it.
                    if (spCtrl.GroupFilter == null)
                    {
                        spCtrl.GroupFilter = new SetPropertyControl.GroupFilterDelegate(GroupFilter);
                    }
                }
                return ctrl;
            }
        }
    }
}
