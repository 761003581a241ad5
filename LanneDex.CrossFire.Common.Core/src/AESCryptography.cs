/*
 * Wraps an AES provider set to 128-bit blocks, 256-bit keys and CBC mode. It encrypts and decrypts
 * byte arrays and UTF-16 strings with a single key and IV held by the instance. The parameterless
 * constructor generates a fresh key and IV, which another party needs, read from Key and IV, to
 * decrypt; the other constructor takes both from the caller. The string methods convert through
 * the shared encoder and delegate to the byte methods. A CryptographicException during a transform
 * comes back as null instead of propagating.
 */
namespace LanneDex.CrossFire.Common.Core
{
    using System;
    using System.Security.Cryptography;
    using System.Text;

    public class AESCryptography : IDisposable
    {
        private AesCryptoServiceProvider _aesProvider;
        /// <summary>
        /// UTF-16 encoder shared by both string methods, so text encrypted here must be decoded as
        /// UTF-16 on the receiving side.
        /// </summary>
        private UnicodeEncoding _byteConverter = new UnicodeEncoding();

        /// <summary>
        /// Constructor.
        /// </summary>
        public AESCryptography()
        {
            //Create a new instance of the AesCryptoServiceProvider class
            // This generates a key automatically.
            _aesProvider = new AesCryptoServiceProvider();

            _aesProvider.BlockSize = 128;
            _aesProvider.KeySize = 256;
            _aesProvider.Mode = CipherMode.CBC;

            _aesProvider.GenerateKey();
            _aesProvider.GenerateIV();
        }

        public AESCryptography(Byte[] key, Byte[] iv)
        {
            _aesProvider = new AesCryptoServiceProvider();

            _aesProvider.BlockSize = 128;
            _aesProvider.KeySize = 256;
            // The key and IV must fit the 256-bit key and 128-bit block sizes set above, that is
            // 32 and 16 bytes; the provider rejects other lengths when they are assigned.
            _aesProvider.Key = key;
            _aesProvider.IV = iv;
            _aesProvider.Mode = CipherMode.CBC;
        }

        public byte[] AESEncrypt(byte[] dataToEncrypt)
        {
            Byte[] encryptedData;

            try
            {
                {
                    // A new encryptor is built on every call from the current Key and IV, so a
                    // change made through the IV setter applies to the next call; output is padded
                    // to whole blocks, e.g. 10 input bytes give 16.
                    encryptedData = _aesProvider.CreateEncryptor().TransformFinalBlock(dataToEncrypt, 0, dataToEncrypt.Length);
                }
            }
            catch (CryptographicException)
            {
                encryptedData = null;
            }

            return encryptedData;
        }

        public Byte[] AESEncryptString(String dataToEncrypt)
        {
            if (String.IsNullOrEmpty(dataToEncrypt))
                return new byte[0];

            Byte[] data = _byteConverter.GetBytes(dataToEncrypt);
            return AESEncrypt(data);
        }

        public Byte[] AESDecrypt(Byte[] dataToDecrypt)
        {
            Byte[] decryptedData;

            try
            {
                {
                    decryptedData = _aesProvider.CreateDecryptor().TransformFinalBlock(dataToDecrypt, 0, dataToDecrypt.Length);
                }
            }
            catch (CryptographicException)
            {
                decryptedData = null;
            }

            return decryptedData;
        }

        public String AESDecryptString(Byte[] dataToDecrypt)
        {
            string returnValue = null;
            Byte[] data = AESDecrypt(dataToDecrypt);

            if (data != null)
                returnValue = _byteConverter.GetString(data);

            return returnValue;
        }

        public Byte[] Key
        {
            get { return _aesProvider.Key; }
        }

        public byte[] IV
        {
            set { _aesProvider.IV = value; }
            get { return _aesProvider.IV; }
        }

        public void Dispose()
        {
            if (_aesProvider != null)
            {
                _aesProvider.Dispose();
            }
        }
    }
}
