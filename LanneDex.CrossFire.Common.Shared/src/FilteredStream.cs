using System;
using System.IO;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Base class for all filtered stream classes
    /// </summary>
    [Serializable]
    public abstract class FilteredStream : Stream
    {
        /// <summary>
        /// Underlying stream; every read or write of a subclass goes through it.
        /// </summary>
        private Stream _originalStream;

        protected Stream OriginalStream
        {
            get { return _originalStream; }
            // Rejects a stream lacking a capability this wrapper reports, so a read-only wrapper
            // cannot sit on a write-only stream. CanRead and CanWrite are virtual, so the subclass
            // overrides decide this check.
            set
            {
                // A null value is allowed and clears the stream without any checks.
                if (value != null)
                {
                    if (CanRead && !value.CanRead)
                    {
                        throw new ArgumentException("FilteredStream cannot " +
                            "be used for a stream which does not support " +
                            "read operation: " + value.ToString());
                    }
                    if (CanWrite && !value.CanWrite)
                    {
                        throw new ArgumentException("FilteredStream cannot " +
                            "be used for a stream which does not support " +
                            "write operation: " + value.ToString());
                    }
                    _originalStream = value;
                }
                else { _originalStream = null; }
            }
        }

        protected FilteredStream() { }

        protected FilteredStream(Stream stream)
        {
            // Calls the checking setter from the base constructor, which relies on the subclass
            // CanRead/CanWrite overrides during construction.
            OriginalStream = stream;
        }

        /// <summary>
        /// Gets or sets a value, in miliseconds, that determines how long the 
        /// stream will attempt to read before timing out.
        /// </summary>
        /// <remarks>
        /// Set the underlying stream or base class ReadTimeout. If originalStream 
        /// is null, it sets the base class ReadTimeout.The value of this property 
        /// depends on whether a Stream instance supports time-outs.The 
        /// CanTimeout property specifies whether the instance supports 
        /// time-outs.
        /// </remarks>
        public override int ReadTimeout
        {
            // With no underlying stream, the Stream base getter is used, which throws
            // InvalidOperationException.
            get
            {
                if (_originalStream == null)
                {
                    return base.ReadTimeout;
                }
                else
                {
                    return _originalStream.ReadTimeout;
                }
            }
            set
            {
                if (_originalStream != null)
                {
                    _originalStream.ReadTimeout = value;
                }
                else
                {
                    base.ReadTimeout = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value, in miliseconds, that determines how long the 
        /// stream will attempt to write before timing out.
        /// </summary>
        /// <remarks>
        /// Set the underlying stream or base class WriteTimeout. If originalStream 
        /// is null, it sets the base class WriteTimeout.The value of this property 
        /// depends on whether a Stream instance supports time-outs.The 
        /// CanTimeout property specifies whether the instance supports 
        /// time-outs.
        /// </remarks>
        public override int WriteTimeout
        {
            get
            {
                if (_originalStream == null)
                {
                    return base.WriteTimeout;
                }
                else
                {
                    return _originalStream.WriteTimeout;
                }
            }
            set
            {
                if (_originalStream != null)
                {
                    _originalStream.WriteTimeout = value;
                }
                else
                {
                    base.WriteTimeout = value;
                }
            }
        }

        /// <summary>
        /// Closes this stream and then closes the underlying stream.
        /// </summary>
        public override void Close()
        {
            // The base Close disposes this wrapper first, then the underlying stream is closed and
            // released so a second Close does nothing.
            base.Close();
            if (_originalStream != null)
            {
                _originalStream.Close();
                _originalStream = null;
            }
        }

        /// <summary>
        /// Disposes this stream and, when disposing, the underlying stream.
        /// </summary>
        /// <param name="disposing"> True if Dispose called directly 
        /// by user or from within filtered stream class.</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // The underlying stream is disposed only for an explicit Dispose, never from a
            // finaliser.
            if (disposing && _originalStream != null)
            {
                _originalStream.Dispose();
                _originalStream = null;
            }
        }
        #region Stream Members

        public override bool CanSeek
        {
            // Always false, so Length, Seek and SetLength throw; Position may still be read.
            get { return false; }
        }

        public override void Flush()
        {
            // Throws NullReferenceException once the stream is closed or was never set.
            _originalStream.Flush();
        }

        public override long Length
        {
            get
            {
                throw new NotSupportedException("FilteredStream." +
                    "Length property is not supported.");
            }
        }

        public override long Position
        {
            get
            {
                return _originalStream.Position;
            }
            set
            {
                throw new NotSupportedException("FilteredStream." +
                    "Position cannot be set.");
            }
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException("FilteredStream." +
                "Seek method is not supported.");
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException("FilteredStream." +
                "SetLength method is not supported.");
        }

        #endregion
    }
}
