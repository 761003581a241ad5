using System;
using System.IO;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Used to combine together given number of streams.
    /// This stream is filtering stream.
    /// </summary>
    [Serializable]
    public class MergedStream : FilteredInputStream
    {
        /// <summary>
        /// Streams are read in array order. _currentStream only moves forward, so an earlier stream
        /// is never read again.
        /// </summary>
        private Stream[] _streams;
        private int _currentStream;
        /// <summary>
        /// Counts bytes returned so far across all streams; it cannot be set.
        /// </summary>
        private long _position;

        /// <summary>
        /// Initializes an instance of the MegedStream object.
        /// </summary>
        /// <param name="streams">Array of <see cref="Stream"/> objects to merge.</param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Thrown when 0 number of streams was passed.
        /// </exception>
        public MergedStream(Stream[] streams)
        {
            // A null array throws NullReferenceException at the Length check, and a null element
            // throws at CanRead.
            _streams = streams;

            if (streams.Length == 0)
            {
                throw new ArgumentOutOfRangeException("streams", "MergedStream should be initialized with at last one stream.");
            }

            foreach (Stream stream in _streams)
            {
                if (!stream.CanRead)
                {
                    throw new ArgumentException("MergedStream cannot be used for a stream which does not support read operation: " + stream.ToString());
                }
            }
        }

        /// <summary>
        /// Initializes an instance of the MergedStream object.
        /// </summary>
        /// <param name="firstStream">First <see cref="Stream"/> to merge.</param>
        /// <param name="secondStream">Second <see cref="Stream"/> to merge.</param>
        public MergedStream(Stream firstStream, Stream secondStream)
            : this(new Stream[] { firstStream, secondStream })
        {
        }

        /// <summary>
        /// Closes current stream and underlaying streams.
        /// </summary>
        public override void Close()
        {
            // Closing this stream also closes every underlying stream, so callers must not keep
            // using them.
            base.Close();
            if (_streams != null)
            {
                foreach (Stream underlyingStream in _streams)
                {
                    underlyingStream.Close();
                }
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the MergedStream and optionally releases the managed resources.
        /// Releases current stream and underlaying streams.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; false to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if ((_streams != null) && (disposing))
            {
                foreach (Stream underlyingStream in _streams)
                {
                    underlyingStream.Dispose();
                }

                // After this, later Close or Dispose calls skip the inner streams, and Read or
                // ReadByte throw NullReferenceException.
                _streams = null;
            }
        }

        /// <summary>
        /// Gets or sets the position in the stream (not available for this type of stream).
        /// </summary>
        /// <exception cref="NotSupportedException">
        /// Thrown when trying to set position in the stream.
        /// </exception>
        public override long Position
        {
            get
            {
                return _position;
            }
            set
            {
                throw new NotSupportedException("MergedStream.Position cannot be set.");
            }
        }

        /// <summary>
        /// Reads given number of bytes.
        /// </summary>
        /// <param name="buffer">Buffer to read data to.</param>
        /// <param name="offset">Offset of the buffer.</param>
        /// <param name="count">Number of requested bytes.</param>
        /// <returns>Number of read bytes.</returns>
        public override int Read(byte[] buffer, int offset, int count)
        {
            int allBytesRead = 0;
            int bytesRead;

            // Reads until count bytes are gathered or all streams are exhausted, topping up short
            // reads from the next stream. Example: count 6 over streams of 3 and 5 bytes gives 3,
            // then 0 and a move on, then 3 from the second.
            while (allBytesRead < count && _currentStream < _streams.Length)
            {
                // Only a result of 0 or less moves on to the next stream. A positive short read
                // asks the same stream again.
                bytesRead = CheckResult(_streams[_currentStream].Read(buffer, offset + allBytesRead, count - allBytesRead));

                if (bytesRead > 0)
                {
                    allBytesRead += bytesRead;
                    _position += bytesRead;
                }
            }
            // Less than count comes back only when every stream is exhausted or count is 0.
            return allBytesRead;
        }

        /// <summary>
        /// Reads single byte.
        /// </summary>
        /// <returns>Read byte.</returns>
        public override int ReadByte()
        {
            int result = -1;

            // -1 from one stream moves on to the next. -1 is returned only after the last stream
            // is exhausted.
            while (result < 0 && _currentStream < _streams.Length)
            {
                result = _streams[_currentStream].ReadByte();
                if (result < 0)
                {
                    _currentStream++;
                }
            }

            if (result >= 0)
            {
                _position++;
            }
            return result;
        }

        private int CheckResult(int lastResult)
        {
            if (lastResult <= 0)
            {
                _currentStream++;
            }
            return lastResult;
        }
    }
}
