/*
 * Declares the contract for a service that builds lists of cluster objects for controllers and for
 * their boards, inputs, outputs, readers, doors, elevators and triggers. The same contract also
 * covers filtering, search-and-replace, validation and view-model registration. Getter methods
 * take IDataServiceObject parameters. Filter methods take ClusterObject instances that have
 * already been built. Three settable properties, DataObject, UIServices and
 * ClusterServiceInstanceID, hold state that an implementation keeps across calls. Consumers learn
 * of data changes through the change event rather than by polling.
 */
using System;
using System.ComponentModel;
using GalaSoft.MvvmLight;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.ViewModel;
using LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services
{
    /// <summary>
    /// Inheriting ICleanup from MvvmLight adds a Cleanup() member that every implementer must
    /// supply alongside the members declared here.
    /// </summary>
    public interface IClusterService : ICleanup
    {
        /// <summary>
        /// Declared with EventHandler&lt;T&gt;, so each handler receives the sender and an
        /// OnDataObjectChangeEventArgs instance.
        /// </summary>
        event EventHandler<OnDataObjectChangeEventArgs> OnClusterServiceDataChange;
        /// <summary>
        /// This property is settable, so the data object an implementation works from can be
        /// replaced after construction. The getter methods also accept data objects directly as
        /// parameters.
        /// </summary>
        LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject DataObject { get; set; }
        /// <summary>
        /// Holds the injected busy-state and message-box abstraction. Because it is a settable
        /// property, callers can assign or replace it after the service is created.
        /// </summary>
        LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services.IUIServices UIServices { get; set; }
        /// <summary>
        /// A settable integer ID for this service instance. The contract puts no range or
        /// uniqueness rule on it.
        /// </summary>
        int ClusterServiceInstanceID { get; set; }
        /// <summary>
        /// Unlike the other getters, this returns ControllerClusterObject items directly and has no
        /// loadContainer or parent options.
        /// </summary>
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ControllerClusterObject> GetControllers(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject dataObject);
        /// <summary>
        /// loadContainer defaults to false and parent defaults to null, so a call may pass only the
        /// data object. The default is null because ClusterObject is a reference type, as its use
        /// as a generic constraint further down requires.
        /// </summary>
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.IClusterObject> GetControllerBoards(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject dataObject, bool loadContainer = false, LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject parent = default(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject));
        /// <summary>
        /// Takes both a data object and a specific board object, plus the same optional
        /// loadContainer and parent as the single-object getters.
        /// </summary>
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.IClusterObject> GetControllerBoardBoards(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject dataObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject board, bool loadContainer = false, LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject parent = default(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject));
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.IClusterObject> GetControllerInputs(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject dataObject, bool loadContainer = false, LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject parent = default(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject));
        /// <summary>
        /// The ByBoard variants take the controller and the board as two separate data objects
        /// instead of a single dataObject.
        /// </summary>
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.IClusterObject> GetControllerInputsByBoard(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject controller, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject board, bool loadContainer = false, LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject parent = default(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject));
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.IClusterObject> GetControllerOutputs(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject dataObject, bool loadContainer = false, LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject parent = default(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject));
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.IClusterObject> GetControllerOutputsByBoard(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject controller, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject board, bool loadContainer = false, LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject parent = default(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject));
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.IClusterObject> GetControllerReaders(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject dataObject, bool loadContainer = false, LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject parent = default(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject));
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.IClusterObject> GetControllerReadersByBoard(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject controller, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject board, bool loadContainer = false, LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject parent = default(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject));
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.IClusterObject> GetControllerDoors(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject dataObject, bool loadContainer = false, LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject parent = default(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject));
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.IClusterObject> GetControllerElevators(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject dataObject, bool loadContainer = false, LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject parent = default(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject));
        /// <summary>
        /// The ByReader variants mirror the ByBoard ones but take a reader data object as the
        /// second argument.
        /// </summary>
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.IClusterObject> GetControllerInputsByReader(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject controller, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject reader, bool loadContainer = false, LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject parent = default(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject));
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.IClusterObject> GetControllerOutputsByReader(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject controller, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject reader, bool loadContainer = false, LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject parent = default(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject));
        /// <summary>
        /// Triggers use the same optional loadContainer and parent pair as the controller child
        /// getters.
        /// </summary>
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.IClusterObject> GetTriggers(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject dataObject, bool loadContainer = false, LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject parent = default(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject));
        /// <summary>
        /// Finds one ClusterObject from a target name and a System.Type rather than from a data
        /// object, so the caller must supply the type it expects.
        /// </summary>
        LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject GetTriggerTargetObject(string targetObjectName, System.Type targetType);
        /// <summary>
        /// Every Filter method takes ClusterObject instances rather than IDataServiceObject. Each
        /// returns a list of IClusterObject, except FilterTriggers.
        /// </summary>
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.IClusterObject> FilterBoardsByController(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject controllerCO);
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.IClusterObject> FilterInputsByController(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject controllerBoardCO);
        /// <summary>
        /// Two-argument filters take the controller first and the board or reader second. Passing
        /// them the other way round still compiles, because both parameters are ClusterObject.
        /// </summary>
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.IClusterObject> FilterBoardsByBoard(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject controllerCO, LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject controllerBoardCO);
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.IClusterObject> FilterInputsByBoard(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject controllerCO, LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject controllerBoardCO);
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.IClusterObject> FilterInputsByReader(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject controllerCO, LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject controllerReaderCO);
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.IClusterObject> FilterOutputsByBoard(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject controllerCO, LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject controllerBoardCO);
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.IClusterObject> FilterOutputsByReader(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject controllerCO, LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject controllerReaderCO);
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.IClusterObject> FilterReadersByBoard(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject controllerCO, LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject controllerBoardCO);
        /// <summary>
        /// Doors and elevators are filtered with a single ClusterObject argument, with no board or
        /// reader.
        /// </summary>
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.IClusterObject> FilterDoorsByController(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject controllerBoardCO);
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.IClusterObject> FilterElevatorsByController(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject controllerCO);
        /// <summary>
        /// These take the same controller-and-board pair as FilterBoardsByBoard.
        /// </summary>
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.IClusterObject> FilterInputBoardsByBoard(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject controllerCO, LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject controllerBoardCO);
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.IClusterObject> FilterOutputBoardsByBoard(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject controllerCO, LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject controllerBoardCO);
        /// <summary>
        /// Takes no arguments and returns TriggerClusterObject items, so whatever it filters must
        /// come from state the implementation holds.
        /// </summary>
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.TriggerClusterObject> FilterTriggers();
        /// <summary>
        /// Returns a single ClusterObject, not a list, for an ObjectKey looked up under the given
        /// controller object.
        /// </summary>
        LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject QueryOnControllerChildObjectKey(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject controllerCO, LanneDex.CrossFire.Common.Core.ObjectKey objectKey);
        /// <summary>
        /// RegisterViewModel is overloaded, and the compile-time type of the argument decides
        /// whether the TreeViewRenameViewModel or the TriggersViewModel registration runs.
        /// </summary>
        void RegisterViewModel(LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel.TreeViewRenameViewModel vm);
        /// <summary>
        /// Takes no argument, so it cannot remove one chosen view model. TriggersViewModel
        /// registrations have a separate unregister method.
        /// </summary>
        void UnregisterViewModels();
        void RegisterViewModel(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.ViewModel.TriggersViewModel vm);
        void UnregisterTriggersViewModels();
        /// <summary>
        /// The two booleans control case-sensitive matching and whether triggers are skipped. The
        /// result comes back as a SearchAndReplaceStats object rather than a bool.
        /// </summary>
        LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.SearchAndReplaceStats SearchAndReplace(string searchFor, string replaceWith, bool matchCase, bool ignoreTriggers);
        /// <summary>
        /// Takes no arguments, so the answer depends only on state the implementation holds.
        /// </summary>
        bool CanEnableCluster();
        bool CanDisableController(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ControllerClusterObject controller);
        /// <summary>
        /// This is a parameterless overall check. The more specific Validate members that follow
        /// each take the value to be tested.
        /// </summary>
        bool Validate();
        bool ValidateMACAddress(string macAddress);
        /// <summary>
        /// Returns TriggersViewModel instances rather than a bool, so a caller gets the view models
        /// themselves instead of a yes-or-no answer.
        /// </summary>
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.ViewModel.TriggersViewModel> ValidateNoDuplicateTriggers();
        /// <summary>
        /// Unlike the boolean validators, this returns a string for the given name.
        /// </summary>
        string ValidateClusterObjectName(string name);
        /// <summary>
        /// The uniqueness checks take a controller ID together with the value, which tells the
        /// implementation which controller the address belongs to.
        /// </summary>
        bool ValidateMACAddressUnique(int controllerID, string macAddress);
        bool ValidateIPAddressFormat(string ipAddress);
        /// <summary>
        /// Checking an IP address for format and for emptiness are separate calls, each returning
        /// its own bool.
        /// </summary>
        bool ValidateIPAddressNotEmpty(string ipAddress);
        bool ValidateIPAddressUnique(int controllerId, string ipAddress);
        /// <summary>
        /// T must derive from DataServiceObject, and COT from ClusterObject with a public
        /// parameterless constructor, so an implementation can create COT with new COT(). The query
        /// arrives as a whereClause string with an args array. loadContainer defaults to false and
        /// parentCO to null.
        /// </summary>
        System.Collections.Generic.IList<LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.IClusterObject> PopulateDataObjectWithChildren<T, COT>(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject parentDSO, string whereClause, object[] args, bool loadContainer = false, LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject parentCO = default(LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model.ClusterObject))
             where T : LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject
             where COT : ClusterObject, new();
    }
}
