/*
 * Read side of a buffer: returns its items as a list, reports whether it holds data, and carries a
 * BufferStates value.
 */
using System.Collections.Generic;

namespace UtilityLibrary
{
    public interface IFullBufferObject<T>
    {
        IList<T> Get();

        bool HasData { get; }
        BufferStates State { get; set; }
    }
}
