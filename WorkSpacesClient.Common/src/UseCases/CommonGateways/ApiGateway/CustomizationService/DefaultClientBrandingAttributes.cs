/*
 * Branding values for every non-iOS device type: logo, support contacts, a password-reset link and
 * a login message stored as string pairs.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService
{
    public class DefaultClientBrandingAttributes
    {
        public string LogoUrl { get; set; }
        public string SupportEmail { get; set; }
        public string SupportLink { get; set; }
        public string ForgotPasswordLink { get; set; }
        public Dictionary<string, string> LoginMessage { get; set; }
    }
}
