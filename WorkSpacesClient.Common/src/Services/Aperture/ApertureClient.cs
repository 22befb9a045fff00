/*
 * Fetches feedback form templates from the rendering URL and posts completed forms to the
 * ingestion URL of an IApertureEndpointConfig. Both calls go over one HttpClient that the instance
 * owns and disposes. Both add the widget-version header built once in the constructor, and both
 * pass JSON through the same converter array, so Response subtypes keep their concrete type in
 * each direction. HTTP, network, timeout and cancellation failures never reach the caller:
 * GetFormTemplateAsync reports them as null and SubmitAsync as false, after logging. Argument
 * checks run before the try blocks, so they still throw.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Aperture.Models;

namespace WorkSpacesClient.Common.Services.Aperture
{
    /// <summary>
    /// Default <see cref="IApertureClient"/> implementation. Selects Beta /
    /// Prod endpoints via the supplied config and attaches the
    /// <c>aperture-widget-version</c> telemetry header on every call.
    /// </summary>
    public sealed class ApertureClient : IApertureClient, IDisposable
    {
        /// <summary>
        /// Shared by both request methods. Dispose disposes it whichever constructor supplied it,
        /// so an injected client is unusable once this instance is disposed.
        /// </summary>
        private readonly HttpClient _httpClient;
        private readonly IApertureEndpointConfig _endpointConfig;
        /// <summary>
        /// Built once as "singularity-windows/" followed by device.ProductVersion and sent as the
        /// aperture-widget-version header on both the GET and the POST.
        /// </summary>
        private readonly string _widgetVersion;

        // Aperture emits discriminant-typed responses ("multiSelect",
        // "rating", "textArea", "text") on the form template GET.
        // The converter maps them onto our Response hierarchy.
        private static readonly JsonConverter[] s_converters =
        {
            new ApertureResponseJsonConverter(),
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="ApertureClient"/>
        /// class using Beta or Prod endpoints, plus a new
        /// <see cref="HttpClient"/> with a 15-second timeout.
        /// </summary>
        /// <param name="endpointConfig">Beta / Prod endpoint config.</param>
        /// <param name="device">Device providing the widget-version telemetry header.</param>
        public ApertureClient(IApertureEndpointConfig endpointConfig, IDevice device)
            : this(NullCheck(endpointConfig, device), CreateHttpClient(), device)
        {
        }

        /// <summary>
        /// Evaluated as the first argument of the chained constructor call, so a null config or
        /// device throws before CreateHttpClient runs and no HttpClient is created for a call that
        /// fails.
        /// </summary>
        private static IApertureEndpointConfig NullCheck(IApertureEndpointConfig endpointConfig, IDevice device)
        {
            ThrowIf.Argument.IsNull(endpointConfig, nameof(endpointConfig));
            ThrowIf.Argument.IsNull(device, nameof(device));
            return endpointConfig;
        }

        private static HttpClient CreateHttpClient()
        {
            // When this timeout expires, HttpClient throws TaskCanceledException, which the
            // request methods catch as OperationCanceledException and log at Debug as a
            // cancellation rather than as a warning.
            return new HttpClient { Timeout = TimeSpan.FromSeconds(15) };
        }

        // Internal seam for unit tests — lets callers inject a pre-wired
        // HttpClient (e.g. one backed by a mocked HttpMessageHandler).
        internal ApertureClient(
            IApertureEndpointConfig endpointConfig,
            HttpClient httpClient,
            IDevice device)
        {
            ThrowIf.Argument.IsNull(endpointConfig, nameof(endpointConfig));
            ThrowIf.Argument.IsNull(httpClient, nameof(httpClient));
            ThrowIf.Argument.IsNull(device, nameof(device));

            _endpointConfig = endpointConfig;
            _httpClient = httpClient;
            _widgetVersion = $"singularity-windows/{device.ProductVersion}";

            Log.Info("[ApertureClient] Initialized — Mode: {Mode}, IngestionUrl: {IngestionUrl}, RenderingUrl: {RenderingUrl}",
                _endpointConfig.Mode, _endpointConfig.IngestionUrl, _endpointConfig.RenderingUrl);
        }

        /// <inheritdoc/>
        public async Task<FormTemplate> GetFormTemplateAsync(
            string category,
            string name,
            string version,
            string locale,
            CancellationToken cancellationToken = default)
        {
            // These checks sit outside the try, so a blank category, name or version throws to the
            // caller instead of becoming a null result; locale is not checked because a blank
            // value is replaced below.
            ThrowIf.Argument.IsNullOrWhitespace(category, nameof(category));
            ThrowIf.Argument.IsNullOrWhitespace(name, nameof(name));
            ThrowIf.Argument.IsNullOrWhitespace(version, nameof(version));

            try
            {
                // The template is chosen entirely by request headers on a fixed URL, not by path
                // or query.
                using var request = new HttpRequestMessage(HttpMethod.Get, _endpointConfig.RenderingUrl);
                request.Headers.TryAddWithoutValidation("category", category);
                request.Headers.TryAddWithoutValidation("name", name);
                request.Headers.TryAddWithoutValidation("version", version);
                // A null, empty or whitespace locale is sent as en_US.
                request.Headers.TryAddWithoutValidation("locale", string.IsNullOrWhiteSpace(locale) ? "en_US" : locale);
                request.Headers.TryAddWithoutValidation("aperture-widget-version", _widgetVersion);

                using (var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
                {
                    // Any non-2xx status yields null, the same result as an exception or
                    // cancellation, so the return value alone does not tell these cases apart.
                    if (!response.IsSuccessStatusCode)
                    {
                        // Best-effort read of the body so operators can see
                        // why we got a non-2xx. The body is purely diagnostic.
                        var body = await SafeReadBodyAsync(response, cancellationToken).ConfigureAwait(false);
                        Log.Warning(
                            "[ApertureClient] GetFormTemplate returned {StatusCode} — Body: {Body}",
                            (int)response.StatusCode,
                            body);
                        return null;
                    }

                    var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    // The converter array turns each question's Response into its concrete
                    // subtype; an unknown responseType makes the converter throw
                    // JsonSerializationException, which the general catch turns into null for the
                    // whole template.
                    var template = JsonConvert.DeserializeObject<FormTemplate>(content, s_converters);

                    // If the body is the JSON literal null, template is null, the count logs as 0,
                    // and null is returned just as for a failure.
                    var questionCount = template?.Questions.Count ?? 0;
                    Log.Info(
                        "[ApertureClient] GetFormTemplate succeeded — Category: {Category}, Name: {Name}, Version: {Version}, Questions: {QuestionCount}",
                        category,
                        name,
                        version,
                        questionCount);

                    return template;
                }
            }
            catch (OperationCanceledException)
            {
                // This catch must stay ahead of the Exception catch, which would also match, so
                // that cancellations and timeouts log at Debug.
                Log.Debug("[ApertureClient] GetFormTemplate cancelled");
                return null;
            }
            catch (Exception ex)
            {
                Log.Warning(
                    "[ApertureClient] GetFormTemplate threw — Url: {Url}, Error: {Message}",
                    _endpointConfig.RenderingUrl,
                    ex.Message);
                return null;
            }
        }

        /// <inheritdoc/>
        public async Task<bool> SubmitAsync(Form form, CancellationToken cancellationToken = default)
        {
            // Serialization below runs outside the try, so a JsonSerializationException from the
            // converter, for example for a Response subtype it does not handle, reaches the caller
            // instead of producing false.
            ThrowIf.Argument.IsNull(form, nameof(form));

            // Any failure (network exception, timeout, 4xx/5xx) returns false.
            var json = JsonConvert.SerializeObject(form, s_converters);

            try
            {
                // The payload is the UTF-8 bytes of the JSON with Content-Type application/json;
                // the content is disposed together with the request.
                var content = new ByteArrayContent(Encoding.UTF8.GetBytes(json));
                content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                using var request = new HttpRequestMessage(HttpMethod.Post, _endpointConfig.IngestionUrl)
                {
                    Content = content,
                };
                request.Headers.TryAddWithoutValidation("aperture-widget-version", _widgetVersion);

                using (var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
                {
                    // Read before the status check so the body is available both for the id on
                    // success and for the warning on failure.
                    var body = await SafeReadBodyAsync(response, cancellationToken).ConfigureAwait(false);

                    if (response.IsSuccessStatusCode)
                    {
                        // Any 2xx counts as success even when no id can be read; the log then
                        // shows (unparsed).
                        var submissionId = TryParseId(body);
                        Log.Info(
                            "[ApertureClient] Submit succeeded — Category: {Category}, Name: {Name}, Id: {Id}",
                            form.Category,
                            form.Name,
                            submissionId ?? "(unparsed)");
                        return true;
                    }

                    Log.Warning(
                        "[ApertureClient] Submit returned {StatusCode} — Category: {Category}, Name: {Name}, Body: {Body}",
                        (int)response.StatusCode,
                        form.Category,
                        form.Name,
                        body);
                    return false;
                }
            }
            catch (OperationCanceledException)
            {
                Log.Debug("[ApertureClient] Submit cancelled");
                return false;
            }
            catch (Exception ex)
            {
                Log.Warning(
                    "[ApertureClient] Submit threw — Url: {Url}, Error: {Message}",
                    _endpointConfig.IngestionUrl,
                    ex.Message);
                return false;
            }
        }

        // Bounded helper so diagnostic body reads can never crash the main path.
        private static async Task<string> SafeReadBodyAsync(HttpResponseMessage response, CancellationToken ct)
        {
            try
            {
                // Any exception from reading the content is swallowed and replaced by a fixed
                // placeholder, so a failed read never changes what either request method returns.
                return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            }
            catch
            {
                return "(body unavailable)";
            }
        }

        // Reads the `id` field of a JSON response body. Returns null when the
        // body is empty, is not JSON, or carries no `id`.
        private static string TryParseId(string body)
        {
            if (string.IsNullOrWhiteSpace(body))
            {
                return null;
            }

            try
            {
                // JObject.Parse throws for JSON that is not an object, such as an array, and the
                // string cast throws when id is an object or array; both cases land in the catch.
                // Example: {"id":"abc"} gives "abc", and {"other":1} gives null because the
                // missing token casts to null.
                var obj = JObject.Parse(body);
                return (string)obj["id"];
            }
            catch
            {
                // Non-JSON body (proxy error HTML, etc.).
                return null;
            }
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            // Also disposes an HttpClient injected through the internal constructor.
            _httpClient.Dispose();
        }
    }
}
