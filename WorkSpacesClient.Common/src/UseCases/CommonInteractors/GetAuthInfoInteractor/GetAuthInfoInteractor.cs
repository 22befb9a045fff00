/*
 * Fetches authentication info for a registration code and prepares the result for sign-in. On thin
 * clients it first collects the device's vendor, model and unique id. It creates a PKCE verifier
 * and its S256 challenge. It may add a remembered username that is read from the registration
 * cache. It then calls the gateway with the broker endpoints in their given order. If the call
 * fails on an input-validation error while a username was sent, it retries once without the
 * username. On success the registration data, the verifier and the auth provider are attached. On
 * failure the metric scope records the error, the registration code is added as a dimension, and
 * the exception is rethrown.
 */
using System.Threading.Tasks;
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Domain;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Pkce;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationCacheUseCase;
using System.Collections.Generic;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
namespace WorkSpacesClient.Common.UseCases.CommonInteractors.GetAuthInfoInteractor
{
    public class GetAuthInfoInteractor : IGetAuthInfoInteractor
    {
        private readonly IGetAuthInfoGateway _getAuthInfoGateway;
        private readonly IThinClient _thinClient;
        private readonly IDevice _device;
        private readonly ISessionManager _sessionManager;
        private readonly ISettingsInteractor _settingsInteractor;
        private readonly IRegistrationCacheInteractor _registrationCacheInteractor;

        public GetAuthInfoInteractor(
            IGetAuthInfoGateway getAuthInfoGateway,
            IThinClient thinClient,
            IDevice device,
            ISessionManager sessionManager,
            ISettingsInteractor settingsInteractor,
            IRegistrationCacheInteractor registrationCacheInteractor)
        {
            _getAuthInfoGateway = getAuthInfoGateway;
            _thinClient = thinClient;
            _device = device;
            _sessionManager = sessionManager;
            _settingsInteractor = settingsInteractor;
            _registrationCacheInteractor = registrationCacheInteractor;
        }

        /// <summary>
        /// Passed to Metric.Embark with the operation. InvalidInput is not in this list, although
        /// IsInputValidationError treats it as a validation error.
        /// </summary>
        private static readonly ErrorCode[] KnownErrors =
        {
            ErrorCode.HttpClient3xxNetworkError,
            ErrorCode.HttpClient4xxNetworkError,
            ErrorCode.HttpClientSocketNetworkError,
            ErrorCode.HttpClientTimeoutError,
            ErrorCode.HttpClientUnknownNetworkError,
            ErrorCode.AuthInfoRegCodeInvalid,
            ErrorCode.AuthInfoPlatformDenied
        };

