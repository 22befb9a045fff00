/*
 * Device certificate method carrying a nonce and certificates; its priority of 0 is the lowest
 * among the fixed priorities, so it sorts first wherever methods are ordered by priority.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods
{
    public class DeviceAuthenticationMethod : BaseAuthenticationMethod
    {
        public string Nonce { get; set; }
        public IEnumerable<X509Certificate2> Certificates { get; set; }

        public override string Method => "DEVICE";
        public override string AuthType => "CERTIFICATE";
        public override int Priority => 0;
    }
}
