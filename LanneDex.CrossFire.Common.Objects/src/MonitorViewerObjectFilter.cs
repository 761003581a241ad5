/*
 * Filters objects for a viewer by a fixed allow-list of object keys: an object passes only if its
 * key appears in the list copied at construction, and the filter reports itself applicable to
 * every object type.
 */
using System;
using System.Collections.Generic;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Common.Objects
{

   public class MonitorViewerObjectFilter : IObjectFilter
   {
      #region Private members

      // List of object keys that are not filtered out
      private List<ObjectKey> _includedObjectKeys;

      /// <summary>
      /// Each instance gets its own key from a new Guid, so two filters built from the same keys
      /// still have distinct filter keys.
      /// </summary>
      private ObjectKey _filterKey;

      #endregion

      /// <summary>
      /// Creates a new filter based on a list of object keys that
      /// are always included into viewer
      /// </summary>
      /// <param name="IncludedObjectKeys"></param>
      public MonitorViewerObjectFilter(IEnumerable<ObjectKey> IncludedObjectKeys)
      {
         _filterKey = new ObjectKey(typeof(ObjectFilter), Guid.NewGuid());
         // The keys are copied into a new list, so later changes to the caller's sequence do not
         // affect the filter; a null sequence makes the List constructor throw.
         _includedObjectKeys = new List<ObjectKey>(IncludedObjectKeys);
         if (FilterUpdated != null)
         {
            FilterUpdated(this, EventArgs.Empty);
         }
      }

      #region IObjectFilter Members

      public event EventHandler FilterUpdated;
      /// <summary>
      /// Returns the live internal list, so callers that add or remove keys here change what
      /// IsObjectFilteredOut lets through.
      /// </summary>
      public List<ObjectKey> IncludedObjectKeys
      {
         get
         {
            return _includedObjectKeys;
         }
      }

      public ObjectKey FilterKey
      {
         get 
         {
            return _filterKey;
         }
      }

      public bool IsFilterApplicable(Type objectType)
      {
         return true;
      }

      public QueryExpression AdjustQueryExpression(QueryExpression expression)
      {
         throw new NotImplementedException();
      }

      /// <summary>
      /// Lookup uses List.Contains, so it relies on ObjectKey equality and scans the whole list; an
      /// empty list filters out every object.
      /// </summary>
      public bool IsObjectFilteredOut(ObjectKey objectKey)
      {
         return !_includedObjectKeys.Contains(objectKey);
      }

      public IObjectFilter Clone(bool preserveDedicatedFlag = true)
      {
         throw new NotImplementedException();
      }

      #endregion
   }
}
