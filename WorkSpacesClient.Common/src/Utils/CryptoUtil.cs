using System.Security;
using System.Security.Cryptography;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.Utils
{
    public class AESEncryptionResult
    {
        public byte[] PlainText { get; }

        public byte[] CipherText { get; }

        public byte[] Key { get; }

        public byte[] IV { get; }

        public AESEncryptionResult(byte[] plainText, byte[] cipherText, byte[] key, byte[] iv)
        {
            PlainText = plainText;
            CipherText = cipherText;
            Key = key;
            IV = iv;
        }
    }

    public class RsaKeyPair
    {
        public RsaKeyPair(string privateKeyXml, string publicKeyXml)
        {
            PrivateKeyXml = privateKeyXml;
            PublicKeyXml = publicKeyXml;
        }

        public string PrivateKeyXml { get; }

        public string PublicKeyXml { get; }
    }

    public static class CryptoUtil
    {
        /// <summary>
        /// Builds the public key from base64 modulus and exponent strings. Bad base64 throws, and
        /// the error is logged and then rethrown.
        /// </summary>
        public static byte[] EncryptRsaOaepSHA1(byte[] plainText, string modulus, string exponent)
        {
            try
            {
                // This provider is never disposed, unlike the ones in the XML-key overloads.
                var rsa = new RSACryptoServiceProvider();
                var rsaParameters = new RSAParameters
                {
                    Modulus = System.Convert.FromBase64String(modulus),
                    Exponent = System.Convert.FromBase64String(exponent)
                };
                rsa.ImportParameters(rsaParameters);

                return rsa.Encrypt(plainText, RSAEncryptionPadding.OaepSHA1);
            }
            catch (System.Exception e)
            {
                Log.Error("Asymmetric encryption failed", e);
                throw;
            }
        }

        /// <summary>
        /// DecryptAesCBC - Decrpyts the given cipherText using the key and iv.
        /// </summary>
        /// <param name="key">The key that was used for encryption.</param>
        /// <param name="cipherText">The cipher text that needs to be decrypted.</param>
        /// <param name="iv">The IV that was used as base for the encryption.</param>
        /// <returns>Decrypted data</returns>
        public static SecureString DecryptAesCBC(byte[] key, byte[] cipherText, byte[] iv)
        {
            // The key, IV and padding must match what EncryptAesCBC used. The plaintext is read as
            // UTF-16, so the encrypting side must have encoded the text that way.
            using (var aes = new AesCryptoServiceProvider())
            {
                aes.Key = key;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.IV = iv;

                using (ICryptoTransform decrypt = aes.CreateDecryptor())
                {
                    // A wrong key or bad padding throws here, before any plaintext reaches the
                    // SecureString.
                    byte[] temp = decrypt.TransformFinalBlock(cipherText, 0, cipherText.Length);
                    aes.Clear();

                    SecureString secString = new SecureString();
                    char[] tempChar = System.Text.Encoding.Unicode.GetChars(temp);

                    foreach (var cha in tempChar)
                    {
                        secString.AppendChar(cha);
                    }

                    // The plaintext bytes and chars are zeroed once they are copied, so only the
                    // SecureString holds the secret. An exception thrown before this point leaves
                    // them uncleared.
                    System.Array.Fill(temp, (byte)default);
                    System.Array.Fill(tempChar, '\0');

                    return secString;
                }
            }
        }

        /// <summary>
        /// EncryptAesCBC - Encrypts the given plaintext.
        /// </summary>
        /// <param name="plainText">The plaintext that needs to be encrypted.</param>
        /// <param name="keySize">The size of the symmetric key that needs to be used. Key Size should be one of 128, 192 or 256 bits.</param>
        /// <param name="zeroIV">Whether or not the IV should be set to 0.</param>
        /// <returns>An instance of AESEncryptionResult that contains the outputs of the AES encryption.</returns>
        public static AESEncryptionResult EncryptAesCBC(byte[] plainText, int keySize, bool zeroIV)
        {
            try
            {
                using (Aes aes = Aes.Create())
                {
                    aes.Mode = CipherMode.CBC;
                    // KeySize must be set before GenerateKey, or the key is generated at the
                    // default size. A size other than 128, 192 or 256 throws.
                    aes.KeySize = keySize;
                    aes.GenerateKey();
                    aes.GenerateIV();
                    if (zeroIV)
                    {
                        // A zero IV makes equal plaintexts under the same key encrypt to equal
                        // ciphertext.
                        aes.IV = new byte[aes.IV.Length]; // fill with 0s
                    }
                    // Padding is left at the Aes default, PKCS7, which matches the decryptor
                    // above.
                    byte[] cipherText = aes.CreateEncryptor().TransformFinalBlock(plainText, 0, plainText.Length);

                    return new AESEncryptionResult(plainText, cipherText, aes.Key, aes.IV);
                }
            }
            catch (System.Exception e)
            {
                Log.Error("Symmetric encryption failed", e);
                throw;
            }
        }

        /// <summary>
        /// EncryptAesCBC - Encrypts the given plaintext.
        /// </summary>
        /// <param name="plainText">The plaintext that needs to be encrypted.</param>
        /// <param name="key">The symmetric key to encrypt with.</param>
        /// <param name="iv">The initialization vector to encrypt with.</param>
        /// <returns>An instance of AESEncryptionResult that contains the outputs of the AES encryption.</returns>
        public static AESEncryptionResult EncryptAesCBC(byte[] plainText, byte[] key, byte[] iv)
        {
            try
            {
                using (Aes aes = Aes.Create())
                {
                    aes.Mode = CipherMode.CBC;
                    aes.Key = key;
                    aes.IV = iv;

                    byte[] cipherText = aes.CreateEncryptor().TransformFinalBlock(plainText, 0, plainText.Length);

                    return new AESEncryptionResult(plainText, cipherText, aes.Key, aes.IV);
                }
            }
            catch (System.Exception e)
            {
                Log.Error("Symmetric encryption failed", e);
                throw;
            }
        }

        /// <summary>
        /// EncryptRsaOaepSha1 - Encrypts the given data using RSA OAEP with SHA-1. If supported, this will use a hardware implementation of RSA.
        /// </summary>
        /// <param name="plainText">The plaintext that needs to be encyrpted.</param>
        /// <param name="publicKeyXml">The public RSA key in XML format.</param>
        /// <returns>byte[] containing the encrypted data</returns>
        public static byte[] EncryptRsaOaepSha1(byte[] plainText, string publicKeyXml)
        {
            try
            {
                using (var rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(publicKeyXml);
                    // This first result is discarded and only the OAEP result below is returned.
                    // The line exists so that the algorithm shows up in stack traces.
                    rsa.Encrypt(plainText, false); // to get RSA3072 algorithm into stack trace even if HW card doesn't return error for unsupported algorithm
                    return rsa.Encrypt(plainText, RSAEncryptionPadding.OaepSHA1);
                }
            }
            catch (System.Exception e)
            {
                Log.Error("Asymmetric encryption failed", e);
                throw;
            }
        }

        /// <summary>
        /// DecryptRsaOaepSha1 - Decrypts the given data using RSA OAEP with SHA-1. If supported, this will use a hardware implementation of RSA.
        /// </summary>
        /// <param name="decryptedText">The decrypted input text that returns by pivcac
        /// which contains RSA oaep encrypted plain text of the actual response.
        /// </param>
        /// <param name="privateKeyXml">The private RSA key in XML format.</param>
        /// <returns>byte[] containing the decrypted data</returns>
        public static byte[] DecryptRsaOaepSha1(byte[] decryptedText, string privateKeyXml)
        {
            try
            {
                using (var rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(privateKeyXml);
                    // Decryption succeeds only when the data was encrypted with OAEP SHA-1 under
                    // the matching public key.
                    return rsa.Decrypt(decryptedText, RSAEncryptionPadding.OaepSHA1);
                }
            }
            catch (System.Exception e)
            {
                Log.Error("Asymmetric decryption failed", e);
                throw;
            }
        }

        /// <summary>
        /// Returns a new key pair of the provider's default size as XML. The private XML holds
        /// every private parameter, so it must be stored as a secret.
        /// </summary>
        public static RsaKeyPair GenerateRsaKeyPair()
        {
            using (RSACryptoServiceProvider rsaCsp = new RSACryptoServiceProvider())
            {
                return new RsaKeyPair(
                    rsaCsp.ToXmlString(true),
                    rsaCsp.ToXmlString(false)
                    );
            }
        }
    }
}
