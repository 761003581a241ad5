/*
 * Reads from a wrapped stream while copying every byte read into a trace stream, which is either
 * supplied by the caller or a new temporary file.
 */
using System.IO;

namespace LanneDex.CrossFire.Common.Shared
{
    public class TraceStream : FilteredInputStream
    {
        private Stream _traceStream;

        public TraceStream(Stream originalStream, Stream traceStream)
            : base(originalStream)
        {
            _traceStream = traceStream;
        }

        public TraceStream(Stream originalStream, bool trace)
            : base(originalStream)
        {
            if (trace)
            {
                // FileShare.Read lets the trace file be opened for reading while it is still being
                // written.
                _traceStream = new FileStream(Utilities.GetTempFileName(), FileMode.Create,
                    FileAccess.Write, FileShare.Read);
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int bytesRead = base.Read(buffer, offset, count);

            if (_traceStream != null && bytesRead >= 0)
            {
                _traceStream.Write(buffer, offset, bytesRead);
                // Flushing after every read keeps the trace current even if the stream is never
                // closed. A read that returns 0 at the end of the stream writes nothing.
                _traceStream.Flush();
            }

            return bytesRead;
        }

        public override void Close()
        {
            base.Close();
            if (_traceStream != null)
            {
                _traceStream.Close();
            }
        }
    }
}
