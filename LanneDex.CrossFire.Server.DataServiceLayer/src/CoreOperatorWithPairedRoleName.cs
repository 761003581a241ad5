/*
 * Loads CoreOperator objects and sets each one's PairedRoleNames property to a comma-separated
 * list of the names of the roles paired with it. The paging overload only builds criteria and
 * hands them to the criteria overload. That overload makes three persistence-engine queries in
 * turn: the operators, then the Name and PartitionID of every CoreRole, then the OperatorGuid and
 * RoleGuid of every CoreOperatorRolePair. Two dictionaries join the results, first role GUID to
 * display name, then operator GUID to joined names. Roles and pairs are read in full, whatever
 * page of operators was asked for.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Server.DataServiceLayer.Properties;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    public sealed class CoreOperatorWithPairedRoleName : DataServiceObject, ICoreOperatorWithPairedRoleName
    {
        public ServerResult GetAllOperatorsWithPairedRoleNames(int pagenumber, int countperpage)
        {
            // The type name is fixed to CoreOperator, so the caller chooses only the page number
            // and page size.
            ObservableCollectionCriteria criteria = new ObservableCollectionCriteria
                                                        {
                                                            PageNumber = pagenumber,
                                                            PageSize = countperpage,
                                                            TypeFullName = typeof(CoreOperator).FullName
                                                        };
            return this.GetAllOperatorsWithPairedRoleNames(criteria);
        }

        public ServerResult GetAllOperatorsWithPairedRoleNames(ObservableCollectionCriteria criteria)
        {
            ObservableCollectionCriteria criteriaOperator = criteria;
            // A null criteria means every operator: page 1, with int.MaxValue as the page size.
            if (criteria == null)
            {
                criteriaOperator = new ObservableCollectionCriteria
                {
                    PageNumber = 1,
                    PageSize = int.MaxValue,
                    TypeFullName = typeof(CoreOperator).FullName
                };
            }

            // The result is cast with as, so a result of any other type is handled the same as a
            // missing one.
            var collOperator = (CorePersistenceEngine.Instance.FindObservableCollection(criteriaOperator, false, CultureInfo.CurrentCulture.Name)) as ObservableDSOCollection;

            if (collOperator == null)
            {
                // A ServerResult without a collection comes back only when no operator collection
                // is found. An empty collection skips the joins and is returned unchanged at the
                // end.
                return new ServerResult();
            }

            if (collOperator.Count > 0)
            {
                // get a Role collection grouped by role guid
                var roleNameByRoleGuid = new Dictionary<Guid, string>();
                
                // Create a PartitionId => Appliation Server name lookup dictionary
                var partitionLookup = new Dictionary<int,string>();

                // Create a criteria to get the necessary properties of all CoreRole objects
                var criteriaRoles = new ObservableCollectionCriteria
                {
                    PageNumber = 1,
                    PageSize = int.MaxValue,
                    TypeFullName = typeof(CoreRole).FullName,
                    Properties = new[] {"Name", "PartitionID"},
                    RemoteProxyOption = RemoteProxyOption.None,
                    CollectionOptions = CollectionOptions.NotCacheable
                };
                // The using disposes the role collection once the lookup is filled. After that,
                // only plain strings remain in roleNameByRoleGuid.
                using (var rolesColl = (CorePersistenceEngine.Instance.FindObservableCollection(criteriaRoles, false, CultureInfo.CurrentCulture.Name)) as ObservableDSOCollection)
                {
                    if (rolesColl != null && rolesColl.Count > 0)
                    {
                        for (int i = 0; i < rolesColl.Count; i++)
                        {
                            Guid guid = (Guid)rolesColl[i]["GUID"];
                            // The application server name is added only in an authorized
                            // multi-server environment. For example, role Admin in a partition
                            // served by AppSrv1 is shown as "Admin (AppSrv1)".
                            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                            {
                                // resolving the app server name
                                // Do we need to search the server for the app server?
                                int partitionId = (int)rolesColl[i]["PartitionID"];
                                // Each partition is resolved once. A null server name is cached as
                                // well, so a partition with no responsible server is not looked up
                                // again.
                                if (!partitionLookup.ContainsKey(partitionId))
                                {
                                    var appServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(partitionId);
                                    partitionLookup.Add(partitionId, appServer != null ? appServer.Name : null);
                                }
                                // Add throws if the same role GUID comes back twice; a role whose
                                // partition has no responsible server is shown without a server name.
                                roleNameByRoleGuid.Add(guid, partitionLookup[partitionId] == null
                                                           ? (string)rolesColl[i]["Name"]
                                                           : String.Format("{0} ({1})",
                                                           (string)rolesColl[i]["Name"], 
                                                           partitionLookup[partitionId]));
                            }
                            else
                            {
                                roleNameByRoleGuid.Add(guid, (string)rolesColl[i]["Name"]);
                            }
                        }
                    }
                }

                // For each operator, get a list of all the role guids paired with
                var rolesListByOperator = new Dictionary<Guid, string>();

                // Create a criteria to get the necessary properties of all CoreOperatorRolePair objects
                var criteriaOperatorRolePairs = new ObservableCollectionCriteria
                {
                    PageNumber = 1,
                    PageSize = int.MaxValue,
                    TypeFullName = typeof(CoreOperatorRolePair).FullName,
                    Properties = new[] { "OperatorGuid", "RoleGuid" },
                    RemoteProxyOption = RemoteProxyOption.None,
                    CollectionOptions = CollectionOptions.NotCacheable,
                };
                // Pairs are read in full, and the pair collection is disposed once the joined name
                // strings are built.
                using (var opRoleColl = (CorePersistenceEngine.Instance.FindObservableCollection(criteriaOperatorRolePairs, false, CultureInfo.CurrentCulture.Name)) as ObservableDSOCollection)
                {
                    if (opRoleColl != null && opRoleColl.Count > 0)
                    {
                        for (int i = 0; i < opRoleColl.Count; i++)
                        {
                            var roleGuid =
                                (Guid) opRoleColl[i]["RoleGuid"];
                            var operatorGuid =
                                (Guid) opRoleColl[i]["OperatorGuid"];

                            // A pair whose role GUID is not in the lookup is listed under the
                            // none-selected resource text instead of a role name.
                            var roleName = string.Format(CultureInfo.CurrentCulture, "{0}", LanneDex.CrossFire.Server.DataServiceLayer.Properties.Resource.OPER_ROLE_PAIR_NONE_SELECTED);
                            if (roleNameByRoleGuid.ContainsKey(roleGuid))
                            {
                                roleName = roleNameByRoleGuid[roleGuid];
                            }
                            // Names are appended in the order the pairs come back. For example, an
                            // operator paired with roles A and then B gets "A, B", and a duplicate
                            // pair repeats the name.
                            if (rolesListByOperator.ContainsKey(operatorGuid))
                            {
                                rolesListByOperator[operatorGuid] = string.Format(CultureInfo.CurrentCulture, "{0}, {1}", rolesListByOperator[operatorGuid], roleName);
                            }
                            else
                            {
                                rolesListByOperator[operatorGuid] = string.Format(CultureInfo.CurrentCulture, "{0}", roleName);
                            }
                        }
                    }
                }

                // Only operators in the returned collection are updated. Entries for operators
                // outside this page are built but never read.
                for (int j = 0; j < collOperator.Count; j++)
                {
                    var operatorGuid = (Guid)collOperator[j]["GUID"];

                    // if operator has assigned roles, paired assigned roles to operator
                    if (rolesListByOperator.ContainsKey(operatorGuid))
                    {
                        // paired roles names to operator
                        collOperator[j]["PairedRoleNames"] = rolesListByOperator[operatorGuid];
                    }
                    else
                    {
                        // No role selected in management
                        collOperator[j]["PairedRoleNames"] = String.Format(CultureInfo.CurrentCulture, "{0}", LanneDex.CrossFire.Server.DataServiceLayer.Properties.Resource.OPER_ROLE_PAIR_NONE_SELECTED);
                    }
                }
            }

            // The same operator collection is returned, now carrying PairedRoleNames. Unlike the
            // role and pair collections, it is not disposed here.
            return new ServerResult(collOperator);
        }
    }
}
