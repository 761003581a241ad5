using System.IO;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// A filtered input stream class that processes the UI Window messages 
    /// each Read method invocation. 
    /// </summary>
    public class UIThreadedInputStream : FilteredInputStream
    {
        public UIThreadedInputStream(Stream stream)
            : base(stream)
        {
        }

        /// <summary>
        /// Pumps the message queue before each read so the window keeps painting during a long
        /// blocking read; re-entrant UI events can run here.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            Application.DoEvents();
            return base.Read(buffer, offset, count);
        }

        public override int ReadByte()
        {
            Application.DoEvents();
            return base.ReadByte();
        }
    }
}
