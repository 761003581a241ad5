using System;
using System.Collections.Generic;
using System.Diagnostics;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Misc;

namespace LanneDex.CrossFire.Client.ClientComponents.Groups
{
    /// <summary>
    /// Executor for managing the group partition changes.
    /// </summary>
    public class ChangeGroupPartitionExecutor : LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor
    {
        private ISelectedObjectContext _formContext = null;

        private bool _hasOptionallyGlobal = false;

        private bool _hasSomeLocalOnlyObjects = false;

        private static TraceSwitch _trace = new TraceSwitch("ChangeGroupPartitionExecutor", "Change Group Partition executor Trace switch");
 
        /// <summary>
        /// Checks the Oper role partitions this form has some restrictions
        /// the below expects correct object definitions like IGroup new Group is not correct
        /// under the current design.
        /// </summary>
        override protected void CheckPartitionAccess()
        {
            // Outside an authorised multi-server environment the base partition behaviour is left
            // unchanged.
            if (!ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                return;
            }

            string[] partitionParameters = { TheDataObjectKey.ClassType.FullName };
            IOperator operatorAccess = ClientComponentsManager.TheCurrentOperator.DataServiceObject;
            IDataServiceCollection partitions = operatorAccess.GetOperatorPartitions("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor", partitionParameters);
            string whereClause = string.Empty;

            // An operator with no partitions for this class gets no filter at all.
            if (partitions == null || partitions.Count == 0)
            {
				//Setting the where clause would prevent the opperator from selecting any parition, therefore
				//parition selection changes are not allowed and since the partition selector is not hooked
				//up by default, we do nothing in this case
                return;
            }

            ConfigurableClassLocalityType targetgroupLCType = DataUtilities.LocalityType(TheDataObject.GetType());
            foreach (LanneDex.CrossFire.Common.Objects.Partition op in partitions)
            {
                //This is a special use case to account for Groups that have an odd combination of properties in context
                if (op.ObjectID == TheDataObjectsPartitionID && ClientComponent.DataObjectKeys.Count == 1)
                {
                    continue;
                }
                else if (!IsGlobalPartitionId(op.ObjectID))
                {
                    //We only want to display global partitions for optional global and global only groups.
                    if (MultiAppServersSelected || HasGlobalObjectSelected)
                    {
                        continue;
                    }
                }
                else
                {
                    //we don't want to display gobal partitions for local only 
                    //(this includes groups that are optionally global but contain local only groups)
                    if (_hasSomeLocalOnlyObjects)
                    {
                        continue;
                    }
                }

                bool permitted = false;

                //We want to display global partitions for optional global objects but we're validating against
                //the local app server.
                if (IsGlobalPartitionId(op.ObjectID) && !_hasSomeLocalOnlyObjects && _hasOptionallyGlobal)
                {
                    permitted = true;
                }
                else
                {
                    permitted = AppServerValidationHelper.Instance.ValidatePartitionChange(TheDataObject, op.ObjectID);
                }

                //normally just check the partition validation for the app server, but we do a couple of special cases for groups.
                if (permitted && TheDataObjectsPartitionID != 0)
                {
                    //One special case for groups is that once you've set them to global you can't change their partition back to local
                    //so we don't want to show the local partitions in the case where this is a new global group.
                    if (!IsGlobalPartitionId(TheDataObjectsPartitionID) && IsGlobalPartitionId(op.ObjectID))
                    {
                        LocalToGlobalPartitionIds.Add(op.ObjectID);
                    }

					// Each permitted partition is ORed in, for example "ObjectID = 3 OR ObjectID =
					// 7".
					string newWhereClause = string.Format("ObjectID = {0}", op.ObjectID);
                    if (string.IsNullOrEmpty(whereClause))
                    {
                        whereClause = newWhereClause;
                    }
                    else
                    {
                        whereClause = string.Format("{0} OR {1}", whereClause, newWhereClause);
                    }

                    if (_trace.TraceVerbose)
                    {
                        Trace.WriteLine(string.Format("The Where Clause:::: {0}", whereClause));
                    }
                }
            }

            // When nothing was permitted, the clause is inverted to exclude every operator
            // partition. For example: "ObjectID != 3 AND ObjectID != 7".
            if ((whereClause == null) || (whereClause.Length == 0))
            {
                // select everything else (login access manager)
                foreach (LanneDex.CrossFire.Common.Objects.Partition op in partitions)
                {
                    string newWhereClause = string.Format("ObjectID != {0}", op.ObjectID);
                    if (string.IsNullOrEmpty(whereClause))
                    {
                        whereClause = newWhereClause;
                    }
                    else
                    {
                        whereClause = string.Format("{0} AND {1}", whereClause, newWhereClause);
                    }
                }
            }

            // The dictionary is rebuilt on every check, so filters from an earlier selection do
            // not carry over.
            _whereClauseDictionary = new System.Collections.Generic.Dictionary<string, string>();
            _whereClauseDictionary.Add(PropertyName, whereClause);
        }
 
