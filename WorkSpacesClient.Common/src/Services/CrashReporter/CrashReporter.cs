/*
 * Uploads an unhandled exception as a crash report through one synchronous RestSharp POST built by
 * a shared CrashReporterRequestFactory. An empty DeviceType throws, a missing endpoint only logs
 * and skips the upload, and any status other than 200 is logged as an error with no retry or
 * exception.
 */
using System;
using System.Net;
using RestSharp;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.Services.CrashReporter
{
    public static class CrashReporter
    {
        private const string ApiEndpoint = "{0}/DETLogServlet?key={1}";
        private static readonly CrashReporterRequestFactory requestFactory = new CrashReporterRequestFactory();

        public static void ReportUnhandledException(
            Exception ex,
            CrashMetadata metadata,
            string endpoint)
        {
            if (string.IsNullOrEmpty(metadata.DeviceType))
            {
                throw new ArgumentException("DeviceType required");
            }

            if (string.IsNullOrEmpty(endpoint))
            {
                Log.Warning("No endpoint specified, crash data won't be uploaded");
                return;
            }

            Log.Info("Uploading crash data...");

            // Each report goes to a URL whose key query parameter is a newly generated GUID,
            // giving the endpoint, then /DETLogServlet?key=, then that GUID.
            var client = new RestClient(string.Format(ApiEndpoint, endpoint, Guid.NewGuid()));
            var request = requestFactory.CreateRequest(ex, metadata);
            var response = client.Execute(request);
            if (response.StatusCode != HttpStatusCode.OK)
            {
                Log.Error("Couldn't send crash data");
                return;
            }

            Log.Info("Crash data uploaded");
        }
    }
}
