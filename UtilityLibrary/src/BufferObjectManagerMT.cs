using System;
using System.Collections.Generic;
using System.Linq;

namespace UtilityLibrary
{
    /// <summary>
    /// Keeps free, in-use and full buffers in separate lists, each with its own lock, so callers
    /// working on different lists do not block one another.
    /// </summary>
    public class BufferObjectManagerMT<T> 
    {
        public const int MaximumAttemptsToGetFullBuffer = 1;
       
        private IList<BufferObject<T>> _inUseBuffers = new List<BufferObject<T>>();
        private IList<BufferObject<T>> _fullBuffers = new List<BufferObject<T>>();
        private IList<BufferObject<T>> _freeBuffers = new List<BufferObject<T>>();
        
        //*******************************************************************
        //_workingBufferCount holds the number of full buffers handed out
        //by GetFullBuffers that have not been released yet.
        //It is synchronized with WorkingBufferSynchronizer.
        //*******************************************************************
        private int _workingBufferCount;
        private  object WorkingBufferSynchronizer = new object();
        private Object MetricsSynchronizer = new object();

        #region Properties
        public int MaxAttemptsToGetFullBuffer { get; set; }
        public int AttemptsToGetFullBuffer { get; set; }

        #endregion

        public BufferObjectManagerMT()
            : base()
        {
            // With the default of 1, the first GetFullBuffers call that finds nothing full
            // promotes an in-use buffer that has data.
            MaxAttemptsToGetFullBuffer = MaximumAttemptsToGetFullBuffer;

        }

        public BufferMetrics GetBufferMetrics()
        {
            // Each count takes its own list lock, so the four numbers can come from different
            // moments and need not add up consistently.
            lock (MetricsSynchronizer)
            {
                return new BufferMetrics
                {
                    NumberOfBuffers = GetNumberOfBuffers(),
                    NumberOfFreeBuffers = GetNumberOfFreeBuffers(),
                    NumberOfFullBuffers = GetNumberOfFullBuffers(),
                    NumberOfInUseBuffers = GetNumberOfInUseBuffers()
                };
            }
        }

        //number of buffers that are currently being used
        public int GetNumberOfInUseBuffers()
        {
            lock (_inUseBuffers)
            {
                return _inUseBuffers.Count;
            }
        }

        //number of buffers that are unused
        public int GetNumberOfFreeBuffers()
        {
            lock (_freeBuffers)
            {
                return _freeBuffers.Count;

            }
        }

        //number of buffers that are full, including those
        //handed out and not yet released
        public int GetNumberOfFullBuffers()
        {
            lock (_fullBuffers)
            {
                // Lock order here is _fullBuffers, then WorkingBufferSynchronizer, the same order
                // used in GetFullBuffers.
                return _fullBuffers.Count + GetWorkingFullBufferCount();
            }
        }

        public int GetWorkingFullBufferCount()
        {
            lock(WorkingBufferSynchronizer)
            {
                return _workingBufferCount;
            }
        }

        //total number of BufferObjects created
        public int GetNumberOfBuffers()
        {
           // Buffers removed by RemoveIdleBuffers are no longer counted.
           return   GetNumberOfFreeBuffers() + GetNumberOfFullBuffers() + GetNumberOfInUseBuffers();

        }

        /// <summary>
        /// Gets a buffer that can be used
        /// </summary>
        /// <returns></returns>
        public IFreeBufferObject<T> GetFreeBuffer()
        {
            BufferObject<T> bo = null;
            lock (_freeBuffers)
            {
                bo = _freeBuffers.FirstOrDefault();
                if (bo == null)
                {
                    // When the pool has no free buffer, it grows by one.
                    bo = new BufferObject<T>();
                }
                else _freeBuffers.Remove(bo);
            }
            lock (_inUseBuffers)
            {
                _inUseBuffers.Add(bo);
                // The buffer leaves the free list before it joins the in-use list, so for a moment
                // neither list counts it.
                bo.State = BufferStates.InUse;
            }
            return bo;
        }

