using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Gtk.Infrastructure
{
    /// <summary>
    /// Protects the values the client keeps for a registration (the remembered user name) with
    /// AES-GCM under a key that only the user can read, kept in the app data folder. The token
    /// returned by Store is what the settings hold; the key name is bound to it as associated data.
    /// </summary>
    public class GtkSecureDataProtector : ISecureDataProtector
    {
        private const string KeyFileName = "secure-data.key";
        private const int NonceSize = 12;
        private const int TagSize = 16;
        private readonly IDevice _device;

        public GtkSecureDataProtector(IDevice device)
        {
            _device = device;
        }

        public string Store(string key, string value)
        {
            var nonce = RandomNumberGenerator.GetBytes(NonceSize);
            var plain = Encoding.UTF8.GetBytes(value);
            var cipher = new byte[plain.Length];
            var tag = new byte[TagSize];
            using (var aes = new AesGcm(GetKey(), TagSize))
            {
                aes.Encrypt(nonce, plain, cipher, tag, Encoding.UTF8.GetBytes(key));
            }
            var token = new byte[NonceSize + TagSize + cipher.Length];
            nonce.CopyTo(token, 0);
            tag.CopyTo(token, NonceSize);
            cipher.CopyTo(token, NonceSize + TagSize);
            return Convert.ToBase64String(token);
        }

        public string Retrieve(string key, string storedToken)
        {
            var token = Convert.FromBase64String(storedToken);
            var plain = new byte[token.Length - NonceSize - TagSize];
            using (var aes = new AesGcm(GetKey(), TagSize))
            {
                aes.Decrypt(token.AsSpan(0, NonceSize), token.AsSpan(NonceSize + TagSize), token.AsSpan(NonceSize, TagSize),
                    plain, Encoding.UTF8.GetBytes(key));
            }
            return Encoding.UTF8.GetString(plain);
        }

        /// <summary>
        /// The protected value lives only in the token the caller holds, so there is nothing to remove.
        /// </summary>
        public void Delete(string key)
        {
        }

        private byte[] GetKey()
        {
            var path = Path.Combine(_device.AppDataFolder, KeyFileName);
            if (!File.Exists(path))
            {
                Directory.CreateDirectory(_device.AppDataFolder);
                File.WriteAllBytes(path, RandomNumberGenerator.GetBytes(32));
                File.SetUnixFileMode(path, UnixFileMode.UserRead | UnixFileMode.UserWrite);
            }
            return File.ReadAllBytes(path);
        }
    }
}
