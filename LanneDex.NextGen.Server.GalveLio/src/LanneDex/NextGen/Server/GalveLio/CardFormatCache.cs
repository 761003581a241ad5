/*
 * Caches card format objects with only the inherited CacheBase behavior.
 */
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class CardFormatCache : CacheBase<CardFormat>
    {
    }
}
