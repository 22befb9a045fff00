/*
 * Unit tests for five core input paths: command-line parsing, the protocol adapter dispatcher's
 * queue, a TCP reachability probe, config text output and JSON reading of an allocation reply.
 * Each test builds the real class directly. Where a constructor needs interfaces, Fake doubles
 * supply default answers.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Newtonsoft.Json;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonGateways.NetworkClientWorkers;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using Xunit;

namespace CoreUseCases.Tests
{
    public class CoreInputTests
    {
        /// <summary>A value-taking option given last, with no value after it, is left unset.</summary>
        [Fact]
        public void AnOptionWithoutItsValueAtTheEndOfTheCommandLineIsIgnored()
        {
            // Both constructor dependencies are Fake doubles that return defaults, so parsing runs
            // without any window or stored settings.
            var cli = new CliGateway(Fake<IWindowManager>.Create().Object, Fake<ISessionSettings>.Create().Object);

            // "--proxy-type" is the last element, so there is nothing after it to take as its
            // value. The code registration given with "-r" before it must still be read.
            var config = cli.ParseCliArguments(new[] { "-r", "WSlocal+ABC123", "--proxy-type" });

            Assert.Equal("WSlocal+ABC123", config.RegCode);
            Assert.Null(cli.ProxyType);
        }

        /// <summary>An action that throws does not stop the actions queued after it.</summary>
        [Fact]
        public void ActionsQueuedAfterAFailingOneStillRun()
        {
            // The dispatcher is enabled before anything is queued and disabled again once the test
            // has its answer.
            var dispatcher = new ProtocolAdapterDispatcher { Enabled = true };
            // This completes only when the second queued action actually runs.
            var ran = new TaskCompletionSource();

            dispatcher.Dispatch(() => throw new InvalidOperationException());
            dispatcher.Dispatch(() => ran.SetResult());

            // Wait with a 5000 ms limit returns false rather than blocking forever, so a stalled
            // queue fails the test instead of hanging it.
            Assert.True(ran.Task.Wait(5000));
            dispatcher.Enabled = false;
        }

        /// <summary>A host that accepts the connection but never answers fails the probe within its timeout.</summary>
        [Fact]
        public async Task ATcpProbeOfASilentHostEndsWithinItsTimeout()
        {
            // Port 0 asks the operating system for a free loopback port. The real port is read
            // back from LocalEndpoint after Start.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                // The probe is started before the accept, so its connection is pending when the
                // listener takes it. 500 is the timeout handed to the probe.
                var probe = new TcpClientWorker().CanConnectTcpAsync("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, 500);
                // The accepted socket is never written to, so the probe sees a connection that
                // does not answer. The using declaration closes it when the test ends.
                using var silent = await listener.AcceptTcpClientAsync();

                // WhenAny returns whichever task finishes first. If the 10-second delay wins, the
                // probe overran its timeout and Assert.Same fails.
                Assert.Same(probe, await Task.WhenAny(probe, Task.Delay(10000)));
                Assert.False(await probe);
            }
            finally
            {
                // Stopping in finally releases the port even when an assertion throws.
                listener.Stop();
            }
        }

        /// <summary>
        /// Config text must show the username but not the password.
        /// </summary>
        [Fact]
        public void TheHomerunPasswordIsNotWrittenIntoTheConfigText()
        {
            var config = new HomerunConfig { CsbUsername = "bob", CsbPassword = "bob-pass" };

            // "bob" is also a prefix of "bob-pass", so this check alone would pass even if the
            // password leaked. The DoesNotContain on the full password is the real guard.
            Assert.Contains("bob", config.ToString());
            Assert.DoesNotContain("bob-pass", config.ToString());
        }

        /// <summary>An allocation reply whose public key is null still deserializes.</summary>
        [Fact]
        public void AnAllocationReplyWithANullPublicKeyIsRead()
        {
            // The JSON uses camelCase names and an explicit null for the key, so both null
            // handling and name matching are exercised.
            var result = JsonConvert.DeserializeObject<AllocateResourceResult>("{\"destinationEncryptionPublicKey\":null,\"loginType\":\"PASSWORD\"}");

            Assert.Null(result.DestinationEncryptionPublicKey);
            Assert.Equal("PASSWORD", result.LoginType);
        }
    }
}
