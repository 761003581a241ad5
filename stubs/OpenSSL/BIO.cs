// Stand-in for OpenSSL.Core.BIO of the OpenSSL managed wrapper (not served by any registry):
// a memory buffer that holds the bytes it was made from, or that are written into it.
using System.Text;

namespace OpenSSL.Core
{
    public class BIO
    {
        internal byte[] Data;

        public BIO(byte[] buf)
        {
            Data = (byte[])buf.Clone();
        }

        public BIO(string str)
            : this(Encoding.ASCII.GetBytes(str))
        {
        }

        /// <summary>
        /// An empty memory buffer to write into.
        /// </summary>
        public static BIO MemoryBuffer()
        {
            return new BIO(new byte[0]);
        }

        internal void Write(string str)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(str);
            byte[] data = new byte[Data.Length + bytes.Length];
            Data.CopyTo(data, 0);
            bytes.CopyTo(data, Data.Length);
            Data = data;
        }

        /// <summary>
        /// Reads all that the buffer holds as text, leaving it empty.
        /// </summary>
        public string ReadString()
        {
            string str = Encoding.ASCII.GetString(Data);
            Data = new byte[0];
            return str;
        }
    }
}
