/*
 * Details for device authentication: a fixed DEVICE and CERTIFICATE pair, plus a nonce and a set
 * of X.509 certificates the caller supplies.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Details
{
    public class DeviceAuthDetails : BaseAuthenticationDetails
    {
        public override string MethodType => "DEVICE";
        public override string AuthType => "CERTIFICATE";
        public string Nonce { get; set; }
        public IEnumerable<X509Certificate2> Certificates { get; set; }
    }
}
