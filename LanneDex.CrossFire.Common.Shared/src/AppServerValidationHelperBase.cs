using System;
using System.Reflection;
using System.Linq;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Base class for Application Server Validation Helpers, that contains methods for common, shared validation
    /// </summary>
    /// To implement a Singleton design pattern, Implementing a static constructor, designed to tell
    /// the compiler not to mark the type as beforefieldinit.  By doing this, we guarantee that the Instance
    /// property isn't going to be called until it is accessed/the type is accessed.
    public abstract class AppServerValidationHelperBase<T> where T : AppServerValidationHelperBase<T>
    {
        /// <summary>
        /// Holds the one instance of T for this generic base; its static constructor runs on first
        /// touch of HelperCreator.instance, so creation waits until UniqueInstance is first read.
        /// </summary>
        private class HelperCreator
        {
          // Creation of the static instance happens here, within a different class than the Validator.
          // This is so that the Type isn't marked fieldbeforeinit, so that validator isn't
          // Initialized before necessary.
          internal static readonly T instance;
          static HelperCreator()
          {
            // Reflection calls T's non-public parameterless constructor, so T needs one; if it is
            // missing, the type initializer throws and every later access throws
            // TypeInitializationException.
            instance = (T)typeof(T).InvokeMember(typeof(T).Name, BindingFlags.CreateInstance | BindingFlags.NonPublic | BindingFlags.Instance, null, null, null);
          }
        }

        /// <summary>
        /// Caches HelperCreator.instance; once the lazy getter has run, it is never reset.
        /// </summary>
        private static T _instance;

        /// <summary>
        /// An explicit static constructor, even an empty one, stops the type being marked
        /// beforefieldinit, so static fields are not set up early.
        /// </summary>
        static AppServerValidationHelperBase()
        {
        }

        /// <summary>
        /// Protected instance access, guaranteeing non-null response
        /// </summary>
        protected static T UniqueInstance
        {
            get
            {
                // Two threads racing here both read the same HelperCreator.instance, because the
                // CLR runs that type initializer only once, so the cache always ends up holding
                // one object.
                if (_instance == null)
                {
                    _instance = (HelperCreator.instance);
                }
                return _instance;
            }
        }

        /// <summary>
        /// Quick way to tell if Validation is required, will return false if there is no need to do any validation 
        /// </summary>
        public static bool ValidationIsNeeded(DataServiceObject dataServiceObject)
        {
            // In a single-server setup no validation is needed, so this check comes before the
            // null check and a null object returns false instead of throwing.
            if (!ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                return false;
            } 
            
            if (dataServiceObject == null)
            {
                throw new DataServiceException("AppServerValidationNullParameter", typeof (AppServerReferenceValidationHelper));
            }
            
            // Validation is only required when we want to save an object for the first time OR that we want to change its partition
            if (dataServiceObject.State == ObjectState.New || dataServiceObject.ChangedPropertyDictionary.ContainsKey("PartitionID"))
            {
                // True for a first save, or for any object whose PartitionID is in the changed
                // dictionary, even when the old and new values are the same.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Does the provided app server permit access to the data domain given by the partition id
        /// </summary>
        /// <param name="localityType"></param>
        /// <param name="partitionId"></param>
        /// <param name="dataServiceObject"></param>
        public static void ValidatePartitionLocality(ConfigurableClassLocalityType localityType, int partitionId, DataServiceObject dataServiceObject)
        {
            if (dataServiceObject == null)
            {
                throw new DataServiceException("AppServerValidationNullParameter", typeof (AppServerReferenceValidationHelper));
            }
            // Rules by locality: LocalOnly must not use a global partition, GlobalOnly must use
            // one, OptionallyGlobal takes any partition, PerObject is always rejected here, and
            // any other value throws.
            switch (localityType)
            {
                case ConfigurableClassLocalityType.LocalOnly:
                {
                    if (CoreAppServerPartitions.GlobalPartitions.Contains(partitionId))
                    {
                        throw new DataServiceException("AppServerValidationLocalOnly", typeof (AppServerValidationHelper), CoreUtilities.GetTranslatedNameFromType((dataServiceObject).GetType()));
                    }
                    break;
                }
                case ConfigurableClassLocalityType.OptionallyGlobal:
                {
                    break;
                }
                case ConfigurableClassLocalityType.PerObject:
                {
                    // PerObject locality is decided per instance, so a type-level check cannot
                    // settle it and the save is refused.
                    throw new DataServiceException("AppServerValidationPerObject", typeof (AppServerValidationHelper), CoreUtilities.GetTranslatedNameFromType((dataServiceObject).GetType()));
                }
                case ConfigurableClassLocalityType.GlobalOnly:
                {
                    if (!CoreAppServerPartitions.GlobalPartitions.Contains(partitionId))
                    {
                        throw new DataServiceException("AppServerValidationGlobalOnly", typeof (AppServerValidationHelper), CoreUtilities.GetTranslatedNameFromType((dataServiceObject).GetType()));
                    }
                    break;
                }
                default:
                {
                    throw new DataServiceException("AppServerValidationUnhandledLocality", typeof (AppServerValidationHelper), CoreUtilities.GetTranslatedNameFromType(dataServiceObject.GetType()));
                }
            }
        }

        
        /// <summary>
        /// Does the provided app server permit changing the type of partition from, and to the values it is provided with
        /// </summary>
        public static void ValidatePartitionChange(DataServiceObject dataServiceObject)
        {
            // Make sure the passed in object isn't null (i.e. dataServiceObject.ChangedPropertyDictionary.ContainsKey("PartitionID"))
            if (dataServiceObject == null)
            {
                throw new DataServiceException("AppServerValidationNullParameter", typeof(AppServerReferenceValidationHelper));
            }

            // Get the partition Id's that we will be changing from and to
            if (!dataServiceObject.ChangedPropertyDictionary.ContainsKey("PartitionID"))
                return;
            // The casts assume the old and new PartitionID values are boxed ints; a null or other
            // type makes the cast throw rather than a DataServiceException.
            int oldPartition = (int)dataServiceObject.ChangedPropertyDictionary["PartitionID"].OldValue;
            int newPartition = (int)dataServiceObject.ChangedPropertyDictionary["PartitionID"].NewValue;

            // Do the swap against the located partition Id values
            if (CoreAppServerPartitions.GlobalPartitions.Contains(newPartition) && DataUtilities.LocalityType(dataServiceObject.GetType()) == ConfigurableClassLocalityType.OptionallyGlobal)
                return;
            // Reached only when the object is not OptionallyGlobal going to a global partition;
            // from a global partition, only a move to another global partition is allowed.
            if (CoreAppServerPartitions.GlobalPartitions.Contains(oldPartition))
            {
                // Moving to a non-global partition from a global paritition is not supported.
                if (!CoreAppServerPartitions.GlobalPartitions.Contains(newPartition))
                    throw new DataServiceException("AppServerGlobalToLocalChange", typeof(AppServerValidationHelper), CoreUtilities.GetTranslatedNameFromType(dataServiceObject.GetType()));
            }
            else
            {
                // Check the partition transfer is not in the global data domain
                if (CoreAppServerPartitions.GlobalPartitions.Contains(newPartition) && DataUtilities.LocalityType(dataServiceObject.GetType()) == ConfigurableClassLocalityType.LocalOnly)
                    throw new DataServiceException("AppServerLocalToGlobalChange", typeof (AppServerValidationHelper), CoreUtilities.GetTranslatedNameFromType(dataServiceObject.GetType()));

                // Disallow moves between app servers
                CoreApplicationServer currentResponsibleapplicationServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(oldPartition);
                // The server found for the new partition must equal the one for the old partition;
                // a null result for the new partition throws NullReferenceException.
                if (!ApplicationServerClient.Instance.FindResponsibleApplicationServer(newPartition).Equals(currentResponsibleapplicationServer))
                    throw new DataServiceException("AppServerInvalidPartitionChange", typeof(AppServerValidationHelper), CoreUtilities.GetTranslatedNameFromType(dataServiceObject.GetType()));
            }
            // Finally, allow it through if it hasn't been found to be wrong so far
        }

        /// <summary>
        /// Should validate the partition change for all objects injected onto the DefaultPartitionOnly as ExistInDefaultPartitionOnly, whatever locality it has.
        /// </summary>
        public static void ValidatePartitionChangeForExistInDefaultPartitionOnlyObject(DataServiceObject dataServiceObject)
        {
            // Make sure the passed in object isn't null (i.e. dataServiceObject.ChangedPropertyDictionary.ContainsKey("PartitionID"))
            if (dataServiceObject == null)
            {
                throw new DataServiceException("AppServerValidationNullParameter", typeof(AppServerReferenceValidationHelper));
            }

            // Get the partition Id's that we will be changing from and to
            if (!dataServiceObject.ChangedPropertyDictionary.ContainsKey("PartitionID"))
                return;
            int oldPartition = (int)dataServiceObject.ChangedPropertyDictionary["PartitionID"].OldValue;
            int newPartition = (int)dataServiceObject.ChangedPropertyDictionary["PartitionID"].NewValue;

            // Types that live only in the default partition may not change partition at all; a
            // changed-dictionary entry with equal old and new values passes.
            if (oldPartition != newPartition)
            {
                throw new DataServiceException("AppServerValidationExistInDefaultPartitionOnly", typeof(AppServerValidationHelper), CoreUtilities.GetTranslatedNameFromType(dataServiceObject.GetType()));
            }
        }

        /// <summary>
        /// Does the provided app server permit changing the type of partition from, and to the values it is provided with
        /// </summary>
        public static bool ValidatePartitionChange(ConfigurableClassLocalityType dataObjectLocalityType, int previousPartition, int newPartition)
        {
            // Do the partition swap
            if (CoreAppServerPartitions.GlobalPartitions.Contains(newPartition) && dataObjectLocalityType == ConfigurableClassLocalityType.OptionallyGlobal)
                return true;
            if (CoreAppServerPartitions.GlobalPartitions.Contains(previousPartition))
            {
                // Moving to a non-global partition from a global paritition is not supported.
                if (!CoreAppServerPartitions.GlobalPartitions.Contains(newPartition))
                    return false;
            }
            else
            {
                // Check the partition transfer is not in the global data domain
                if (CoreAppServerPartitions.GlobalPartitions.Contains(newPartition) && dataObjectLocalityType == ConfigurableClassLocalityType.LocalOnly)
                    return false;

                // Disallow moves between app servers
                CoreApplicationServer currentResponsibleapplicationServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(previousPartition);
                // Same server rule as the throwing overload: a move is allowed only if one server
                // owns both partitions.
                if (!ApplicationServerClient.Instance.FindResponsibleApplicationServer(newPartition).Equals(currentResponsibleapplicationServer))
                    return false;
            }
            // Finally, allow it through if it hasn't been found to be wrong so far
            return true;
        }

        /// <summary>
        /// Tells a provided app server whether a data service object should only ever exist on the data domain the app server has 
        /// been authorized to live on.
        /// </summary>
        /// <param name="dataServiceObject">The object to enforce local only partition restrictions on</param>
        public static void ValidateLocalOnlyObject(DataServiceObject dataServiceObject)
        {
            // Each entry point returns early outside multi-server setups, so a null argument is
            // ignored there rather than reported.
            if (!ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                return;
            }
            if (dataServiceObject == null)
            {
                throw new DataServiceException("AppServerValidationNullParameter", typeof (AppServerReferenceValidationHelper));
            }
            // No need to protect existing objects, data will not be lost or moved
            if (dataServiceObject.State == ObjectState.New)
            {
                // We must check static locality type here, because this is a local only object and
                // the instance Locality type might have been overridden to PerObject
                AppServerValidationHelper.Instance.ValidatePartitionLocality(dataServiceObject);
            }
            else
            {
                // Existing objects are checked only when PartitionID changed; edits to other
                // properties are not validated.
                if (dataServiceObject.ChangedPropertyDictionary.ContainsKey("PartitionID"))
                {
                    // Validate for any differences between the new and old partitions
                    ValidatePartitionChange(dataServiceObject);
                }
            }
        }

        /// <summary>
        /// Should validate for any differences between the new and old partitions for all objects injected onto the DefaultPartitionOnly as ExistInDefaultPartitionOnly, whatever locality it has.
        /// </summary>
        public static void ValidateExistInDefaultPartitionOnlyObject(DataServiceObject dataServiceObject)
        {
            if (!ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                return;
            }
            if (dataServiceObject == null)
            {
                throw new DataServiceException("AppServerValidationNullParameter", typeof(AppServerReferenceValidationHelper));
            }
            // No need to protect existing objects, data will not be lost or moved
            if (dataServiceObject.State == ObjectState.New)
            {
                // We must check static locality type here, because this is a local only object and
                // the instance Locality type might have been overridden to PerObject
                AppServerValidationHelper.Instance.ValidatePartitionIsDefault(dataServiceObject);
            }
            else
            {
                // Only a change of partition is checked for existing objects; a new object is
                // checked against its server's default partition instead.
                if (dataServiceObject.ChangedPropertyDictionary.ContainsKey("PartitionID"))
                {
                    // Validate for any differences between the new and old partitions for all objects injected onto the DefaultPartitionOnly as ExistInDefaultPartitionOnly, whatever locality it has.
                    ValidatePartitionChangeForExistInDefaultPartitionOnlyObject(dataServiceObject);
                }
            }
        }

        /// <summary>
        /// Tells a provided app server whether a data service object should only ever exist on the app server whose partition
        /// it references, no info of the app server that should be responsible for this object class. 
        /// </summary>
        /// <param name="dataServiceObject">The object to enforce not injects on DefaultPartition for MAS on it</param>
        public static void ValidateExistOnMASObject(DataServiceObject dataServiceObject)
        {
            if (!ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                return;
            }
            
            if (dataServiceObject == null)
            {
                throw new DataServiceException("AppServerValidationNullParameter", typeof (AppServerReferenceValidationHelper));
            }
            
            // No need to protect existing objects, data will not be lost or moved
            if (dataServiceObject.State == ObjectState.New)
            {
                // Only new objects are checked; existing objects that later move onto the master
                // server are not caught here.
                AppServerValidationHelper.Instance.ValidateExistOnMAS(dataServiceObject);
            }

        }
    }
}
