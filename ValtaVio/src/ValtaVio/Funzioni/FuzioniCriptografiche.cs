///<summary>
///qualche funzione per la criptografia
///</summary>

using System;
using System.Text;
using System.Security.Cryptography;

namespace ValtaVio.Funzioni
{
    /// <summary>
    /// Encrypts and decrypts strings with Triple DES under a key derived from a passphrase read
    /// from application settings; the two methods are exact inverses only while that setting is
    /// unchanged.
    /// </summary>
    public sealed class Cript3DES
    {
        // la chiave sta nelle impostazioni del programma che usa la libreria, non nel codice
        private static readonly string passphrase = System.Configuration.ConfigurationManager.AppSettings["Cript3DESPassphrase"];


        public static string EncryptData(string Message)
        {
            byte[] Results;
            System.Text.UTF8Encoding UTF8 = new System.Text.UTF8Encoding();

            // Step 1. We hash the passphrase using MD5
           // We use the MD5 hash generator as the result is a 128 bit byte array
            // which is a valid length for the TripleDES encoder we use below

            MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
            // The same passphrase always gives the same 16 bytes, so encryption and decryption
            // rebuild the identical key without storing it.
            byte[] TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(passphrase));

            // Step 3. Setup the encoder
           TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider();
            TDESAlgorithm.Key = TDESKey;
            // ECB uses no initialisation vector, so the same message and passphrase always give
            // the same ciphertext; DecryptString must use the same mode and padding.
            TDESAlgorithm.Mode = CipherMode.ECB;
            TDESAlgorithm.Padding = PaddingMode.PKCS7;

            // Step 4. Convert the input string to a byte[]
            byte[] DataToEncrypt = UTF8.GetBytes(Message);

            // Step 5. Attempt to encrypt the string
            try
            {
                ICryptoTransform Encryptor = TDESAlgorithm.CreateEncryptor();
                // PKCS7 pads to the next multiple of the 8-byte block and always adds at least one
                // byte: a 10-byte message becomes 16 bytes, then 24 Base64 characters, and an
                // 8-byte message also becomes 16.
                Results = Encryptor.TransformFinalBlock(DataToEncrypt, 0, DataToEncrypt.Length);
            }
            finally
            {
                // Clear the TripleDes and Hashprovider services of any sensitive information
                TDESAlgorithm.Clear();
                HashProvider.Clear();
            }

            // Step 6. Return the encrypted string as a base64 encoded string
            return Convert.ToBase64String(Results);
        }



        /// <summary>
        /// Reverses EncryptData by turning Base64 text into bytes, decrypting with the same key,
        /// mode and padding, then reading the result as UTF-8.
        /// </summary>
        public static string DecryptString(string Message)
        {
            byte[] Results;

            System.Text.UTF8Encoding UTF8 = new System.Text.UTF8Encoding();

           //Step 1. We hash the passphrase using MD5
            // We use the MD5 hash generator as the result is a 128 bit byte array
           // which is a valid length for the TripleDES encoder we use below
            MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
            byte[] TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(passphrase));

           // Step 3. Setup the decoder
           TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider();
            TDESAlgorithm.Key = TDESKey;
            TDESAlgorithm.Mode = CipherMode.ECB;
            TDESAlgorithm.Padding = PaddingMode.PKCS7;

            // Step 4. Convert the input string to a byte[]
            byte[] DataToDecrypt = Convert.FromBase64String(Message);

            // Step 5. Attempt to decrypt the string
            try
            {
                ICryptoTransform Decryptor = TDESAlgorithm.CreateDecryptor();
                // Non-Base64 input throws FormatException just above, and a wrong key or corrupted
                // data usually fails the padding check and throws CryptographicException; neither
                // is caught here, so both reach the caller.
                Results = Decryptor.TransformFinalBlock(DataToDecrypt, 0, DataToDecrypt.Length);
            }
            finally
            {
                // Clear the TripleDes and Hashprovider services of any sensitive information
                TDESAlgorithm.Clear();
                HashProvider.Clear();
            }

