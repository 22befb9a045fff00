/*
 * Creates PKCE code verifiers and code challenges. A verifier is 32 cryptographically random bytes
 * written as unpadded base64url. A challenge is either the verifier unchanged or the unpadded
 * base64url SHA-256 hash of the verifier's ASCII bytes.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Pkce
{
    public static class PkceCodeGenerator
    {
        public enum CodeChallengeMethod
        {
            plain,
            S256
        }
        
        public static string GenerateRandomCodeVerifier()
        {
            using (var rng = RandomNumberGenerator.Create())
            {
                var randomBytes = new byte[32];
                rng.GetBytes(randomBytes);
                
                // Base64 of 32 bytes is 44 characters ending in one '='. Trimming the padding and
                // swapping '+' and '/' gives a 43-character base64url string.
                return Convert.ToBase64String(randomBytes)
                    .TrimEnd('=')
                    .Replace('+', '-')
                    .Replace('/', '_');
            }
        }
        
        public static string GenerateCodeChallenge(string codeVerifier, CodeChallengeMethod method)
        {
            if (CodeChallengeMethod.plain.Equals(method))
            {
                return GeneratePlainCodeChallenge(codeVerifier);
            }
            else if (CodeChallengeMethod.S256.Equals(method))
            {
                return GenerateS256CodeChallenge(codeVerifier);
            }
            else
            {
                // Reached only for values outside the two declared members, such as an integer
                // cast to the enum.
                throw new NotSupportedException($"code challenge method {method} is not supported!");
            }
        }
        
        private static string GeneratePlainCodeChallenge(string codeVerifier)
        {
            return codeVerifier;
        }
        
        private static string GenerateS256CodeChallenge(string codeVerifier)
        {
            var codeChallenge = string.Empty;
            using (var sha256 = SHA256.Create())
            {
                // The verifier's characters are all ASCII, so ASCII encoding keeps every character
                // as one byte. The 32-byte hash then encodes to 43 characters in the same way as
                // the verifier.
                codeChallenge = Convert.ToBase64String(sha256.ComputeHash(Encoding.ASCII.GetBytes(codeVerifier)))
                    .TrimEnd('=')
                    .Replace('+', '-')
                    .Replace('/', '_');
            }
            return codeChallenge;
        }
    }
}
