/*
 * Configures a pulse action on outputs and filters what its editor offers in two layers. The
 * constructor turns TypeManager's door and controller derivations into a where clause that hides
 * templates, door-owned outputs and some controller outputs. GroupFilter deletes rows from a
 * loaded group collection for group 1665 and for any group containing an output owned by an
 * ApcDoor, iStarDoor, ISCDoor or Button. The Editor getter hands GroupFilter to the base class's
 * SetPropertyControl.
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
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.Actions;
using NextGenAction = LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Client.Actions
{
    public class PulseOutput : SetPropertyActionBase, IActionConfiguration
    {
        public PulseOutput() : base()
        {
            ActionObject = new NextGenAction.PulseOutput() { TargetType = typeof(Output).FullName, ConfigurationType = typeof(PulseOutput).FullName };

            //Cache Typemanager results to make sure that there is no mismatch in ordering
            //and restrict output to non-template lab outputs, and outputs with no owner (ApcDoor, iStarDoor, ISCDoor, Button have their own outputs).
            string doorClause = string.Join(" OR ", TypeManager.Instance.FindConstructableDerivations(typeof(Door)).Select(t => string.Format("OwnerClassType = '{0}'", t.FullName)));
            // One equality test per derived type, joined by OR. For door types A and B, doorClause
            // is "OwnerClassType = 'A' OR OwnerClassType = 'B'", and controllerClause follows the
            // same form against ControllerClassType.
            string controllerClause = string.Join(" OR ", TypeManager.Instance.FindConstructableDerivations(typeof(Controller)).Select(t => string.Format("ControllerClassType = '{0}'", t.FullName)));
            // The NOT drops an output that is a template, that has an owner of any door type, or
            // whose OutputType is 6 on any of the controller types.
            WhereClause = string.Format("NOT (Template = 1 OR (OwnerID > 0 AND ({0})) OR (OutputType = 6 and ({1})))", doorClause, controllerClause);

            this.WhereClauseArgs = new object[] { };
        }

        /// <summary>
        /// Works in place on the collection it is given and returns it. Row indices come from a
        /// counter kept during enumeration, so enumeration order has to match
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

                // Group 1665 is always excluded; the member scan does not add its index a second
                // time.
                if (group.ObjectID == 1665)
                {
                    itemIndices.Add(i);
                }

                //determine whether the group has lab outputs selected
                IDataServiceCollection groupMembers = DataUtilities.Downcast<IDataServiceCollection>(
                    ClientServerConnection.Instance.FindCollection(typeof(GroupMember), 
                    "GroupMember.GroupId = ?",
                    new object[] { group.ObjectID }));

                // The first member that resolves to an output with an owner of one of the four
                // listed types marks the group, and the break stops scanning its other members.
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

                // Deleting from the last marked index backwards keeps earlier indices valid,
                // because Delete drops a row in Added state at once and shifts the rows after it.
                // Marks at 0 and 2 delete row 2 and then row 0.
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

                    // A filter that is already set is kept, so repeated reads of Editor do not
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
