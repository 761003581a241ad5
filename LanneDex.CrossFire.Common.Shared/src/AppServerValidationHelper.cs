using System;
using System.Linq;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Validation helper for enforcing Partition restrictions
    /// </summary>
    public sealed class AppServerValidationHelper: AppServerValidationHelperBase<AppServerValidationHelper>
    {
        /// <summary>
        /// Accesor for Singleton
        /// </summary>
        public static AppServerValidationHelper Instance
        {
            // Shared lazy singleton from the base class; the private constructor blocks other
            // instances.
            get {return UniqueInstance;}
        }

        /// <summary>
        /// Does the provided app server permit access to the data domain given by the partition id
        /// </summary>
        /// <param name="dataServiceObject">The object to enforce local only partition restrictions on</param>
        public void ValidatePartitionLocality(DataServiceObject dataServiceObject)
        {
            if (dataServiceObject == null)
            {
                throw new DataServiceException("AppServerValidationNullParameter", typeof (AppServerReferenceValidationHelper));
            }
            // A class without a PartitionID property is rejected; note that this exception passes
            // the translated name where other calls pass a type.
            if (!dataServiceObject.Property.Contains("PartitionID"))
            {
                throw new DataServiceException("AppServerValidationNoPartitionId", CoreUtilities.GetTranslatedNameFromType(dataServiceObject.GetType()));
            }
            // Unboxing cast: PartitionID must hold an int, or an InvalidCastException escapes.
            int partitionId = (int) dataServiceObject.Property["PartitionID"];

            ConfigurableClassLocalityType locality = DataUtilities.LocalityType(dataServiceObject.GetType());
            ValidatePartitionLocality(locality, partitionId, dataServiceObject);
        }


        /// <summary>
        /// Should validate for any differences between the new and old partitions for all objects injected onto the DefaultPartitionOnly as ExistInDefaultPartitionOnly, whatever locality it has.
        /// </summary>
        public void ValidatePartitionIsDefault(DataServiceObject dataServiceObject)
        {
            if (dataServiceObject == null)
            {
                throw new DataServiceException("AppServerValidationNullParameter", typeof(AppServerReferenceValidationHelper));
            }
            if (!dataServiceObject.Property.Contains("PartitionID"))
            {
                throw new DataServiceException("AppServerValidationNoPartitionId", CoreUtilities.GetTranslatedNameFromType(dataServiceObject.GetType()));
            }
            int partitionId = (int)dataServiceObject.Property["PartitionID"];

            if (DataUtilities.ExistInDefaultPartitionOnly(dataServiceObject.GetType()))
            {
                CoreApplicationServer currentResponsibleapplicationServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(partitionId);;
                // If no server is found for the partition, the check passes; it only fails when a
                // server is found and the partition is not that server's default.
                if ((currentResponsibleapplicationServer != null) && (currentResponsibleapplicationServer.DefaultPartitionId != partitionId))
                {
                    throw new DataServiceException("AppServerValidationExistInDefaultPartitionOnly", typeof(AppServerValidationHelper), CoreUtilities.GetTranslatedNameFromType(dataServiceObject.GetType()));
                }
            }
        }

        /// <summary>
        /// Does the provided app server permit access to the data domain given by the partition id
        /// </summary>
        /// <param name="dataServiceObject">The object to enforce restriction on</param>
        public void ValidateExistOnMAS(DataServiceObject dataServiceObject)
        {
            if (dataServiceObject == null)
            {
                throw new DataServiceException("AppServerValidationNullParameter", typeof (AppServerReferenceValidationHelper));
            }
            if (!dataServiceObject.Property.Contains("PartitionID"))
            {
                throw new DataServiceException("AppServerValidationNoPartitionId", CoreUtilities.GetTranslatedNameFromType(dataServiceObject.GetType()));
            }
            int partitionId = (int)dataServiceObject.Property["PartitionID"];

            CoreApplicationServer currentResponsibleapplicationServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(partitionId);
            // Rejects saving to a partition the master server owns; an unknown partition (null
            // server) passes.
            if ((currentResponsibleapplicationServer != null) && (currentResponsibleapplicationServer.IsMasterApplicationServer))
            {
                // Reuses the ExistInDefaultPartitionOnly message key for the master-server case.
                throw new DataServiceException("AppServerValidationExistInDefaultPartitionOnly", typeof(AppServerValidationHelper), CoreUtilities.GetTranslatedNameFromType(dataServiceObject.GetType()));
            }

        }

        /// <summary>
        /// Does the provided app server permit changing the type of partition from, and to the values it is provided with
        /// </summary>
        public bool ValidatePartitionChange(IDataServiceObject dataServiceObject, int newPartitionId)
        {
            // Non-DataServiceObject implementations and classes without PartitionID return false
            // instead of throwing.
            DataServiceObject obj = dataServiceObject as DataServiceObject;
            if (obj == null)
                return false;
            if (!obj.Property.Contains("PartitionID"))
                return false; // malformed class

            int previousPartition = 0;
            previousPartition = (int) obj.Property["PartitionID"];

            // The object's current PartitionID counts as the previous partition, so a pending
            // unsaved change is taken as the starting point.
            return ValidatePartitionChange(DataUtilities.LocalityType(obj.GetType()), previousPartition, newPartitionId);
        }

        private AppServerValidationHelper()
        { /* hide constructor */
        }
    }
}