        public async Task<GetAuthInfoResultDto> GetAuthInfo(RegistrationData registrationCodeData)
        {
            using (var metric = Metric.Embark(Operation.GetAuthInfo, KnownErrors))
            {
                try
                {
                    string vendorName = null;
                    string modelNumber = null;
                    string uniqueId = null;

                    // Device identity is gathered only on thin clients. Elsewhere vendorName,
                    // modelNumber and uniqueId stay null and are sent to the gateway as null.
                    if (_thinClient.IsThinClient())
                    {
                        vendorName = _device.GetVendorName();
                        modelNumber = _device.GetModelNumber();
                        uniqueId = _device.GetDeviceUUID();

                        Log.Info("Thin Client Device Detected, VendorName:" + vendorName + " DeviceName:" + modelNumber);
                    }

                    // Only the challenge goes to the gateway. The verifier stays in this method
                    // and is attached to the result only after a successful call.
                    string codeVerifier = PkceCodeGenerator.GenerateRandomCodeVerifier();
                    var codeChallenge = PkceCodeGenerator.GenerateCodeChallenge(codeVerifier, PkceCodeGenerator.CodeChallengeMethod.S256);

                    // The local function captures the device values and the challenge, so both
                    // attempts send the same request except for the username. Each call builds a
                    // fresh list from the ordered endpoints.
                    Task<GetAuthInfoResultDto> CallGetAuthInfo(string prepopulatedUsername)
                    {
                        return _getAuthInfoGateway.GetAuthInfo(registrationCodeData.FullRegistrationCode, registrationCodeData.Type, new List<(string, GenericEndpointType)>(registrationCodeData.Region.WsBrokerEndpoint.GetOrderedEndpoints()), vendorName, modelNumber, uniqueId, codeChallenge, prepopulatedUsername);
                    }

                    // Pre-populate the username from the remembered registration cache
                    // before calling GetAuthInfo.
                    var storedUsername = await RetrieveStoredUsername(registrationCodeData.FullRegistrationCode);

                    GetAuthInfoResultDto authInfoDto;
                    try
                    {
                        // First attempt. storedUsername is null whenever RetrieveStoredUsername
                        // found nothing or was not allowed to use a stored name.
                        authInfoDto = await CallGetAuthInfo(storedUsername);
                    }
                    catch (WorkspacesClientException ex) when (storedUsername != null && IsInputValidationError(ex.ErrorCode))
                    {
                        // Resilience fallback: when a pre-populated username is present and the
                        // input is rejected, retry once without the username so a stale
                        // remember-me entry can't hard-fail an otherwise valid regCode.
                        Log.Warning("GetAuthInfo rejected input with a prepopulated username present ({ErrorCode}); retrying once without it", ex.ErrorCode);
                        // Fault metric whose reason embeds the rejected code, for example
                        // "PrepopulatedUsernameRejected_AuthInfoRegCodeInvalid".
                        Metric.Emit(Operation.GetAuthInfo, MetricResult.Fault, new KeyValuePair<Dimension, string>(Dimension.Reason, $"PrepopulatedUsernameRejected_{ex.ErrorCode}"));

                        try
                        {
                            // Retry without a username. A non-validation failure here is not
                            // caught by the inner filter and goes straight to the outer catch.
                            authInfoDto = await CallGetAuthInfo(null);
                        }
                        catch (WorkspacesClientException fallbackEx) when (IsInputValidationError(fallbackEx.ErrorCode))
                        {
                            // The pre-populated username was not the cause - this is a genuinely invalid regCode.
                            Metric.Emit(Operation.GetAuthInfo, MetricResult.Fault, new KeyValuePair<Dimension, string>(Dimension.Reason, $"RegCodeRejectedAfterUsernameRetry_{fallbackEx.ErrorCode}"));
                            // Rethrows the retry's exception after the extra metric. The outer
                            // catch then records it on the metric scope as well.
                            throw;
                        }
                    }

                    // Fills in request-side data that the gateway result does not carry.
                    authInfoDto.RegistrationCode = registrationCodeData;
                    authInfoDto.PkceCodeVerifier = codeVerifier;

                    (_sessionManager as ISessionManagerWithUpdate)?.SetAuthProvider(authInfoDto.GetAuthProvider());

                    // Reached only after either the first call or the fallback call succeeds.
                    return authInfoDto;
                }
                catch (System.Exception ex)
                {
                    // The registration code is attached as a dimension only on the failure path.
                    metric.Dimensions.Add(new KeyValuePair<Dimension, string>(Dimension.RegCode, registrationCodeData.FullRegistrationCode));

                    metric.MetricException = ex;

                    Log.Error(ex is WorkspacesClientException wce
                        ? $"Error while calling GetAuthInfo: {wce.ErrorMessage}"
                        : $"Unknown error while GetAuthInfo: {ex.Message}");

                    // Rethrow keeps the original exception and its stack trace.
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns a remembered username only when every gate passes: the argument is non-blank, it
        /// matches the current registration's code ignoring case, the user's RememberMe setting is
        /// true, and the admin setting allows it (false is passed as the default). Any exception is
        /// logged and becomes null, so a failed lookup never stops GetAuthInfo.
        /// </summary>
        private async Task<string> RetrieveStoredUsername(string regCode)
        {
            try
            {
                var currentReg = _settingsInteractor.GetCurrentRegistration();
                if (string.IsNullOrWhiteSpace(regCode) || currentReg == null ||
                    !string.Equals(currentReg.RegistrationCode, regCode, System.StringComparison.OrdinalIgnoreCase))
                {
                    return null;
                }

                // Honor the user's remember-me opt-in.
                if (!(_settingsInteractor.GetUserSettings()?.RememberMe ?? false))
                {
                    return null;
                }

                // Org-level remember-me admin policy must allow username persistence.
                if (!await _settingsInteractor.GetRememberMeAdminSettingAsync(currentReg, false))
                {
                    return null;
                }

                // The cache is read by the stored registration's own code, which can differ in
                // case from the argument.
                var username = SanitizeStoredUsername(_registrationCacheInteractor.GetUsername(currentReg.RegistrationCode));

                // Emit length only, never the value.
                if (username != null)
                {
                    // Only the length is emitted as a metric.
                    Metric.Emit(Operation.GetAuthInfo, MetricName.PrepopulatedUsernameLength, username.Length);
                }

                return username;
            }
            catch (System.Exception ex)
            {
                // The exception is swallowed here. The caller just proceeds with no username.
                Log.Error("Failed to retrieve stored username, proceeding without it: {ErrorMessage}", ex.Message);
                Metric.Emit(Operation.GetAuthInfo, MetricResult.Fault, new KeyValuePair<Dimension, string>(Dimension.Reason, "UsernameReadFailed"));
                return null;
            }
        }

        /// <summary>
        /// Keeps the text after the last backslash and trims it, dropping a DOMAIN\ prefix. For
        /// example "DOMAIN\ user1 " becomes "user1". "DOMAIN\" leaves an empty string and yields
        /// null, as do null and blank input.
        /// </summary>
        private static string SanitizeStoredUsername(string storedUsername)
        {

            if (string.IsNullOrWhiteSpace(storedUsername))
            {
                return null;
            }
            var parts = storedUsername.Split('\\');
            var result = parts[parts.Length - 1];
            result = result.Trim();
            return string.IsNullOrWhiteSpace(result) ? null : result;
        }

        /// <summary>
        /// These two codes are the ones that trigger the retry without a username in GetAuthInfo.
        /// </summary>
        private static bool IsInputValidationError(ErrorCode errorCode)
        {
            return errorCode == ErrorCode.AuthInfoRegCodeInvalid ||
                errorCode == ErrorCode.InvalidInput;
        }
    }
}
