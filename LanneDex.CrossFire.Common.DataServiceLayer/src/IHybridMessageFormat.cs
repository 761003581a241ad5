using System.Collections.Generic;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// Because of lack of multiple inheritance in C# hybrid message format is just an interface.
    /// </summary>
    public interface IHybridMessageFormat
    {
        /// <summary>
        /// C# has single inheritance, so a format that mixes several message formats lists their
        /// full type names here.
        /// </summary>
        List<string> RelatedFormatTypeFullNames { get; }        
    }    
}
