/*
 * Base for read-only wrapping streams: reads pass straight through to the wrapped stream and
 * writes are refused. Because CanRead is true, the FilteredStream OriginalStream setter rejects a
 * wrapped stream that cannot read.
 */
using System;
using System.IO;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Base class for all filtered input stream classes
    /// </summary>
    [Serializable]
    public abstract class FilteredInputStream : FilteredStream
    {
        protected FilteredInputStream(Stream stream)
            : base(stream)
        {
        }

        /// <summary>
        /// Leaves the wrapped stream unset until a subclass assigns OriginalStream.
        /// </summary>
        protected FilteredInputStream()
        {
        }
        #region Stream Members

        public override bool CanRead
        {
            get { return true; }
        }

        public override bool CanWrite
        {
            get { return false; }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            return OriginalStream.Read(buffer, offset, count);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException("FilteredInputStream." +
                "Write method is not supported.");
        }

        #endregion
    }
}
