/*
 * Produces and checks HMAC-SHA1 signatures of strings using a key fixed in the class. Sign hashes
 * the string's UTF-16 bytes. Rehash signs a message again and compares the result with a supplied
 * hash, optionally tracing both byte arrays.
 */
using System.Text;
using System.Security.Cryptography;
using System.Diagnostics;

namespace LanneDex.CrossFire.Common.Shared
{
	public class QuickSignature : ISignature
	{
	    public byte[] Sign( string data )
		{
            UnicodeEncoding encoding = new UnicodeEncoding();

            // UnicodeEncoding.GetBytes emits little-endian UTF-16 without a byte order mark, so
            // each character gives two bytes.
            byte[] bytes = encoding.GetBytes(data);

            HMACSHA1 SHA1 = new HMACSHA1(_ourKey);

            byte[] hashbytes = SHA1.ComputeHash(bytes);

            return hashbytes;
		}

		public bool Rehash( string newMessage, byte[] hash )
		{
            byte[] newHash = Sign(newMessage);

			// The dump appears only when the QuickSignature trace switch is set to Info or
			// Verbose.
			if(_trace.TraceInfo)
			{
                string s = "newHash: ";
                int i;

                for (i = 0; i < newHash.Length; i++ )
                {
                    s += string.Format("[{0}]:{1}, ", i.ToString(), newHash[i].ToString());
                }
                Trace.WriteLine(s);

                s = "   hash: ";
                for (i = 0; i < hash.Length; i++)
                {
                    s += string.Format("[{0}]:{1}, ", i.ToString(), hash[i].ToString());
                }
                Trace.WriteLine(s);

                bool t = CompareSig(newHash, hash);

                Trace.WriteLine(string.Format("Compare Sig returned : {0}", t.ToString()));
			}

            return CompareSig(newHash, hash);
		}

        private bool CompareSig( byte[] sig1, byte[] sig2 )
		{
			bool stat = false;

			if (sig1.Length == sig2.Length)
			{
				int i = 0;
				// The scan stops at the first differing byte and gives true only if it reached the
				// end. For example, two 20-byte hashes that differ at index 3 stop with i = 3 and
				// give false.
				while(i < sig1.Length && sig1[i] == sig2[i])
				{
					++i;
				}
				if (i == sig2.Length)
				{
					stat = true;
				}
			}

			return stat;
		}

		private byte[] _ourKey = Encoding.UTF8.GetBytes("<HMAC-KEY-PLACEHOLDER>");

		static TraceSwitch _trace = new TraceSwitch("QuickSignature", "QuickSignature Trace Switch");
	};
}
