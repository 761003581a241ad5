namespace LanneDex.NextGen.Common.SecurityObjects
{
   using System.Collections.Generic;

   using LanneDex.CrossFire.Common.DataServiceLayer;

   /// <summary>
   /// Custom provisioning defintions for GuardTourScheduling objects
   /// </summary>
   public class GuardTourSchedulingCustomProvisioning : ISyncCustomProvisioningDefiner
   {
      /// <summary>
      /// Gets a custom filter clause based on the defaultFilter
      /// </summary>
      /// <param name="currentType">currentType parameter</param>
      /// <param name="defaultFilter">defaultFilter parameter</param>
      /// <returns>Returns the custom filter clause</returns>
      public string CustomFilterClause(string currentType, string defaultFilter)
      {
         return defaultFilter;
      }

      /// <summary>
      /// Gets a list of properties to use for custom filtering
      /// </summary>
      /// <param name="currentType">currentType parameter</param>
      /// <param name="defaultFilterProperties">defaultFilterProperties parameter</param>
      /// <returns>Returns a list of properties to used for custom filtering</returns>
      public string[] CustomFilterProperties(string currentType, string[] defaultFilterProperties)
      {
         return defaultFilterProperties;
      }

      /// <summary>
      /// Gets a list of properties to use for custom synchronization
      /// </summary>
      /// <param name="currentType">currentType parameter</param>
      /// <param name="defaultSyncProperties">defaultSyncProperties parameter</param>
      /// <returns>Returns a list of properties to used for custom synchronization</returns>
      public string[] CustomSyncProperties(string currentType, string[] defaultSyncProperties)
      {
          // Exact match on the full type name; any other type's sync properties come back as the
          // same array instance, untouched.
          if (currentType == typeof(GuardTourScheduling).FullName)
          {
              // Copy into a new list so the caller's array is never modified.
              List<string> syncPropertiesList = new List<string>(defaultSyncProperties);
              // Contains checks keep each field at most once even if the defaults already list it,
              // so the result never holds duplicates.
              if (!syncPropertiesList.Contains("LastModifiedByID"))
              {
                  syncPropertiesList.Add("LastModifiedByID");
              }

              if (!syncPropertiesList.Contains("LastModifiedTime"))
              {
                  syncPropertiesList.Add("LastModifiedTime");
              }

              // A new array is returned for this type, with the two last-modified fields at the
              // end when they were absent.
              return syncPropertiesList.ToArray();
          }

          return defaultSyncProperties;
      }

      /// <summary>
      /// Gets a list of objects types affected by this interface
      /// </summary>
      public string[] SupportedTypes
      {
         get 
         { 
             // A new array is built on every get, so callers cannot change the shared list of
             // supported types.
             return new string[] { typeof(GuardTourScheduling).FullName }; 
         }
      }
   }
}
