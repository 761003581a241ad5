/*
 * Caches AssaAbloy card formats and finds those that reference a given CHUID format key or card
 * format key by scanning every cached entry with GetWhere.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class AssaAbloyCardFormatCache : CacheBase<AssaAbloyCardFormat>
    {
        public List<AssaAbloyCardFormat> GetByCHUIDFormatKey(ObjectKey chuidFormatKey)
        {
            // A null key returns a new empty list without scanning the cache.
            if (chuidFormatKey == null)
            {
                return new List<AssaAbloyCardFormat>();
            }

            return GetWhere(x => x.CHUIDFormat == chuidFormatKey);
        }

        public List<AssaAbloyCardFormat> GetByCardFormatKey(ObjectKey cardFormatKey)
        {
            if (cardFormatKey == null)
            {
                return new List<AssaAbloyCardFormat>();
            }

            return GetWhere(x => x.CardFormat == cardFormatKey);
        }
    }
}
