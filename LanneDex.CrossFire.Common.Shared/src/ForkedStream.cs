/*
 * Repeats every write, single-byte write, flush, close and dispose on each stream in an array,
 * visiting them in array order.
 */
using System;
using System.IO;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// A write-only stream that copies each write operation to all the underlying streams
    /// </summary>
    [Serializable]
    public class ForkedStream : FilteredOutputStream
    {
        private Stream[] _streams;
        
        public ForkedStream(Stream stream1, Stream stream2)
            : this(new Stream[] { stream1, stream2 })
        {
        }

        /// <summary>
        /// The first stream becomes OriginalStream, so only it is checked for CanWrite and only its
        /// Position is reported. An empty array throws IndexOutOfRangeException here.
        /// </summary>
        public ForkedStream(Stream[] streams)
            : base(streams[0])
        {
            _streams = streams;
        }

        #region Stream Members

        public override void Write(byte[] buffer, int offset, int count)
        {
            // If one stream throws, the streams after it in the array do not receive the data.
            foreach(Stream s in _streams)
            {
                s.Write(buffer, offset, count);
            }
        }

        public override void WriteByte(byte value)
        {
            foreach(Stream s in _streams)
            {
                s.WriteByte(value);
            }
        }

        public override void Flush()
        {
            foreach(Stream s in _streams)
            {
                s.Flush();
            }
        }

        public override void Close()
        {
            foreach (Stream s in _streams)
            {
                s.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Stream s in _streams)
                {
                    s.Dispose();
                }
                // Clearing the array drops the references once each stream has been disposed.
                _streams = null;
            }
        }

        #endregion
    }
}
