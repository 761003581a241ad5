/*
 * Write side of a buffer: items are added and counted, and the buffer carries a BufferStates
 * value.
 */
namespace UtilityLibrary
{
    public interface IFreeBufferObject<T>
    {
        void Add(T o);

        int Count();

        BufferStates State { get; set; }
    }
}
