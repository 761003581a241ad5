/*
 * Reshapes a data service object's Container for admin monitoring. Link children (door-area,
 * door-intrusion-zone, zone-input and personnel-clearance pairs) are swapped for the objects they
 * point to. Related doors, elevators, group members, inputs, floors, outputs, and action items
 * carrying their events are also added. AddChildrenToContainerByHardCode runs every adder in a
 * fixed sequence; most return at once unless dso is their type. CleanContainer prunes one level of
 * children by the monitorable checks, and CleanDuplicateObjects removes descendants that repeat
 * the root's key. All lookups go through the shared ClientServerConnection.Instance.
 */
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;



namespace LanneDex.NextGen.Client.ClientComponents.AdminMonitor
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    class ContainerCleaner
    {
        /// <summary>
        /// Add any required binded child dependent objects using hardcoding.
        /// </summary>
        internal void AddChildrenToContainerByHardCode(DataServiceObject dso)
        {
            AddLinkedChildrenToContainerForIntrusionZone(dso);

            AddLinkedChildrenToContainerForClusterArea(dso);

            AddLinkedChildrenToContainerForPersonnel(dso);

            AddTargetEvents(dso);

            AddPersonnelCustomClearanceDoorsAndElevators(dso);

            AddClearanceItemsToClearance(dso);

            AddAdvMonitoringInputs(dso);

            AddFloorsToElevatorButtons(dso);

            // For Personnel, everything the adders just put into the Container is discarded,
            // including the clearances and action items, so a Personnel node ends up with an empty
            // Container.
            if (dso is Personnel)
                dso.Container.Clear();

        }

        private void AddFloorsToElevatorButtons(DataServiceObject dso)
        { 
            // Each Button child gets its floor and its output, looked up by key, added to its own
            // Container rather than to dso's. If a lookup returns something that is not a
            // DataServiceObject, the cast adds null, which CleanContainer drops as a
            // non-DataServiceObject when run on that button.
            foreach (Button ibtn in dso.Container.OfType<Button>())
              {
                   DataServiceObject floor = ClientServerConnection.Instance.FindObject(ibtn.FloorKey, true) as DataServiceObject;
                   DataServiceObject output = ClientServerConnection.Instance.FindObject(ibtn.OutputKey, true) as DataServiceObject;
                   ibtn.Container.Add(floor);
                   ibtn.Container.Add(output);
                }
        }


        /// <summary>
        /// Prunes only the direct children of dso and does not recurse; each child is removed by
        /// the first rule it fails, and later rules are skipped for it.
        /// </summary>
        internal void CleanContainer(DataServiceObject dso)
        {
            // Walking backwards keeps RemoveAt(x) from shifting indexes not yet visited. For
            // example, with three children, removing index 2 leaves 0 and 1 where they were.
            for (int x = dso.Container.Count-1; x>=0; x--)
            {

                DataServiceObject childDso = dso.Container[x] as DataServiceObject;

                if (childDso == null)
                {
                    dso.Container.RemoveAt(x);
                    continue;
                }

                if (!AdminMonitorHelper.IsMonitorableOrChildrenMonitorable(childDso))
                {
                    dso.Container.RemoveAt(x);
                    continue;
                }

                // A link-only child survives only while at least one of its own children passes
                // the monitorable check. An iStarDoorInputLink that received its Input from
                // AddAdvMonitoringInputs is kept on that basis.
                if ((AdminMonitorHelper.IsLinkObjectOnly(childDso)) &&
                    (!childDso.Container.Any(AdminMonitorHelper.IsMonitorableOrChildrenMonitorable)))
                {
                    dso.Container.RemoveAt(x);
                    continue;
                }

                // An ActionItem with no children is dropped; AddTargetEvents gives each added item
                // its XFEvent as a child.
                if ((childDso is ActionItem) && (!childDso.Container.Any()))
                {
                    dso.Container.RemoveAt(x);
                    continue;
                }
             
            }
          
        }



        /// <summary>
        /// Recurses through the whole tree. On the first pass parentDsoKey is fixed to the root's
        /// key and then passed down unchanged, so a child anywhere whose key equals the root's key
        /// is removed, and its subtree is not visited. Example: root A holds B, which holds A
        /// again; the inner A is removed and B is kept. An empty Container means the loop never
        /// runs.
        /// </summary>
        internal void CleanDuplicateObjects(DataServiceObject dso, ObjectKey parentDsoKey = null)
        {
            for (int x = dso.Container.Count - 1; x >= 0; x--)
            {
                DataServiceObject childDso = dso.Container[x] as DataServiceObject;

                if (parentDsoKey == null)
                    parentDsoKey = dso.ObjectKey;

                if (childDso.ObjectKey == parentDsoKey)
                {
                    dso.Container.RemoveAt(x);
                }
                else
                {
                    CleanDuplicateObjects(childDso, parentDsoKey);
                }
             
            }
        }
       
      


        internal void AddPersonnelCustomClearanceDoorsAndElevators(DataServiceObject dso)
        {
            if (!(dso is PersonnelCustomClearance))
                return;

            PersonnelCustomClearance cc =  dso as PersonnelCustomClearance;
            // Direct door and elevator lookups pass false, while group lookups pass true. Each
            // link needs both a non-null key and an ID above zero, so an ID of 0 is skipped.
            if (cc.DoorKey != null && cc.DoorID > 0)
            {
                Door d = ClientServerConnection.Instance.FindObject(typeof(Door), cc.DoorID, false) as Door;
                if (AdminMonitorHelper.IsMonitorableOrChildrenMonitorable(d))
                    dso.Container.Add(d);

            }

            if (cc.ElevatorKey != null && cc.ElevatorID > 0)
            {
                Elevator e = ClientServerConnection.Instance.FindObject(typeof(Elevator), cc.ElevatorID, false) as Elevator;
                if (AdminMonitorHelper.IsMonitorableOrChildrenMonitorable(e))
                    dso.Container.Add(e);
            }

            if (cc.DoorGroupKey != null && cc.DoorGroupID > 0)
            {
                Group doorgroup = ClientServerConnection.Instance.FindObject(typeof(Group), cc.DoorGroupID, true) as Group;
                // Group members are flattened straight into dso's Container, and each member is
                // checked for monitorability on its own.
                List<DataServiceObject> dsos = AdminMonitorHelper.GetGroupMembers(doorgroup);
                foreach (var v in dsos)
                {
                    if (AdminMonitorHelper.IsMonitorableOrChildrenMonitorable(v))
                        dso.Container.Add(v);
                }
            }

            if (cc.ElevatorGroupKey != null && cc.ElevatorGroupID > 0)
            {
                Group elevatorgroup = ClientServerConnection.Instance.FindObject(typeof(Group), cc.ElevatorGroupID, true) as Group;
                List<DataServiceObject> dsos = AdminMonitorHelper.GetGroupMembers(elevatorgroup);
                foreach (var v in dsos)
                {
                    if (AdminMonitorHelper.IsMonitorableOrChildrenMonitorable(v))
                        dso.Container.Add(v);
                }
            }
        }


        internal void AddClearanceItemsToClearance(DataServiceObject dso)
        {
            if (!(dso is Clearance))
                return;

            Clearance cl = dso as Clearance;

            // Items are selected by a filter string formatted with the clearance's ObjectID; for
            // example, ObjectID 42 gives "ClearanceId=42". Members reached through several items
            // are each added again, because no de-duplication happens here.
            IDataServiceCollection clearances = ClientServerConnection.Instance.FindCollection(typeof(ClearanceItem), string.Format("ClearanceId={0}", cl.ObjectID)) as IDataServiceCollection;
            // A null collection adds nothing, and dso keeps its existing children.
            if (clearances != null)
            {
                foreach (ClearanceItem ci in clearances)
                {
                    if (ci.DoorKey != null && ci.DoorID > 0)
                    {
                        Door d = ClientServerConnection.Instance.FindObject(typeof(Door), ci.DoorID, false) as Door;
                        if (AdminMonitorHelper.IsMonitorableOrChildrenMonitorable(d))
                            dso.Container.Add(d);

                    }

                    if (ci.ElevatorKey != null && ci.ElevatorID > 0)
                    {
                        Elevator e = ClientServerConnection.Instance.FindObject(typeof(Elevator), ci.ElevatorID, false) as Elevator;
                        if (AdminMonitorHelper.IsMonitorableOrChildrenMonitorable(e))
                            dso.Container.Add(e);
                    }

                    if (ci.DoorGroupKey != null && ci.DoorGroupID > 0)
                    {
                        Group doorgroup = ClientServerConnection.Instance.FindObject(typeof(Group), ci.DoorGroupID, true) as Group;
                        List<DataServiceObject> dsos = AdminMonitorHelper.GetGroupMembers(doorgroup);
                        foreach (var v in dsos)
                        {
                            if (AdminMonitorHelper.IsMonitorableOrChildrenMonitorable(v))
                                dso.Container.Add(v);
                        }

                    }

                    if (ci.ElevatorGroupKey != null && ci.ElevatorGroupID > 0)
                    {
                        Group elevatorgroup = ClientServerConnection.Instance.FindObject(typeof(Group), ci.ElevatorGroupID, true) as Group;
                        List<DataServiceObject> dsos = AdminMonitorHelper.GetGroupMembers(elevatorgroup);
                        foreach (var v in dsos)
                        {
                            if (AdminMonitorHelper.IsMonitorableOrChildrenMonitorable(v))
                                dso.Container.Add(v);
                        }
                    }

                }
            }
        }

        internal void AddAdvMonitoringInputs(DataServiceObject dso)
        {
            if (!(dso is iStarDoorInputLink))
                return;

            iStarDoorInputLink inputLink = dso as iStarDoorInputLink;


            // The Input is added to the link itself, so the link stays in place and gains a child
            // for CleanContainer's link-only rule to find.
            Input i = ClientServerConnection.Instance.FindObject(typeof(Input), inputLink.InputID, false) as Input;
            if (AdminMonitorHelper.IsMonitorableOrChildrenMonitorable(i))
                dso.Container.Add(i);
        }

        internal void AddLinkedChildrenToContainerForPersonnel(DataServiceObject dso)
        {
            if (!(dso is Personnel))
                return;
            // Clearances are collected first, and the pairs are removed only afterwards. Adding or
            // removing while OfType is still enumerating would change the collection under that
            // enumeration.
            List<DataServiceObject> clearances = new List<DataServiceObject>();
            foreach (PersonnelClearancePair pcpair in dso.Container.OfType<PersonnelClearancePair>())
            {
                if (pcpair != null)
                {
                    Clearance c = ClientServerConnection.Instance.FindObject(typeof(Clearance), pcpair.ClearanceID, false) as Clearance;
                    if (AdminMonitorHelper.IsMonitorableOrChildrenMonitorable(c))
                    {
                        clearances.Add(c);
                    }

                }
            }
            // ToArray takes a snapshot so that Remove can run while looping.
            foreach (PersonnelClearancePair pcpair in dso.Container.OfType<PersonnelClearancePair>().ToArray())
            {
                dso.Container.Remove(pcpair);
            }

            // The surviving clearances are appended after any children that were not pairs;
            // clearances failing the monitorable check are simply dropped along with their pair.
            foreach (var c in clearances)
            {
                dso.Container.Add(c);
            }
        }

        internal void AddLinkedChildrenToContainerForClusterArea(DataServiceObject dso)
        {
            if (!(dso is ClusterArea))
                return;
            List<DataServiceObject> monitorableLinkedObjects = new List<DataServiceObject>();

            foreach (DoorAreaLink dal in dso.Container.OfType<DoorAreaLink>())
            {
                if (dal!=null)
                {
                    // Doors are looked up by the IiStarDoor interface, and the result is added
                    // through an as-cast to DataServiceObject.
                    IiStarDoor door = ClientServerConnection.Instance.FindObject(typeof(IiStarDoor), dal.DoorID, false)
                        as IiStarDoor;
                    if (AdminMonitorHelper.IsMonitorableOrChildrenMonitorable(door))
                        monitorableLinkedObjects.Add(door as DataServiceObject);
                }
            }
            foreach (DoorAreaLink dal in dso.Container.OfType<DoorAreaLink>().ToArray())
            {
                dso.Container.Remove(dal);
            }

            foreach (DataServiceObject d in monitorableLinkedObjects)
            {
                dso.Container.Add(d);
            }
        }

        internal void AddLinkedChildrenToContainerForIntrusionZone(DataServiceObject dso)
        {
            if (!(dso is iStarIntrusionZone))
                return;

            // Doors from DoorIntrusionZoneLink and inputs from IntrusionZoneInputLink share one
            // list. Doors therefore come before inputs when both are appended at the end.
            List<DataServiceObject> monitorableLinkedObjects = new List<DataServiceObject>();

            foreach (var dil in dso.Container.OfType<DoorIntrusionZoneLink>())
            {
                if (dil != null)
                {
                    IiStarDoor doorObject = ClientServerConnection.Instance.FindObject(typeof(IiStarDoor), dil.DoorID, false) as IiStarDoor;
                    
                    if (AdminMonitorHelper.IsMonitorableOrChildrenMonitorable(doorObject))
                        monitorableLinkedObjects.Add(doorObject as DataServiceObject);
                }
            }

            // Door links are removed before the input links are scanned. Each removal pass
            // enumerates a ToArray snapshot.
            foreach (var dilink in dso.Container.OfType<DoorIntrusionZoneLink>().ToArray())
            {
                dso.Container.Remove(dilink);
            }

            foreach (var iz in dso.Container.OfType<IntrusionZoneInputLink>())
            {
                if (iz != null)
                {
                    Input inputObject = ClientServerConnection.Instance.FindObject(typeof(Input), iz.InputID, false) as Input;

                    if (AdminMonitorHelper.IsMonitorableOrChildrenMonitorable(inputObject))
                        monitorableLinkedObjects.Add(inputObject);
                }
            }

            foreach (var iz in dso.Container.OfType<IntrusionZoneInputLink>().ToArray())
            {
                dso.Container.Remove(iz);
            }

            foreach (DataServiceObject o in monitorableLinkedObjects)
            {
                dso.Container.Add(o);
            }

        }

        internal void AddTargetEvents(DataServiceObject dso)
        {
            try
            {
                // Only objects exposing an "objectId" property value get events, and a null value
                // ends the method.
                object objectId = dso.Property["objectId"];
                if (objectId == null)
                    return;

                // SourceID and SourceType are bound to the object's id and its TypeFullName
                // through the two ? placeholders, while the target type is fixed in the query
                // text.
                IDataServiceCollection targetEvents = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), "TargetType='LanneDex.CrossFire.Common.Objects.XFEvent' AND SourceID=? AND SourceType=?", objectId, dso.TypeFullName) as IDataServiceCollection;

                if (targetEvents != null)
                {
                    foreach (ActionItem e in targetEvents)
                    {
                        // TargetType is checked again per item, and only items pointing at XFEvent
                        // are kept.
                        if (e.TargetType == typeof(XFEvent))
                        {
                            XFEvent xe = ClientServerConnection.Instance.FindObject(typeof(XFEvent), e.TargetID, false) as XFEvent;
                            // The event goes into the action item's Container, and the action item
                            // goes into dso's, giving a two-level branch.
                            e.Container.Add(xe);
                            dso.Container.Add(e);
                        }
                    }
                }
            }
            catch 
            {
            }

        }//AddTargetEvents



    
    }//end of class
}
