using TORLEVO.Enterprise.Common.Services;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    /// <summary>
    /// Verb executor for the 'ChangePartition' action performed by a user whilst running the Cross Fire Desktop Client. This verb executor starts up a property set executor with the
    /// WhereClauseDictionary set to the partitions the operator is associated with that the specified data object exists under.
    /// </summary>
    /// <seealso cref="LanneDex.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor" />
    public class ChangePartitionExecutor : PropertySetExecutor, IExecutor
    {
        /// <summary>
        /// The verb under which the executor is registered and run: its full type name.
        /// </summary>
        public new const string MenuID = "LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor";

        /// <summary>
        /// The verb's name, as the navigation callers give it (the same as MenuID).
        /// </summary>
        public new const string Name = MenuID;

        private bool _MultiAppservers = false;
        private int _theDataObjectsPartitionID = 0;
        private bool _hasGlobalObjectSelected = false;
        ISelectedObjectContext _formContext = null;
        [CLSCompliant(false)]
        protected Dictionary<string, string> _whereClauseDictionary;
        private static TraceSwitch _trace = new TraceSwitch("ChangePartitionExecutor", "Change Partition executor Trace switch");
        ConfigurableClassLocalityType _dataObjectCCLT = ConfigurableClassLocalityType.ApplicationServer;

        #region Properties
        public override string DisplayName
        {
            get
            {
                return ClientComponentsFramework.Properties.Resources.ChangePartitionVerb;
            }
        }
        
        /// <summary>
        /// Executes this verb.
        /// In the Custom Context we perform all checks to see if this executor is allowed.
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public override object Execute(EventArgs args)
        {
            //Clear the List
            LocalToGlobalPartitionIds = new List<int>();

            object ret = base.Execute(args);

            //Remove the List from memory
            LocalToGlobalPartitionIds.Clear();
            LocalToGlobalPartitionIds = null;

            return ret;
        }


        /// <summary>
        /// Gets a value indicating whether this executor has permission to be shown on a context menu.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this executor can be shown on a context menu; otherwise, <c>false</c>.
        /// </value>
        public override bool ShowOnContextMenu
        {
            get
            {
                // If we are in a non-Partitioned system return false
                if (!Utility.IsPartitionedSystem())
                    return false;

                // now check if operator has more than 1 Associated Partition
                if (!EnableChangePartition())
                    return false;

                // If the selected objects are all located in different app servers, the partition can be
                // changed only for objects whose type is CLC
                if (MultiAppServersSelected && _dataObjectCCLT == ConfigurableClassLocalityType.ApplicationServer)
                    return false;

                return base.ShowOnContextMenu;
            }
        }

        

        /// <summary>
        /// Gets the data object key of the object selected
        /// </summary>
        /// <value>
        /// The data object key
        /// </value>
        public ObjectKey TheDataObjectKey
        {
            get
            {
                // Only the first selected key counts. This assumes at least one key is selected.
                return this.ClientComponent.DataObjectKeys[0] as ObjectKey;
            }
        }

        /// <summary>
        /// Gets the data object of the object selected
        /// </summary>
        /// <value>
        /// The data object
        /// </value>
        public IDataServiceObject TheDataObject
        {
            get
            {
                // The lookup runs inside a selection context for this key, so the server resolves
                // it against the server that owns the object.
                using (new ContextActivator<ISelectedObjectContext>(
                    new SelectedObjectContext(this.TheDataObjectKey, ObjectSelectionOperation.ViewOperation)))
                {
                    return ClientServerConnection.Instance.FindObject(this.TheDataObjectKey) as IDataServiceObject;
                }
            }
        }

        public IDataServiceObject TheSelectedDataObject(ObjectKey objectKey)
        {
            return ClientServerConnection.Instance.FindObject(objectKey) as IDataServiceObject;
        }

        #endregion

        /// <summary>
        /// Returns the settable properties.
        /// </summary>
        /// <value>The settable properties.</value>
        protected override bool SettableProperties
        {
            get
            {
                if (this.TheDataObjectKey != null)
                {
                    if (this.TheDataObjectKey.ClassType.GetProperty("PartitionID") == null)
                    {
                        return false;
                    }
                    if (this.TheDataObjectKey.ClassType.GetProperty("PartitionKey") == null)
                    {
                        return false;
                    }

                    // LoadContainer is turned on only when the class has both partition
                    // properties. Otherwise the action has nothing to set.
                    LoadContainer = true;

                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// the key name value pairs for the case in a collection where only a subset of the objects should be shown
        /// </summary>
        protected override Dictionary<string, string> WhereClauseDictionary
        {
            get
            {
                CheckPartitionAccess();
                return _whereClauseDictionary;
            }

            set
            {
                _whereClauseDictionary = value;
            }
        }

        /// <summary>
        /// custom context used on client side to validate
        /// </summary>
        [CLSCompliant(false)]
        public override ISelectedObjectContext CustomContext
        {
            get
            {
                if (_trace.TraceVerbose)
                    Trace.WriteLine("CheckContext ChangePartition");
                // Cache this out until we need the first call
                if (_formContext == null)
                {
                    // Cache the data object LocalityType
                    _dataObjectCCLT = DataUtilities.LocalityType(this.TheDataObjectKey.ClassType);
                    if (_trace.TraceVerbose)
                        Trace.WriteLine(String.Format(@"CheckContext:ObjectType: {0}   LocalityType: {1}"
                            , TheDataObjectKey.ClassType.Name, _dataObjectCCLT.ToString()));

                    // Need to loop though each selected object
                    // and create a new appropriate context
                    foreach (ObjectKey ok in this.ClientComponent.DataObjectKeys)
                    {
                        ISelectedObjectContext newSelectedObjectContext = new SelectedObjectContext(ok, ObjectSelectionOperation.EditOperation);
                        // If there is no multi-appserver environment just return the first contex
                        if (!ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                        {
                            _formContext = newSelectedObjectContext;
                            break;
                        }

                        // The first key seeds the context and the partition ID. The ID is read
                        // only from the first key, so with several objects "current partition"
                        // means the first one's.
                        if (_formContext == null)
                        {
                            _formContext = newSelectedObjectContext;
                            if (ok.Tag.Keys.Contains("PartitionID"))
                                this._theDataObjectsPartitionID = (int)ok.Tag["PartitionID"];
                        }
                        else
                        {
                            // If the appserver ids do not match and the config class is not shared class, the selection cannot be allowed
                            if (_formContext.ResponsibleApplicationServer.ObjectID != newSelectedObjectContext.ResponsibleApplicationServer.ObjectID
                                && this._dataObjectCCLT != ConfigurableClassLocalityType.Shared)
                            {
                                // Partitions should be Global Only
                                int GlobalPartitionId = CoreAppServerPartitions.GlobalPartitions[0];
                                // Once the selection spans servers and the class is not shared,
                                // the form context becomes a partition selection on the first
                                // global partition. MultiAppServersSelected then makes
                                // CheckPartitionAccess skip every local partition.
                                _formContext = new SelectedObjectContext(GlobalPartitionId, ObjectSelectionOperation.EditOperation);
                                MultiAppServersSelected = true;
                                if (_trace.TraceVerbose)
                                    Trace.WriteLine(@"Partitions should be Global Only");
                                break;
                            }
                        }

                        // One global object in the selection is enough to bar every local target,
                        // so the scan stops here. The flag must be set before
                        // WhereClauseDictionary is read, because CheckPartitionAccess uses it
                        // then.
                        if (newSelectedObjectContext.IsObjectGlobal)
                        {
                            HasGlobalObjectSelected = true;
                            break;
                        }
                    }
                }

                return _formContext;
            }
        }



        /// <summary>
        /// Gets/Sets if the selected objects are all located in different app servers
        /// </summary>
        /// <value>
        /// <c>true</c> if multiple app servers selected; otherwise, <c>false</c>.
        /// </value>
        [CLSCompliant(false)]
        public bool MultiAppServersSelected
        {
            get { return _MultiAppservers; }
            set { _MultiAppservers = value; }
        }

        /// <summary>
        /// Gets/Sets the data object's partition id
        /// </summary>
        /// <value>
        /// The partition id.
        /// </value>
        public int TheDataObjectsPartitionID
        {
            get { return this._theDataObjectsPartitionID; }
            set { this._theDataObjectsPartitionID = value; }
        }

        /// <summary>
        /// Gets/Sets if there is a selected object which has a global partition
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has global object selected; otherwise, <c>false</c>.
        /// </value>
        public bool HasGlobalObjectSelected
        {
            get { return _hasGlobalObjectSelected; }
            set { _hasGlobalObjectSelected = value; }
        }

        /// <summary>
        /// Indicates if the specified partitionId is global
        /// </summary>
        /// <param name="partitionId"></param>
        /// <returns></returns>
        public bool IsGlobalPartitionId(int partitionId)
        {
            return GlobalPartionIds.Contains(partitionId);
        }
        public int[] GlobalPartionIds
        {
            get
            {
                // All are Partitions _MUST_ be Global
                return CoreAppServerPartitions.GlobalPartitions;
            }
        }

        /// <summary>
        /// Gets the name of the property to be changed.
        /// </summary>
        /// <value>The name of the property.</value>
        protected override string PropertyName
        {
            get
            {
                // The setter ignores values, so the property changed is always PartitionKey. The
                // where-clause filter is stored under this same name.
                return "PartitionKey";
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets the displayable name of the property.
        /// </summary>
        /// <value>The displayable name of the property.</value>
        protected override string DisplayablePropertyName
        {
            get
            {
                return ClientComponentsFramework.Properties.Resources.Partition;
            }
        }

        /// <summary>
        /// Determines whether [is enable change partition].
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is enable change partition]; otherwise, <c>false</c>.
        /// </returns>
        protected bool EnableChangePartition()
        {
            // check if operator has more than 1 Associated Partition
            string[] typeNames = new string[] { TheDataObjectKey.ClassType.FullName };
            IDataServiceCollection partitions;
            IOperator opr = ClientComponentsManager.TheCurrentOperator.DataServiceObject;

            partitions = opr.GetOperatorPartitions(@"LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor", typeNames);
            bool enable = false;

            // The option is enabled when the operator has more than one partition either for
            // creating this type or, failing that, for editing it. With one partition there is
            // nowhere to move to.
            if (partitions != null && partitions.Count > 1)
                enable = true;
            else
            {
                partitions = opr.GetOperatorPartitions(@"LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", typeNames);
                if (partitions != null && partitions.Count > 1)
                    enable = true;
            }
            return enable;
        }

        /// <summary>
        /// Checks if all partitions that the operator is permitted to select are valid for moving this object into
        /// </summary>
        protected virtual void CheckPartitionAccess()
        {
            // If there is no multi-appserver environment just return
            if (!ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                return;

            // Grab all the Partitions that this operator is permitted to select
            string[] typeNames = new string[] { TheDataObjectKey.ClassType.FullName };
            IOperator opr = ClientComponentsManager.TheCurrentOperator.DataServiceObject;
            IDataServiceCollection partitions = opr.GetOperatorPartitions(@"LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor", typeNames);

            string filterString = String.Empty;
            // With one server, or with no partitions for creating this type,
            // _whereClauseDictionary is left as it was, which may be null, and no filter is
            // applied.
            if (partitions == null || partitions.Count == 0)
                return;
            IDataServiceObject dataObject = TheDataObject;

            foreach (Partition partition in partitions)
            {
                // No need to disable the current Partition in the list
                if (partition.ObjectID == this.TheDataObjectsPartitionID && this.ClientComponent.DataObjectKeys.Count==1)
                {
                    continue;
                }

                // Check Multi-AppServer Partition issues
                if (!IsGlobalPartitionId(partition.ObjectID))
                {
                    // Incase of Multiple appservers, for local dataobjects Partition change need to be disabled
                    if (MultiAppServersSelected)
                    {
                        continue;
                    }
                    // A global object cannot be moved into a local partition
                    if (HasGlobalObjectSelected)
                    {
                        continue;
                    }
                }
                else
                {
                    // A global partition is offered only if its key is compatible with this client
                    // version.
                    if (!MultiVersionEnvironmentHelper.AreClientCompatibleObjects(new List<ObjectKey> { partition.ObjectKey }, false))
                        continue;
                }

                // Check for AppServer inconsistency issues between this DataObject and the Partition
                // that we want to move this DataObject into
                bool allowed = false;
                // Shared classes are checked against a server group, and all others against a
                // single server.
                if (this._dataObjectCCLT == ConfigurableClassLocalityType.Shared)
                {
                    allowed = GroupAppServerValidationHelper.Instance.ValidatePartitionChange(dataObject, partition.ObjectID);
                }
                else
                {
                    allowed = AppServerValidationHelper.Instance.ValidatePartitionChange(dataObject, partition.ObjectID);
                }
                // A partition is offered only when it passed the server check and the object's own
                // partition ID is known. If no selected key carried a "PartitionID" tag the ID
                // stays 0, nothing is offered, and the fallback filter below hides every
                // partition.
                if (allowed && _theDataObjectsPartitionID != 0)
                {
                    //List to update the local partitions that need to be converted to global after changing the config class partition
                    if (!IsGlobalPartitionId(this._theDataObjectsPartitionID) && IsGlobalPartitionId(partition.ObjectID))
                        LocalToGlobalPartitionIds.Add(partition.ObjectID);

                    // The Partition is valid to move this object into
                    string nextFilter = String.Format(CultureInfo.InvariantCulture, "ObjectID = {0}", partition.ObjectID);
                    if (String.IsNullOrEmpty(filterString))
                    {
                        filterString = nextFilter;
                    }
                    else
                    {
                        filterString = String.Format(CultureInfo.InvariantCulture, "{0} OR {1}", filterString, nextFilter);
                    }
                }
            }
            //None of the partitions are valid to host the data object
            if (filterString == null || filterString.Length == 0)
            {
                // Reached only when no partition passed. Each partition adds an "ObjectID != n"
                // term joined with AND, for example "ObjectID != 3 AND ObjectID != 7", so no
                // offered partition matches. The list is then empty instead of unfiltered, which
                // is what a null or empty filter would give.
                foreach (Partition partition in partitions)
                {
                    // Impossible filter to make sure that the filter is not null
                    string nextFilter = String.Format(CultureInfo.InvariantCulture, "ObjectID != {0}", partition.ObjectID);
                    if (String.IsNullOrEmpty(filterString))
                    {
                        filterString = nextFilter;
                    }
                    else
                    {
                        filterString = String.Format(CultureInfo.InvariantCulture, "{0} AND {1}", filterString, nextFilter);
                    }
                }
            }

            this._whereClauseDictionary = new Dictionary<string, string>();
            this._whereClauseDictionary.Add(this.PropertyName, filterString);
        }

        /// <summary>
        /// Gets/Sets the data object CCLT.
        /// </summary>
        /// <value>
        /// The data object CCLT.
        /// </value>
        public ConfigurableClassLocalityType DataObjectCCLT
        {
            get { return _dataObjectCCLT; }
            set { _dataObjectCCLT = value; }
        }

    }
}
