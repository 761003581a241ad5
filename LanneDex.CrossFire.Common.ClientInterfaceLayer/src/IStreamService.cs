using LanneDex.CrossFire.Common.Core;
using System.IO;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    public interface IStreamService
    {
        /// <summary>
        /// Arguments arrive as an untyped object[], so implementations must check count and types.
        /// </summary>
        bool ProcessStream(Stream stream, object[] arguments);

        Stream RetrieveStream(object[] arguments);
    }
}
