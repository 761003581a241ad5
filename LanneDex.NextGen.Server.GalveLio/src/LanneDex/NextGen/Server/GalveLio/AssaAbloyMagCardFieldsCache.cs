/*
 * Caches mag card field objects with only the inherited CacheBase behavior.
 */
using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class AssaAbloyMagCardFieldsCache : CacheBase<AssaAbloyMagCardFields>
    {
    }
}