            // Step 6. Return the decrypted string in UTF8 format
            return UTF8.GetString(Results);
        }
    }



    /// <summary>
    /// Uses the same algorithm as Cript3DES, but the passphrase lives in each instance and is
    /// replaced through the write-only Chiave; text encrypted by either class decrypts with the
    /// other when both passphrases match.
    /// </summary>
    public class Cript3DES_2
    {
        /// <summary>
        /// Set this before calling EncryptData or DecryptString; each call hashes whatever value
        /// the field holds at that moment, so changing it between encrypting and decrypting makes
        /// decryption fail or return wrong text.
        /// </summary>
        public string Chiave { set { passphrase = value; } }
        private string passphrase = "YOUR_PASSPHRASE";


        public string EncryptData(string Message)
        {
            byte[] Results;
            System.Text.UTF8Encoding UTF8 = new System.Text.UTF8Encoding();

            // Step 1. We hash the passphrase using MD5
            // We use the MD5 hash generator as the result is a 128 bit byte array
            // which is a valid length for the TripleDES encoder we use below

            MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
            // The key is recomputed on every call rather than cached, which is what lets a new
            // Chiave take effect immediately.
            byte[] TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(passphrase));

            // Step 3. Setup the encoder
            TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider();
            TDESAlgorithm.Key = TDESKey;
            TDESAlgorithm.Mode = CipherMode.ECB;
            TDESAlgorithm.Padding = PaddingMode.PKCS7;

            // Step 4. Convert the input string to a byte[]
            byte[] DataToEncrypt = UTF8.GetBytes(Message);

            // Step 5. Attempt to encrypt the string
            try
            {
                ICryptoTransform Encryptor = TDESAlgorithm.CreateEncryptor();
                // The finally clears both providers even when the transform throws, and Results is
                // only read after a successful transform.
                Results = Encryptor.TransformFinalBlock(DataToEncrypt, 0, DataToEncrypt.Length);
            }
            finally
            {
                // Clear the TripleDes and Hashprovider services of any sensitive information
                TDESAlgorithm.Clear();
                HashProvider.Clear();
            }

            // Step 6. Return the encrypted string as a base64 encoded string
            return Convert.ToBase64String(Results);
        }



        /// <summary>
        /// Inverse of EncryptData for this instance, so the instance must hold the same passphrase
        /// that produced Message.
        /// </summary>
        public string DecryptString(string Message)
        {
            byte[] Results;

            System.Text.UTF8Encoding UTF8 = new System.Text.UTF8Encoding();

            //Step 1. We hash the passphrase using MD5
            // We use the MD5 hash generator as the result is a 128 bit byte array
            // which is a valid length for the TripleDES encoder we use below
            MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
            byte[] TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(passphrase));

            // Step 3. Setup the decoder
            TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider();
            TDESAlgorithm.Key = TDESKey;
            TDESAlgorithm.Mode = CipherMode.ECB;
            TDESAlgorithm.Padding = PaddingMode.PKCS7;

            // Step 4. Convert the input string to a byte[]
            byte[] DataToDecrypt = Convert.FromBase64String(Message);

            // Step 5. Attempt to decrypt the string
            try
            {
                ICryptoTransform Decryptor = TDESAlgorithm.CreateDecryptor();
                // Errors from Base64 parsing or a padding mismatch propagate;
                // BralarexLicenseServer.RecuperaDatiLicenza is the caller that catches them.
                Results = Decryptor.TransformFinalBlock(DataToDecrypt, 0, DataToDecrypt.Length);
            }
            finally
            {
                // Clear the TripleDes and Hashprovider services of any sensitive information
                TDESAlgorithm.Clear();
                HashProvider.Clear();
            }

            // Step 6. Return the decrypted string in UTF8 format
            return UTF8.GetString(Results);
        }

    }

}