        /// <summary>
        /// This is called by a buffer consumer to return a buffer
        /// it has been using. The buffer is moved to the full set
        /// and marked as Full.
        /// </summary>
        /// <param name="fbo"></param>
        public void ReleaseInUseBuffer(IFreeBufferObject<T> fbo)
        {
            if (fbo == null) return;
            var bo = fbo as BufferObject<T>;

            lock (_inUseBuffers)
            {
                // Only the buffer is moved and its state changed; the code does not check that it
                // was in use.
                _inUseBuffers.Remove(bo);
            }
            lock (_fullBuffers)
            {
                _fullBuffers.Add(bo);
                bo.State = BufferStates.Full;

            }
        }

        /// <summary>
        /// Retrieves all buffers marked full and moves
        /// them the the working set. 
        /// If no buffers are full it may mark an in use buffer
        /// with data as full
        /// </summary>
        /// <returns>A list of full buffers; NULL if no bufferrs are full</returns>
        public IList<IFullBufferObject<T>> GetFullBuffers()
        {
            lock (_fullBuffers)
            {
                IList<IFullBufferObject<T>> buffersToProcess = null;
                if (_fullBuffers.Count() > 0)
                {
                    // The whole full set is handed over at once, and counting it as working keeps
                    // GetNumberOfFullBuffers steady until release.
                    buffersToProcess = _fullBuffers.Cast<IFullBufferObject<T>>().ToList();
                    lock (WorkingBufferSynchronizer)
                    {
                        _workingBufferCount += buffersToProcess.Count();
                    }
                    _fullBuffers.Clear();
                }
                else
                {
                    // The counter is not reset when full buffers are found, so misses add up
                    // across calls that are not consecutive.
                    AttemptsToGetFullBuffer++;
                    if (AttemptsToGetFullBuffer == MaxAttemptsToGetFullBuffer)
                    {
                        //this is a hack to make sure any buffers that
                        //are not full enough, are returned in the full buffer set
                        MarkLowestInUseBufferObjectAsFull();
                        AttemptsToGetFullBuffer = 0;
                    }
                }
                // Null means nothing was full, including the call that just promoted a buffer;
                // that buffer is returned by the next call.
                return buffersToProcess;
            }
        }


        public void ReleaseFullBuffer(IFullBufferObject<T> buffer)
        {
            if (buffer == null) return;
            var bo = buffer as BufferObject<T>;

            // Each release lowers the working count by one whatever the buffer's state, so it must
            // match exactly one buffer from GetFullBuffers.
            bo.Clear();
            lock (_freeBuffers)
            {
                _freeBuffers.Add(bo);
                bo.State = BufferStates.Free;

                //see the comments at the top of the class
                lock (WorkingBufferSynchronizer)
                {
                    _workingBufferCount--;
                }
            }
        }

        public void ReleaseFullBuffers(IList<IFullBufferObject<T>> buffers)
        {
            if (buffers == null) return;
            foreach (var b in buffers)
            {
                var bo = b as BufferObject<T>;

                bo.Clear();
                lock (_freeBuffers)
                {
                    _freeBuffers.Add(bo);
                    bo.State = BufferStates.Free;

                    //see the comments at the top of the class
                    lock (WorkingBufferSynchronizer)
                    {
                        _workingBufferCount--;
                    }
                }
            }
        }

        /// <summary>
        /// Removes idle buffers above min keep
        /// </summary>
        /// <param name="min"></param>
        public void RemoveIdleBuffers(int min)
        {
            lock (_freeBuffers)
            {
                int count = _freeBuffers.Count();
                if (count > min)
                {
                    int removalCount = count - min;
                    // The snapshot holds the oldest entries, the first removalCount in the list,
                    // because new free buffers are appended.
                    List<BufferObject<T>> toRemove = _freeBuffers.Take(removalCount).ToList();

                    for (var i = 0; i < removalCount; i++)
                    {
                        if (_freeBuffers.Remove(toRemove[i]))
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
        /// to be marked as full and moved to the full set.
        /// </summary>
        private void MarkLowestInUseBufferObjectAsFull()
        {
            // The in-use list is read here without its own lock, while its removal below takes
            // one.
            var iuBuff = _inUseBuffers.Where(b => b.HasData).FirstOrDefault();
            if (iuBuff != null)
            {
                // This relies on the caller holding the _fullBuffers lock.
                _fullBuffers.Add(iuBuff);
                iuBuff.State = BufferStates.Full;
                lock (_inUseBuffers)
                {
                    _inUseBuffers.Remove(iuBuff);
                }
            }
        }

    }
}
