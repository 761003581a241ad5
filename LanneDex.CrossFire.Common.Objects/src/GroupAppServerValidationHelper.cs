#region Using Directives

using System;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Extensions;

#endregion

/*
 * The GroupAppServerValidationHelper class contains application server validation methods specific to Group data used by the
 * ClientServerConnection class.
 */
namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// This class contains application server validation methods specific to Group/GroupMembers data.
    /// It is used by the ClientServerConnection class.
    /// </summary>
    public sealed class GroupAppServerValidationHelper : AppServerValidationHelperBase<GroupAppServerValidationHelper>
    {
        #region Application server validations
        /// <summary>
        /// This method validates the application partition locality information for the Group and the GroupMembers.
        /// </summary>
        /// <param name="dataServiceObject">The Group whose GroupMembers needs to be validated.</param>
        public void ValidatePartitionLocality(DataServiceObject dataServiceObject)
        {
            // Anything that is not a Group is rejected with the same error as a null argument.
            Group group = dataServiceObject as Group;
            if (group == null)
            {
                throw new DataServiceException("AppServerValidationNullParameter", typeof(DataUtilities));
            }

            //Only validate if validation is needed (It's only needed for practical partitions and NOT system objects).
            if (!ValidationIsNeeded(dataServiceObject)) return;

            ///
            /// 1- skip this check for personnel, because it's not partitioned
            ///
            if (group.GroupType.FullName == "LanneDex.NextGen.Common.SecurityObjects.Personnel")
            {
                // Personnel groups are not partitioned, so there is no locality to check.
                return;
            }
            // Checks the group and its members against the group's current practical partition.
            ValidatePartitionLocality(ConfigurableClassLocalityType.PRACTICAL, group.PartitionID, dataServiceObject);
        }

        /// <summary>
        /// This method validates that an Group and its GroupMembers are local to one another when moving it from one
        /// Practical Partition to another.
        /// </summary>
        /// <param name="dataServiceObject">An Group that will change locality.</param>
        /// <param name="newPartitionId">The new partitionId</param>
        /// <returns>
        /// True if the Group can be moved from its current Practical Partition,
        /// false if the Group does not need to move from its current Practical Partition.
        /// </returns>
        public bool ValidatePartitionChange(IDataServiceObject dataServiceObject, Int32 newPartitionId)
        {
            //Only IDataServiceObjects are checked
            DataServiceObject dso = dataServiceObject as DataServiceObject;
            // Returns false for a non-DataServiceObject, so no move is allowed rather than
            // throwing.
            if (dso == null) return false;

            Group group = dso as Group;
            if (group == null)
            {
                throw new DataServiceException("AppServerValidationNullParameter", typeof(DataUtilities));
            }

            /// skip this check for personnel, because it's not partitioned
            if (group.GroupType.FullName == "LanneDex.NextGen.Common.SecurityObjects.Personnel")
            {
                // Personnel groups are not partitioned and may always change partition.
                return true;
            }

            //Get the initial Partition ID of the Group before it has been modified
            Int32 initialPartitionId = 0;
            try
            {
                // Reads the stored partition value from before the change so it can be compared
                // with the new one.
                initialPartitionId = (Int32)dso.Property["PartitionID"];
            }
            catch (DataServiceException dse)
            {
                //If we didn't find the initialPartitionId, we can't do our comparison.
                throw dse;
            }

            //Call the Partition Locality check on the Group object whose PartitionId changed.
            return ValidatePartitionChange(ConfigurableClassLocalityType.PRACTICAL, initialPartitionId, newPartitionId);
        }

        /// <summary>
        ///  Hide the constructor from the outside world
        /// </summary>
        private GroupAppServerValidationHelper()
            : base()
        {
        }

        /// <summary>
        /// Exposes an instance of this class to the outside world.
        /// </summary>
        public static GroupAppServerValidationHelper Instance
        {
            get
            {
                // A single shared instance comes from the base class; the constructor is private
                // so no other copy can be made.
                return UniqueInstance;
            }
        }


        #endregion
    }
}
