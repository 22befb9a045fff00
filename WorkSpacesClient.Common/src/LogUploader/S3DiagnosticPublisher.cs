using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.LogUploader
{
    /// <summary>
    /// Uploads a log file in two steps: the region's diagnostics endpoint hands out a
    /// pre-signed upload URL for the device, organization and file name, then the file is PUT to
    /// that URL. The returned status is the upload's; a failure before the upload is reported as
    /// ServiceUnavailable so the file stays eligible for the next run.
    /// </summary>
    public class S3DiagnosticPublisher : IDiagnosticPublisher
    {
        private readonly IpFallbackEndpoint _diagnosticsEndpoint;
        private readonly string _deviceUUID;
        private readonly string _orgName;
        private readonly IHttpClientAdapterFactory _httpClientAdapterFactory;
        private readonly ISettingsInteractor _settingsInteractor;
        private readonly IEndpointFallbackHelper _endpointFallbackHelper;

        public S3DiagnosticPublisher(IpFallbackEndpoint diagnosticsEndpoint, string deviceUUID, string orgName,
            IHttpClientAdapterFactory httpClientAdapterFactory, ISettingsInteractor settingsInteractor, IEndpointFallbackHelper endpointFallbackHelper)
        {
            _diagnosticsEndpoint = diagnosticsEndpoint;
            _deviceUUID = deviceUUID;
            _orgName = orgName;
            _httpClientAdapterFactory = httpClientAdapterFactory;
            _settingsInteractor = settingsInteractor;
            _endpointFallbackHelper = endpointFallbackHelper;
        }

        public async Task<HttpStatusCode> PublishFile(string filePath)
        {
            using var adapter = _httpClientAdapterFactory.Create(_settingsInteractor.GetProxySettings());

            string preSignedUrl;
            try
            {
                preSignedUrl = await GetPreSignedUrl(adapter.HttpClient, Path.GetFileName(filePath)).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Log.Warning($"Could not get an upload URL for {Path.GetFileName(filePath)}: {e.Message}");
                Metric.Emit(Operation.DiagnosticsUploaderGetPresignedURI, MetricResult.Error);
                return HttpStatusCode.ServiceUnavailable;
            }
            Metric.Emit(Operation.DiagnosticsUploaderGetPresignedURI, MetricResult.Success);

            try
            {
                using var content = new ByteArrayContent(await File.ReadAllBytesAsync(filePath).ConfigureAwait(false));
                using var response = await adapter.HttpClient.PutAsync(new Uri(preSignedUrl), content).ConfigureAwait(false);
                Metric.Emit(Operation.DiagnosticsLogUploadLogFileUpload, response.IsSuccessStatusCode ? MetricResult.Success : MetricResult.Error);
                return response.StatusCode;
            }
            catch (Exception e)
            {
                Log.Warning($"Upload of {Path.GetFileName(filePath)} failed: {e.Message}");
                Metric.Emit(Operation.DiagnosticsLogUploadLogFileUpload, MetricResult.Fault);
                return HttpStatusCode.ServiceUnavailable;
            }
        }

        private async Task<string> GetPreSignedUrl(HttpClient client, string fileName)
        {
            var endpoints = _diagnosticsEndpoint.GetOrderedEndpoints().ToList();
            var request = JsonConvert.SerializeObject(new Dictionary<string, string>
            {
                { "DeviceId", _deviceUUID },
                { "OrgName", _orgName },
                { "FileName", fileName }
            });

            using var body = new StringContent(request, Encoding.UTF8, "application/json");
            var (response, _) = await _endpointFallbackHelper
                .PostAsyncDirectWithFallback(Operation.DiagnosticsUploaderGetPresignedURI, EndpointService.DIAGNOSTICS, body, client, endpoints)
                .ConfigureAwait(false);
            using (response)
            {
                response.EnsureSuccessStatusCode();
                var format = JsonConvert.DeserializeObject<PreSignedUrlFormat>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                if (string.IsNullOrWhiteSpace(format?.preSignedUrl))
                {
                    throw new InvalidOperationException("The diagnostics endpoint returned no upload URL");
                }

                return format.preSignedUrl;
            }
        }
    }
}
