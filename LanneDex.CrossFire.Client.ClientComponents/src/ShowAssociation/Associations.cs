/*
 * Collects, for one data-service object, the other object types linked to it, and then counts the
 * objects matching each one. Each linked type is held as an entry with a parameterised where
 * clause and its arguments. The public entry point stores the object in _dso and clears
 * _associatedTypeList. It then reads ShowAssociation attributes and the IAssociations interface,
 * and runs lookups picked by assignability checks and by a switch on the full type name. Every
 * lookup passes its entries through AddToAssociatedTypeList, which OR-joins entries of one type,
 * and LoadTypeCounts finishes with one count query per entry. All helpers share _dso and the list,
 * so calls on one instance must not overlap.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents.ShowAssociation
{
	/// <summary>
	/// This class represents the logic to find the association's count of an entity. 
	/// </summary>
    public class Associations
    {
        #region Attributes

        /// <summary>
        /// Soft cap on how many arguments one merged entry collects before AddToAssociatedTypeList
        /// opens another entry for the same type. The size is checked before appending, so an entry
        /// holding 1999 arguments that receives four more ends with 2003.
        /// </summary>
        private const int MaxRequestSize = 2000;
        /// <summary>
        /// The result being built. It is cleared at the start of each GetAllAssociatedTypes call
        /// and is also the list handed back to the caller, so a caller still holding an earlier
        /// result sees it emptied by the next call. It holds one entry per type until an entry
        /// reaches MaxRequestSize arguments.
        /// </summary>
        private readonly List<AssociatedTypeData> _associatedTypeList = new List<AssociatedTypeData>();
        /// <summary>
        /// The object whose associations are being searched. Only
        /// GetAllAssociatedTypes(DataServiceObject) sets it, and every helper reads it, so no
        /// helper may run before it is set.
        /// </summary>
        private DataServiceObject _dso;

        /// <summary>
        /// First value of the object's key, unboxed as an int. The unboxing throws
        /// InvalidCastException when that value is not a boxed int, so helpers using it suit
        /// integer-keyed objects only.
        /// </summary>
        private int ObjectId => (int)_dso.ObjectKey.Values[0];

        /// <summary>
        /// The same first key value unboxed as a Guid. Only the access-request helpers, whose
        /// records are keyed by GUID, use it.
        /// </summary>
        private Guid ObjectGuid => (Guid)_dso.ObjectKey.Values[0];

        #endregion

        #region GetAllAssociatedTypes

        /// <summary>
        /// Resolves the key to its object and runs the full association search on it. When no
        /// object is found, an empty list is returned.
        /// </summary>
        public List<AssociatedTypeData> GetAllAssociatedTypes(ObjectKey objectKey)
        {
            // Any result that is not a DataServiceObject, including null, ends in the early return
            // below.
            var dso = ClientServerConnection.Instance.FindObject(objectKey, false) as DataServiceObject;
            // On this path neither _dso nor the shared list is touched and no count query runs;
            // the caller gets a fresh empty list.
            if (dso == null) return new List<AssociatedTypeData>();
            return GetAllAssociatedTypes(dso);
        }

        /// <summary>
        /// Runs the whole search for an already loaded object and returns the shared list with
        /// Count filled in on every entry.
        /// </summary>
        public List<AssociatedTypeData> GetAllAssociatedTypes(DataServiceObject dso)
        {
            // Stored before anything else because ObjectId, ObjectGuid and every helper read it.
            _dso = dso;
            // Clearing here keeps entries left from the previous object from merging into this
            // object's clauses.
            _associatedTypeList.Clear();

            // Generic discovery runs first. Its entries therefore become the ones onto which later
            // type-specific entries of the same type are OR-joined.
            GetAssociatedTypesByAttribute();
            GetAssociationsByInterface();

            // The runtime type is compared below with IsAssignableFrom, so derived types also take
            // these branches.
            var type = _dso.GetType();

            var typeInput = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.Input"];
            // The three assignability checks and the switch are not exclusive. A type matching
            // more than one of them runs helpers such as GetMap and GetGroup again, and the
            // repeated results are OR-joined into the existing entries instead of forming new
            // rows.
            if (typeInput.IsAssignableFrom(type))
            {
                GetGuardTourStopDevice();
                GetTriggerSource();
                GetMap();
                GetGroup();
            }
            var typeReader = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.Reader"];
            // Readers get no guard tour stop lookup, unlike inputs and doors.
            if (typeReader.IsAssignableFrom(type))
            {
                GetTriggerSource();
                GetMap();
                GetGroup();
            }
            var typeDoor = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.Door"];
            if (typeDoor.IsAssignableFrom(type))
            {
                // Door is the one branch that passes ObjectId explicitly, because GetAreasForDoor
                // takes the id as a parameter.
                GetAreasForDoor(ObjectId);
                GetClearance();
                GetGuardTourStopDevice();
                GetTriggerSource();
                // Personnel linked through action items whose DoorID names this door.
                GetPersonnel(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.PersonnelActionItem"], "(DoorID = ?)");
                GetMap();
                GetGroup();
            }
            // This is an exact full-name match: unlike the checks above, a derived type with
            // another name falls through with no extra lookups.
            switch (_dso.TypeFullName)
            {
                case "LanneDex.NextGen.Common.SecurityObjects.ApcInput":
                    // The argument array carries ObjectId once per placeholder, here twice, for
                    // DoorSwitchID and RTEID. In every clause built in this switch, the number of
                    // ? marks must equal the number of arguments.
                    AddToAssociatedTypeList(new AssociatedTypeData(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.ApcDoor"], "(DoorSwitchID = ? OR RTEID = ?)", new object[]{ObjectId,ObjectId}));
                    AddToAssociatedTypeList(new AssociatedTypeData(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.Elevator"], "(InputID = ?)", new object[]{ObjectId}));
                    AddToAssociatedTypeList(new AssociatedTypeData(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.ApcReader"], "(ObjectID = ?)", new object[]{ObjectId}));
                    break;
				case "LanneDex.NextGen.Common.SecurityObjects.Output":
                    // The same three-column filter is applied to two door types, and each door
                    // type gets its own entry.
                    AddToAssociatedTypeList(new AssociatedTypeData(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.iStarDoor"], "(DoorLockID = ? OR SecondaryRelayID = ? OR ShuntExpirationRelayID = ?)", new object[] { ObjectId, ObjectId, ObjectId }));
                    AddToAssociatedTypeList(new AssociatedTypeData(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.ApcDoor"], "(DoorLockID = ? OR SecondaryRelayID = ? OR ShuntExpirationRelayID = ?)", new object[] { ObjectId, ObjectId, ObjectId }));
                    GetTriggerSource();
                    GetMap();
                    GetGroup();
                    break;
                case "LanneDex.NextGen.Common.SecurityObjects.iStarPIM485Reader":
                    AddToAssociatedTypeList(new AssociatedTypeData(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.iStarDoor"], "(InReaderID = ? OR OutReaderID = ?)", new object[]{ObjectId,ObjectId}));
                    AddToAssociatedTypeList(new AssociatedTypeData(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.Elevator"], "(ReaderID = ?)", new object[]{ObjectId}));
                    break;
                case "LanneDex.NextGen.Common.SecurityObjects.iStarReader":
                    AddToAssociatedTypeList(new AssociatedTypeData(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.iStarDoor"], "(InReaderID = ? OR OutReaderID = ? OR SecondaryInReaderID = ? OR SecondaryOutReaderID = ?)", new object[]{ObjectId,ObjectId,ObjectId,ObjectId}));
                    AddToAssociatedTypeList(new AssociatedTypeData(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.Elevator"], "(ReaderID = ?)", new object[]{ObjectId}));
                    break;
				case "LanneDex.NextGen.Common.SecurityObjects.ApcReader":
                    AddToAssociatedTypeList(new AssociatedTypeData(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.ApcDoor"], "(InReaderID = ? OR OutReaderID = ?)", new object[]{ObjectId,ObjectId}));
                    AddToAssociatedTypeList(new AssociatedTypeData(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.Elevator"], "(ReaderID = ?)", new object[]{ObjectId}));
                    break;
                case "LanneDex.NextGen.Common.SecurityObjects.Elevator":
                    GetClearance();
                    GetGuardTourStopDevice();
                    GetTriggerSource();
                    GetMap();
                    GetGroup();
                    break;
                case "LanneDex.CrossFire.Common.Objects.XFEvent":
                    GetTriggerSource();
                    GetMap();
                    GetGroup();
                    break;
                case "LanneDex.NextGen.Common.SecurityObjects.ClusterArea":
                    GetTriggerSource();
                    GetGroup();
                    break;
                case "LanneDex.CrossFire.Common.Objects.Sound":
                    GetTriggerSource();
                    GetGroup();
                    break;
                // Personnel, visits and access requests are found through pair records holding
                // ClearanceID. The requests are resolved to their GUID through RequestInfoGUID.
                case "LanneDex.NextGen.Common.SecurityObjects.Clearance":
                    GetPersonnel(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.PersonnelClearancePairTimed"], "(ClearanceID = ?)");
                    GetVisit(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.VisitClearancePair"], "(ClearanceID = ?)");
                    GetRequests(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.AccessRequestInfoClearancePair"], "(ClearanceID = ?)", "RequestInfoGUID");
                    GetGroup();
                    break;
                // Every helper in this branch filters on ObjectGuid, so the object's first key
                // value must be a Guid. The third call reads the request record itself by GUID to
                // reach its creator through CreatedByID.
                case "LanneDex.NextGen.Common.SecurityObjects.AccessRequestInfo":
                    GetRequestPersonnel(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.AccessRequestInfoPersonnelPair"], "(RequestInfoGUID = ?)");
                    GetRequestPersonnel(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.AccessRequestApproverActions"], "(RequestInfoGUID = ?)", "ApproverID");
                    GetRequestPersonnel(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.AccessRequestInfo"], "(GUID = ?)", "CreatedByID");
                    GetRequestClearances(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.AccessRequestInfoClearancePair"], "(RequestInfoGUID = ?)");
                    break;
                // Personnel as host and as visitor both map to Visit, so their entries merge into
                // one Visit entry. Requests are matched both where the person is listed and where
                // the person is the creator.
                case "LanneDex.NextGen.Common.SecurityObjects.Personnel":
                    GetVisit(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.VisitHostPair"], "(PersonnelID = ?)");
                    GetVisit(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.VisitVisitorPair"], "(PersonnelID = ?)");
                    GetGuardTour(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.GuardTourGuards"], "(PersonnelID = ?)", "GuardTourID");
                    GetRequests(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.AccessRequestInfoPersonnelPair"], "(PersonnelID = ?)", "RequestInfoGUID");
                    GetRequests(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.AccessRequestInfo"], "(CreatedByID = ?)", "GUID");
                    GetGroup();
                    break;
                case "LanneDex.CrossFire.Common.Objects.ApplicationLayout":
                    GetEventAssess();
                    GetOperator();
                    GetGroup();
                    break;
                case "CCUREIDBadgeData.BadgeLayout":
                    GetCredential();
                    GetGroup();
                    break;
                case "LanneDex.NextGen.Common.SecurityObjects.CardFormat":
                    GetReader();
                    GetGroup();
                    break;
                case "LanneDex.CrossFire.Common.VideoObjects.CCTVProtocol":
                    GetCctvSwitch();
                    GetGroup();
                    break;
                case "LanneDex.NextGen.Common.SecurityObjects.CHUIDFormat":
                    GetCardFormat();
                    GetGroup();
                    break;
                // Documents are linked through personnel pairs, guard tour pairs keyed by TourID,
                // and event assess links.
                case "LanneDex.CrossFire.Common.Objects.Documents":
                    GetPersonnel(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.PersonnelDocumentPair"], "(DocumentID = ?)");
                    GetGuardTour(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.GuardTourDocumentPair"], "(DocumentID = ?)", "TourID");
                    GetEventAssess();
                    GetGroup();
                    break;
                case "LanneDex.CrossFire.Common.Objects.PredefinedMessage":
                    GetEvent();
                    GetGuardTour(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.GuardTourMessageLink"], "(MessageID = ?)", "TourID");
                    GetGroup();
                    break;
                case "LanneDex.NextGen.Common.SecurityObjects.GuardTourScheduling":
                    GetCardFormat();
                    GetGroup();
                    break;
                // GetClearance matches a group's clearances on either the door group or the
                // elevator group column. Keypad commands likewise match either group column, so
                // ObjectId is passed twice.
                case "LanneDex.CrossFire.Common.Objects.Group":
                    GetClearance();
                    AddToAssociatedTypeList(new AssociatedTypeData(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.KeypadCommand"], "(DoorGroupID = ? OR PersonnelGroupID= ?)", new object[]{ObjectId,ObjectId}));
                    GetTriggerSource();
                    GetAreaPersonnelGroup();
                    break;
                case "LanneDex.NextGen.Common.SecurityObjects.PersonnelType":
                    GetPersonnelType();
                    GetGroup();
                    break;
                // A query can be used by exports, dynamic views and reports, each filtered on a
                // column holding this object's id.
                case "LanneDex.CrossFire.Common.Objects.Query":
                    GetExport();
                    GetDynamicView();
                    GetReport("(PredefinedQueryID = ?)");
                    GetGroup();
                    break;
                case "LanneDex.CrossFire.Common.Objects.Report":
                    GetTriggerSource();
                    GetGroup();
                    break;
                case "LanneDex.CrossFire.Common.Objects.ReportForm":
                    GetReport("(ReportFormID = ?)");
                    GetGroup();
                    break;
                case "LanneDex.CrossFire.Common.Objects.TimeSpec":
                    GetTriggerSource();
                    GetEventSchedule();
                    // Guard tours using this schedule are read directly from GuardTour, so the
                    // tour's own ObjectID is the linked id.
                    GetGuardTour(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.GuardTour"], "(Reader1ScheduleID = ?)", "ObjectID");
                    GetGroup();
                    break;
                case "LanneDex.CrossFire.Common.VideoObjects.TourView":
                    GetVideoTour();
                    GetGroup();
                    break;
                // Both type names share only the map lookup, through case fall-through.
                case "LanneDex.NextGen.Common.SecurityObjects.Cluster":
                case "LanneDex.NextGen.Common.SecurityObjects.iStarController":
                    GetMap();
                    break;
            }

            // Counts are loaded only after every lookup has run, so each merged entry costs one
            // count query however many records fed it.
            LoadTypeCounts(_associatedTypeList);

            // This is the field itself, now with Count set on each entry.
            return _associatedTypeList;
        }

        #endregion

        #region GetAssociatedTypes

        /// <summary>
        /// Each ShowAssociationAttribute on the object's type yields entries. Without a link table,
        /// the associated type is filtered directly on one of the object's own property values.
        /// With a link table, the link rows are read first and each row's linked id becomes an
        /// entry.
        /// </summary>
        private void GetAssociatedTypesByAttribute()
        {
            foreach (var attribute in Attribute.GetCustomAttributes(_dso.GetType(), typeof(ShowAssociationAttribute)))
            {
                var att = (ShowAssociationAttribute)attribute;

                if (att.LinkTableType == null)
                {
                    // Value of the object's own property named by the attribute; it is the single
                    // argument of a clause of the form "SomeID=?".
                    var dd = _dso.Property[att.CurrentObjectIdProperty];
                    var whereClause = att.AssociatedObjectIdProperty + "=?";

                    AddToAssociatedTypeList(new AssociatedTypeData(att.AssociatedObjectType, whereClause, new object[] { dd }));
                    continue;
                }

                // Link rows are matched on the column that points back at this object.
                var linkWhereClause = att.CurrentPropertyForLinkTable + "=?";
                if (!string.IsNullOrEmpty(att.TypeColumnInLinkTable))
                {
                    // When the link table has a type column, rows are limited to those tagged, by
                    // full name, with either the associated type or this object's type. For
                    // columns OwnerID and Kind, the clause reads OwnerID=? AND (Kind='A.B' OR
                    // Kind='C.D').
                    linkWhereClause += $" AND ({att.TypeColumnInLinkTable}='{att.AssociatedObjectType.FullName}' OR {att.TypeColumnInLinkTable}='{_dso.TypeFullName}')";
                }

                var cid = _dso.Property[att.CurrentObjectIdProperty];
                var result = ClientServerConnection.Instance.FindCollection(att.LinkTableType, linkWhereClause, new object[] { cid });
                // A ServerResult in place of a collection carries an error. A fault is rethrown as
                // an Exception with its message, a stored exception is rethrown as it is, and a
                // ServerResult with neither adds no entries.
                if (result is ServerResult)
                {
                    var serverResult = result as ServerResult;
                    if (serverResult.Fault != null) throw new Exception(serverResult.Fault.Message);
                    if (serverResult.Exception != null) throw serverResult.Exception;
                }
                else
                {
                    var collection = result as IDataServiceCollection;
                    if (collection != null)
                    {
                        // Each link row adds one entry, taking the row's value under
                        // AssociatedPropertyForLinkTable. Entries of one type then merge in
                        // AddToAssociatedTypeList.
                        foreach (DataServiceObject data in collection)
                        {
                            var whereClause = att.AssociatedObjectIdProperty + "=?";
                            AddToAssociatedTypeList(new AssociatedTypeData(att.AssociatedObjectType, whereClause, new object[] { data.Property[att.AssociatedPropertyForLinkTable] }));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Objects implementing IAssociations supply their own tuples of type, where clause and
        /// arguments, which go through the same merge as every other entry.
        /// </summary>
        private void GetAssociationsByInterface()
        {
            if (_dso is IAssociations)
            {
                var associations = (IAssociations)_dso;
                foreach (var association in associations.GetAssociations())
                {
                    var atd = new AssociatedTypeData(association.Item1, association.Item2, association.Item3);
                    AddToAssociatedTypeList(atd);
                }
            }
        }

        /// <summary>
        /// Keeps one open entry per type. An entry of a new type is appended. Otherwise, the first
        /// entry of that type with fewer than MaxRequestSize arguments absorbs the new one: clauses
        /// are joined with OR and arguments are appended in order, so each ? still lines up with
        /// its value. For example, a Group entry "(ObjectID = ?)" with [5] plus another with [7]
        /// becomes "(ObjectID = ?) OR (ObjectID = ?)" with [5, 7]. An id that arrives twice is kept
        /// twice.
        /// </summary>
        private void AddToAssociatedTypeList(AssociatedTypeData data)
        {
            // All returns true on an empty list, so the first entry added after a clear is always
            // appended here.
            if (_associatedTypeList.All(x => x.ObjectType != data.ObjectType))
            {
                _associatedTypeList.Add(data);
                return;
            }

            // Reached only when the type already exists. A null result means every entry of this
            // type has reached the cap, so a fresh entry starts a new batch.
            var atd = _associatedTypeList.FirstOrDefault(x => x.ObjectType == data.ObjectType && x.WhereArgs.Length < MaxRequestSize);
            if (atd == null)
            {
                _associatedTypeList.Add(data);
                return;
            }

            // The clause and the arguments are extended together, which keeps the placeholder
            // count and the argument count equal.
            atd.WhereClause = atd.WhereClause + " OR " + data.WhereClause;
            var args = atd.WhereArgs.ToList();
            var dataArgs = data.WhereArgs.ToList();
            args.AddRange(dataArgs);
            atd.WhereArgs = args.ToArray();
        }

        /// <summary>
        /// Finds guard tour stops placed on this device, matched both by id and by the device's
        /// full type name, and adds the tour of each stop.
        /// </summary>
        private void GetGuardTourStopDevice()
        {
            var gds = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.GuardTourStop"];
            var guards = ClientServerConnection.Instance.FindCollection(gds, "DeviceID = ? AND DeviceClassType = ?", new object[] { ObjectId, _dso.TypeFullName }) as IDataServiceCollection;
            if (guards == null) return;
            // This is set before enumerating every collection in this class; each row is then read
            // for a single field.
            guards.LoadContainerOnEnumeration = false;
            foreach (var enumerator in guards)
            {
                // A stop without TourID still adds an entry, with tour id 0. The same default of
                // zero holds in every helper below that reads an int id.
                var tourID = 0;
                if (enumerator.Property.Contains("TourID"))
                {
                    tourID = (int)enumerator.Property["TourID"];
                }

                AddToAssociatedTypeList(new AssociatedTypeData(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.GuardTour"], "(ObjectID = ?)", new object[] {tourID}));
            }
        }

        /// <summary>
        /// Shared by several cases. guardPairType and whereClause pick the link records filtered by
        /// ObjectId, and linkFieldName names the column holding the tour id, which is matched
        /// against GuardTour.ObjectID.
        /// </summary>
        private void GetGuardTour(Type guardPairType, string whereClause, string linkFieldName)
        {
            var gts = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.GuardTour"];
            var guards = ClientServerConnection.Instance.FindCollection(guardPairType, whereClause, new object[] { ObjectId }) as IDataServiceCollection;
            if (guards == null) return;
            guards.LoadContainerOnEnumeration = false;

            foreach (var enumerator in guards)
            {
                var tourID = 0;
                if (enumerator.Property.Contains(linkFieldName))
                {
                    tourID = (int)enumerator.Property[linkFieldName];
                }
                AddToAssociatedTypeList(new AssociatedTypeData(gts, "(ObjectID = ?)", new object[] { tourID }));
            }
        }

        /// <summary>
        /// Group memberships are stored by member id plus the member's full type name, so both go
        /// into the filter. Each membership adds its group.
        /// </summary>
        private void GetGroup()
        {
            var gtts = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.GroupMember"];
            var assocs = ClientServerConnection.Instance.FindCollection(gtts, "TargetObjectID = ? AND GroupType = ?", new object[] { ObjectId, _dso.TypeFullName }) as IDataServiceCollection;
            if (assocs == null) return;
            assocs.LoadContainerOnEnumeration = false;

            foreach (var enumerator in assocs)
            {
                var groupId = 0;
                if (enumerator.Property.Contains("GroupID"))
                {
                    groupId = (int)enumerator.Property["GroupID"];
                }
                AddToAssociatedTypeList(new AssociatedTypeData(TypeManager.Instance["LanneDex.CrossFire.Common.Objects.Group"], "(ObjectID = ?)", new object[] { groupId }));
            }
        }

        /// <summary>
        /// Clearance items are matched on the column that fits the object: ElevatorID for
        /// elevators, either group column for groups, and DoorID for every other type. Each item's
        /// clearance id is added both to Clearance and to PersonnelCustomClearance.
        /// </summary>
        private void GetClearance()
        {
            var csz = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.ClearanceItem"];
            var type = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.Clearance"];

            var where = string.Empty;
            object[] whereArgs;

            if (_dso.TypeFullName == "LanneDex.NextGen.Common.SecurityObjects.Elevator")
            {
                where = "ElevatorID=?";
                whereArgs = new object[] { ObjectId };
            }
            else if (_dso.TypeFullName == "LanneDex.CrossFire.Common.Objects.Group")
            {
                where = "DoorGroupID=? OR ElevatorGroupID=?";
                // ObjectId is repeated once for each of the two placeholders.
                whereArgs = new object[] { ObjectId, ObjectId };
            }
            else
            {
                where = "DoorID=?";
                whereArgs = new object[] { ObjectId };
            }

            var clearances = ClientServerConnection.Instance.FindCollection(csz, where, whereArgs) as IDataServiceCollection;
            if (clearances == null) return;
            clearances.LoadContainerOnEnumeration = false;

            foreach (var enumerator in clearances)
            {
                var cId = 0;
                if (enumerator.Property.Contains("ClearanceID"))
                {
                    cId = (int)enumerator.Property["ClearanceID"];
                }
                AddToAssociatedTypeList(new AssociatedTypeData(type, "(ObjectID = ?)", new object[] { cId }));
                // The same clearance id goes to two types, so each type builds its own entry
                // carrying the full list of ids.
                AddToAssociatedTypeList(new AssociatedTypeData(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.PersonnelCustomClearance"], "(ObjectID=?)", new object[] { cId }));
            }
        }

        /// <summary>
        /// Unlike the other helpers, this one asks only for the AreaID column and reads the rows of
        /// the returned DataTable. It then drops repeated area ids with Distinct, so a door linked
        /// to one area twice adds that area once.
        /// </summary>
        private void GetAreasForDoor(int doorObjectId)
        {
            var ad = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.Area"];
            var pairCollectionCriteria = new CollectionCriteria("LanneDex.NextGen.Common.SecurityObjects.DoorAreaLink", "DoorID = ?", new object[] { doorObjectId }, new[] { "AreaID" });
            var areaPairs = ClientServerConnection.Instance.FindCollection(pairCollectionCriteria) as IDataServiceCollection;
            if (areaPairs == null) return;
            foreach (var areaId in areaPairs.DataTable.Rows.Cast<System.Data.DataRow>().Select(row => (int)row["AreaID"]).Distinct())
            {
                AddToAssociatedTypeList(new AssociatedTypeData(ad, "(ObjectID=?)", new object[] { areaId }));
            }
        }

        /// <summary>
        /// For each reader pair with this card format, the reader id is added under every
        /// constructable type derived from Reader. Three pairs and four derived types make twelve
        /// calls but only four entries, one per derived type.
        /// </summary>
        private void GetReader()
        {
            var rf = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.ReaderFormatPair"];
            var rd = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.Reader"];

            var rfs = ClientServerConnection.Instance.FindCollection(rf, "CardFormatID = ?", new object[] { ObjectId }) as IDataServiceCollection;
            if (rfs == null) return;
            rfs.LoadContainerOnEnumeration = false;

            foreach (var enumerator in rfs)
            {
                var rId = 0;
                if (enumerator.Property.Contains("ReaderID"))
                {
                    rId = (int)enumerator.Property["ReaderID"];
                }

                foreach (var derivedType in TypeManager.Instance.FindConstructableDerivations(rd))
                {
                    AddToAssociatedTypeList(new AssociatedTypeData(derivedType, "(ObjectID=?)", new object[] { rId }));
                }
            }
        }

        /// <summary>
        /// Reads personnel link records of the given type, filtered by ObjectId, and adds each
        /// PersonnelID to Personnel.
        /// </summary>
        private void GetPersonnel(Type personnelPairType, string whereClause)
        {
            var pt = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.Personnel"];
            var people = ClientServerConnection.Instance.FindCollection(personnelPairType, whereClause, new object[] { ObjectId }) as IDataServiceCollection;
            if (people == null) return;

            people.LoadContainerOnEnumeration = false;
            foreach (var enumerator in people)
            {
                var personId = 0;
                if (enumerator.Property.Contains("PersonnelID"))
                {
                    personId = (int)enumerator.Property["PersonnelID"];
                }
                AddToAssociatedTypeList(new AssociatedTypeData(pt, "(ObjectID = ?)", new object[] { personId }));
            }
        }

        /// <summary>
        /// GUID-keyed variant: filters on ObjectGuid and reads the person id from propFieldName.
        /// That name defaults to PersonnelID and is ApproverID or CreatedByID for the other record
        /// types.
        /// </summary>
        private void GetRequestPersonnel(Type personnelPairType, string whereClause, string propFieldName = "PersonnelID")
        {
            var pt = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.Personnel"];
            var people = ClientServerConnection.Instance.FindCollection(personnelPairType, whereClause, new object[] { ObjectGuid }) as IDataServiceCollection;
            if (people == null) return;

            people.LoadContainerOnEnumeration = false;
            foreach (var enumerator in people)
            {
                var personId = 0;
                if (enumerator.Property.Contains(propFieldName))
                {
                    personId = (int)enumerator.Property[propFieldName];
                }
                AddToAssociatedTypeList(new AssociatedTypeData(pt, "(ObjectID = ?)", new object[] { personId }));
            }
        }

        /// <summary>
        /// Clearances of an access request, found through pair records filtered on the request
        /// GUID.
        /// </summary>
        private void GetRequestClearances(Type clearancePairType, string whereClause)
        {
            var csz = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.Clearance"];
            var clearances = ClientServerConnection.Instance.FindCollection(clearancePairType, whereClause, new object[] { ObjectGuid }) as IDataServiceCollection;
            if (clearances == null) return;

            clearances.LoadContainerOnEnumeration = false;
            foreach (var enumerator in clearances)
            {
                var cId = 0;
                if (enumerator.Property.Contains("ClearanceID"))
                {
                    cId = (int)enumerator.Property["ClearanceID"];
                }
                AddToAssociatedTypeList(new AssociatedTypeData(csz, "(ObjectID = ?)", new object[] { cId }));
            }
        }

        /// <summary>
        /// Credentials that use this badge layout. Each credential's own ObjectID is read back and
        /// matched on the same type, giving one entry whose clause lists every matching credential.
        /// </summary>
        private void GetCredential()
        {
            var cre = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.Credential"];
            var creds = ClientServerConnection.Instance.FindCollection(cre, "(BadgeLayoutId = ?)", new object[] { ObjectId }) as IDataServiceCollection;
            if (creds == null) return;

            creds.LoadContainerOnEnumeration = false;
            foreach (var enumerator in creds)
            {
                var crId = 0;
                if (enumerator.Property.Contains("ObjectID"))
                {
                    crId = (int)enumerator.Property["ObjectID"];
                }
                AddToAssociatedTypeList(new AssociatedTypeData(cre, "(ObjectID = ?)", new object[] { crId }));
            }
        }

        /// <summary>
        /// Switches that use this protocol, re-matched on their own ObjectID in the same way as the
        /// credential lookup.
        /// </summary>
        private void GetCctvSwitch()
        {
            var sw = TypeManager.Instance["LanneDex.CrossFire.Common.VideoObjects.CCTVSwitch"];
            var sws = ClientServerConnection.Instance.FindCollection(sw, "(ProtocolID = ?)", new object[] { ObjectId }) as IDataServiceCollection;
            if (sws == null) return;

            sws.LoadContainerOnEnumeration = false;
            foreach (var enumerator in sws)
            {
                var csId = 0;
                if (enumerator.Property.Contains("ObjectID"))
                {
                    csId = (int)enumerator.Property["ObjectID"];
                }
                AddToAssociatedTypeList(new AssociatedTypeData(sw, "(ObjectID = ?)", new object[] { csId }));
            }
        }

        /// <summary>
        /// Card formats that refer to this object through CHUIDFormatID; the GuardTourScheduling
        /// case also uses this lookup.
        /// </summary>
        private void GetCardFormat()
        {
            var cf = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.CardFormat"];
            var cfs = ClientServerConnection.Instance.FindCollection(cf, "(CHUIDFormatID = ?)", new object[] { ObjectId }) as IDataServiceCollection;
            if (cfs == null) return;

            cfs.LoadContainerOnEnumeration = false;
            foreach (var enumerator in cfs)
            {
                var cfId = 0;
                if (enumerator.Property.Contains("ObjectID"))
                {
                    cfId = (int)enumerator.Property["ObjectID"];
                }
                AddToAssociatedTypeList(new AssociatedTypeData(cf, "(ObjectID = ?)", new object[] { cfId }));
            }
        }

        private void GetAreaPersonnelGroup()
        {
            var source = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.AreaPersonnelGroupLink"];
            var target = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.ClusterArea"];
            var assocs = ClientServerConnection.Instance.FindCollection(source, "(PersonnelGroupID = ?)", new object[] { ObjectId }) as IDataServiceCollection;
            if (assocs == null) return;

            assocs.LoadContainerOnEnumeration = false;
            foreach (var enumerator in assocs)
            {
                var aId = 0;
                if (enumerator.Property.Contains("AreaID"))
                {
                    aId = (int)enumerator.Property["AreaID"];
                }
                AddToAssociatedTypeList(new AssociatedTypeData(target, "(ObjectID = ?)", new object[] { aId }));
            }
        }

        /// <summary>
        /// Personnel records of this personnel type, read directly rather than through a pair
        /// table.
        /// </summary>
        private void GetPersonnelType()
        {
            var pe = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.Personnel"];
            var pes = ClientServerConnection.Instance.FindCollection(pe, "(PersonnelTypeID = ?)", new object[] { ObjectId }) as IDataServiceCollection;
            if (pes == null) return;

            pes.LoadContainerOnEnumeration = false;
            foreach (var enumerator in pes)
            {
                var pId = 0;
                if (enumerator.Property.Contains("ObjectID"))
                {
                    pId = (int)enumerator.Property["ObjectID"];
                }
                AddToAssociatedTypeList(new AssociatedTypeData(pe, "(ObjectID = ?)", new object[] { pId }));
            }
        }

        /// <summary>
        /// Exports whose PredefinedQueryID holds this query's id.
        /// </summary>
        private void GetExport()
        {
            var ex = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.Export"];
            var exs = ClientServerConnection.Instance.FindCollection(ex, "(PredefinedQueryID= ?)", new object[] { ObjectId }) as IDataServiceCollection;
            if (exs == null) return;

            exs.LoadContainerOnEnumeration = false;
            foreach (var enumerator in exs)
            {
                var eId = 0;
                if (enumerator.Property.Contains("ObjectID"))
                {
                    eId = (int)enumerator.Property["ObjectID"];
                }
                AddToAssociatedTypeList(new AssociatedTypeData(ex, "(ObjectID = ?)", new object[] { eId }));
            }
        }

        private void GetEventSchedule()
        {
            var ev = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.XFEvent"];
            // Events that use this schedule either for arming or as their active schedule;
            // ObjectId fills both placeholders.
            var evs = ClientServerConnection.Instance.FindCollection(ev, "(ArmScheduleID = ? OR ActiveScheduleID = ?)", new object[] { ObjectId, ObjectId }) as IDataServiceCollection;
            if (evs == null) return;

            evs.LoadContainerOnEnumeration = false;
            foreach (var enumerator in evs)
            {
                var evId = 0;
                if (enumerator.Property.Contains("ObjectID"))
                {
                    evId = (int)enumerator.Property["ObjectID"];
                }
                AddToAssociatedTypeList(new AssociatedTypeData(ev, "(ObjectID = ?)", new object[] { evId }));
            }
        }

        private void GetDynamicView()
        {
            var dv = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.DynamicView"];
            // Dynamic views whose DataQualifier holds this object's id.
            var dvs = ClientServerConnection.Instance.FindCollection(dv, "(DataQualifier = ?)", new object[] { ObjectId }) as IDataServiceCollection;
            if (dvs == null) return;

            dvs.LoadContainerOnEnumeration = false;
            foreach (var enumerator in dvs)
            {
                var dvId = 0;
                if (enumerator.Property.Contains("ObjectID"))
                {
                    dvId = (int)enumerator.Property["ObjectID"];
                }
                AddToAssociatedTypeList(new AssociatedTypeData(dv, "(ObjectID = ?)", new object[] { dvId }));
            }
        }

        /// <summary>
        /// Shared by the Query and ReportForm cases. whereclause names the column that refers to
        /// this object and must hold exactly one placeholder.
        /// </summary>
        private void GetReport(string whereclause)
        {
            var re = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.Report"];
            var res = ClientServerConnection.Instance.FindCollection(re, whereclause, new object[] { ObjectId }) as IDataServiceCollection;
            if (res == null) return;

            res.LoadContainerOnEnumeration = false;
            foreach (var enumerator in res)
            {
                var rId = 0;
                if (enumerator.Property.Contains("ObjectID"))
                {
                    rId = (int)enumerator.Property["ObjectID"];
                }
                AddToAssociatedTypeList(new AssociatedTypeData(re, "(ObjectID = ?)", new object[] { rId }));
            }
        }

        /// <summary>
        /// Operators linked to this layout through pair records, resolved through each record's
        /// OperatorID.
        /// </summary>
        private void GetOperator()
        {
            var assoc = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.OperatorApplicationLayoutPair"];
            var op = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.Operator"];
            var assocs = ClientServerConnection.Instance.FindCollection(assoc, "(ApplicationLayoutID = ?)", new object[] { ObjectId }) as IDataServiceCollection;
            if (assocs == null) return;

            assocs.LoadContainerOnEnumeration = false;
            foreach (var enumerator in assocs)
            {
                var oId = 0;
                if (enumerator.Property.Contains("OperatorID"))
                {
                    oId = (int)enumerator.Property["OperatorID"];
                }
                AddToAssociatedTypeList(new AssociatedTypeData(op, "(ObjectID = ?)", new object[] { oId }));
            }
        }

        /// <summary>
        /// Visits reached through the given pair type; each pair's VisitID is added to Visit.
        /// </summary>
        private void GetVisit(Type visitPairType, string whereClause)
        {
            var visit = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.Visit"];
            var visits = ClientServerConnection.Instance.FindCollection(visitPairType, whereClause, new object[] { ObjectId }) as IDataServiceCollection;
            if (visits == null) return;

            visits.LoadContainerOnEnumeration = false;
            foreach (var enumerator in visits)
            {
                var vId = 0;
                if (enumerator.Property.Contains("VisitID"))
                {
                    vId = (int)enumerator.Property["VisitID"];
                }
                AddToAssociatedTypeList(new AssociatedTypeData(visit, "(ObjectID = ?)", new object[] { vId }));
            }
        }

        /// <summary>
        /// Reloads this object by ObjectID to read its TourID and, when the field is present, adds
        /// the one video tour it points to. Nothing is added when the reload returns no object.
        /// </summary>
        private void GetVideoTour()
        {
            var ts = TypeManager.Instance[_dso.TypeFullName];
            var gts = ClientServerConnection.Instance.FindObject(ts, "ObjectID = ?", new object[] { ObjectId }) as DataServiceObject;
            if (gts == null) return;

            if (gts.Property.Contains("TourID"))
            {
                var vt = (int)gts.Property["TourID"];
                AddToAssociatedTypeList(new AssociatedTypeData(TypeManager.Instance["LanneDex.CrossFire.Common.VideoObjects.VideoTour"], "(ObjectID = ?)", new object[] { vt }));
            }
        }

        /// <summary>
        /// Two-hop lookup. The object is reloaded to get its GUID, and map icons targeting that
        /// GUID and type are read. Each icon's layer is then read by GUID, and each layer's map
        /// GUID becomes an entry matched on GUID rather than ObjectID. An object without a GUID
        /// property adds nothing.
        /// </summary>
        private void GetMap()
        {
            var c = TypeManager.Instance[_dso.TypeFullName];
            var co = ClientServerConnection.Instance.FindObject(c, "ObjectID = ?", new object[] { ObjectId }) as DataServiceObject;
            if (co == null) return;

            if (!co.Property.Contains("GUID")) return;

            var guid = (Guid)co.Property["GUID"];

            var uig = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.UnifiedMapsIcons"];
            var where = "TargetType = ? AND TargetGUID = ?";
            var args = new object[] { _dso.TypeFullName, guid };
            var icons = ClientServerConnection.Instance.FindCollection(uig, where, args) as IDataServiceCollection;
            if (icons == null) return;

            icons.LoadContainerOnEnumeration = false;
            foreach (var enumerator in icons)
            {
                // Unlike the int lookups, there is no Contains check here, so each icon row must
                // carry this GUID.
                var layerId = (Guid)enumerator.Property["UnifiedMapLayerGUID"];

                var uml = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.UnifiedMapLayer"];
                where = "GUID = ?";
                args = new object[] { layerId };
                // Runs one layer query per icon; a null result skips only that icon.
                var layers = ClientServerConnection.Instance.FindCollection(uml, where, args) as IDataServiceCollection;
                if (layers == null) continue;

                layers.LoadContainerOnEnumeration = false;
                foreach (var layer in layers)
                {
                    var gId = (Guid)layer.Property["UnifiedMapGUID"];
                    var m = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.UnifiedMap"];
                    AddToAssociatedTypeList(new AssociatedTypeData(m, "(GUID = ?)", new object[] { gId }));
                }
            }
        }

        /// <summary>
        /// Finds actions aimed at this object and adds each action's source object. Schedules are
        /// matched on ScheduleID; every other type is matched on TargetID plus its full type name.
        /// </summary>
        private void GetTriggerSource()
        {
            var action = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.ActionItem"];

            string where;
            object[] whereArgs;

            if (_dso.TypeFullName == "LanneDex.CrossFire.Common.Objects.TimeSpec")
            {
                where = "ScheduleID = ?";
                whereArgs = new object[] { ObjectId };
            }
            else
            {
                where = "TargetID = ? AND TargetType = ?";
                whereArgs = new object[] { ObjectId, _dso.TypeFullName };
            }

            var acts = ClientServerConnection.Instance.FindCollection(action, where, whereArgs) as IDataServiceCollection;
            if (acts == null) return;

            acts.LoadContainerOnEnumeration = false;

            foreach (var enumerator in acts)
            {
                var aId = 0;
                if (enumerator.Property.Contains("ObjectID"))
                {
                    aId = (int)enumerator.Property["ObjectID"];
                }

                // Each action is loaded again as a single object to read its source. Actions
                // missing either field are skipped rather than given a default.
                var ad = ClientServerConnection.Instance.FindObject(action, "ObjectID = ?", new object[] { aId }) as DataServiceObject;
                if (ad == null || !ad.Property.Contains("SourceID") || !ad.Property.Contains("SourceType")) continue;

                var spd = (int)ad.Property["SourceID"];
                // SourceType holds a Type, so entries here can be of any type, and actions with
                // different source types land in different entries.
                var spt = (Type)ad.Property["SourceType"];
                AddToAssociatedTypeList(new AssociatedTypeData(spt, "(ObjectID = ?)", new object[] { spd }));
            }
        }

        /// <summary>
        /// Events whose assess links target this object, matched by id and full type name.
        /// </summary>
        private void GetEventAssess()
        {
            var where = "TargetID = ? AND TargetType = ?";
            var args = new object[] { ObjectId, _dso.TypeFullName };

            var evas = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.EventAssessLink"];
            var ev = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.XFEvent"];
            var assocs = ClientServerConnection.Instance.FindCollection(evas, where, args) as IDataServiceCollection;
            if (assocs == null) return;

            assocs.LoadContainerOnEnumeration = false;
            foreach (var enumerator in assocs)
            {
                var eId = 0;
                if (enumerator.Property.Contains("EventID"))
                {
                    eId = (int)enumerator.Property["EventID"];
                }
                AddToAssociatedTypeList(new AssociatedTypeData(ev, "(ObjectID = ?)", new object[] { eId }));
            }
        }

        /// <summary>
        /// Events linked to this predefined message through event message links.
        /// </summary>
        private void GetEvent()
        {
            var eml = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.EventMessageLink"];
            var ev = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.XFEvent"];
            var assocs = ClientServerConnection.Instance.FindCollection(eml, "(MessageID = ?)", new object[] { ObjectId }) as IDataServiceCollection;
            if (assocs == null) return;

            assocs.LoadContainerOnEnumeration = false;
            foreach (var enumerator in assocs)
            {
                var eId = 0;
                if (enumerator.Property.Contains("EventID"))
                {
                    eId = (int)enumerator.Property["EventID"];
                }
                AddToAssociatedTypeList(new AssociatedTypeData(ev, "(ObjectID = ?)", new object[] { eId }));
            }
        }

        /// <summary>
        /// Finds access requests from pair records filtered by ObjectId and reads the request GUID
        /// from propFieldName. That name defaults to RequestInfoGUID and is GUID when the records
        /// are the requests themselves.
        /// </summary>
        private void GetRequests(Type requestPairType, string whereClause, string propFieldName = "RequestInfoGUID")
        {
            var req = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.AccessRequestInfo"];
            var reqs = ClientServerConnection.Instance.FindCollection(requestPairType, whereClause, new object[] { ObjectId }) as IDataServiceCollection;
            if (reqs == null) return;

            reqs.LoadContainerOnEnumeration = false;
            foreach (var enumerator in reqs)
            {
                // Nullable, so a record without the field adds an entry whose argument is null.
                Guid? rId = null;
                if (enumerator.Property.Contains(propFieldName))
                {
                    rId = (Guid)enumerator.Property[propFieldName];
                }
                AddToAssociatedTypeList(new AssociatedTypeData(req, "(GUID = ?)", new object[] { rId }));
            }
        }
        #endregion

        /// <summary>
        /// Sets Count on each entry, in place, through one DataUtilities.CountObjects call using
        /// the entry's merged clause and arguments.
        /// </summary>
        private void LoadTypeCounts(List<AssociatedTypeData> associatedTypeList)
        {
            foreach (var assoc in associatedTypeList)
            {
                assoc.Count = DataUtilities.CountObjects(assoc.ObjectType, assoc.WhereClause, assoc.WhereArgs);
            }
        }
    }
}
