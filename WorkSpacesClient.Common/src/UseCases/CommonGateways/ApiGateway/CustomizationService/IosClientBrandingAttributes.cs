/*
 * iOS branding values, matching the default attributes plus two more logo URLs for
 * higher-resolution screens.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService
{
    public class IosClientBrandingAttributes
    {
        public string LogoUrl { get; set; }
        public string Logo2xUrl { get; set; }
        public string Logo3xUrl { get; set; }
        public string SupportEmail { get; set; }
        public string SupportLink { get; set; }
        public string ForgotPasswordLink { get; set; }
        public Dictionary<string, string> LoginMessage { get; set; }
    }
}
