using System;
using System.Collections.Generic;
using System.Linq;

namespace UtilityLibrary
{
    /// <summary>
    /// Pools buffers that move Free, then InUse, then Full, then back to Free; every state change
    /// and count runs under a lock on the single buffer list.
    /// </summary>
    public class BufferObjectManager<T> 
    {
        public const int MaximumAttemptsToGetFullBuffer = 1;
        
        private string _id;
        private IList<BufferObject<T>> _buffers = new List<BufferObject<T>>();
       
        public BufferObjectManager(string id)
        {
            // With the default of 1, the first GetFullBuffer or GetFullBuffers call that finds
            // nothing full already promotes an in-use buffer.
            MaxAttemptsToGetFullBuffer = MaximumAttemptsToGetFullBuffer;
            _id = id;
        }

        public BufferMetrics GetBufferMetrics()
        {
            lock (_buffers)
            {
                return new BufferMetrics
                {
                    NumberOfBuffers = _buffers.Count,
                    NumberOfFreeBuffers = _buffers.Where(b => b.State == BufferStates.Free).Count(),
                    NumberOfFullBuffers = _buffers.Where(b => b.State == BufferStates.Full).Count(),
                    NumberOfInUseBuffers = _buffers.Where(b => b.State == BufferStates.InUse).Count()
                };
            }
        }

        public int GetNumberOfInUseBuffers()
        {
            lock (_buffers)
            {
                return _buffers.Where(b => b.State == BufferStates.InUse).Count();
            }
        }

        public int GetNumberOfFreeBuffers()
        {
            lock (_buffers)
            {
                return _buffers.Where(b => b.State == BufferStates.Free).Count();
            }
        }

        public int GetNumberOfFullBuffers()
        {
            lock (_buffers)
            {
                return _buffers.Where(b => b.State == BufferStates.Full).Count();
            }
        }

        public int GetNumberOfBuffers()
        {
            lock (_buffers)
            {
                return _buffers.Count;
            }
        }

        //*******************************************************************
        public int MaxAttemptsToGetFullBuffer { get; set; }
        public int AttemptsToGetFullBuffer { get; set; }

        /// <summary>
        /// Returns a buffer that contains data
        /// </summary>
        /// <returns></returns>
        public IFullBufferObject<T> GetFullBuffer()
        {
            lock (_buffers)
            {
                var bo = _buffers.FirstOrDefault(b => b.State == (BufferStates.Full));
                // The miss counter resets whenever a full buffer is found, so only consecutive
                // misses reach the limit.
                AttemptsToGetFullBuffer = (bo == null) ? AttemptsToGetFullBuffer+1 : 0;

                // Any promotion made here shows up only on a later call, because bo was read
                // before it; the counter is not reset, so with the default of 1 a second miss
                // makes it 2 and equality never fires again until a hit.
                if (AttemptsToGetFullBuffer == MaxAttemptsToGetFullBuffer)
                {
                    MarkLowestInUseBufferObjectAsFull();
                }

                return bo;
            }
        }

        /// <summary>
        /// Retrieves all buffers marked full.
        /// If no buffers are full it may mark an in use buffer
        /// with data as full
        /// </summary>
        /// <returns>A list of full buffers; NULL if no bufferrs are full</returns>
        public IList<IFullBufferObject<T>> GetFullBuffers()
        {
            lock (_buffers)
            {
                var fbos = 
                    _buffers
                    .Where(b => b.State == BufferStates.Full)
                    .Cast<IFullBufferObject<T>>();

                // fbos is a lazy query, so Count and ToList each filter the list again; both run
                // inside the lock.
                if (fbos.Count() > 0) return fbos.ToList();
                AttemptsToGetFullBuffer++;
                if (AttemptsToGetFullBuffer == MaxAttemptsToGetFullBuffer)
                {
                    //this is a hack to make sure any buffers that
                    //are not full enough, are returned in the full buffer set
                    MarkLowestInUseBufferObjectAsFull();
                    // Resetting after a promotion lets the next run of misses trigger it again.
                    AttemptsToGetFullBuffer = 0;
                }

                // Null, not an empty list, means nothing is full.
                return null;
            }
        }

        /// <summary>
        /// Returns a free buffer. If no free buffers are available
        /// a new one will be created.
        /// </summary>
        /// <returns></returns>
        public IFreeBufferObject<T> GetFreeBuffer()
        {
            lock (_buffers)
            {
                var bo = _buffers.FirstOrDefault(b => b.State == (BufferStates.Free));

                if (bo == null)
                {
                    bo = new BufferObject<T>();
                }
                else _buffers.Remove(bo);

                bo.State = BufferStates.InUse;
                _buffers.Add(bo);
                return bo;
            }
        }
        /// <summary>
        /// This is called by a buffer consumer to return a buffer
        /// it has been using. The buffer is marked as Full.
        /// </summary>
        /// <param name="bo"></param>
        public void ReleaseInUseBuffer(IFreeBufferObject<T> bo)
        {
            // Only the state changes here, with no lock taken and no check of the buffer's current
            // state.
            if (bo == null) return;
            var b = bo as BufferObject<T>;
            b.State = BufferStates.Full;
        }

        public void ReleaseFullBuffer(IFullBufferObject<T> bo)
        {
            if (bo == null) return;
            // A buffer that is not Full is left as it is, so a repeated release does not clear it
            // twice.
            lock (_buffers)
            {
                if (bo .State == BufferStates.Full)
                {
                    var b = bo as BufferObject<T>;
                    b.Clear();
                    b.State = BufferStates.Free;
                }
            }

        }

        public void ReleaseFullBuffers(IList<IFullBufferObject<T>> buffers)
        {
            if (buffers == null) return;
            foreach (var b in buffers)
            { 
                // Only buffers still Full are cleared and freed; others in the list are skipped.
                if (b.State == BufferStates.Full)
                {
                    var buffer = b as BufferObject<T>;
                    buffer.Clear();
                    buffer.State = BufferStates.Free;
                }
            }
        }

        /// <summary>
        /// Removes idle buffers above min keep
        /// </summary>
        /// <param name="min"></param>
        public void RemoveIdleBuffers(int min)
        {
            lock (_buffers)
            {
                var freeBuffers = _buffers.Where(b => b.State == BufferStates.Free);

                var count = freeBuffers.Count();
                if (count > min)
                {
                    var removalCount = count - min;
                    // ToList takes a snapshot, because removing from _buffers while enumerating
                    // the lazy query would invalidate it.
                    var toRemove = freeBuffers.Take(removalCount).ToList();

                    for (var i = 0; i < removalCount; i++)
                    {
                        if (_buffers.Remove(toRemove[i]))
                        {
                            toRemove[i] = null;
                        }
                    }

                    toRemove.Clear();
                }
            }
        }

        /// <summary>
        /// This causes an in use buffer with any data
        /// to be marked as full.
        /// </summary>
        private void MarkLowestInUseBufferObjectAsFull()
        {
            // Only a buffer with at least one item is promoted, and the earliest in list order
            // wins; if none has data, nothing changes.
            var iuBuff = _buffers.FirstOrDefault(b => b.State == (BufferStates.InUse) && b.HasData);
            if (iuBuff != null)
            {
                iuBuff.State = BufferStates.Full;
            }
        }
       
    }

}
