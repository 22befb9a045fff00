using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace WorkSpacesClient.Common.UseCases.Authenticate.DeviceAuthentication
{
    /// <summary>
    /// All is the default value (0), so an unset CertType does not filter to signing certificates.
    /// </summary>
    public enum CertType
    {
        All,
        Signing
    }

    /// <summary>
    /// This abstracts the platform certificate store, so certificate lookup and signing can vary by
    /// OS.
    /// </summary>
    public interface ICertStoreGateway
    {
        IEnumerable<X509Certificate2> GetCertificates(CertType certType);

        /// <summary>
        /// This returns a signature over data made with the certificate's private key.
        /// </summary>
        byte[] Sign(X509Certificate2 certificate, byte[] data);

        /// <summary>
        /// Attempts to build an ECDSA certificate chain by finding parent certificates in the provided list.
        /// Uses multiple strategies including FriendlyName matching, certificate extension inspection, and platform-specific methods.
        /// </summary>
        /// <param name="allCerts">All available certificates to search within</param>
        /// <param name="targetRootCertificates">The target root certificates to attempt chain building against</param>
        /// <returns>A list of certificates forming the chain (signing cert + intermediates, not including root), or empty if building fails</returns>
        IEnumerable<X509Certificate2> BuildEllipticCurveChain(
            IEnumerable<X509Certificate2> allCerts,
            IEnumerable<X509Certificate2> targetRootCertificates);

        /// <summary>
        /// Determines whether ECDSA certificates should be handled separately from RSA certificates
        /// This is necessary on Windows where mixing key types in certificate chains can cause issues
        /// </summary>
        bool ShouldSeparateEllipticCurveHandling { get; }
    }
}
