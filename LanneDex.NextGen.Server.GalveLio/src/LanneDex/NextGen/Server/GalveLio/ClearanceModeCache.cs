/*
 * Caches clearance modes and indexes each by the string form of its Clearance property, so a mode
 * can be found from a clearance object key. When ClearanceID changes, the stale index entry is
 * dropped before the mode is stored again.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjects;
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class ClearanceModeCache : CacheBase<AssaAbloyClearanceMode>
    {
        /// <summary>
        /// The Key properties of each AssaAbloyClearanceMode object, if any.
        /// </summary>
        protected override string[] Keys { get; } = new string[] { nameof(AssaAbloyClearanceMode.Clearance) };

        /// <inheritdoc/>
        public override bool AddOrUpdate(AssaAbloyClearanceMode obj)
        {
            return base.AddOrUpdate(obj, null);
        }

        /// <summary>
        /// Overloaded method to account for changes in the key property.
        /// </summary>
        public bool AddOrUpdate(AssaAbloyClearanceMode obj, ObjectChangedEventArgs e)
        {
            // The old entry is found by rebuilding a Clearance object key from the previous
            // ClearanceID; it is removed only if that key's string matches what the Clearance
            // property produced when the mode was indexed.
            PropertyChangedEventArgs args = e[nameof(AssaAbloyClearanceMode.ClearanceID)];

            if (args != null)
            {
                string oldKey = new ObjectKey(typeof(Clearance), (int)args.OldValue).ToString();
                KeyToGuid.TryRemove(oldKey, out Guid dsoGuid);
            }

            return AddOrUpdate(obj);
        }

        public AssaAbloyClearanceMode GetByClearanceKey(ObjectKey clearanceKey)
        {
            // A null key passes null to Get, which returns null.
            return Get(clearanceKey?.ToString());
        }
    }
}
