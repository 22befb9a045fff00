/*
 * Builds the POST request for a crash report. Fixed headers identify the device and the content
 * kind. The body is a plain-text envelope whose header states the length of a metadata section
 * followed by the exception text.
 */
using System;
using RestSharp;
using WorkSpacesClient.Common.Helpers;

namespace WorkSpacesClient.Common.Services.CrashReporter
{
    public class CrashReporterRequestFactory
    {
        private const string DeviceTypeHeader = "X-DeviceType";
        private const string XContentTypeHeader = "X-Content-Type";
        private const string XContentType = "CrashReport";
        private const string ContentTypeHeader = "Content-Type";
        private const string ContentType = "text/plain";
        private const string DeviceIdHeader = "X-DSN";
        /// <summary>
        /// Prefix of the payload; {0} receives the length of the formatted body that follows the
        /// blank line.
        /// </summary>
        private const string RequestBodyHeader = "MFBS/1.0 1\nContent-Encoding: text\nContent-Length: {0}\n\n";
        private const string RequestBody =
"[Metadata]\nosBuildNumber:{0}\nprocess:com.amazon.workspaces\nversion:{1}\ncrashType:windows_app_crash\ncrashDuplicateCount:1\nerrorDomain:{2}\nbellatiaRegion:{3}\nmarketplaceId:{4}\ncrashTimeUtc:{5}\n\n[Events]\n{6}";

        /// <summary>
        /// DeviceType is checked here too, so a blank value throws even when this factory is called
        /// without going through CrashReporter.
        /// </summary>
        public RestRequest CreateRequest(Exception ex, CrashMetadata metadata)
        {
            ThrowIf.Argument.IsNull(ex, nameof(Exception));
            ThrowIf.Argument.IsNull(metadata, nameof(CrashMetadata));
            ThrowIf.Argument.IsNullOrWhitespace(metadata.DeviceType, nameof(metadata.DeviceType));

            var request = new RestRequest("", Method.Post);
            request.AddHeader(DeviceTypeHeader, metadata.DeviceType);
            request.AddHeader(XContentTypeHeader, XContentType);
            request.AddHeader(DeviceIdHeader, metadata.DeviceUUID);
            request.AddHeader(ContentTypeHeader, ContentType);

            // Calculate UTC timestamp in milliseconds since epoch
            var utcTimeStamp = (long)(DateTime.UtcNow - DateTime.UnixEpoch).TotalMilliseconds;
            // ToString yields the exception type, message, stack trace and inner exceptions, which
            // fill the [Events] section. The length written into the envelope header is the
            // character count of the whole formatted body, including this text.
            var stackTrace = ex.ToString();

            // Build the request body using the format string
            var responseBody = string.Format(
                RequestBody,
                metadata.OsBuildNumber,
                metadata.ProductVersion,
                metadata.ErrorDomain,
                metadata.BellatiaRegion,
                metadata.MarketplaceId,
                utcTimeStamp,
                stackTrace);

            // Build the header with the length of the body
            var responseHeader = string.Format(RequestBodyHeader, responseBody.Length);

            // Add the complete payload as a single parameter
            request.AddParameter("payload", responseHeader + responseBody, ParameterType.RequestBody);

            return request;
        }
    }
}
