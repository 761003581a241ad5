/*
 * Supplies install and upgrade routines with detached copies of product objects fetched through
 * the shared client-server connection. GetProductGlobalOperators turns each requested operator
 * into a CoreDSO and loads the operator-privilege pairs for that operator. It then queries the
 * privileges those pairs point to and keeps only the pairs whose privilege was found now or for an
 * earlier operator, attaching the kept pairs to that operator. Privileges found across all
 * operators build up in one list, which is attached to the first operator at the end so that each
 * privilege is carried once. The two remaining methods fetch a single application server or
 * partition by ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

// Install/Upgrade product database utility class
namespace LanneDex.CrossFire.Common.Objects {
    #region Product Installation Specific Utility

    /// <summary>
    /// Product specific database installation routines.
    /// </summary>
    public class InstallProductDBDefiner : IInstallProductDBDefiner {
        /// <summary>
        /// Example: operator A has pairs for privileges 3 and 4, and only 3 is found, so A keeps
        /// pair 3 and drops pair 4. Operator B has pairs for 3 and 5 and queries only 5. B keeps
        /// both pairs because 3 was already collected. A then also carries privileges 3 and 5.
        /// </summary>
        public List<CoreDSO> GetProductGlobalOperators(CoreDSO[] coreOperators) {
            List<CoreDSO> globalOperators = new List<CoreDSO> {};
            List<CoreDSO> newPrivileges = new List<CoreDSO> {};
            foreach (CoreDSO coreOperator in coreOperators) {
                // Operators that cannot be found are skipped without error, so the result can be
                // shorter than the input array.
                Operator op = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Operator), (Int32)coreOperator["ObjectID"]), false) as Operator;
                if (op != null) {
                    CoreDSO globalOperator = new CoreDSO(op);
                    globalOperators.Add(globalOperator); 
                    List<CoreDSO> privPairs = new List<CoreDSO>();
                    CollectionCriteria collCriteria = new CollectionCriteria(typeof(OperatorPrivilegePair), 
                        "OperatorID=?",
                        new Object[] { globalOperator["ObjectID"] }, null,
                        CollectionOptions.IncludePartitionedObjects
                        );
                    using (IDataServiceCollection coll = ClientServerConnection.Instance.FindCollection(collCriteria) as IDataServiceCollection) {
                        coll.LoadContainerOnEnumeration = false;
                        foreach (DataServiceObject dso in coll) {
                            privPairs.Add(new CoreDSO(dso));
                        }
                    }
                    // This is a deferred query. It is evaluated at the ToArray below, before this
                    // operator's privileges are added to newPrivileges, so only IDs not yet
                    // collected are queried.
                    IEnumerable<CoreDSO> newPrivPairs = privPairs.Where<CoreDSO>(procPrivPair => {
                        return (!newPrivileges.Any<CoreDSO>(coreDso => {
                            return (Int32)coreDso["ObjectID"] == (Int32)procPrivPair["PrivilegeID"];
                        }));
                    });
                    collCriteria = new CollectionCriteria(typeof(Privilege), null,
                        null, null, CollectionOptions.IncludePartitionedObjects);
                    collCriteria.InStatementInfo = new InStatementInfo(null, "ObjectID", newPrivPairs.Select<CoreDSO, object>(t => t["PrivilegeID"]).ToArray());
                    using (IDataServiceCollection collGlobalPrivs = ClientServerConnection.Instance.FindCollection(collCriteria) as IDataServiceCollection) {
                        collGlobalPrivs.LoadContainerOnEnumeration = false;
                        object[] globalPrivIDs = collGlobalPrivs.Select<DataServiceObject, object>(t => t["ObjectID"]).ToArray();
                        // Pairs whose privilege was neither returned here nor collected for an
                        // earlier operator are dropped from this operator.
                        CoreDSO[] existingPrivs = privPairs.Where<CoreDSO>(t => !globalPrivIDs.Contains(t["PrivilegeID"]) && !newPrivileges.Any<CoreDSO>(p => (Int32)p["ObjectID"] == (Int32)t["PrivilegeID"])).ToArray();
                        foreach (CoreDSO dr in existingPrivs) {
                            // remove the ones that won't work remotely as a child of a global Object.
                            privPairs.Remove(dr);
                        }
                        globalOperator.Container.AddRange(privPairs.ToArray());
                        // Privileges are appended only after the pair filter above has run, so
                        // they count as already collected only for later operators.
                        foreach (DataServiceObject global in collGlobalPrivs) {
                            newPrivileges.Add(new CoreDSO(global));
                        }
                    }
                }
            }
            // If no operator was found, nothing receives the privileges and an empty list is
            // returned.
            if (globalOperators.Count > 0) {
                globalOperators[0].Container.AddRange(newPrivileges.ToArray());
            }
            return globalOperators;
        }

        #region IInstallProductDBDefiner Members

        public CoreDSO GetProductApplicationServer(int appServerID) {
            // Get a proxy for the Admin machine application Server
            return (CoreDSO) ClientServerConnection.Instance.FindCoreDSO(typeof(ApplicationServer).FullName, "ObjectID=?", new object[] { appServerID }, false, RemoteProxyOption.NoProxies);
        }

        public CoreDSO GetProductPartition(int partitionID) {
            return (CoreDSO)ClientServerConnection.Instance.FindCoreDSO(typeof(Partition).FullName, "ObjectID=?", new object[] { partitionID }, false, RemoteProxyOption.NoProxies);
        }

        #endregion
    }

    #endregion
}
