/*
 * Parses X.509 distinguished names into name/value pairs and looks up certificates in the current
 * user's personal store. Split breaks a string on a delimiter while honouring double quotes and
 * backslash escapes. GetDNComponents applies Split twice: first on commas into relative names,
 * then on equals signs into attribute and value. Malformed input ends in an ArgumentException
 * rather than a partial result.
 */
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography.X509Certificates;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.Utils
{
    public static class CertUtil
    {
        /// <summary>
        /// Makes a single pass that tracks quote state and where the current piece starts. Escape
        /// and quote characters stay in the returned pieces, and empty input returns an empty
        /// array.
        /// </summary>
        public static string[] Split(string distinguishedName, char delim)
        {
            bool quote = false;
            char currentchar;
            char delimQuote = '"';
            char escapeChar = '\\';
            int startIndex = 0;
            System.Collections.ArrayList names = new System.Collections.ArrayList();

            for (int i = 0; i < distinguishedName.Length; i++)
            {
                currentchar = distinguishedName[i];
                // Quotes are toggled rather than paired by position, so an odd number of them
                // leaves the flag set at the end.
                if (currentchar == delimQuote)
                {
                    // always flip the quote flag
                    quote = !quote;
                }

                else if (currentchar == escapeChar)
                {
                    // Skipping the next character keeps an escaped delimiter, as in a\,b, inside
                    // the current piece. A trailing backslash has nothing to skip.
                    if (i < distinguishedName.Length - 1)
                    {
                        // if an escape character, skip the next character
                        i++;
                    }
                }

                // if not between quotes, found delimiter at position other than front
                // then add to the return array
                else if (!quote && currentchar == delim)
                {
                    names.Add(distinguishedName.Substring(startIndex, i - startIndex));
                    startIndex = i + 1;
                }
                // add trailing RDN
                if (i == distinguishedName.Length - 1)
                {
                    if (quote)
                    {
                        throw new System.ArgumentException("Invalid DN format", "distinguishedName");
                    }
                    names.Add(distinguishedName.Substring(startIndex, i - startIndex + 1));
                }
            }

            string[] names2 = new string[names.Count];
            for (int i = 0; i < names.Count; i++)
            {
                names2[i] = (string) names[i];
            }
            return names2;
        }

        /// <summary>
        /// Example: "CN=a, O=b" splits into "CN=a" and " O=b", each of those splits into name and
        /// value, and trimming gives (CN, a) and (O, b).
        /// </summary>
        public static DNComponent[] GetDNComponents(string distinguishedName)
        {
            if (distinguishedName == null)
            {
                Log.Error("DN is null");
                throw new System.ArgumentNullException(nameof(distinguishedName));
            }

            string[] sList = Split(distinguishedName, ',');

            DNComponent[] dnList = new DNComponent[sList.GetLength(0)];

            for (int i = 0; i < sList.GetLength(0); i++)
            {
                string[] tmp = Split(sList[i], '=');

                // Each piece must split into exactly two parts, so a second unescaped, unquoted
                // equals sign throws. So does the empty piece left by a trailing comma.
                if (tmp.GetLength(0) != 2)
                {
                    throw new System.ArgumentException("Invalid DN format", "distinguishedName");
                }

                // Names and values are trimmed and must be non-empty after trimming.
                dnList[i].Name = tmp[0].Trim();

                if (dnList[i].Name.Length == 0)
                {
                    throw new System.ArgumentException("Invalid DN format", "distinguishedName");
                }

                dnList[i].Value = tmp[1].Trim();

                if (dnList[i].Value.Length == 0)
                {
                    throw new System.ArgumentException("Invalid DN format", "distinguishedName");
                }
            }

            return dnList;
        }

        /// Finds a certification from Current User cert store by given thumbprint
        /// <param name="thumbprint">Thumbprint of the certificate to retrieve</param>
        /// <returns> Matched certificate</returns>
        public static X509Certificate2 FindCertByThumbprint(string thumbprint)
        {
            // A null or empty thumbprint returns null without searching, whereas a thumbprint with
            // no match throws.
            if (string.IsNullOrEmpty(thumbprint))
            {
                return null;
            }

            using (var store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadOnly);
                // validOnly is false, so certificates that fail chain or date validation still
                // match; the first match is the one returned.
                X509Certificate2Collection certCollection = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false);
                if (certCollection.Count == 0)
                {
                    throw new System.Exception("Could not find certificate by given thumbprint");
                }
                return certCollection[ 0 ];
            }
        }
    }
}
