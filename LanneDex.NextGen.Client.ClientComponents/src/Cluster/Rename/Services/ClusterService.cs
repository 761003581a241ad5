/*
 * Loads a cluster's non-template iStarController objects and, for each one, a flat list of its
 * boards, inputs, outputs, readers, doors and elevators, each wrapped in a ClusterObject. Triggers
 * are then read as action items whose source is one of those children. GetControllers must run
 * first, because the Filter methods only regroup the cached lists by parent ID and never query
 * again. Trigger targets, search and replace and Validate all walk the same cache. Renames change
 * the wrapped objects in place through ClusterObject's setters. Clear runs at the start of each
 * GetControllers call and in Cleanup; it releases the wrappers and empties the cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.ViewModel;
using LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services
{
    /// <summary>
    /// The cluster rename screens' data: the cluster's iSTAR controllers and, per controller, its
    /// boards, inputs, outputs, readers, doors and elevators, read once when the cluster is handed
    /// in (DataObject) and then filtered by parent for the tree; the triggers are the action items
    /// whose source is one of those objects. Renames are made on the objects themselves (the cluster
    /// objects write through to them) and saved by the cluster editor.
    /// </summary>
    public class ClusterService : IClusterService
    {
        /// <summary>
        /// The longest name ValidateClusterObjectName lets through; a 120-character result keeps
        /// only its first 100 characters.
        /// </summary>
        private const int MaxNameLength = 100;

        private IDataServiceObject _dataObject;
        private readonly List<ControllerClusterObject> _controllers = new List<ControllerClusterObject>();
        /// <summary>
        /// Each controller wrapper, matched by reference, maps to one flat list of every board,
        /// input, output, reader, door and elevator on it, whatever board or reader they hang from.
        /// The Filter methods rebuild that nesting from ParentID.
        /// </summary>
        private readonly Dictionary<ClusterObject, List<IClusterObject>> _children = new Dictionary<ClusterObject, List<IClusterObject>>();
        /// <summary>
        /// Every trigger read since the last Clear, including those whose target was not found;
        /// FilterTriggers leaves those out.
        /// </summary>
        private readonly List<TriggerClusterObject> _triggers = new List<TriggerClusterObject>();
        /// <summary>
        /// Registering one view model twice keeps two entries; only the Unregister methods and
        /// Cleanup empty these lists.
        /// </summary>
        private readonly List<TreeViewRenameViewModel> _viewModels = new List<TreeViewRenameViewModel>();
        private readonly List<TriggersViewModel> _triggersViewModels = new List<TriggersViewModel>();

        public ClusterService(IUIServices uiServices, int clusterServiceInstanceID)
        {
            UIServices = uiServices;
            ClusterServiceInstanceID = clusterServiceInstanceID;
        }

        public event EventHandler<OnDataObjectChangeEventArgs> OnClusterServiceDataChange;

        public IUIServices UIServices { get; set; }

        public int ClusterServiceInstanceID { get; set; }

        /// <summary>The cluster; setting it reads its objects and tells the view models.</summary>
        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            // The setter reads no objects itself. It stores the value and raises
            // OnClusterServiceDataChange with it, even when the value is null.
            set
            {
                _dataObject = value;
                if (OnClusterServiceDataChange != null)
                {
                    OnClusterServiceDataChange(this, new OnDataObjectChangeEventArgs(value));
                }
            }
        }

        #region Reading

        public IList<ControllerClusterObject> GetControllers(IDataServiceObject dataObject)
        {
            // Clear runs first, so wrappers from an earlier call are released and the lists
            // emptied. The list returned is the live _controllers, which the next call or Cleanup
            // empties again.
            Clear();
            if (dataObject == null)
            {
                return _controllers;
            }
            // Boards and doors are matched on ControllerID alone. Inputs, outputs, readers and
            // elevators are also matched on the controller's full type name (see ControllerArgs).
            foreach (IClusterObject co in PopulateDataObjectWithChildren<iStarController, ControllerClusterObject>(dataObject, "ClusterID = ? AND Template = 0", new object[] { ((IObject)dataObject).ObjectID }))
            {
                ControllerClusterObject controller = co.GetCO<ControllerClusterObject>();
                _controllers.Add(controller);
                List<IClusterObject> children = new List<IClusterObject>();
                children.AddRange(GetControllerBoards(controller.dso, false, controller));
                children.AddRange(GetControllerInputs(controller.dso, false, controller));
                children.AddRange(GetControllerOutputs(controller.dso, false, controller));
                children.AddRange(GetControllerReaders(controller.dso, false, controller));
                children.AddRange(GetControllerDoors(controller.dso, false, controller));
                children.AddRange(GetControllerElevators(controller.dso, false, controller));
                _children[controller] = children;
            }
            // Triggers are read in a second pass, after every controller's children are cached,
            // because GetTriggers finds targets through AllObjects. Without this, a trigger aimed
            // at a door of a later controller would get a null target. Only children are passed,
            // so a controller's own action items are not read.
            foreach (ControllerClusterObject controller in _controllers)
            {
                foreach (IClusterObject child in _children[controller].ToList())
                {
                    GetTriggers(child.GetCO<ClusterObject>().dso, false, child.GetCO<ClusterObject>());
                }
            }
            return _controllers;
        }

        public IList<IClusterObject> GetControllerBoards(IDataServiceObject dataObject, bool loadContainer = false, ClusterObject parent = default(ClusterObject))
        {
            return PopulateDataObjectWithChildren<iStarBoard, ClusterObject>(dataObject, "ControllerID = ?", new object[] { ((IObject)dataObject).ObjectID }, loadContainer, parent);
        }

        public IList<IClusterObject> GetControllerBoardBoards(IDataServiceObject dataObject, IDataServiceObject board, bool loadContainer = false, ClusterObject parent = default(ClusterObject))
        {
            // Selects the controller's boards whose ParentID is the given board's ObjectID; the
            // controller's type is not part of this filter.
            return PopulateDataObjectWithChildren<iStarBoard, ClusterObject>(dataObject, "ControllerID = ? AND ParentID = ?", new object[] { ((IObject)dataObject).ObjectID, ((IObject)board).ObjectID }, loadContainer, parent);
        }

        public IList<IClusterObject> GetControllerInputs(IDataServiceObject dataObject, bool loadContainer = false, ClusterObject parent = default(ClusterObject))
        {
            return PopulateDataObjectWithChildren<iStarInput, ClusterObject>(dataObject, ControllerWhere, ControllerArgs(dataObject), loadContainer, parent);
        }

        public IList<IClusterObject> GetControllerInputsByBoard(IDataServiceObject controller, IDataServiceObject board, bool loadContainer = false, ClusterObject parent = default(ClusterObject))
        {
            // ControllerArgs appends the board's ObjectID as a third argument, which fills the
            // added ParentID placeholder.
            return PopulateDataObjectWithChildren<iStarInput, ClusterObject>(controller, ControllerWhere + " AND ParentID = ?", ControllerArgs(controller, board), loadContainer, parent);
        }

        public IList<IClusterObject> GetControllerOutputs(IDataServiceObject dataObject, bool loadContainer = false, ClusterObject parent = default(ClusterObject))
        {
            return PopulateDataObjectWithChildren<Output, ClusterObject>(dataObject, ControllerWhere, ControllerArgs(dataObject), loadContainer, parent);
        }

        public IList<IClusterObject> GetControllerOutputsByBoard(IDataServiceObject controller, IDataServiceObject board, bool loadContainer = false, ClusterObject parent = default(ClusterObject))
        {
            return PopulateDataObjectWithChildren<Output, ClusterObject>(controller, ControllerWhere + " AND ParentID = ?", ControllerArgs(controller, board), loadContainer, parent);
        }

        public IList<IClusterObject> GetControllerReaders(IDataServiceObject dataObject, bool loadContainer = false, ClusterObject parent = default(ClusterObject))
        {
            return PopulateDataObjectWithChildren<iStarReader, ClusterObject>(dataObject, ControllerWhere, ControllerArgs(dataObject), loadContainer, parent);
        }

        public IList<IClusterObject> GetControllerReadersByBoard(IDataServiceObject controller, IDataServiceObject board, bool loadContainer = false, ClusterObject parent = default(ClusterObject))
        {
            return PopulateDataObjectWithChildren<iStarReader, ClusterObject>(controller, ControllerWhere + " AND ParentID = ?", ControllerArgs(controller, board), loadContainer, parent);
        }

        public IList<IClusterObject> GetControllerDoors(IDataServiceObject dataObject, bool loadContainer = false, ClusterObject parent = default(ClusterObject))
        {
            return PopulateDataObjectWithChildren<iStarDoor, ClusterObject>(dataObject, "ControllerID = ?", new object[] { ((IObject)dataObject).ObjectID }, loadContainer, parent);
        }

        public IList<IClusterObject> GetControllerElevators(IDataServiceObject dataObject, bool loadContainer = false, ClusterObject parent = default(ClusterObject))
        {
            return PopulateDataObjectWithChildren<Elevator, ClusterObject>(dataObject, ControllerWhere, ControllerArgs(dataObject), loadContainer, parent);
        }

        public IList<IClusterObject> GetControllerInputsByReader(IDataServiceObject controller, IDataServiceObject reader, bool loadContainer = false, ClusterObject parent = default(ClusterObject))
        {
            return PopulateDataObjectWithChildren<iStarInput, ClusterObject>(controller, ControllerWhere + " AND ParentID = ?", ControllerArgs(controller, reader), loadContainer, parent);
        }

        public IList<IClusterObject> GetControllerOutputsByReader(IDataServiceObject controller, IDataServiceObject reader, bool loadContainer = false, ClusterObject parent = default(ClusterObject))
        {
            return PopulateDataObjectWithChildren<Output, ClusterObject>(controller, ControllerWhere + " AND ParentID = ?", ControllerArgs(controller, reader), loadContainer, parent);
        }

        /// <summary>The action items whose source is the object, with their targets found among the cluster's objects.</summary>
        public IList<IClusterObject> GetTriggers(IDataServiceObject dataObject, bool loadContainer = false, ClusterObject parent = default(ClusterObject))
        {
            // SourceType is compared with the full name of dataObject's runtime type.
            IList<IClusterObject> triggers = PopulateDataObjectWithChildren<ActionItem, TriggerClusterObject>(dataObject, "SourceID = ? AND SourceType = ?", new object[] { ((IObject)dataObject).ObjectID, dataObject.GetType().FullName }, loadContainer, parent);
            foreach (IClusterObject co in triggers)
            {
                TriggerClusterObject trigger = co.GetCO<TriggerClusterObject>();
                ActionItem item = (ActionItem)trigger.dso;
                // SourceObject is the parent argument, not a wrapper of dataObject. GetControllers
                // passes the child wrapper as parent, so there the two agree.
                trigger.SourceObject = parent;
                // The target must match both ObjectID and the exact runtime type (==, so a
                // subclass does not match). With no match, TargetObject stays null and
                // FilterTriggers hides the trigger.
                trigger.TargetObject = AllObjects().FirstOrDefault(o => ((IObject)o.dso).ObjectID == item.TargetID && o.dso.GetType() == item.TargetType);
                // Each call appends to _triggers, so calling it twice for one object before Clear
                // lists that object's triggers twice.
                _triggers.Add(trigger);
            }
            return triggers;
        }

        /// <summary>The cluster object of the given name and type, or null.</summary>
        public ClusterObject GetTriggerTargetObject(string targetObjectName, Type targetType)
        {
            // Unlike GetTriggers, this type test also accepts subclasses. With duplicate names,
            // the first object in AllObjects order wins, and triggers are never searched.
            return AllObjects().FirstOrDefault(o => o.Name == targetObjectName && targetType.IsInstanceOfType(o.dso));
        }

        public IList<IClusterObject> PopulateDataObjectWithChildren<T, COT>(IDataServiceObject parentDSO, string whereClause, object[] args, bool loadContainer = false, ClusterObject parentCO = default(ClusterObject))
            where T : DataServiceObject
            where COT : ClusterObject, new()
        {
            List<IClusterObject> result = new List<IClusterObject>();
            DataServiceCollection dsc;
            // A null parent, or a failed FindCollection, returns an empty list.
            if (parentDSO == null || !DataServiceLayerHelper.FindCollection<T>(whereClause, args, false, out dsc))
            {
                return result;
            }
            foreach (IDataServiceObject dso in dsc)
            {
                // With loadContainer set, each object is fetched again by its key; if that fetch
                // gives null, the object from the collection is used instead.
                IDataServiceObject child = loadContainer ? DataServiceLayerHelper.FindObject(dso.ObjectKey, true, false) ?? dso : dso;
                // The new() constraint lets the wrapper be built with an object initializer; every
                // wrapper from one call shares parentCO as its Parent.
                result.Add(new COT { dso = child, Parent = parentCO });
            }
            return result;
        }

        #endregion

        #region Filtering

        public IList<IClusterObject> FilterBoardsByController(ClusterObject controllerCO)
        {
            // Returns only top-level boards: a ParentID of 0 or less means the board hangs from no
            // other board.
            return Children(controllerCO).Where(o => o.dso is iStarBoard && ((iStarBoard)o.dso).ParentID <= 0).Cast<IClusterObject>().ToList();
        }

        public IList<IClusterObject> FilterInputsByController(ClusterObject controllerBoardCO)
        {
            // Children only knows controller wrappers, so passing a board wrapper here gives an
            // empty list.
            return Children(controllerBoardCO).Where(o => o.dso is iStarInput).Cast<IClusterObject>().ToList();
        }

        public IList<IClusterObject> FilterBoardsByBoard(ClusterObject controllerCO, ClusterObject controllerBoardCO)
        {
            return ByParent<iStarBoard>(controllerCO, controllerBoardCO, b => b.ParentID);
        }

        public IList<IClusterObject> FilterInputsByBoard(ClusterObject controllerCO, ClusterObject controllerBoardCO)
        {
            return ByParent<iStarInput>(controllerCO, controllerBoardCO, i => i.ParentID);
        }

        public IList<IClusterObject> FilterInputsByReader(ClusterObject controllerCO, ClusterObject controllerReaderCO)
        {
            return ByParent<iStarInput>(controllerCO, controllerReaderCO, i => i.ParentID);
        }

        public IList<IClusterObject> FilterOutputsByBoard(ClusterObject controllerCO, ClusterObject controllerBoardCO)
        {
            return ByParent<Output>(controllerCO, controllerBoardCO, o => o.ParentID);
        }

        public IList<IClusterObject> FilterOutputsByReader(ClusterObject controllerCO, ClusterObject controllerReaderCO)
        {
            return ByParent<Output>(controllerCO, controllerReaderCO, o => o.ParentID);
        }

        public IList<IClusterObject> FilterReadersByBoard(ClusterObject controllerCO, ClusterObject controllerBoardCO)
        {
            return ByParent<iStarReader>(controllerCO, controllerBoardCO, r => r.ParentID);
        }

        public IList<IClusterObject> FilterDoorsByController(ClusterObject controllerBoardCO)
        {
            return Children(controllerBoardCO).Where(o => o.dso is iStarDoor).Cast<IClusterObject>().ToList();
        }

        public IList<IClusterObject> FilterElevatorsByController(ClusterObject controllerCO)
        {
            return Children(controllerCO).Where(o => o.dso is Elevator).Cast<IClusterObject>().ToList();
        }

        public IList<IClusterObject> FilterInputBoardsByBoard(ClusterObject controllerCO, ClusterObject controllerBoardCO)
        {
            return ByParent<iStarInputBoard>(controllerCO, controllerBoardCO, b => b.ParentID);
        }

        public IList<IClusterObject> FilterOutputBoardsByBoard(ClusterObject controllerCO, ClusterObject controllerBoardCO)
        {
            return ByParent<iStarOutputBoard>(controllerCO, controllerBoardCO, b => b.ParentID);
        }

        /// <summary>The triggers whose source and target are both objects of the cluster.</summary>
        public IList<TriggerClusterObject> FilterTriggers()
        {
            return _triggers.Where(t => t.SourceObject != null && t.TargetObject != null).ToList();
        }

        /// <summary>The controller's cluster object with the given key, or null.</summary>
        public ClusterObject QueryOnControllerChildObjectKey(ClusterObject controllerCO, ObjectKey objectKey)
        {
            if (objectKey == null)
            {
                return null;
            }
            // Only the controller's children are searched, not the controller itself.
            return Children(controllerCO).FirstOrDefault(o => objectKey.Equals(o.dso.ObjectKey));
        }

        #endregion

        #region View models

        public void RegisterViewModel(TreeViewRenameViewModel vm)
        {
            _viewModels.Add(vm);
        }

        public void UnregisterViewModels()
        {
            _viewModels.Clear();
        }

        public void RegisterViewModel(TriggersViewModel vm)
        {
            _triggersViewModels.Add(vm);
        }

        public void UnregisterTriggersViewModels()
        {
            _triggersViewModels.Clear();
        }

        #endregion

        #region Rename and checks

        /// <summary>Replaces the text in the names of the cluster's objects (and its triggers unless ignored), counting the renamed ones by type.</summary>
        public SearchAndReplaceStats SearchAndReplace(string searchFor, string replaceWith, bool matchCase, bool ignoreTriggers)
        {
            SearchAndReplaceStats stats = new SearchAndReplaceStats();
            // An empty or null search text renames nothing and returns empty stats.
            if (string.IsNullOrEmpty(searchFor))
            {
                return stats;
            }
            // Regex.Escape makes the search literal, so '.' or '(' match only themselves; with
            // matchCase off, matching ignores case.
            Regex search = new Regex(Regex.Escape(searchFor), matchCase ? RegexOptions.None : RegexOptions.IgnoreCase);
            IEnumerable<ClusterObject> objects = AllObjects();
            if (!ignoreTriggers)
            {
                // Triggers come after all controllers and their children, so they are renamed
                // last.
                objects = objects.Concat(_triggers.Cast<ClusterObject>());
            }
            foreach (ClusterObject co in objects.ToList())
            {
                string name = co.Name ?? string.Empty;
                if (!search.IsMatch(name))
                {
                    continue;
                }
                // Every match in the name is replaced. '$' is doubled so the replacement is taken
                // literally: 'Gate $1' becomes 'Gate $$1' and yields 'Gate $1', not a group
                // reference. The result is trimmed and cut to 100 characters, and it can end up
                // empty, which Validate rejects.
                co.Name = ValidateClusterObjectName(search.Replace(name, (replaceWith ?? string.Empty).Replace("$", "$$")));
                // An object is counted whenever its name matched, even if the new name equals the
                // old one.
                stats.Add(TypeOf(co));
            }
            return stats;
        }

        /// <summary>A cluster can be enabled once it has a controller.</summary>
        public bool CanEnableCluster()
        {
            return _controllers.Count > 0;
        }

        /// <summary>A controller of an enabled cluster may be disabled while another one stays enabled.</summary>
        public bool CanDisableController(ControllerClusterObject controller)
        {
            // A temporary wrapper reads the cluster's Enabled property. With no cluster loaded it
            // reads false, so any controller may then be disabled.
            ClusterObject cluster = new ClusterObject { dso = _dataObject };
            // Other controllers are compared by reference. With an enabled cluster that has a
            // single controller, the result is false.
            return !cluster.Enabled || _controllers.Any(c => c != controller && c.Enabled);
        }

        /// <summary>Every name is set, and every controller's MAC and IP addresses are valid and unique.</summary>
        public bool Validate()
        {
            foreach (ClusterObject co in AllObjects())
            {
                // Names are checked before any address. The first empty name stops the check and
                // shows an error box whose text is that object's key.
                if (string.IsNullOrEmpty(co.Name))
                {
                    UIServices.DisplayErrorMessageBox(Properties.Resources.Error, co.dso.ObjectKey.ToString());
                    return false;
                }
            }
            foreach (ControllerClusterObject controller in _controllers)
            {
                int id = ((IObject)controller.dso).ObjectID;
                // These address checks show no message of their own here; they only return false.
                if (!ValidateMACAddress(controller.MACAddress) || !ValidateMACAddressUnique(id, controller.MACAddress))
                {
                    return false;
                }
                // Controllers that use DHCP skip all three IP checks, so their IPAddress may be
                // empty or repeated.
                if (!controller.UseDHCP && (!ValidateIPAddressNotEmpty(controller.IPAddress) || !ValidateIPAddressFormat(controller.IPAddress) || !ValidateIPAddressUnique(id, controller.IPAddress)))
                {
                    return false;
                }
            }
            // A single duplicate trigger view model fails the whole check.
            return ValidateNoDuplicateTriggers().Count == 0;
        }

        /// <summary>Empty, or six hex pairs separated by '-' or ':' (or none).</summary>
        public bool ValidateMACAddress(string macAddress)
        {
            // The separator after each pair is optional. So '001122334455', '00-11-22-33-44-55'
            // and the mixed '00-11:22-33:44-55' all pass, as does an empty or null address.
            return string.IsNullOrEmpty(macAddress) || Regex.IsMatch(macAddress, "^([0-9A-Fa-f]{2}[-:]?){5}[0-9A-Fa-f]{2}$");
        }

        /// <summary>The view models of triggers that have the same source, target and action as an earlier one.</summary>
        public IList<TriggersViewModel> ValidateNoDuplicateTriggers()
        {
            List<TriggersViewModel> duplicates = new List<TriggersViewModel>();
            HashSet<string> seen = new HashSet<string>();
            foreach (TriggersViewModel vm in _triggersViewModels)
            {
                // View models whose ClusterObject is not one of the read triggers (matched by
                // reference) are skipped.
                TriggerClusterObject trigger = _triggers.FirstOrDefault(t => ReferenceEquals(t, vm.ClusterObject));
                if (trigger == null)
                {
                    continue;
                }
                ActionItem item = (ActionItem)trigger.dso;
                // The key joins source ID and type, target ID and type, and action type. The first
                // view model with a key passes and each later one is returned, so registration
                // order decides which counts as the duplicate. A view model registered twice is
                // flagged the second time.
                if (!seen.Add(item.SourceID + "|" + item.SourceType + "|" + item.TargetID + "|" + item.TargetType + "|" + item.ActionTypeString))
                {
                    duplicates.Add(vm);
                }
            }
            return duplicates;
        }

        /// <summary>The name trimmed and cut to the longest name an object takes.</summary>
        public string ValidateClusterObjectName(string name)
        {
            name = (name ?? string.Empty).Trim();
            return name.Length > MaxNameLength ? name.Substring(0, MaxNameLength) : name;
        }

        public bool ValidateMACAddressUnique(int controllerID, string macAddress)
        {
            if (string.IsNullOrEmpty(macAddress))
            {
                return true;
            }
            int count;
            DataServiceLayerHelper.FetchCountOnly<iStarController>("MACAddress = ? AND ObjectID <> ? AND Template = 0", new object[] { macAddress, controllerID }, out count);
            // Two checks apply. No other saved non-template controller may hold the MAC, and among
            // loaded controllers at most one may hold it, compared ignoring case. Two edited
            // controllers set to the same MAC give a count of 2 and fail.
            return count == 0 && _controllers.Count(c => string.Equals(c.MACAddress, macAddress, StringComparison.OrdinalIgnoreCase)) <= 1;
        }

        public bool ValidateIPAddressFormat(string ipAddress)
        {
            IPAddress address;
            return IPAddress.TryParse(ipAddress, out address) && ipAddress.Split('.').Length == 4;
        }

        public bool ValidateIPAddressNotEmpty(string ipAddress)
        {
            return !string.IsNullOrEmpty(ipAddress) && ipAddress.Trim().Length > 0;
        }

        public bool ValidateIPAddressUnique(int controllerId, string ipAddress)
        {
            int count;
            DataServiceLayerHelper.FetchCountOnly<iStarController>("IPAddress = ? AND ObjectID <> ? AND Template = 0", new object[] { ipAddress, controllerId }, out count);
            return count == 0 && _controllers.Count(c => c.IPAddress == ipAddress) <= 1;
        }

        #endregion

        public void Cleanup()
        {
            Clear();
            UnregisterViewModels();
            UnregisterTriggersViewModels();
            // This sets the field rather than the DataObject property, so no
            // OnClusterServiceDataChange is raised.
            _dataObject = null;
        }

        #region Helpers

        private const string ControllerWhere = "ControllerID = ? AND ControllerClassType = ?";

        private static object[] ControllerArgs(IDataServiceObject controller, IDataServiceObject parent = null)
        {
            // Example: a controller with ObjectID 12 gives {12, its full type name}. With a parent
            // of ObjectID 40 it gives {12, type name, 40}, filling the extra ParentID placeholder.
            object[] args = { ((IObject)controller).ObjectID, controller.GetType().FullName };
            return parent == null ? args : args.Concat(new object[] { ((IObject)parent).ObjectID }).ToArray();
        }

        private void Clear()
        {
            // The wrappers are cleaned before the lists are emptied, because AllObjects reads
            // _controllers and _children. ToList gathers the whole sequence before any Cleanup
            // runs. A trigger's Cleanup also drops its SourceObject and TargetObject.
            foreach (ClusterObject co in AllObjects().Concat(_triggers.Cast<ClusterObject>()).ToList())
            {
                co.Cleanup();
            }
            _controllers.Clear();
            _children.Clear();
            _triggers.Clear();
        }

        private IEnumerable<ClusterObject> Children(ClusterObject controllerCO)
        {
            List<IClusterObject> children;
            // A null or unknown wrapper yields no children; this includes one left over from an
            // earlier Clear, or a board wrapper.
            if (controllerCO == null || !_children.TryGetValue(controllerCO, out children))
            {
                return Enumerable.Empty<ClusterObject>();
            }
            return children.Select(c => c.GetCO<ClusterObject>());
        }

        private IList<IClusterObject> ByParent<T>(ClusterObject controllerCO, ClusterObject parentCO, Func<T, int> parentID) where T : class
        {
            // With no parent wrapper or no dso, the parent ID is -1, so only objects whose
            // ParentID is -1 match. Example: a board with ObjectID 40 selects the controller's
            // children of type T whose ParentID is 40.
            int id = parentCO == null || parentCO.dso == null ? -1 : ((IObject)parentCO.dso).ObjectID;
            return Children(controllerCO).Where(o => o.dso is T && parentID((T)(object)o.dso) == id).Cast<IClusterObject>().ToList();
        }

        /// <summary>
        /// Yields each controller followed by its children, in load order; triggers are not
        /// included.
        /// </summary>
        private IEnumerable<ClusterObject> AllObjects()
        {
            foreach (ControllerClusterObject controller in _controllers)
            {
                yield return controller;
                foreach (ClusterObject child in Children(controller))
                {
                    yield return child;
                }
            }
        }

        private static ClusterObjectTypes TypeOf(ClusterObject co)
        {
            object dso = co.dso;
            // The trigger test comes first and looks at the wrapper's class; the rest test the
            // dso's type in this order. A dso matching none of them counts as Undefined.
            if (co is TriggerClusterObject) return ClusterObjectTypes.Trigger;
            if (dso is iStarController) return ClusterObjectTypes.Controller;
            if (dso is Input) return ClusterObjectTypes.Input;
            if (dso is Output) return ClusterObjectTypes.Output;
            if (dso is Reader) return ClusterObjectTypes.Reader;
            if (dso is Door) return ClusterObjectTypes.Door;
            if (dso is Elevator) return ClusterObjectTypes.Elevator;
            return ClusterObjectTypes.Undefined;
        }

        #endregion
    }
}
