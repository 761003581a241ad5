/*
 * Wraps an RSA provider that encrypts and decrypts byte arrays and UTF-16 strings with OAEP
 * padding. The parameterless constructor exports the provider's generated key pair into separate
 * public and private parameter sets. The other constructor stores only the public parameters it is
 * given. Each call imports the parameters it needs into the shared provider before using it, and a
 * CryptographicException is written to the console and returned as null.
 */
namespace LanneDex.CrossFire.Common.Core
{
    using System;
    using System.Security.Cryptography;
    using System.Text;

    public class RSACryptography : IDisposable
    {
        /// <summary>
        /// The size of the RSA key. Must be mod 8
        /// </summary>
        public const Int32 RSAKeySize = 384;

        /// <summary>
        /// RSA cryptography provider.
        /// </summary>
        private RSACryptoServiceProvider _rsaProvider;

        /// <summary>
        /// RSA Parameters - Used for Decryption
        /// </summary>
        private RSAParameters _decryptParams;

        /// <summary>
        /// RSA Parameters - Used for Encryption
        /// </summary>
        private RSAParameters _encryptParams;

        private UnicodeEncoding _byteConverter = new UnicodeEncoding();

        /// <summary>
        /// Constructor.
        /// </summary>
        public RSACryptography()
        {
            _rsaProvider = new RSACryptoServiceProvider();
            
            // The false export holds only the public modulus and exponent; the true export also
            // holds the private components.
            _encryptParams = _rsaProvider.ExportParameters(false);
            _decryptParams = _rsaProvider.ExportParameters(true);
        }

        public RSACryptography(RSAParameters publicKeyInfo)
        {
            _rsaProvider = new RSACryptoServiceProvider();
            _encryptParams = publicKeyInfo;
        }

        public Byte[] RSAEncrypt(byte[] dataToEncrypt)
        {
            try
            {
                // Importing on every call puts the provider back on the public key after a decrypt
                // has imported the private one, and picks up any value set through
                // PublicRSAParams.
                _rsaProvider.ImportParameters(_encryptParams);

                // *NOTE* this only works if _rsaProvider is using a RSA key greater than
                //        the length of dataToEncrypt
                return _rsaProvider.Encrypt(dataToEncrypt, true);
            }
            catch (CryptographicException e)
            {
                Console.WriteLine(e.Message);
                return null;
            }
        }

        public Byte[] RSAEncryptString(String dataToEncrypt)
        {
            // As in the AES wrapper, a null or empty string returns an empty array without being
            // encrypted.
            if (String.IsNullOrEmpty(dataToEncrypt))
                return new byte[0];

            Byte[] data = _byteConverter.GetBytes(dataToEncrypt);
            return RSAEncrypt(data);
        }

        public Byte[] RSADecrypt(Byte[] dataToDecrypt)
        {
            try
            {
                _rsaProvider.ImportParameters(_decryptParams);

                // True selects OAEP padding, matching RSAEncrypt; data padded any other way fails
                // here and yields null.
                return _rsaProvider.Decrypt(dataToDecrypt, true);
            }
            catch (CryptographicException e)
            {
                Console.WriteLine(e.ToString());
                return null;
            }
        }

        public String RSADecryptString(Byte[] dataToDecrypt)
        {
            string returnValue = null;
            Byte[] data = RSADecrypt(dataToDecrypt);

            if (data != null)
                returnValue = _byteConverter.GetString(data);

            return returnValue;
        }

        public RSAParameters PublicRSAParams
        {
            get { return _encryptParams; }
            set { _encryptParams = value; }
        }

        public void Dispose()
        {
            if (_rsaProvider != null)
            {
                _rsaProvider.Dispose();
            }
        }
    }
}
