/*
 * Base for write-only wrapping streams: writes pass straight through to the wrapped stream and
 * reads throw NotSupportedException. Because CanWrite is true, the FilteredStream OriginalStream
 * setter rejects a wrapped stream that cannot write.
 */
using System;
using System.IO;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Base class for all filtered output stream classes
    /// </summary>
    [Serializable]
    public abstract class FilteredOutputStream : FilteredStream
    {
        protected FilteredOutputStream(Stream stream)
            : base(stream)
        {
        }

        /// <summary>
        /// Leaves the wrapped stream unset until a subclass assigns OriginalStream.
        /// </summary>
        protected FilteredOutputStream()
        {
        }
        #region Stream Members

        public override bool CanRead
        {
            get { return false; }
        }

        public override bool CanWrite
        {
            get { return true; }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException("FilteredOutputStream." +
                "Read method is not supported.");
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            OriginalStream.Write(buffer, offset, count);
        }

        #endregion
    }
}
