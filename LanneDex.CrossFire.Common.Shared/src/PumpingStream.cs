namespace LanneDex.CrossFire.Common.Shared
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;

    /// <summary>
    /// Derived from FilteredInputStream, it processes the stream in the separated thread
    /// into the another PipedStream, from which you can read as if it was common InputStream
    /// </summary>
    [Serializable]
    public class PumpingStream : FilteredInputStream
    {
        /// <summary>
        /// Minimal buffer length
        /// </summary>
        private const int MinBufferLength = 2048;

        /// <summary>
        /// Internal pipe where the processed stream is written
        /// </summary>
        private PipedStream _outputStream = new PipedStream();

        /// <summary>
        /// Thread which processed the stream
        /// </summary>
        private Thread _pumpThread;

        /// <summary>
        /// If true - stream was interrupted
        /// </summary>
        private bool _interrupted;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <remarks>Included to allow mocking. Pre-condition: stream must be set.</remarks>
        public PumpingStream()
        {
            // The thread is created but not started; the first Read starts it, so no pumping
            // happens if the stream is never read.
            _pumpThread = new Thread(ThreadStart);
        }

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="stream">Stream to read from</param>
        public PumpingStream(Stream stream)
            : this()
        {
            this.OriginalStream = stream;
        }

        /// <summary>
        /// Transports data from one stream to another.
        /// </summary>
        /// <param name="input">Stream to read from</param>
        /// <param name="output">Stream to write data into</param>
        public static void PumpData(Stream input, Stream output)
        {
            // Each chunk is at most 2048 bytes, and a source Read returning 0 ends the copy.
            byte[] buffer = new byte[MinBufferLength];
            int read = 0;

            // read and write by chunks
            while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, read);
            }
        }

        #region Stream inherited members
        /// <summary>
        /// Gets or sets the position within the current stream.
        /// </summary>
        /// <value></value>
        /// <returns>The current position within the stream.</returns>
        /// <value></value>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs. </exception>
        /// <exception cref="T:System.ArgumentException">Position is less than 0</exception>
        /// <exception cref="T:System.NotSupportedException">The stream does not support seeking. </exception>
        /// <exception cref="T:System.ObjectDisposedException">Methods were called after the stream was closed. </exception>
        public override long Position
        {
            get
            {
                return _outputStream.Position;
            }

            set
            {
                base.Position = value;
            }
        }

        /// <summary>
        /// Reads a sequence of bytes from the current stream and advances the position within the stream by the number of bytes read.
        /// </summary>
        /// <param name="buffer">An array of bytes. When this method returns, the buffer contains the specified byte array with the values between offset and (offset + count - 1) replaced by the bytes read from the current source.</param>
        /// <param name="offset">The zero-based byte offset in buffer at which to begin storing the data read from the current stream.</param>
        /// <param name="count">The maximum number of bytes to be read from the current stream.</param>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs. </exception>
        /// <exception cref="T:System.ArgumentException">The sum of offset and count is larger than the buffer length. </exception>
        /// <exception cref="T:System.ArgumentNullException">Buffer is null. </exception>
        /// <exception cref="T:System.ArgumentOutOfRangeException">Offset or count is negative. </exception>
        /// <exception cref="T:System.NotSupportedException">The stream does not support reading. </exception>
        /// <exception cref="T:System.ObjectDisposedException">Methods were called after the stream was closed. </exception>
        public override int Read(byte[] buffer, int offset, int count)
        {
            // Start is called only from the Unstarted state, which guards against starting twice.
            // Read and Close are still expected to come from one consumer thread.
            if (_pumpThread.ThreadState == System.Threading.ThreadState.Unstarted)
            {
                _pumpThread.Start();
            }

            if (_outputStream != null)
            {
                return _outputStream.Read(buffer, offset, count);
            }
            
            return 0;
        }

        /// <summary>
        /// Closes the current stream and releases any resources (such as sockets and file handles) associated with the current stream.
        /// </summary>
        public override void Close()
        {
            // A thread that never started will never close anything, so both streams are closed
            // here directly.
            if (_pumpThread.ThreadState == System.Threading.ThreadState.Unstarted)
            {
                base.Close();
                if (_outputStream != null)
                {
                    _outputStream.Close();
                }
            }
            else
            {
                // just close output stream, all other work will be done in the separate thread
                if (_outputStream != null)
                {
                    _outputStream.Close();

                    // notify pumping thread to stop
                    this.Interrupted = true;
                    // The pump gets one second to finish its finally block and close the source
                    // before it is aborted.
                    if (!_pumpThread.Join(1000))
                    {
                        // give a thread second to join, if it does not - cancel it in the most ugly way
                        _pumpThread.Abort();
                    }
                }
            }
        }

        #endregion

        #region IDisposable inherited members
        /// <summary>
        /// Disposes stream.
        /// </summary>
        /// <param name="disposing">If set, causes this instance to be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing && _outputStream != null)
            {
                _outputStream.Dispose();
                _outputStream = null;
            }
        }
        #endregion

        /// <summary>
        /// Thread which processes data from the stream.
        /// </summary>
        private void ThreadStart()
        {
            try
            {
                // we need try-catch in the thread to prevent program from abnormal termination
                // due to unhandled exception in a different thread
                try
                {
                    // Running the copy through the virtual PumpData lets derived classes change
                    // the processing while keeping the error and close handling below.
                    PumpData();
                }
                catch (Exception error)
                {
                    // notify other streams about error
                    OutputStream.OnWritingThreadError(error);
                    if (OriginalStream is PipedStream)
                    {
                        ((PipedStream)OriginalStream).OnReadingThreadError(error);
                    }
                }
                finally
                {
                    // close all the streams, now nothing can be read from the original stream
                    OutputStream.Close();
                    // The source is closed on the pump thread, because after pumping starts Close
                    // never closes it itself.
                    base.Close();
                }
            }
            catch (Exception error)
            {
                // Exceptions from the notifications or from closing are only traced, because an
                // exception left unhandled on this thread would end the process.
                Trace.TraceError(error.GetBaseException().ToString());
            }            
        }

        /// <summary>
        /// Gets or sets a value indicating whether thread should be interrupted to stop processing
        /// </summary>
        protected virtual bool Interrupted
        {
            get
            {
                return _interrupted;
            }

            set
            {
                // The interrupt is sent before the flag is stored and whatever the value, so even
                // setting false wakes the pump thread if it is blocked.
                _pumpThread.Interrupt();
                _interrupted = value;
            }
        }

        /// <summary>
        /// Transports data from original stream into the another stream.
        /// </summary>
        protected virtual void PumpData()
        {
            PumpData(OriginalStream, OutputStream);
        }

        /// <summary>
        /// Gets the output stream where original processed stream is written.
        /// </summary>
        /// <value>The output stream.</value>
        protected PipedStream OutputStream
        {
            get
            {
                return _outputStream;
            }
        }
    }
}
