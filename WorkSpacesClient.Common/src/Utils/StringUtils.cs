using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text.RegularExpressions;

namespace WorkSpacesClient.Common.Utils
{
    public static class StringUtils
    {
        /// <summary>
        /// Replaces every occurrence, in any case, so substrings inside longer words are changed
        /// too.
        /// </summary>
        public static string SanitizeHighlander(this string origin)
        {
            return Regex.Replace(origin, "highlander", "WSP",RegexOptions.IgnoreCase);
        }

        // Converts a string to a SecureString.
        // The passed in string is not cleaned up and should be disposed of by the caller.
        public static SecureString ToSecureString(this string plainString)
        {
            SecureString secureString = new SecureString();
            if (plainString == null)
            {
                return secureString;  // Return empty string
            }

            foreach (char c in plainString)
            {
                secureString.AppendChar(c);
            }
            secureString.MakeReadOnly();

            //avoid sensitive data in memory
            plainString = null;
            System.GC.Collect();

            return secureString;
        }

        public static string FromSecureString(this SecureString value)
        {
            // If the marshal call throws, the pointer stays zero when the finally block frees it.
            IntPtr stringPtr = IntPtr.Zero;
            try
            {
               stringPtr = Marshal.SecureStringToGlobalAllocUnicode(value);
               // The result is an ordinary managed string, so the plaintext leaves protected
               // memory at this point.
               return Marshal.PtrToStringUni(stringPtr);
            }
            finally
            {
                //avoid sensitive data in memory
                Marshal.ZeroFreeGlobalAllocUnicode(stringPtr);
            }
        }
    }
}
