/*
 * Builds the publisher that uploads diagnostic files to S3, using the current region, the current
 * registration and the device identity. CreatePublisher hands off to InitializeS3Publisher. That
 * method reads the region and then the registration from the settings interactor, and logs and
 * throws a NullReferenceException when either is missing. It then passes the region's metrics
 * endpoint, the device UUID and the organisation name to a new S3DiagnosticPublisher, together
 * with the shared HTTP client factory, settings and endpoint fallback helper.
 */
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.LogUploader
{
    public class DiagnosticUploadPublisherFactory : IDiagnosticUploadPublisherFactory
    {
        private readonly ISettingsInteractor _settingsInteractor;
        private readonly IDevice _device;
        private readonly IHttpClientAdapterFactory _httpClientAdapterFactory;
        private readonly IEndpointFallbackHelper _endpointFallbackHelper;

        public DiagnosticUploadPublisherFactory(ISettingsInteractor settingsInteractor, IDevice device, IHttpClientAdapterFactory httpClientAdapterFactory, IEndpointFallbackHelper endpointFallbackHelper)
        {
            _settingsInteractor = settingsInteractor;
            _device = device;
            _httpClientAdapterFactory = httpClientAdapterFactory;
            _endpointFallbackHelper = endpointFallbackHelper;
        }

        /// <summary>
        /// Each call builds a new publisher from the settings as they are at that moment, so a
        /// later region change only reaches publishers created afterwards.
        /// </summary>
        public IDiagnosticPublisher CreatePublisher()
        {
            var uploadEndpoint = InitializeS3Publisher();
            return uploadEndpoint;
        }

        private IDiagnosticPublisher InitializeS3Publisher()
        {
            var currentRegion = _settingsInteractor.GetCurrentRegion();
            if (currentRegion == null)
            {
                Log.Error("Region is null when initializing the log uploader S3 publisher, publisher cannot be created");
                // Throwing instead of returning null stops the caller from wiring up a publisher
                // with no endpoint; LogUploaderOrchestrator.Start catches it and returns false.
                throw new System.NullReferenceException("Region is null when initializing the log uploader S3 publisher");
            }

            var currentRegistration = _settingsInteractor.GetCurrentRegistration();
            if (currentRegistration == null)
            {
                Log.Error("Registration is null when initializing the log uploader S3 publisher, publisher cannot be created");
                throw new System.NullReferenceException("Registration is null when initializing the log uploader S3 publisher");
            }

            var orgName = currentRegistration.OrgName;
            var deviceUUID = _device.GetDeviceUUID();

            // The upload target is the region's MetricsEndpoint, not a separate log endpoint.
            return new S3DiagnosticPublisher(currentRegion.MetricsEndpoint, deviceUUID, orgName, _httpClientAdapterFactory, _settingsInteractor, _endpointFallbackHelper);
        }
    }
}
