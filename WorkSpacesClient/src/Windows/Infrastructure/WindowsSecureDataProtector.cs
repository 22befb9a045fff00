using System;
using System.Security.Cryptography;
using System.Text;
using WorkSpacesClient.Common.Helpers;

namespace WorkSpacesClient.Windows.Infrastructure
{
    /// <summary>
    /// Protects the values the client keeps for a registration (the remembered user name) with the
    /// user's Windows data protection: only this Windows user can read them back. The key name is the
    /// extra entropy; the token returned by Store is what the settings hold.
    /// </summary>
    public class WindowsSecureDataProtector : ISecureDataProtector
    {
        public string Store(string key, string value)
        {
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(value), Encoding.UTF8.GetBytes(key), DataProtectionScope.CurrentUser));
        }

        public string Retrieve(string key, string storedToken)
        {
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(storedToken), Encoding.UTF8.GetBytes(key), DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// The protected value lives only in the token the caller holds, so there is nothing to remove.
        /// </summary>
        public void Delete(string key)
        {
        }
    }
}
