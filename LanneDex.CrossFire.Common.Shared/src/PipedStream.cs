namespace LanneDex.CrossFire.Common.Shared
{
    using System;
    using System.IO;
    using System.Threading;

    /// <summary>
    /// Represents thread-safe stream used for passing raw or serialized data between threads.
    /// </summary>
    [Serializable]
    public class PipedStream : Stream
    {
        /// <summary>
        /// Minimal buffer length
        /// </summary>
        private const int MinBufferLength = 2048;

        /// <summary>
        /// Default buffer length
        /// </summary>
        private const int DefBufferLength = 10240;

        /// <summary>
        /// Default timeout interval
        /// </summary>
        private const int DefTimeout = 100000;

        /// <summary>
        /// True if stream is closed
        /// </summary>
        private bool _isClosed;

        /// <summary>
        /// Curren position in the stream
        /// </summary>
        private long _position;

        /// <summary>
        /// Current head position
        /// </summary>
        private int _headPosition;

        /// <summary>
        /// Current tail position
        /// </summary>
        private int _tailPosition;

        /// <summary>
        /// Current number of bytes
        /// </summary>
        private int _currentCount;

        /// <summary>
        /// Buffer which is used for passing data
        /// </summary>
        private byte[] _buffer;

        /// <summary>
        /// Reading thread ID
        /// </summary>
        private int _readingThreadID;

        /// <summary>
        /// Writing thread ID
        /// </summary>
        private int _writingThreadID;

        /// <summary>
        /// Exception thrown by reading thread
        /// </summary>
        private Exception _readingThreadError;

        /// <summary>
        /// Exceptin thrown by writing threads
        /// </summary>
        private Exception _writingThreadError;

        /// <summary>
        /// Event indicating that stream contains some data
        /// </summary>
        private EventWaitHandle _hasData = new EventWaitHandle(false, EventResetMode.ManualReset);

        /// <summary>
        /// Event indicating that stream is empty, and can accept more data
        /// </summary>
        private EventWaitHandle _hasSpace = new EventWaitHandle(true, EventResetMode.ManualReset);

        /// <summary>
        /// Event indicating that stream was closed and all data was read.
        /// </summary>
        private EventWaitHandle _completed = new EventWaitHandle(false, EventResetMode.ManualReset);

        /// <summary>
        /// Initializes a new instance of the <see cref="PipedStream"/> class.
        /// </summary>
        /// <param name="bufferLength">Length of the buffer.</param>
        public PipedStream(int bufferLength)
        {
            // Requests below MinBufferLength are raised to it, so the ring always holds at least
            // 2048 bytes; a zero or negative length gives a 2048-byte buffer rather than an
            // exception.
            this._buffer = new byte[Math.Max(bufferLength, MinBufferLength)];
            // Close on the writing thread turns this value into whole seconds of waiting, so the
            // default of 100000 ms allows about 101 one-second polls for the reader to finish.
            this.WriteTimeout = DefTimeout;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PipedStream"/> class.
        /// </summary>
        public PipedStream() : this(DefBufferLength)
        {
        }

        #region Stream inherited members

        /// <summary>
        /// Gets or sets a value, in miliseconds, that determines how long the stream will attempt 
        /// to complete a write operation before it times out.
        /// </summary>
        /// <value>A value, in miliseconds, that determines how long the stream will attempt to 
        /// complete a write operation before it times out.</value>
        /// <exception cref="T:System.InvalidOperationException">Cannot get or set the write timeout.</exception>
        public override int WriteTimeout { get; set; }

        /// <summary>
        /// Gets a value indicating whether the current stream supports reading.
        /// </summary>
        /// <value></value>
        /// <returns>true if the stream supports reading; otherwise, false.</returns>
        public override bool CanRead
        {
            get
            {
                // A closed stream stays readable until the ring is drained, and once a reader has
                // claimed the stream only that same thread sees true.
                return (!this.IsEmpty() || !this.IsClosed())
                    && (this._readingThreadID == 0 || this._readingThreadID == Thread.CurrentThread.ManagedThreadId);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the current stream supports seeking.
        /// </summary>
        /// <value></value>
        /// <returns>true if the stream supports seeking; otherwise, false.</returns>
        public override bool CanSeek
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether the current stream supports writing.
        /// </summary>
        /// <value></value>
        /// <returns>true if the stream supports writing; otherwise, false.</returns>
        public override bool CanWrite
        {
            get
            {
                // Writing is refused after Close, and once a writer has claimed the stream every
                // other thread sees false.
                return !this.IsClosed() && (this._writingThreadID == 0 || this._writingThreadID == Thread.CurrentThread.ManagedThreadId);
            }
        }

        /// <summary>
        /// Clears all buffers for this stream and causes any buffered data to be written to the underlying device.
        /// </summary>
        public override void Flush()
        {
            // there is no need to flush a PipedStream
        }

        /// <summary>
        /// Gets the length in bytes of the stream.
        /// </summary>
        /// <value></value>
        /// <returns>A long value representing the length of the stream in bytes.</returns>
        /// <exception cref="T:System.NotSupportedException">A class derived from Stream does not support seeking. </exception>
        /// <exception cref="T:System.ObjectDisposedException">Methods were called after the stream was closed. </exception>
        public override long Length
        {
            get { throw new NotSupportedException("Length is not defined for the PipedStream"); }
        }

        /// <summary>
        /// Gets or sets the current position within the stream.
        /// </summary>
        /// <value></value>
        /// <returns>The current position within the stream.</returns>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs. </exception>
        /// <exception cref="T:System.NotSupportedException">The stream does not support seeking. </exception>
        /// <exception cref="T:System.ObjectDisposedException">Methods were called after the stream was closed. </exception>
        public override long Position
        {
            get
            {
                return this._position;
            }

            set
            {
                throw new NotSupportedException("Position cannot be changed for the PipedStream");
            }
        }

        /// <summary>
        /// Reads a sequence of bytes from the current stream and advances the position 
        /// within the stream by the number of bytes read.
        /// </summary>
        /// <param name="buffer">An array of bytes. 
        /// When this method returns, the buffer contains the specified byte array 
        /// with the values between offset and (offset + count - 1) replaced by 
        /// the bytes read from the current source.</param>
        /// <param name="offset">The zero-based byte offset in buffer at which to begin storing the data read from the current stream.</param>
        /// <param name="count">The maximum number of bytes to be read from the current stream.</param>
        /// <returns>The total number of bytes read into the buffer. This can be less than the number of bytes requested 
        /// if that many bytes are not currently available, or zero (0) if the end of the stream has been reached.</returns>
        /// <exception cref="T:System.ArgumentException">The sum of offset and count is larger than the buffer length. </exception>
        /// <exception cref="T:System.ArgumentNullException">Buffer is null. </exception>
        /// <exception cref="T:System.ArgumentOutOfRangeException">Offset or count is negative. </exception>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs. </exception>
        /// <exception cref="T:System.NotSupportedException">The stream does not support reading. </exception>
        /// <exception cref="T:System.ObjectDisposedException">Methods were called after the stream was closed. </exception>
        /// <exception cref="T:System.InvalidOperationException">Method was called from different thread, than it was invoked before.</exception>
        public override int Read(byte[] buffer, int offset, int count)
        {
            int read = 0;

            this.CheckReadThread();
            // The loop blocks until count bytes arrive or the stream is closed and drained, so a
            // short or zero result happens only at end of data, never because data is merely late.
            while (count > 0 && (!this.IsEmpty() || !this.IsClosed()))
            {
                if (!this.IsEmpty())
                {
                    int readChunk = this.ReadChunk(buffer, offset, count);
                    count -= readChunk;
                    offset += readChunk;
                    read += readChunk;
                }
                else
                {
                    // WaitForData checks the state again before blocking, so a Close or Write that
                    // lands between the checks above does not leave the reader stuck.
                    this.WaitForData();
                }
            }

            return read;
        }

        /// <summary>
        /// Sets the position within the current stream.
        /// </summary>
        /// <param name="offset">A byte offset relative to the origin parameter.</param>
        /// <param name="origin">A value of type SeekOrigin indicating the reference point used to obtain the new position.</param>
        /// <returns>The new position within the current stream.</returns>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs.</exception>
        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException("Seek method is not supported for the PipedStream");
        }

        /// <summary>
        /// Sets the length of the current stream.
        /// </summary>
        /// <param name="value">The desired length of the current stream in bytes.</param>
        public override void SetLength(long value)
        {
            throw new NotSupportedException("SetLength method is not supported for the PipedStream");
        }

        /// <summary>
        /// Writes a sequence of bytes to the current stream and advances the current position within this stream by the number of bytes written.
        /// </summary>
        /// <param name="buffer">An array of bytes.</param>
        /// <param name="offset">The zero-based byte offset in buffer at which to begin copying bytes to the current stream.</param>
        /// <param name="count">The number of bytes to be written to the current stream.</param>
        /// <exception cref="T:System.ArgumentException">The sum of offset and count is greater than the buffer length. </exception>
        /// <exception cref="T:System.ArgumentNullException">Buffer is null. </exception>
        /// <exception cref="T:System.ArgumentOutOfRangeException">Offset or count is negative. </exception>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs. </exception>
        /// <exception cref="T:System.NotSupportedException">The stream does not support writing. </exception>
        /// <exception cref="T:System.ObjectDisposedException">Method was called after the stream was closed. </exception>
        public override void Write(byte[] buffer, int offset, int count)
        {
            this.CheckWriteThread();

            // Once the stream is closed the remaining bytes are silently dropped rather than
            // reported, which is how a writer stops after its reader gives up.
            while (count > 0 && !this.IsClosed())
            {
                if (!this.IsFull())
                {
                    int written = this.WriteChunk(buffer, offset, count);
                    count -= written;
                    offset += written;
                }
                else
                {
                    // This blocks with no timeout; only a Read that frees space or a Close from
                    // another thread releases it.
                    this.WaitForSpace();
                }
            }
        }

        /// <summary>
        /// Closes the current stream and releases any resources (such as sockets and file handles) associated with the current stream. 
        /// </summary>
        /// <exception cref="TimeoutException">
        /// Thrown if the follwing errors occur:
        /// 1. The writing thread writes more data into the stream than has been read by a reading thread.
        /// 2. Reading thread does not read all data specified by an offset and count arguments.
        /// 3. Reading and writing threads specify an inconsistent offset and count arguments to read or write.
        /// </exception>
        public override void Close()
        {
            // Flag and signal changes are made under the buffer lock, so a reader or writer that
            // has just tested IsClosed sees either the whole change or none of it.
            lock (this._buffer)
            {
                this._isClosed = true;
                base.Close();

                // signal to writing thread that reading thread is done
                if (!this.IsWritingThread())
                {
                    // Setting _hasSpace wakes a writer blocked in WaitForSpace so it can see the
                    // closed flag and leave its loop.
                    this._hasSpace.Set();

                    // signal that reading thread compelted reading
                    this._completed.Set();
                }

                // signal to reading thread that writing thread is done
                if (!this.IsReadingThread())
                {
                    // Setting _hasData wakes a reader blocked in WaitForData so it can drain what
                    // is left and then return 0.
                    this._hasData.Set();
                }

                // On the reading thread, Close still rethrows any error the writer reported,
                // wrapped as IOException, so a reader that stops early does not miss a writer
                // failure.
                if (this.IsReadingThread())
                {
                    // since reading thread closed or finished, we are not interested in 
                    // reading thread error anymore, but writing thread still may produce it's error
                    this.CheckWritingThreadError();
                }
            }

            // IsWritingThread also counts as true when only a reader is attached, so a third
            // thread that closes in that state takes this waiting path too.
            if (this.IsWritingThread())
            {
                // wait for completion of reading, since after we close the stream, no other Read may be performed
                // the only case when writting could not complete is if it has sent more data than has been read from the 
                // thread

                int timeoutCounter = (this.WriteTimeout + 1000) / 1000;
                // It polls once per second so that a reader error reported meanwhile is rethrown
                // here instead of the writer waiting out the whole timeout.
                do
                {
                    this.CheckReadingThreadError();

                    // With WriteTimeout 100000 the counter starts at 101, so the throw comes after
                    // about 101 seconds without the reader closing.
                    if (--timeoutCounter < 0)
                    {
                        throw new TimeoutException("Timeout in PipedStream.Close(). Reader has not closed the stream or keeps processing.");
                    }
                }
                while (!this._completed.WaitOne(1000, true));
            }
        }
        #endregion

        /// <summary>
        /// Handler for errors in reading thread.
        /// Sets flag, which causes exception to be thrown in writing thread.
        /// </summary>
        /// <param name="except">Exception thrown in reading thread</param>
        public void OnReadingThreadError(Exception except)
        {
            this.CheckReadThread();
            // Only the latest error is kept; an earlier one is replaced, and the writer learns of
            // it on its next chunk or Close poll.
            Exception original = Interlocked.Exchange(ref this._readingThreadError, except);
        }

        /// <summary>
        /// Handler for errors in writing thread.
        /// Sets flag, which causes exception to be thrown in reading thread.
        /// </summary>
        /// <param name="except">Exception thrown in writing thread</param>
        public void OnWritingThreadError(Exception except)
        {
            this.CheckWriteThread();
            // The reader rethrows this as IOException on its next ReadChunk, so data already
            // buffered after the error is not handed out.
            Exception original = Interlocked.Exchange(ref this._writingThreadError, except);
        }

        /// <summary>
        /// Waits for the next data to be available in the stream.
        /// </summary>
        private void WaitForData()
        {
            if (this.IsEmpty() && !this.IsClosed())
            {
                // There is no timeout here; a writer that neither writes nor closes keeps the
                // reader blocked.
                this._hasData.WaitOne();
            }
        }

        /// <summary>
        /// Waits for the empty space to be available in the buffer.
        /// </summary>
        private void WaitForSpace()
        {
            if (this.IsFull())
            {
                this._hasSpace.WaitOne();
            }
        }

        /// <summary>
        /// Determines whether this instance is empty.
        /// </summary>
        /// <returns>If true - stream is empty.</returns>
        private bool IsEmpty()
        {
            return this._currentCount <= 0;
        }

        /// <summary>
        /// Determines whether this instance is full.
        /// </summary>
        /// <returns>If true - stream is full.</returns>
        private bool IsFull()
        {
            return this._currentCount >= this._buffer.Length;
        }

        /// <summary>
        /// Determines whether this instance is closed.
        /// </summary>
        /// <returns>If true - stream is closed.</returns>
        private bool IsClosed()
        {
            return this._isClosed;
        }

        /// <summary>
        /// Determines whether this instance is attached.
        /// </summary>
        /// <returns>If true - stream is attached.</returns>
        private bool IsAttached()
        {
            return this._readingThreadID != 0 || this._writingThreadID != 0;
        }

        /// <summary>
        /// Determines whether is reading thread.
        /// </summary>
        /// <returns>If true - this is reading thread.</returns>
        private bool IsReadingThread()
        {
            return Thread.CurrentThread.ManagedThreadId == this._readingThreadID;
        }

        /// <summary>
        /// Determines whether is writing thread.
        /// </summary>
        /// <returns>If true - this is writing thread.</returns>
        private bool IsWritingThread()
        {
            // When only a reader has attached, any other thread counts as the writer; this is what
            // lets a thread that never wrote close the stream as the writer.
            return (this.IsAttached() && this._writingThreadID == 0 && !this.IsReadingThread()) || Thread.CurrentThread.ManagedThreadId == this._writingThreadID;
        }

        /// <summary>
        /// Writes memory chunk to the stream.
        /// </summary>
        /// <param name="buffer">Buffer containing data to write</param>
        /// <param name="offset">Offset in buffer</param>
        /// <param name="count">Number of bytes to write</param>
        /// <returns>Number of bytes actually written</returns>
        private int WriteChunk(byte[] buffer, int offset, int count)
        {
            int written = 0;

            // check if an exception was thrown in the reading thread
            this.CheckReadingThreadError();
            // Count is trimmed to what the source array holds from offset, so an oversized count
            // writes fewer bytes instead of throwing.
            count = Math.Min(count, buffer.Length - offset);

            lock (this._buffer)
            {
                // The first copy runs from tail to the physical end of the array; the second
                // handles the part that wraps to the start. For example, with length 2048, head
                // 100 and tail 2000, writing 200 bytes copies 48 bytes to the end, moves tail to
                // 0, then copies 100 bytes up to head.
                if (!this.IsFull() && this._headPosition <= this._tailPosition && count > 0)
                {
                    var lengthToEnd = Math.Min(count, this._buffer.Length - this._tailPosition);
                    Array.Copy(buffer, offset, this._buffer, this._tailPosition, lengthToEnd);
                    written += lengthToEnd;
                    this._currentCount += lengthToEnd;
                    count -= lengthToEnd;
                    offset += lengthToEnd;
                    this._tailPosition += lengthToEnd;
                    if (this._tailPosition >= this._buffer.Length)
                    {
                        this._tailPosition = 0;
                    }
                }

                // The copy stops at head so that unread data is never overwritten; any bytes left
                // over are written on a later pass through the Write loop.
                if (!this.IsFull() && this._tailPosition < this._headPosition && count > 0)
                {
                    var lengthToHead = Math.Min(count, this._headPosition - this._tailPosition);
                    Array.Copy(buffer, offset, this._buffer, this._tailPosition, lengthToHead);
                    written += lengthToHead;
                    this._currentCount += lengthToHead;
                    count -= lengthToHead;
                    offset += lengthToHead;
                    this._tailPosition += lengthToHead;
                }

                if (this.IsFull())
                {
                    // The reset comes before the write event is set, so a writer that loops back
                    // waits properly instead of spinning.
                    this._hasSpace.Reset();
                }

                if (!this.IsEmpty())
                {
                    this._hasData.Set();
                }
            }

            return written;
        }

        /// <summary>
        /// Reads memory chunk from the stream.
        /// </summary>
        /// <param name="buffer">Buffer to read data into</param>
        /// <param name="offset">Offset in buffer</param>
        /// <param name="count">Number of bytes to read</param>
        /// <returns>Number of bytes read</returns>
        private int ReadChunk(byte[] buffer, int offset, int count)
        {
            int read = 0;

            // check if an exception was thrown in the writing thread
            this.CheckWritingThreadError();
            // Count is limited to the room left in the destination array from offset.
            count = Math.Min(count, buffer.Length - offset);

            lock (this._buffer)
            {
                // This mirrors WriteChunk: read from head to the physical end first, then the
                // wrapped part from 0 to tail. Head equal to tail means full here, since the empty
                // case is ruled out by the count check.
                if (!this.IsEmpty() && this._tailPosition <= this._headPosition && count > 0)
                {
                    var lengthToEnd = Math.Min(count, this._buffer.Length - this._headPosition);
                    Array.Copy(this._buffer, this._headPosition, buffer, offset, lengthToEnd);
                    read += lengthToEnd;
                    this._currentCount -= lengthToEnd;
                    count -= lengthToEnd;
                    offset += lengthToEnd;
                    this._headPosition += lengthToEnd;
                    if (this._headPosition >= this._buffer.Length)
                    {
                        this._headPosition = 0;
                    }
                }

                if (!this.IsEmpty() && this._headPosition < this._tailPosition && count > 0)
                {
                    var lengthToTail = Math.Min(count, this._tailPosition - this._headPosition);
                    Array.Copy(this._buffer, this._headPosition, buffer, offset, lengthToTail);
                    read += lengthToTail;
                    this._currentCount -= lengthToTail;
                    count -= lengthToTail;
                    offset += lengthToTail;
                    this._headPosition += lengthToTail;
                }

                // Position counts every byte ever read and is the only state Position reports; it
                // cannot be set.
                this._position += read;

                if (this.IsEmpty())
                {
                    this._hasData.Reset();
                }

                if (read > 0)
                {
                    // Space is signalled only when bytes were actually taken, so a writer blocked
                    // on a full buffer wakes only when it can make progress.
                    this._hasSpace.Set();
                }
            }

            return read;
        }

        /// <summary>
        /// Checks whether an exception was thrown in the reading thread.
        /// Throws IO exception in the writing thread.
        /// </summary>
        private void CheckReadingThreadError()
        {
            if (this._readingThreadError != null)
            {
                throw new IOException(this._readingThreadError.Message, this._readingThreadError);
            }
        }

        /// <summary>
        /// Checks whether an exception was thrown in the writing thread.
        /// Throws IO exception in the reading thread.
        /// </summary>
        private void CheckWritingThreadError()
        {
            if (this._writingThreadError != null)
            {
                throw new IOException(this._writingThreadError.Message, this._writingThreadError);
            }
        }

        /// <summary>
        /// Checks that reading method was called from correct thread.
        /// </summary>
        /// <exception cref="InvalidOperationException">Is thrown if operation is performed from undeclared thread.</exception>
        private void CheckReadThread()
        {
            if (this._readingThreadID == 0)
            {
                // The first thread to read claims the stream for reading for its whole lifetime,
                // and no call releases that claim.
                this._readingThreadID = Thread.CurrentThread.ManagedThreadId;
            }
            else if (!this.IsReadingThread())
            {
                throw new InvalidOperationException("Read must be called from the same thread it was called for the first time.");
            }

            // One thread doing both jobs would deadlock on a full or empty buffer, so that case is
            // refused at once.
            if (this._readingThreadID == this._writingThreadID)
            {
                throw new InvalidOperationException("Read must be called from a different thread than Write.");
            }
        }

        /// <summary>
        /// Checks that writing method was called from correct thread.
        /// </summary>
        /// <exception cref="InvalidOperationException">Is thrown if operation is performed from undeclared thread.</exception>
        private void CheckWriteThread()
        {
            // The first thread to write claims the stream for writing, in the same way as the
            // reading claim.
            if (this._writingThreadID == 0)
            {
                this._writingThreadID = Thread.CurrentThread.ManagedThreadId;
            }
            else if (!this.IsWritingThread())
            {
                throw new InvalidOperationException("Write must be called from the same thread it was called for the first time.");
            }

            if (this._readingThreadID == this._writingThreadID)
            {
                throw new InvalidOperationException("Write must be called from a different thread than Read.");
            }
        }
    }
}
