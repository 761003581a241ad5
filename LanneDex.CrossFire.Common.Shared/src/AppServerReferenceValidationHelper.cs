using System;
using System.Linq;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;


namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Validation helper for referencing Partitioned Objects
    /// </summary>
    public sealed class AppServerReferenceValidationHelper : AppServerValidationHelperBase<AppServerReferenceValidationHelper>
    {

        /// <summary>
        /// Accesor for Singleton
        /// </summary>
        public static AppServerReferenceValidationHelper Instance
        {
            get {return UniqueInstance;}
        }

        /// <summary>
        /// Validation for Optional or Required LinkObjects for single and multilinked objects 
        /// </summary>
        /// <param name="objectKeys">The set of objectkeys to validate</param>
        /// <param name="dataServiceObject">The source data object</param>
        public void ValidateLinkObjectKeys(ObjectKey[] objectKeys, DataServiceObject dataServiceObject)
        {
            if (dataServiceObject == null || objectKeys == null)
            {
                throw new DataServiceException("AppServerValidationNullParameter", typeof (AppServerReferenceValidationHelper));
            }

            // Resolves every key to a partition first; a key that cannot be resolved throws before
            // any server comparison is made.
            int[] partitionIds = new int[objectKeys.Length];
            for (int i = 0; i < objectKeys.Length; i++)
            {
                partitionIds[i] = GetPartitionIdFromObjectKey(objectKeys[i]);
            }
            ValidateLinkObjectPartitionIds(partitionIds, dataServiceObject);
        }

        /// <summary>
        /// Validation for Optional or Required LinkObjects for single and multilinked objects 
        /// </summary>
        /// <param name="dataServiceObject">The source data object</param>
        /// <param name="partitionIds">The set of partition ids to validate</param>
        public void ValidateLinkObjectPartitionIds(int[] partitionIds, DataServiceObject dataServiceObject)
        {
            if ( dataServiceObject == null || partitionIds == null)
            {
                throw new DataServiceException("AppServerValidationNullParameter", typeof (AppServerReferenceValidationHelper));
            }

            CoreApplicationServer applicationServer = null;
            // Global partitions are skipped; the first non-global partition fixes the server, and
            // every later one must match it. For example, with partitions {1 global, 7 on A, 9 on
            // B}, the link fails at 9. An empty array passes.
            foreach (int linkedPartitionId in partitionIds)
            {
                // Only bother with validation if we are linking to a non-global object
                if (!CoreAppServerPartitions.GlobalPartitions.Contains(linkedPartitionId))
                {
                    // If the first lookup returns null, the next non-global id is captured again
                    // rather than compared.
                    if (applicationServer == null)
                    {
                        // Capture initial app server
                        applicationServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(linkedPartitionId);
                    }
                    else if (!applicationServer.Equals(ApplicationServerClient.Instance.FindResponsibleApplicationServer(linkedPartitionId)))
                    {
                        // Disallow cross-server references
                        throw new DataServiceException("AppServerInvalidLinkObjectPartition", typeof (AppServerReferenceValidationHelper), CoreUtilities.GetTranslatedNameFromType(dataServiceObject.GetType()));
                    }
                }
            }
        }
        
        /// <summary>
        /// Validation for SingleLink objects, using the partition id of a parent object
        /// </summary>
        /// <param name="parentPartitionId">The partition id of the containing class</param>
        /// <param name="parentClassName">The parent class name</param>
        /// <param name="linkObjectKey">The object key of the object to be associated with the container, and visa versa</param>
        public void ValidateSingleLinkObjectPartition(int parentPartitionId, string parentClassName, ObjectKey linkObjectKey)
        {
            if (!ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                return;
            }
            if (linkObjectKey == null)
            {
                throw new DataServiceException("AppServerValidationNullParameter", typeof (AppServerReferenceValidationHelper));
            }

            int linkedPartitionId = GetPartitionIdFromObjectKey(linkObjectKey);
              
            // Throw if we are attempting to reference any local-only objects from a global object, as this cannot be guaranteed to be resolvable in all conditions, 
            // i.e. if the global class lived on the MAS only, but its reference lived on an SAS.
            // We can not check any of the attributes on the link object, so we have to throw an exception naming the
            // classes involved. 
            if (CoreAppServerPartitions.GlobalPartitions.Contains(parentPartitionId))
            {
                // Only permit local-only references from a local-only object, not from a global object 
                if (!CoreAppServerPartitions.GlobalPartitions.Contains(linkedPartitionId))
                {
                    throw new DataServiceException("AppServerInvalidSingleLink", typeof (AppServerReferenceValidationHelper), parentClassName,
                        CoreUtilities.GetTranslatedNameFromType(linkObjectKey.ClassType));
                }
                return;
            }

            // Linking a per object instance
            if (CoreAppServerPartitions.GlobalPartitions.Contains(linkedPartitionId))
                return;
            
            CoreApplicationServer applicationServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(parentPartitionId);
            // The target's partition must be among the parent server's responsibilities; a null
            // server for the parent partition throws NullReferenceException.
            if (!applicationServer.PartitionResponsibilities.Contains(linkedPartitionId))
            {
                throw new DataServiceException("AppServerInvalidSingleLink", typeof(AppServerReferenceValidationHelper), parentClassName,
                    CoreUtilities.GetTranslatedNameFromType(linkObjectKey.ClassType));
            }
        }

        /// <summary>
        /// Validation for SingleLink objects, using the partition id of a parent object
        /// </summary>
        /// <param name="parent">The human name of the containing class</param>
        /// <param name="linkObjectKey">The object key of the object to be associated with the container, and visa versa</param>
        public void ValidateSingleLinkObjectPartition(DataServiceObject parent, ObjectKey linkObjectKey)
        {
            if (!ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                return;
            }
            if (parent == null || linkObjectKey == null)
            {
                throw new DataServiceException("AppServerValidationNullParameter", typeof (AppServerReferenceValidationHelper));
            }

            // We must have a partition id in order to do anything at all
            if (!parent.Property.Contains("PartitionID"))
                throw new DataServiceException("AppServerValidationNoPartitionId", CoreUtilities.GetTranslatedNameFromType(parent.GetType()));

            // Passes the class type name, not a translated name, as the parent name shown in the
            // message.
            ValidateSingleLinkObjectPartition((int)parent.Property["PartitionID"], parent.ClassType.Name, linkObjectKey);
        }

        private AppServerReferenceValidationHelper()
        { /*hide constructor*/ }

        private int GetPartitionIdFromObjectKey(ObjectKey linkObjectKey)
        {
            if (linkObjectKey == null)
            {
                throw new DataServiceException("AppServerValidationNullParameter", typeof (AppServerReferenceValidationHelper));
            }

            int partitionId;
            try
            {
                // A PartitionID carried in the key's Tag is used first, which avoids a server
                // round trip; that value must be a boxed int.
                if (linkObjectKey.Tag.ContainsKey("PartitionID"))
                {
                    partitionId = (int) linkObjectKey.Tag["PartitionID"];
                }
                else
                {
                    // Otherwise the object is fetched; a missing object or one with a null Tag is
                    // reported with the key's first value, which must be an int, or 0 when Values
                    // is null.
                    DataServiceObject refObject = ClientServerConnection.Instance.FindObject(linkObjectKey, false) as DataServiceObject;
                    if (refObject == null || refObject.ObjectKey.Tag == null)
                    {
                        int value = 0;
                        if(linkObjectKey.Values != null)
                        {
                            value = (int)linkObjectKey.Values[0];                           
                        }
                        throw new DataServiceException("AppServerValidationInvalidObjectKey", typeof (AppServerValidationHelper), CoreUtilities.GetTranslatedNameFromType(linkObjectKey.ClassType), value);
                    }
                    if (!refObject.Property.Contains("PartitionID"))
                    {
                        throw new DataServiceException("AppServerValidationNoPartitionID", typeof (AppServerValidationHelper), CoreUtilities.GetTranslatedNameFromType(refObject.GetType()));
                    }
                    partitionId = (int) refObject.Property["PartitionID"];
                }
            }
            catch (DataServiceException ex)
            {
                // Rethrowing with "throw ex" resets the stack trace; other exception types pass
                // through unchanged.
                throw ex;
            }
            return partitionId;
        }


    }
}
