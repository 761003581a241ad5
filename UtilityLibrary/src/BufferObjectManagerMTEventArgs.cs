/*
 * Same shape as BufferObjectManagerEventArgs: event data carrying one BufferObject given to the
 * constructor.
 */
using System;

namespace UtilityLibrary
{
    public class BufferObjectManagerMTEventArgs<T> : EventArgs
    {
        public BufferObject<T> BufferObject { get; set; }

        public BufferObjectManagerMTEventArgs(BufferObject<T> bo)
        {
            this.BufferObject = bo;
        }
    }
}
