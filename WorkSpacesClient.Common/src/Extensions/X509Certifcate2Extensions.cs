/*
 * Certificate checks used for device authentication: whether a certificate can sign and is marked
 * for client authentication, whether its public key is elliptic-curve, and how it relates to
 * another certificate by name, by hash and by expiry. The issuer and chain tests compare decoded
 * distinguished-name strings only, not signatures.
 */
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.Extensions
{
    public static class X509Certifcate2Extensions
    {
        private const string _oidClientAuth = "1.3.6.1.5.5.7.3.2";
        private const string _oidEllipticCurvePublicKey = "1.2.840.10045.2.1";

        public static bool IsValidForDeviceAuth(this X509Certificate2 certificate)
        {
            var hasDigitalSignature = false;
            var hasClientAuthPolicy = false;
            Log.Verbose("Verifying if certificate " + certificate.Subject + " is valid for device auth");

            // Version reports the certificate's version number, so versions 1 and 2 are rejected
            // before any extension is read.
            if (certificate.Version < 3) // version 3 is x509
            {
                Log.Verbose("certificate " + certificate.Subject + " version < X509v3, therefore not supported");
                return false;
            }

            if (certificate.Extensions == null)
            {
                Log.Verbose("certificate " + certificate.Subject + " has null Extensions, therefore not supported");
                return false;
            }

            var keyUsages = certificate.Extensions.OfType<X509KeyUsageExtension>().ToList();

            if (!keyUsages.Any())
            {
                Log.Verbose("certificate " + certificate.Subject + " has no X509KeyUsageExtension attached, therefore not supported (needs key usage of 'DigitalSignature', therefore not supported");
                return false;
            }

            // Only the first key usage extension is inspected; the test passes when
            // DigitalSignature is among possibly several set usage flags.
            hasDigitalSignature = (keyUsages[0].KeyUsages & X509KeyUsageFlags.DigitalSignature) > 0;

            if (!hasDigitalSignature)
            {
                Log.Verbose("certificate " + certificate.Subject + " has X509KeyUsageExtension attached, but does not have key usage flag of 'DigitalSignature', therefore not supported");
                return false;
            }

            var enhancedKeyUsages = certificate.Extensions.OfType<X509EnhancedKeyUsageExtension>().ToList();

            if (!enhancedKeyUsages.Any())
            {
                Log.Verbose("certificate " + certificate.Subject + " has no extensions of type 'X509EnhancedKeyUsageExtension'. EnhancedKeyUsages of value '1.3.6.1.5.5.7.3.2' (OID for client auth) is required, therefore not supported");
                return false;
            }

            // Only the first enhanced key usage extension is searched, for the client
            // authentication OID held in _oidClientAuth.
            var oidEnumerator = enhancedKeyUsages[0].EnhancedKeyUsages.GetEnumerator();
            while (oidEnumerator.MoveNext())
            {
                if (oidEnumerator.Current.Value == _oidClientAuth)
                {
                    hasClientAuthPolicy = true;
                    break;
                }
            }
            if (!hasClientAuthPolicy)
            {
                Log.Verbose("certificate " + certificate.Subject + " has 'X509EnhancedKeyUsageExtension' attached, but EnhancedKeyUsages of value '1.3.6.1.5.5.7.3.2' (OID for client auth) does not exist, therefore not supported");
            }

            // By this point hasDigitalSignature is already true, so the result rests on the client
            // authentication match.
            return hasDigitalSignature && hasClientAuthPolicy;
        }

        public static bool IsEllipticCurveCert(this X509Certificate2 certificate)
        {
            // Calling Equals on the constant keeps a null certificate, key or OID from throwing;
            // any such null gives false.
            return _oidEllipticCurvePublicKey.Equals(
                certificate?.PublicKey?.Oid?.Value, 
                System.StringComparison.Ordinal);
        }

        public static bool IsSelfSigned(this X509Certificate2 certificate)
        {
            // The decoded name strings are compared exactly, so the same name encoded or ordered
            // differently counts as different.
            return certificate.IssuerName.Decode(X500DistinguishedNameFlags.None).Equals(
                certificate.SubjectName.Decode(X500DistinguishedNameFlags.None));
        }

        public static bool IsChainedToParent(this X509Certificate2 child, X509Certificate2 parent)
        {
            var issuerName = child.IssuerName.Decode(X500DistinguishedNameFlags.None);
            var parentSubjectName = parent.SubjectName.Decode(X500DistinguishedNameFlags.None);

            // True when the child's issuer string equals the parent's subject string; no signature
            // is checked.
            return issuerName.Equals(parentSubjectName);
        }

        public static bool IsSameAs(this X509Certificate2 cert1, X509Certificate2 cert2)
        {
            // Compares the hex thumbprints, so two objects holding the same certificate bytes
            // match.
            return cert1.GetCertHashString().Equals(cert2.GetCertHashString());
        }

        public static bool IsExpired(this X509Certificate2 cert)
        {
            // NotAfter is in local time, so it is compared with the local clock.
            return cert.NotAfter < System.DateTime.Now;
        }
    }
}