        /// <summary>
        /// Overrides the default context to add Select NONE option
        /// </summary>
        [CLSCompliant(false)]
        override public ISelectedObjectContext CustomContext
        {
            get
            {
                if (_trace.TraceVerbose)
                {
                    Trace.WriteLine("CheckContext GroupChangePartition");
                }

                //Figure out if this is a new object.
                if (_formContext == null)
                {
                    DataObjectCCLT = DataUtilities.LocalityType(TheDataObjectKey.ClassType);
                    foreach (ObjectKey ok in ClientComponent.DataObjectKeys)
                    {
                        IDataServiceObject currentObject = TheSelectedDataObject(ok);

                        if (currentObject != null)
                        {
                            // This cast assumes every selected object is an IGroup. A non-group
                            // object would throw here.
                            ConfigurableClassLocalityType localityType = ((currentObject as IGroup)).GetLocalityType;
                            if (localityType == ConfigurableClassLocalityType.LocalOnly)
                            {
                                _hasSomeLocalOnlyObjects = true;
                            }
                            else if (localityType == ConfigurableClassLocalityType.LocalAndGlobal)
                            {
                                _hasOptionallyGlobal = true;
                            }
                        }

                        ISelectedObjectContext disposableContext = new SelectedObjectContext(ok, ObjectSelectionOperation.Fetch);

                        // The last key that carries a PartitionID wins, so for a multi-selection
                        // this is the partition of one group only.
                        if (ok.Tag.Keys.Contains("PartitionID"))
                        {
                            TheDataObjectsPartitionID = ((int)ok.Tag["PartitionID"]);
                        }

                        if (!disposableContext.IsObjectGlobal)
                        {
                            // The first local group fixes the responsible app server. Other groups
                            // on the same server keep that context.
                            if (_formContext == null)
                            {
                                _formContext = disposableContext;
                                continue;
                            }

                            if (_formContext.ResponsibleApplicationServer.ObjectID == disposableContext.ResponsibleApplicationServer.ObjectID)
                            {
                                continue;
                            }

                            // A selection spread over app servers has no single local context. It
                            // falls back to the first global partition and stops scanning.
                            int defaultPartitionDuringMultiSelect = CoreAppServerPartitions.GlobalPartitions[0];
                            _formContext = new SelectedObjectContext(defaultPartitionDuringMultiSelect, ObjectSelectionOperation.Fetch);

                            MultiAppServersSelected = true;

                            if (_trace.TraceVerbose)
                            {
                                Trace.WriteLine("No Partitions are valid for Groups on multiple app servers");
                            }

                            break;
                        }

                        // The first global object marks the selection as global. Groups after it are
                        // still checked for locality and app server.
                        if (!HasGlobalObjectSelected)
                        {
                            HasGlobalObjectSelected = true;
                            continue;
                        }
                    }
                }

                return _formContext;
            }
        }

        /// <summary>
        /// If there are no partitions available to the operator then this executor is hidden from view
        /// Also, see the CustomContext to see how local groups are set to null context.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            get
            {
                if (!Utility.IsPartitionedSystem())
                {
                    return false;
                }

                if (!EnableChangePartition())
                {
                    return false;
                }

                // Local-only groups spread over several app servers cannot be given any valid
                // partition, so the action is hidden.
                if (MultiAppServersSelected && _hasSomeLocalOnlyObjects)
                {
                    return false;
                }

                return base.ShowOnContextMenu;
            }
        }
    }
}
