/*
 * Carries the startup options the client is launched with: a base DTO with registration, login and
 * SSO resume fields, plus two subtypes, one for a piped authentication process and one for Homerun
 * mode. The base constructor sets LoginMode to Register. HomerunConfig changes it to Homerun after
 * the base runs, and StartupPresenter.Navigate branches on that value. IsSsoResume classifies
 * OAuth callbacks, and ToString writes the object out as indented JSON.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using WorkSpacesClient.Common.UseCases.CommonGateways;

namespace WorkSpacesClient.Common.UseCases.StartupUseCase
{
    /// <summary>
    /// String fields start as empty rather than null, so when nothing was supplied, IsSsoResume and
    /// the registration-code checks compare against empty strings.
    /// </summary>
    public class StartUpConfigDto
    {
        // OAuth authentication flow values used to detect SSO resume requests.
        public const string AuthFlowOAuth = "oauth";
        public const string AuthProviderSso = "sso";
        public const string AuthProviderSamlIam = "saml_iam";

        public StartUpConfigDto()
        {
            LoginMode = LoginMode.Register;
        }

        public string RegCode { get; set; } = "";
        public string Username { get; set; } = "";
        public string MfaCode { get; set; } = "";
        /// <summary>
        /// JsonIgnore keeps Password out of the JSON that ToString produces, but it is still an
        /// ordinary settable property.
        /// </summary>
        [JsonIgnore]
        public string Password { get; set; } = "";
        public string AuthFlow { get; set; } = "";
        public string AuthProvider { get; set; } = "";
        public string SsoAuthCode { get; set; } = "";
        public string SsoState { get; set; } = "";
        public LoginMode LoginMode { get; set; }

        /// <summary>
        /// Whether the switch-back customer feedback survey was requested.
        /// Evaluated by <see cref="SwitchBackSurveyUseCase.SwitchBackSurveyTrigger"/>.
        /// </summary>
        public bool SwitchBackSurveyRequested { get; set; }

        /// <summary>
        /// True only when AuthFlow is oauth and AuthProvider is sso or saml_iam, compared
        /// case-insensitively. For example, AuthFlow "OAuth" with AuthProvider "SAML_IAM" gives
        /// true, while an empty AuthProvider gives false.
        /// </summary>
        public bool IsSsoResume()
        {
            return string.Equals(AuthFlowOAuth, AuthFlow, StringComparison.OrdinalIgnoreCase) &&
                (string.Equals(AuthProviderSso, AuthProvider, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(AuthProviderSamlIam, AuthProvider, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Serializes the runtime type, so subclass properties are included. Enums are written by
        /// name, so LoginMode appears as "Register" rather than 0, and JsonIgnore properties are
        /// skipped.
        /// </summary>
        public override string ToString()
        {
            return JsonConvert.SerializeObject(
                this,
                Formatting.Indented,
                new StringEnumConverter { }
                );
        }
    }

    /// <summary>
    /// Adds five read-only values that must all be supplied at construction and cannot change
    /// afterwards.
    /// </summary>
    public class AuthProcessConfig : StartUpConfigDto
    {
        public string PipeName { get; }
        public string PipeHandle { get; }
        public string WdAuthUrl { get; }
        public string OrgName { get; }
        public string SessionId { get; }

        public AuthProcessConfig(
            string pipeName,
            string pipeHandle,
            string wdAuthUrl,
            string orgName,
            string sessionId)
        {
            // The checks run in parameter order, and the first null or empty value throws with a
            // message naming the property rather than the parameter.
            if (string.IsNullOrEmpty(pipeName))
            {
                throw new ArgumentException($"{nameof(PipeName)} is null or empty");
            }
            if (string.IsNullOrEmpty(pipeHandle))
            {
                throw new ArgumentException($"{nameof(PipeHandle)} is null or empty");
            }
            if (string.IsNullOrEmpty(wdAuthUrl))
            {
                throw new ArgumentException($"{nameof(WdAuthUrl)} is null or empty");
            }
            if (string.IsNullOrEmpty(orgName))
            {
                throw new ArgumentException($"{nameof(OrgName)} is null or empty");
            }
            if (string.IsNullOrEmpty(sessionId))
            {
                throw new ArgumentException($"{nameof(SessionId)} is null or empty");
            }

            PipeName = pipeName;
            PipeHandle = pipeHandle;
            WdAuthUrl = wdAuthUrl;
            OrgName = orgName;
            SessionId = sessionId;
        }
    }

    /// <summary>
    /// Sets LoginMode to Homerun after the base constructor's Register default, so Navigate routes
    /// this object to the Homerun connection.
    /// </summary>
    public class HomerunConfig : StartUpConfigDto
    {
        public HomerunConfig() : base()
        {
            LoginMode = LoginMode.Homerun;
        }

        public string CsbUrl { get; set; }
        public string CsbUsername { get; set; }
        /// <summary>
        /// Left out of ToString's JSON so the password never reaches logs.
        /// </summary>
        [JsonIgnore]
        public string CsbPassword { get; set; }
        public string HostIP { get; set; }
        public string Hostname { get; set; }
        public string HostPort { get; set; }
        public string ClientVersion { get; set; }
        public string ConfigFile { get; set; }
        public string PrivateKeyPath { get; set; }
        public string CertificatePath { get; set; }
        public bool SkipUI { get; set; }
        public bool ForceAuthblob { get; set; }
        public bool UseSmartCardAuthentication { get; set; }
        public bool UseAuthenticationForSeamless { get; set; }
        public bool UseStreamingConduit { get; set; }

    }
}
