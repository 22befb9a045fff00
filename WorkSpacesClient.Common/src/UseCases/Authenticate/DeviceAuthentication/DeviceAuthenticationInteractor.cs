/*
 * Authenticates the device by proving it holds a private key whose certificate chains up to one of
 * the root certificates the server supplied. Authenticate first loads every local certificate as
 * extra chain material and the private-key certificates as signing candidates. It then finds a
 * candidate leaf whose built chain ends at a server root, signs the nonce with that leaf, and
 * hands the chain and signed nonce to AuthenticateInteractor with the current session. Each
 * failure step throws a WorkspacesClientException with its own ErrorCode. Any exception is
 * recorded on the DeviceAuth metric and rethrown.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Details;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;

namespace WorkSpacesClient.Common.UseCases.Authenticate.DeviceAuthentication
{
    public interface IDeviceAuthenticationInteractor
    {
        /// <summary>
        /// Passed to Metric.Embark together with the DeviceAuth operation. It gives the metric the
        /// error codes this flow can produce.
        /// </summary>
        protected static readonly ErrorCode[] KnownErrors = new[]
        {
            ErrorCode.AuthDeviceCannotSignNonceWithCert,
            ErrorCode.AuthDeviceCertificateChainCannotBeBuilt,
            ErrorCode.AuthNoDeviceCertificateFound,
            ErrorCode.AuthNoSigningCertificateFound,
            ErrorCode.HttpClient3xxNetworkError,
            ErrorCode.HttpClient4xxNetworkError,
            ErrorCode.HttpClientSocketNetworkError,
            ErrorCode.HttpClientTimeoutError,
            ErrorCode.HttpClientUnknownNetworkError,
            ErrorCode.AuthUnauthorizedRequest,
            ErrorCode.AuthAccessDenied,
            ErrorCode.AuthDeviceAuthFailure,
            ErrorCode.AuthUserAuthFailure
        };
        /// <summary>
        /// The default body does nothing, so an implementer need not supply it.
        /// DeviceAuthenticationInteractor provides its own version.
        /// </summary>
        void Initialise(DeviceAuthenticationMethod method) { }
        Task<AuthenticateResultDto> Authenticate(string nonce, IEnumerable<X509Certificate2> targetRootCertificate);
    }
    public class DeviceAuthenticationInteractor : IDeviceAuthenticationInteractor
    {
        private readonly ISessionManager _sessionManager;
        private readonly AuthenticateInteractor _authenticateInteractor;
        private readonly ICertStoreGateway _certStoreGateway;

        private DeviceAuthenticationMethod _method;

        public DeviceAuthenticationInteractor(ISessionManager sessionManager, AuthenticateInteractor authenticateInteractor, ICertStoreGateway certStoreGateway)
        {
            _sessionManager = sessionManager;
            _authenticateInteractor = authenticateInteractor;
            _certStoreGateway = certStoreGateway;
        }

        public void Initialise(DeviceAuthenticationMethod method)
        {
            _method = method;
        }

        /// <summary>
        /// Returns whatever AuthenticateInteractor returns. Every failure before that point arrives
        /// as an exception, not as a null result.
        /// </summary>
        public async Task<AuthenticateResultDto> Authenticate(string nonce, IEnumerable<X509Certificate2> targetRootCertificates)
        {
            Log.Verbose("Begin Device Authentication against server certificates");

            // Null or empty roots are only logged here. With an empty list, no root is tried
            // below, and the call ends in AuthDeviceCertificateChainCannotBeBuilt.
            if (targetRootCertificates.IsNullOrEmpty())
            {
                Log.Verbose("No certificates from server");
            }
            else
            {
                foreach (X509Certificate2 c in targetRootCertificates)
                {
                    Log.Verbose("Server Certificate name subject = " + c.Subject);
                }
            }

            using (IMetricOperation metric = Metric.Embark(Operation.DeviceAuth, IDeviceAuthenticationInteractor.KnownErrors))
            {
                try
                {
                    _ = _sessionManager.CurrentSession;
                    // One X509Chain is shared by every BuildChainOfTrust call. After a successful
                    // build it still holds that chain's elements, and the leaf and chain list are
                    // read from it below.
                    X509Chain chain = new X509Chain();
                    Log.Verbose("Begin find all certificates on local device");
                    IEnumerable<X509Certificate2> certList = _certStoreGateway.GetCertificates(CertType.All);
                    if (certList.IsNullOrEmpty())
                    {
                        Log.Error("No certificates found on device");
                        throw new WorkspacesClientException(ErrorCode.AuthNoDeviceCertificateFound);
                    }
                    // Every local certificate goes into extraStore, so X509Chain can find
                    // intermediates and roots outside the system trust lists.
                    X509Certificate2Collection extraStore = new X509Certificate2Collection(certList.Cast<X509Certificate2>().ToArray());
                    Log.Verbose("End find all certificates on local device");

                    Log.Verbose("Begin find all possible leaf certificates on local device used for signing");
                    IEnumerable<X509Certificate2> certListForSigning = _certStoreGateway.GetCertificates(CertType.Signing);
                    if (certListForSigning.IsNullOrEmpty())
                    {
                        Log.Error("No signing certificates found on device");
                        throw new WorkspacesClientException(ErrorCode.AuthNoSigningCertificateFound);
                    }
                    Log.Verbose("End find all possible leaf certificates on local device used for signing");

                    // The candidates are the private-key certificates that pass
                    // IsValidForDeviceAuth. If none are left, the error code matches the one used
                    // for an empty device.
                    List<X509Certificate2> listOfPossibleLeafCertificates = certListForSigning.Where(c => c.IsValidForDeviceAuth()).ToList();
                    if (listOfPossibleLeafCertificates.IsNullOrEmpty())
                    {
                        Log.Error("No certificates capable of device auth found on device");
                        throw new WorkspacesClientException(ErrorCode.AuthNoDeviceCertificateFound);
                    }

                    Log.Verbose("Current potentially valid leaf certificates");
                    Log.Verbose(string.Join("||", listOfPossibleLeafCertificates.Select(p => p.Subject).ToList()));
                    X509Certificate2 signingCertificate = null;
                    IEnumerable<X509Certificate2> chainOfTrust = null;
                    // On the elliptic-curve path the gateway builds the chain itself. The first
                    // element is taken as the signing leaf.
                    if (_certStoreGateway.ShouldSeparateEllipticCurveHandling)
                    {
                        chainOfTrust = _certStoreGateway.BuildEllipticCurveChain(certList, targetRootCertificates);
                        if (!chainOfTrust.IsNullOrEmpty())
                        {
                            signingCertificate = chainOfTrust.First();
                        }
                    }

                    // Null or empty means the EC path was not taken or found no chain; the
                    // remaining roots are then tried with X509Chain.
                    if (chainOfTrust.IsNullOrEmpty())
                    {
                        bool chainWasBuilt = false;
                        // Roots are tried in the server's order, and the first root with a
                        // successful build wins, so later roots are never tried.
                        foreach (X509Certificate2 targetRootCertificate in targetRootCertificates)
                        {
                            // Depends on which provider we use (via CNG), elliptic curve does not work on X509Chain.
                            // So skipped, we will handle separately.
                            if (targetRootCertificate.IsEllipticCurveCert() && _certStoreGateway.ShouldSeparateEllipticCurveHandling)
                            {
                                continue;
                            }

                            Log.Verbose("Finding chains for server side certificate " + targetRootCertificate.Subject);

                            chainWasBuilt = BuildChainOfTrust(listOfPossibleLeafCertificates, extraStore, targetRootCertificate, chain);
                            if (chainWasBuilt)
                            {
                                break;
                            }
                        }
                        if (!chainWasBuilt)
                        {
                            Log.Error("Cannot build certificate chain rooted at any of: [{0}]:",
                                string.Join("] [", targetRootCertificates.Select(c => c.Subject)));
                            throw new WorkspacesClientException(ErrorCode.AuthDeviceCertificateChainCannotBeBuilt);
                        }

                        // At this point chain is populated with all the ChainElements; first is ours.
                        signingCertificate = chain.ChainElements[0].Certificate;
                        Log.Verbose("signingCertificate is " + signingCertificate.Subject);

                        // We get the leaf from the Chain, which does not include the private key
                        // But we have a list of candidates leaves, which does have a matching thumbprint
                        // So we swap in that cert so we use the one with the matched private key
                        if (!signingCertificate.HasPrivateKey)
                        {
                            // Thumbprints compare certificate hashes, so a match is the same
                            // certificate. If no candidate matches, the chain's copy is kept as it
                            // is.
                            foreach (var possibleLeaf in listOfPossibleLeafCertificates)
                            {
                                if (possibleLeaf.Thumbprint == signingCertificate.Thumbprint)
                                {
                                    Log.Verbose("Retrieved private key for leaf " + possibleLeaf.Subject);
                                    signingCertificate = possibleLeaf;
                                    break;
                                }
                            }
                        }
                        // The list runs leaf first and root last, in ChainElements order.
                        chainOfTrust = ConvertChainElementsToList(chain);
                    }

                    Log.Verbose("Signing the nonce using certificate " + signingCertificate.Subject);
                    // A null result means Sign caught a CryptographicException.
                    string signedNonce = GetSignedNonce(_certStoreGateway, signingCertificate, nonce);
                    if (signedNonce == null)
                    {
                        Log.Error("Cannot sign nonce using certificate: {0}", signingCertificate.Subject);
                        throw new WorkspacesClientException(ErrorCode.AuthDeviceCannotSignNonceWithCert);
                    }
                    
                    // Certificates is the full leaf-to-root chain, and Nonce is the base64 of the
                    // CMS message, not the raw nonce.
                    DeviceAuthDetails details = new DeviceAuthDetails
                    {
                        Certificates = chainOfTrust,
                        Nonce = signedNonce
                    };

                    Log.Verbose("Successfully signed nonce with device certificate, sending result to service");

                    // The default API timeout (5000 ms) is passed as the call's timeout argument.
                    return await _authenticateInteractor.Authenticate(details, _sessionManager.CurrentSession, Constants.Constants.ApiDefaultTimeoutInMilliSeconds);
                }
                catch (System.Exception e)
                {
                    // Setting MetricException before the using block disposes the metric lets the
                    // metric record the failure. The bare throw keeps the original stack for the
                    // presenter.
                    metric.MetricException = e;
                    var workSpacesClientException = e as WorkspacesClientException;
                    Log.Error(workSpacesClientException != null ? "Error while performing DeviceAuth: " + workSpacesClientException.ErrorMessage : "Unknown error while performing DeviceAuth: " + e.Message);
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns true as soon as any leaf builds a chain whose last element has the target root's
        /// thumbprint, and leaves that chain in the shared X509Chain. Returns false if no leaf gets
        /// there. A build can succeed yet end at a different root, and that attempt still counts as
        /// a miss.
        /// </summary>
        private bool BuildChainOfTrust(IEnumerable<X509Certificate2> leafCertificates, X509Certificate2Collection extraStore, X509Certificate2 targetRootCertificate, X509Chain chain)
        {
            Log.Verbose("Attempting to build certificate chain for root certificate " + targetRootCertificate.Subject);
            // AllowUnknownCertificateAuthority lets a chain end at a root that the machine does
            // not trust. NoCheck skips revocation lookups. Trust is decided instead by the
            // thumbprint match against the server's root.
            chain.ChainPolicy.VerificationFlags = X509VerificationFlags.AllowUnknownCertificateAuthority;
            chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            AddTrustStore(chain, extraStore);
            foreach (X509Certificate2 leaf in leafCertificates)
            {
                // With the separate elliptic-curve flag set, elliptic-curve leaves are left to
                // BuildEllipticCurveChain.
                if (_certStoreGateway.ShouldSeparateEllipticCurveHandling && leaf.IsEllipticCurveCert())
                {
                    Log.Verbose("Skipping EC certificate " + leaf.Subject);
                    continue;
                }
                // This attempts to build a chain. This is useful on later Windows 10 & 11 
                // Machines (1607+) with 1.0.9+ clients, that use CNG.
                if (!chain.Build(leaf))
                {
                    Log.Verbose("Failed build of chain (X509Chain.Build) of root " +
                                        targetRootCertificate.Subject +
                                        " to leaf " + leaf.Subject);
                    continue;
                }
                Log.Verbose("Successful build of chain (X509Chain.Build) of root " +
                                        targetRootCertificate.Subject +
                                        " to leaf " + leaf.Subject);
                // For a chain of leaf, intermediate and root, Count is 3, so index 2 is the root
                // compared below.
                X509Certificate2 lastCert = chain.ChainElements[chain.ChainElements.Count - 1].Certificate;
                if (lastCert.Thumbprint == targetRootCertificate.Thumbprint)
                {
                    Log.Verbose("Successful build of chain, and root of chain the same (" +
                                            targetRootCertificate.Subject + "). Using this certificate chain");
                    Log.Verbose("Target root certificate: " + targetRootCertificate.Subject + ". Serial: " + targetRootCertificate.SerialNumber);
                    foreach (X509ChainElement element in chain.ChainElements)
                    {
                        Log.Verbose("Chain Certficate: " + element.Certificate.Subject + ". Serial: " + element.Certificate.SerialNumber);
                    }
                    return true;
                }
                Log.Verbose("Successful build of chain, but root certificate of chain (" +
                                        lastCert.Subject + ") not share the same thumbprint as (" +
                                        targetRootCertificate.Subject + ")");
            }
            return false;
        }

        /// <summary>
        /// The nonce text is encoded as UTF-8 bytes before signing, and the CMS bytes are returned
        /// as base64. A null from Sign stays null.
        /// </summary>
        private static string GetSignedNonce(ICertStoreGateway gateway, X509Certificate2 certificate, string nonce)
        {
            var signedCms = gateway.Sign(certificate, System.Text.Encoding.UTF8.GetBytes(nonce));
            if (signedCms == null)
            {
                return null;
            }
            return System.Convert.ToBase64String(signedCms);
        }

        private static List<X509Certificate2> ConvertChainElementsToList(X509Chain chain)
        {
            List<X509Certificate2> certificateList = new List<X509Certificate2>();
            foreach (X509ChainElement element in chain.ChainElements)
            {
                certificateList.Add(element.Certificate);
            }
            return certificateList;
        }

        /// <summary>
        /// Virtual, so a subclass can change what extra certificates the chain sees. A null chain
        /// is ignored.
        /// </summary>
        public virtual void AddTrustStore(X509Chain chain, X509Certificate2Collection extraStore)
        {
            if (chain != null)
            {
                chain.ChainPolicy.ExtraStore.AddRange(extraStore);
            }
        }
    }
}
