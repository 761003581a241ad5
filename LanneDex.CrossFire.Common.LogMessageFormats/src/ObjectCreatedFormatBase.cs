/*
 * Groups object-created formats and takes the resource set name from the runtime subclass's
 * assembly.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class ObjectCreatedFormatBase : MessageFormatBase
    {
        public override string ResourceName => GetType().Assembly.GetName().Name + ".Resources";
    }
}
