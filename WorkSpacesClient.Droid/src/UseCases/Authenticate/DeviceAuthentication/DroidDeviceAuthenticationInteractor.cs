/*
 * Performs certificate-based device authentication on Android. The user picks a client certificate
 * from the system KeyChain, its private key and chain are loaded, and the chain's last certificate
 * is compared by thumbprint with the roots the server accepts. On a match, the server nonce is
 * signed into a CMS signed-data blob with that key, and the blob plus the converted chain go to
 * the shared authenticate interactor. Failures throw WorkspacesClientException with specific codes
 * and are recorded on the metric. When no root matches, the result is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using Android.Content;
using Android.Security;
using Java.Security;
using Java.Util;
using Org.Spongycastle.Cert.Jcajce;
using Org.Spongycastle.Cms;
using Org.Spongycastle.Cms.Jcajce;
using Org.Spongycastle.Operator;
using Org.Spongycastle.Operator.Jcajce;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.Authenticate.DeviceAuthentication;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Details;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using Object = Java.Lang.Object;
using X509Certificate = Java.Security.Cert.X509Certificate;

namespace WorkSpacesClient.Droid.UseCases.Authenticate.DeviceAuthentication
{
    public class DroidDeviceAuthenticationInteractor : IDeviceAuthenticationInteractor
    {
        private readonly MainActivity _activity;
        private readonly ISessionManager _sessionManager;
        private readonly AuthenticateInteractor _authenticateInteractor;
        private DeviceAuthenticationMethod _method;

        public DroidDeviceAuthenticationInteractor(MainActivity activity, ISessionManager sessionManager, AuthenticateInteractor authenticateInteractor)
        {
            _activity = activity;
            _sessionManager = sessionManager;
            _authenticateInteractor = authenticateInteractor;
        }

        public void Initialise(DeviceAuthenticationMethod method)
        {
            _method = method;
        }

        /// <summary>
        /// Bridges the Java KeyChain callback to a Task. The alias passed to Alias, which is null
        /// when nothing is chosen, completes the TaskCompletionSource.
        /// </summary>
        public class KeyChainAliasCallback : Object, IKeyChainAliasCallback
        {
            TaskCompletionSource<string> _taskCompletionSource;

            public KeyChainAliasCallback(TaskCompletionSource<string> taskCompletionSource)
            {
                _taskCompletionSource = taskCompletionSource;
            }

            public void Alias(string alias)
            {
                _taskCompletionSource.SetResult(alias);
            }
        }

        public async Task<AuthenticateResultDto> Authenticate(string nonce, IEnumerable<X509Certificate2> targetRootCertificates)
        {
            Log.Debug("Begin Droid Device Authentication against server certificates");
            // Server certificates are only logged here. An empty set still goes on to the picker,
            // but then no root can match, so null is returned.
            if (targetRootCertificates.IsNullOrEmpty())
            {
                Log.Debug("No certificates from server");
            }
            else
            {
                foreach (var espCertificate in targetRootCertificates)
                {
                    Log.Debug("Server Certificate name subject = " + espCertificate.Subject);
                }
            }

            // The metric is disposed when the method exits, after MetricException has been set on
            // any failure.
            using var metric = Metric.Embark(Operation.DeviceAuth, IDeviceAuthenticationInteractor.KnownErrors);
            try
            {
                var session = _sessionManager.CurrentSession;
                Log.Debug("Begin showing system certificate picker");
                // Waits until the system picker returns.
                var selectedAlias = await GetCertAliasFromUser();

                if (selectedAlias == null)
                {
                    Log.Error("Invalid certificate alias selected");
                    throw new WorkspacesClientException(ErrorCode.InvalidCertificateAliasSelected);
                }
                Log.Debug("Done picking user certificate used for deviceauth");

                // KeyChain lookups block and must not run on the main thread, so they are run on
                // the thread pool.
                var privateKey = await Task.Run(() => KeyChain.GetPrivateKey(_activity, selectedAlias));
                if (privateKey == null)
                {
                    Log.Error("Invalid private key from the chosen alias");
                    throw new WorkspacesClientException(ErrorCode.InvalidPrivateKeyFromAlias);
                }
                Log.Debug("Done getting private key from the alias");

                var certList = await Task.Run(() => KeyChain.GetCertificateChain(_activity, selectedAlias));
                if (certList.IsNullOrEmpty())
                {
                    Log.Error("Invalid certificate chain from the chosen alias");
                    throw new WorkspacesClientException(ErrorCode.InvalidCertChainFromAlias);
                }
                Log.Debug("Done getting certificate chain from the alias");

                // The chain runs from the leaf up to its issuers. For a chain of leaf,
                // intermediate and root, Length - 1 = 2 selects the root.
                var rootCertificate = certList[certList.Length - 1];
                // Re-encoding to DER lets the .NET type compute a thumbprint comparable with the
                // server certificates.
                var rootCertificate2 = new X509Certificate2(rootCertificate.GetEncoded());
                Log.Debug("Done converting root certificate");

                foreach (var espCertificate in targetRootCertificates)
                {
                    Log.Debug("Currently checking for root " + espCertificate.Subject);
                    // Thumbprints are compared as strings, and the first matching server root ends
                    // the search.
                    if (espCertificate.Thumbprint == (rootCertificate2.Thumbprint))
                    {
                        Log.Debug("Root certificate from the selected chain matches target root " + espCertificate.Subject);
                        var nonceSigned = SignNonce(nonce, privateKey, certList);
                        if (nonceSigned == null)
                        {
                            Log.Error("Cannot sign nonce using certificate");
                            throw new WorkspacesClientException(ErrorCode.NonceSigningFailure);
                        }
                        Log.Debug("Done signing nonce");

                        var details = new DeviceAuthDetails
                        {
                            Certificates = BuildConvertedChain(certList),
                            Nonce = nonceSigned
                        };
                        return await _authenticateInteractor.Authenticate(details, session, 5000u);
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure, including the specific error codes thrown above, is recorded here
                // and rethrown unchanged.
                metric.MetricException = ex;
                var wsException = ex as WorkspacesClientException;
                Log.Error(wsException != null ? "Error while performing DeviceAuth: " + wsException.ErrorMessage : "Unknown error while performing DeviceAuth: " + ex.Message);
                throw;
            }

            // Reached only when no server root matches the root of the selected chain.
            return null;
        }

        private IEnumerable<X509Certificate2> BuildConvertedChain(X509Certificate[] certArray)
        {
            var x509CertChain = new List<X509Certificate2>();
            foreach (var cert in certArray)
            {
                x509CertChain.Add(new X509Certificate2(cert.GetEncoded()));
            }
            return x509CertChain;
        }

        /// <summary>
        /// Returns null instead of throwing on any failure, which Authenticate turns into
        /// NonceSigningFailure.
        /// </summary>
        private string SignNonce(string nonce, IPrivateKey privateKey, X509Certificate[] certList)
        {
            try
            {
                Log.Debug("Begin signing nonce");
                var store = new JcaCertStore(certList);
                Log.Debug("Done building cert store");
                string sigAlgoName;
                // Only EC and RSA keys are supported, and both use a SHA-512 digest.
                switch (privateKey.Algorithm)
                {
                    case "EC":
                        sigAlgoName = "SHA512withECDSA";
                        break;
                    case "RSA":
                        sigAlgoName = "SHA512withRSA";
                        break;
                    default:
                        Log.Error("unsupported private key algorithm " + privateKey.Algorithm);
                        return null;
                }
                var builder = new JcaContentSignerBuilder(sigAlgoName);
                var signer = builder.Build(privateKey);

                if (signer == null)
                {
                    Log.Error("Failed to build content signer");
                    return null;
                }
                Log.Debug("Done building content signer");

                var cmsSignedDataGenerator = new CMSSignedDataGenerator();
                // The signer info names the first chain element, the leaf certificate that holds
                // the private key.
                cmsSignedDataGenerator.AddSignerInfoGenerator(new JcaSignerInfoGeneratorBuilder(new JcaDigestCalculatorProviderBuilder().Build()).Build(signer, certList[0]));
                Log.Debug("Done adding signer info to data generator");

                // The whole chain, root included, is embedded in the signed data.
                cmsSignedDataGenerator.AddCertificates(store);
                Log.Debug("Done adding certificates to data generator");

                var cmsData = new CMSProcessableByteArray(Encoding.UTF8.GetBytes(nonce));
                Log.Debug("Done converting nonce to CMS byte array");

                // Passing true encapsulates the nonce inside the signed data instead of producing
                // a detached signature.
                var signedData = cmsSignedDataGenerator.Generate(cmsData, true);
                Log.Debug("Done signing nonce from data generator");

                var clientSignature = signedData.GetEncoded();
                Log.Debug("Done converting CMS data to byte array");
                // The DER-encoded CMS structure is returned as Base64 text.
                return Convert.ToBase64String(clientSignature);
            }
            catch (Exception ex)
            {
                Log.Error($"Nonce signing exception {ex}");
            }

            return null;
        }

        private Task<string> GetCertAliasFromUser()
        {
            var tcs = new TaskCompletionSource<string>();
            var callback = new KeyChainAliasCallback(tcs);
            // The null arguments leave the picker unfiltered by key type, issuer or server, with
            // no alias preselected.
            KeyChain.ChoosePrivateKeyAlias(_activity, callback, null, null, null, null);

            return tcs.Task;
        }
    }
}
