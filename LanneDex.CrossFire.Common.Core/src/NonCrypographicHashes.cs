using System;
using System.Text;
namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// Non-Cyrpographic hash functions which are typically used for fast hashing and can be used when we don't need a full blown crptographic hash
	/// </summary>
	public static class NonCrypographicHashes
	{
		/// <summary>
		/// Prime for the 64Bit Non-Crypographic FNV hash
		/// </summary>
		private const ulong fnv64Prime = 0x100000001b3;
		/// <summary>
		/// Initial value for the 64Bit Non-Crypographic FNV hash
		/// </summary>
		private const ulong fnv64Init = 0xcbf29ce484222325;

		/// <summary>
		/// Returns a Non-Crypographic 128 bit hash of the passed byte[], this works by combining 2 differnet version of the 64bit hash for FNV
		/// </summary>
		/// <param name="bytes">Value to be hashed, typically this will be a UTF8 encoded string</param>
		/// <returns>128 Bit Hash of the specified Value</returns>
		public static byte[] FnvDouble128BitHash(byte[] bytes)
		{
			ulong h1 = fnv64Init;
			ulong h2 = h1;

			int i = 0;
			for (int length = bytes.Length; i < length; i++)
			{
				byte b = bytes[i];
				// FNV-1a order for h1: xor the byte in, then multiply.
				h1 = unchecked(h1 ^ b);
				h1 = unchecked(h1 * fnv64Prime);

				// do the same as above, but number in differnet order
				h2 = unchecked(h2 * fnv64Prime);
				h2 = unchecked(h2 ^ b);
			}

			// Bytes 0-7 hold h1 and bytes 8-15 hold h2, each in the machine's byte order from
			// BitConverter, so results differ between little- and big-endian hosts.
			byte[] hash = new byte[16];
			byte[] one = BitConverter.GetBytes(h1);
			byte[] two = BitConverter.GetBytes(h2);
			Array.Copy(one, 0, hash, 0, 8);
			Array.Copy(two, 0, hash, 8, 8);

			return hash;
		}

		/// <summary>
		/// Calculates the 64Bit FNV hash of given byte buffer.
		/// </summary>
		/// <returns>Hash of the buffer</returns>
		public static byte[] Fnv64BitHash(byte[] bytes)
		{
			// An empty buffer returns the initial value unchanged, as 8 bytes.
			ulong h = fnv64Init;

			int i = 0;
			for (int length = bytes.Length; i < length; i++)
			{
				byte b = bytes[i];
				// Arithmetic wraps modulo 2^64 by design; unchecked keeps it from throwing in a
				// checked build.
				h = unchecked(h ^ b);
				h = unchecked(h * fnv64Prime);
			}

			return BitConverter.GetBytes(h);
		}

		/// <summary>
		/// Returns a non-Crypographic hash of the format "h1 + h2", where h1, and h2 are unique Non-Crypographic hashes of a string 
		/// this can be used to make colisions "Very" unlikely in situations where a 32bit hash just isn't sufficient. This is still not
		/// quite as random as a Cyrpographic hash.
		/// </summary>
		/// <param name="toHash">
		/// String to be Hashed
		/// </param>
		/// <returns>
		/// 128bit Hash
		/// </returns>
		public static byte[] FnvDouble128BitHash(string toHash)
		{
			// UTF-8 makes the hash of a string match the byte[] overload applied to its UTF-8
			// bytes.
			return FnvDouble128BitHash(System.Text.Encoding.UTF8.GetBytes(toHash));
		}
	}
}
