/*
 * Exercises the endpoint fallback from the Linux program's container against real loopback
 * sockets. One endpoint is a freshly freed port with nothing listening on it. The other is served
 * by an HttpListener that sends back one JSON reply. The first test posts across both and expects
 * the reply and the answering endpoint. The second posts to a dead endpoint alone and expects the
 * network error code.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Metrics;
using Xunit;

namespace WorkSpacesClient.Tests
{
    /// <summary>
    /// Broker calls go through the HTTP worker and the endpoint fallback: a network failure on one
    /// endpoint moves on to the next, and a failure on the last one reaches the caller.
    /// </summary>
    public class EndpointFallbackTests
    {
        /// <summary>
        /// Serves as both request and response type; Value is read from the "Value" field of the
        /// JSON body.
        /// </summary>
        public class Reply
        {
            public string Value { get; set; }
        }

        private static IEndpointFallbackHelper Fallback => LinuxProgram.Resolve<IEndpointFallbackHelper>();

        /// <summary>
        /// Binding to port 0 lets the system pick a free port, and stopping the listener releases
        /// it again, so the URL points at a port where nothing listens.
        /// </summary>
        private static string UnusedEndpoint()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return $"http://127.0.0.1:{port}/";
        }

        [Fact]
        public async Task RefusedEndpointFallsBackToTheNextOne()
        {
            var live = UnusedEndpoint();
            using var server = new HttpListener();
            server.Prefixes.Add(live);
            server.Start();
            // Serves exactly one request and then closes the response; awaiting this task
            // afterwards surfaces any failure on the server side.
            var answer = Task.Run(async () =>
            {
                var context = await server.GetContextAsync();
                var body = Encoding.UTF8.GetBytes("{\"Value\":\"answered\"}");
                context.Response.ContentType = "application/json";
                await context.Response.OutputStream.WriteAsync(body);
                context.Response.Close();
            });

            // Picked while the live server holds its port, so it cannot be the same port as live.
            var dead = UnusedEndpoint();
            var (reply, endpoint) = await Fallback.PostAsyncWithFallback<Reply, Reply>(Operation.GetAuthInfo, EndpointService.BROKER,
                new Reply { Value = "asked" },
                new List<(string, GenericEndpointType)> { (dead, GenericEndpointType.LEGACY_IPV4), (live, GenericEndpointType.LEGACY_IPV4) });
            await answer;

            Assert.Equal("answered", reply.Value);
            // The dead endpoint was first in the list, so getting live back shows the call moved
            // on to the second entry.
            Assert.Equal(live, endpoint);
        }

        [Fact]
        public async Task FailureOnTheLastEndpointReachesTheCaller()
        {
            var e = await Assert.ThrowsAsync<WorkspacesClientNetworkException>(() => Fallback.PostAsyncWithFallback<Reply, Reply>(
                Operation.GetAuthInfo, EndpointService.BROKER, new Reply(),
                new List<(string, GenericEndpointType)> { (UnusedEndpoint(), GenericEndpointType.LEGACY_IPV4) }));

            Assert.Equal(ErrorCode.HttpClientSocketNetworkError, e.ErrorCode);
        }
    }
}
