/*
 * A lock-guarded list of buffer objects, limited to types that implement both the free and full
 * buffer interfaces, with a State and a MessageOrder value. Unlike BufferObject, the constructor
 * leaves State at the enum's default value. Get returns the live list, so any use after it returns
 * is outside the lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UtilityLibrary
{
    public class BufferObjectMT<T> where T : IFreeBufferObject<T>, IFullBufferObject<T>
    {
        public long MessageOrder { get; set; }
        
        private IList<T> Buffer { get; set; }
        public BufferStates State { get; set; }

        public IList<T> Get()
        {
            lock (Buffer)
            {
                return Buffer;
            }
        }
     
        public BufferObjectMT()
        {
            Buffer = new List<T>();
        }

        public void Add(T bo)
        {
            lock (Buffer)
            {
                Buffer.Add(bo);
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
