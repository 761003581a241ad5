/*
 * A list of items guarded by locking on the list itself, with a Free, InUse or Full state that the
 * buffer managers set. The managers hand it out as IFreeBufferObject to be filled and as
 * IFullBufferObject to be drained, then Clear it before marking it Free.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UtilityLibrary
{
    public class BufferObject<T> : IFreeBufferObject<T>, IFullBufferObject<T>
    {
        #region IBufferObject Members
        private BufferStates _state;
        public BufferStates State
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// Returns the live list, not a copy, so reading or changing it after return happens
        /// outside the lock.
        /// </summary>
        public IList<T> Get()
        {
            lock (Buffer)
            {
                return Buffer;
            }
        }
        
        #endregion

        private IList<T> Buffer { get; set; }

        #region Ctor
        public BufferObject() 
        {
            this.State = BufferStates.Free;
            Buffer = new List<T>();
        }
        #endregion

        public void Add(T o)
        {
            lock (Buffer)
            {
                Buffer.Add(o);
            }
        }

        public void Clear()
        {
            lock (Buffer)
            {
                Buffer.Clear();
            }
        }

        public int Count()
        {
            lock (Buffer)
            {
                return Buffer.Count();
            }
        }
        public bool HasData
        {
            get { return Count() > 0; }
        }
    }
}
