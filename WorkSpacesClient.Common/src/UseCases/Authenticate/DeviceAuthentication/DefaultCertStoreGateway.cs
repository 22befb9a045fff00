/*
 * Collects X.509 certificates from the local certificate stores and signs data with one of them.
 * GetCertificates visits every store name except Disallowed in every store location. For each
 * store, GetCertificatesFromStore either keeps every certificate or, for Signing, keeps only those
 * with a private key. Sign wraps the data in a CMS signature that the device authentication flow
 * base64-encodes and sends as the signed nonce. Elliptic-curve handling is switched off here, so
 * the interactor builds its chains with X509Chain instead of calling BuildEllipticCurveChain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.UseCases.Authenticate.DeviceAuthentication
{
    public class DefaultCertStoreGateway : ICertStoreGateway
    {
        /// <summary>
        /// False tells the interactor to put elliptic-curve certificates through the same X509Chain
        /// path as all others.
        /// </summary>
        public bool ShouldSeparateEllipticCurveHandling
        {
            get
            {
                return false;
            }
        }
        public IEnumerable<X509Certificate2> GetCertificates(CertType certType)
        {
            List<X509Certificate2> certList = new List<X509Certificate2>();
            // Builds the store-name list from the enum's values, minus Disallowed. It is crossed
            // with every StoreLocation. A certificate held in several stores is added once for
            // each store that holds it.
            foreach (StoreName name in StoreName.Disallowed.GetType().GetEnumValues().Cast<StoreName>().Except(new[] { StoreName.Disallowed }))
            {
                foreach (StoreLocation location in (StoreLocation[])Enum.GetValues(typeof(StoreLocation)))
                {
                    Log.Verbose($"Retrieving Certificates for store {name}, location {location}, certType {certType}");
                    using (X509Store store = new X509Store(name, location))
                    {
                        certList.AddRange(GetCertificatesFromStore(store, certType));
                    }
                }
            }
            return certList;
        }
        private IEnumerable<X509Certificate2> GetCertificatesFromStore(
            X509Store store,
            CertType certType
        )
        {
            List<X509Certificate2> certList = new List<X509Certificate2>();
            try
            {
                // OpenExistingOnly makes a store that does not exist throw instead of being
                // created. The catch then turns any open failure into an empty result, so one bad
                // store does not stop the scan of the others.
                store.Open(OpenFlags.OpenExistingOnly);
            }
            catch (Exception ex)
            {
                Log.Verbose($"Unable to open store {store}, reason {ex.Message}");
                return certList;
            }

            foreach (var cert in store.Certificates)
            {
                Log.Verbose($"Checking Certificate {cert.Subject}, HasPrivateKey = {cert.HasPrivateKey}");
                // Signing keeps only certificates with a private key, since only those can sign
                // the nonce. Any other CertType keeps everything, which gives chain building its
                // pool of intermediates and roots.
                if (certType.Equals(CertType.Signing))
                {
                    if (cert.HasPrivateKey)
                    {
                        certList.Add(cert);
                        Log.Verbose($"Certificate added to list for certificate type {certType} : {cert.Subject}");
                    }
                    else
                    {
                        Log.Verbose("No private key for certificate: " + cert.Subject);
                    }
                }
                else
                {
                    certList.Add(cert);
                    Log.Verbose($"Certificate added to list for certificate type {certType} : {cert.Subject} ");
                }
            }
            Log.Verbose($"Found {certList.Count} certificates of type {certType} in store {store.Name}");
            return certList;
        }
        /// <summary>
        /// The SignedCms is built from the data alone, so the encoded message carries the content
        /// along with the signature. Only a CryptographicException is turned into null, which the
        /// caller maps to AuthDeviceCannotSignNonceWithCert. Other exceptions propagate.
        /// </summary>
        public byte[] Sign(X509Certificate2 certificate, byte[] data)
        {
            try
            {
                SignedCms cms = new SignedCms(new ContentInfo(data));
                CmsSigner cmsSigner = new CmsSigner(certificate);

                cms.ComputeSignature(cmsSigner);
                return cms.Encode();
            }
            catch (CryptographicException ex)
            {
                Log.Error("Exception while attempting to sign nonce: {0}", ex);
                return null;
            }
        }

        /// <summary>
        /// Returns null. The interactor only calls this when ShouldSeparateEllipticCurveHandling is
        /// true, which this gateway never reports.
        /// </summary>
        public IEnumerable<X509Certificate2> BuildEllipticCurveChain(IEnumerable<X509Certificate2> allCerts, IEnumerable<X509Certificate2> targetRootCertificates)
        {
            return null;
        }
    }
}
