// Stand-in for OpenSSL.Core.BIO of the OpenSSL managed wrapper (not served by any registry):
// a memory buffer that holds the bytes it was made from.
namespace OpenSSL.Core
{
    public class BIO
    {
        internal readonly byte[] Data;

        public BIO(byte[] buf)
        {
            Data = (byte[])buf.Clone();
        }
    }
}
