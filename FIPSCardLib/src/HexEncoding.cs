using System.Text;

namespace FIPSCardLib
{
    /// <summary>
    /// Writes bytes as upper-case hex text with no separators, as the card log lines and the
    /// credential identifiers show them.
    /// </summary>
    public class HexEncoding
    {
        public static string ToString(byte[] bytes)
        {
            return ToString(bytes, bytes.Length);
        }

        /// <summary>
        /// Only the first length bytes are written, so an APDU's header can be logged without the
        /// PIN that follows it.
        /// </summary>
        public static string ToString(byte[] bytes, int length)
        {
            StringBuilder sb = new StringBuilder(length * 2);
            for (int i = 0; i < length; i++)
                sb.Append(bytes[i].ToString("X2"));
            return sb.ToString();
        }
    }
}
