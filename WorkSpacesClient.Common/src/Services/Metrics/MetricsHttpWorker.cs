/*
 * Sends one metric request to a region's metrics service and turns the reply into a
 * MetricResponse. The request is serialized to JSON, trial-compressed, then posted through the
 * endpoint fallback helper with the region's ordered endpoint list; the reply body or status
 * becomes the result. Every failure along the way is logged and returned as null, so callers get
 * null rather than an exception.
 */
using System;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json;
using System.Collections.Generic;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;


namespace WorkSpacesClient.Common.Services.Metrics
{
    public class MetricsHttpWorker : IMetricsHttpWorker
    {
        private IHttpClientWorker _httpClientWorker;
        private IEndpointFallbackHelper _endpointFallbackHelper;
        public void Initialize(IHttpClientWorker httpClientWorker)
        {
            _httpClientWorker = httpClientWorker;
        }

        public MetricsHttpWorker(IEndpointFallbackHelper endpointFallbackHelper)
        {
            this._endpointFallbackHelper = endpointFallbackHelper;
        }

        /// <summary>
        /// Blocks on async calls through .Result; returns null on any send or read failure instead
        /// of throwing.
        /// </summary>
        public MetricResponse PostMetric(MetricRequest metricRequest, Region region)
        {
            var request = JsonConvert.SerializeObject(metricRequest);
            Log.Verbose($"Metric Request: {request}");

            try
            {
                // The compressed result is discarded; this call only makes the post fail early if
                // compression throws.
                _ = request.GzipCompress();
            }
            catch (Exception e)
            {
                Log.Warning("Error occurred compressing metrics: ${e}", e);
                return null;
            }

            var endpoints = new List<(string, GenericEndpointType)>();

            // Endpoints are tried in the order given, each with "/put-metrics" appended to its
            // base.
            foreach( var endpointTuple in region.MetricsEndpoint.GetOrderedEndpoints())
            {
                endpoints.Add((endpointTuple.Item1 + "/put-metrics", endpointTuple.Item2));
            }

            HttpResponseMessage metricsResponse; // note that we dispose this at the end of the method
            try
            {
                // The helper receives the whole ordered list and returns the response together
                // with the URI it posted to; a null response ends the call with null.
                var (response, uri) = _endpointFallbackHelper
                    .PostAsyncLazyWithFallback(Operation.MetricEmit, EndpointService.DIAGNOSTICS, request, endpoints, false)
                    .Result;
                metricsResponse = response;
                Log.Debug("Sent Metrics Request to {$uri}: ", uri);
                if (metricsResponse == null)
                {
                    Log.Debug("Response from Metrics Request was null.  Not sending metrics.");
                    return null;
                }
            }
            catch (Exception e)
            {
                Log.Warning("Exception thrown by HTTPS Request to Metrics Service: ${e}", e);
                return null;
            }

            // From here the response is non-null, and the finally disposes it on every path,
            // including the early return when reading the body fails.
            try
            {
                string responseString;
                try
                {
                    responseString = metricsResponse.Content.ReadAsStringAsync().Result;
                }
                catch (Exception e)
                {
                    Log.Warning("Exception thrown by Metrics Service Response Read: ${e}", e);
                    return null;
                }

                // A 400 is only logged; the body is still packed into a response and returned like
                // any other status.
                if (metricsResponse.StatusCode == HttpStatusCode.BadRequest)
                {
                    Log.Warning("Bad Request from Metrics Request with Reason: ${ReasonPhrase}", metricsResponse.ReasonPhrase);
                }

                // A readable body always wins: a 400 with body "bad" gives PublishResult "bad" and
                // an empty ErrorCode. The reason phrase and status code are used only when the
                // body comes back null.
                var resp = new MetricResponse()
                {
                    PublishResult = responseString ?? metricsResponse.ReasonPhrase,
                    ErrorCode = responseString != null ? "" : metricsResponse.StatusCode.ToString()
                };

                return resp;
            }
            finally
            {
                metricsResponse?.Dispose();
            }
        }
    }
}
