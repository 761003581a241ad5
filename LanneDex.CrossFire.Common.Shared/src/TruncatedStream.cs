namespace LanneDex.CrossFire.Common.Shared
{
    using System;
    using System.IO;

    /// <summary>
    /// A class that helps truncating the stream once it's read more bytes than expected.
    /// </summary>
    public class TruncatedStream : FilteredInputStream
    {
        private long _readCount;
        private long _lengthLimit;

        /// <summary>
        /// Initializes a new instance of the TruncatedStream class.
        /// </summary>
        public TruncatedStream(Stream stream, long lengthLimit) : base(stream)
        {
            _lengthLimit = lengthLimit;
        }

        /// <summary>
        /// Attempts to read count bytes of the stream.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            // A limit of zero or less turns truncation off. Otherwise reads are clamped so the
            // total never goes past the limit, and once it is reached, Read returns 0, which looks
            // like end of stream.
            if (_lengthLimit > 0)
            {
                // Accommodate remaining tail if partial bytes were read
                count = (int)Math.Min(count, _lengthLimit - _readCount);

                if (count > 0)
                {
                    count = base.Read(buffer, offset, count);
                }
            }
            else
            {
                count = base.Read(buffer, offset, count);
            }

            // Tally the count
            _readCount += count;

            return count;
        }
    }
}
