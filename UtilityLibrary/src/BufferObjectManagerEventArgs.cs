/*
 * Event data carrying one BufferObject, set once through the constructor.
 */
using System;

namespace UtilityLibrary
{
    public class BufferObjectManagerEventArgs<T> : EventArgs
    {
        public BufferObject<T> BufferObject { get; set; }

        public BufferObjectManagerEventArgs(BufferObject<T> bo)
        {
            this.BufferObject = bo;
        }
    }
}
