/*
 * Packs login secrets into encrypted form before they are stored or passed on. A password and an
 * auth code are encrypted with AES-CBC under one shared key and IV. That AES key is then wrapped
 * with RSA-OAEP-SHA1 using the supplied public key, while the IV is kept in the clear next to the
 * ciphertexts. The user name, domain and certificate thumbprint are carried through unencrypted.
 */
using System.Security;
using System.Text;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Utils;

namespace WorkSpacesClient.Common.Entity
{
    public struct SecuredCredential
    {
        public string UserName { get; set; }

        public string UserDomain { get; set; }

        public byte[] EncryptedPassword { get; set; }

        public string CertificateThumbprint { get; set; }

        public byte[] EncryptedAuthCode { get; set; }

        public byte[] EncryptedAesKey { get; set; }

        public byte[] AesIv { get; set; }

        private SecuredCredential(
            string userName,
            string userDomain,
            byte[] encryptedPassword,
            string certificateThumbprint,
            byte[] encryptedAuthCode,
            byte[] encryptedAesKey,
            byte[] aesIv)
        {
            UserName = userName;
            UserDomain = userDomain;
            EncryptedPassword = encryptedPassword;
            CertificateThumbprint = certificateThumbprint;
            EncryptedAuthCode = encryptedAuthCode;
            EncryptedAesKey = encryptedAesKey;
            AesIv = aesIv;
        }

        public static SecuredCredential CreateFromPlainTextCredentials(
            string userName,
            string userDomain,
            SecureString password,
            string certificateThumbprint,
            string authCode,
            string rsaPublicKeyXml)
        {
            // Each of these stays null when the input it depends on is missing, so a credential
            // with no password and no auth code has all five encrypted fields null.
            byte[] encryptedPassword = null;
            byte[] encryptedAuthCode = null;
            byte[] aesKey = null;
            byte[] encryptedAesKey = null;
            byte[] aesIv = null;

            // A null password is skipped, but an empty SecureString is still encrypted.
            if (password != null)
            {
                Log.Info("Encrypting user password");
                var passwordEncryptionResult =
                    CryptoUtil.EncryptAesCBC(Encoding.Unicode.GetBytes(StringUtils.FromSecureString(password)), 256, false);
                encryptedPassword = passwordEncryptionResult.CipherText;
                aesKey = passwordEncryptionResult.Key;
                aesIv = passwordEncryptionResult.IV;
            }

            if (!string.IsNullOrEmpty(authCode))
            {
                Log.Info("Encrypting auth code");
                var encryptedParams = Encoding.Unicode.GetBytes(authCode);

                AESEncryptionResult authCodeEncryptionResult = null;

                // If a password was encrypted, the auth code reuses its key and IV, so the one
                // wrapped key and IV decrypt both ciphertexts. Otherwise a fresh 256-bit key is
                // generated here.
                if (aesKey == null || aesIv == null)
                    authCodeEncryptionResult = CryptoUtil.EncryptAesCBC(encryptedParams, 256, false);
                else
                    authCodeEncryptionResult = CryptoUtil.EncryptAesCBC(encryptedParams, aesKey, aesIv);

                encryptedAuthCode = authCodeEncryptionResult.CipherText;
                aesKey = authCodeEncryptionResult.Key;
                aesIv = authCodeEncryptionResult.IV;
            }

            // The key is only wrapped when at least one secret was encrypted, and rsaPublicKeyXml
            // is only used on this path.
            if (aesKey != null)
            {
                Log.Info("Encrypting AES key");
                encryptedAesKey = CryptoUtil.EncryptRsaOaepSha1(aesKey, rsaPublicKeyXml);
            }

            // The raw AES key is never stored; only its RSA-wrapped form leaves this method.
            return new SecuredCredential(userName,
                userDomain,
                encryptedPassword,
                certificateThumbprint,
                encryptedAuthCode,
                encryptedAesKey,
                aesIv);
        }
    }
}
