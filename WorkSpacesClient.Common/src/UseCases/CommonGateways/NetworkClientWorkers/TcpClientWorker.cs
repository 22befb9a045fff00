/*
 * Probes a TCP endpoint by connecting, reading one reply of up to 256 bytes and checking that it
 * contains "healthy". Connect and read are each raced against a delay of the timeout, so the probe
 * can last about twice the timeout. When a delay wins, the still-pending task gets a continuation
 * that logs any later fault. Every failure is logged at debug level and returned as false rather
 * than thrown, whether it is a timeout, a socket error or any other exception.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.NetworkClientWorkers
{
    public class TcpClientWorker : ITcpClientWorker
    {
        public async Task<bool> CanConnectTcpAsync(string hostName, int port, int timeout = Constants.HealthCheck.DefaultSendReceiveTimeoutMillis)
        {
            #pragma warning disable CA1031
            try
            {
                // An IPv6 socket in dual mode can reach both IPv4 and IPv6 addresses.
                using (TcpClient tcpClient = Socket.OSSupportsIPv6
                    ? new TcpClient(AddressFamily.InterNetworkV6)
                    : new TcpClient())
                {
                    if (Socket.OSSupportsIPv6)
                    {
                        tcpClient.Client.DualMode = true;
                    }

                    // These timeouts govern synchronous socket calls; the async connect and read
                    // below are bounded by the Task.Delay races instead.
                    tcpClient.ReceiveTimeout = timeout;
                    tcpClient.SendTimeout = timeout;

                    using (var cts = new CancellationTokenSource())
                    {
                        Task connectTask = tcpClient.ConnectAsync(hostName, port);
                        // The delay is tied to cts so it can be cancelled once the connect
                        // finishes first.
                        Task timeoutTask = Task.Delay(timeout, cts.Token);

                        if (await Task.WhenAny(connectTask, timeoutTask).ConfigureAwait(false) == timeoutTask)
                        {
                            connectTask.ContinueWith(t => Log.Debug($"Timed-out ConnectAsync faulted: {t.Exception?.InnerException}"), TaskContinuationOptions.OnlyOnFaulted);
                            Log.Debug("Cannot connect TCP: connection timed out");
                            return false;
                        }

                        // Stops the pending delay because the connect has already completed.
                        cts.Cancel();

                        // Throws any exception thrown by tcpClient.ConnectAsync(hostName, port) such as Socket Exception
                        await connectTask.ConfigureAwait(false);
                    }

                    NetworkStream stream = tcpClient.GetStream();

                    byte[] dataResponse = new byte[256];
                    // Only one read is made, so only the bytes of the first chunk that arrives are
                    // checked.
                    Task<int> readTask = stream.ReadAsync(dataResponse, 0, dataResponse.Length);
                    // This delay is not cancellable and keeps running after a successful read.
                    if (await Task.WhenAny(readTask, Task.Delay(timeout)).ConfigureAwait(false) != readTask)
                    {
                        readTask.ContinueWith(t => Log.Debug($"Timed-out ReadAsync faulted: {t.Exception?.InnerException}"), TaskContinuationOptions.OnlyOnFaulted);
                        Log.Debug("Cannot connect TCP: read timed out");
                        return false;
                    }

                    int bytes = await readTask.ConfigureAwait(false);
                    // A read of zero bytes, when the peer closed the connection, gives an empty
                    // string and thus false.
                    string responseString = Encoding.ASCII.GetString(dataResponse, 0, bytes);

                    // The match is case-sensitive: "service healthy" passes, "HEALTHY" does not.
                    return responseString != null && responseString.Contains("healthy");
                }
            }
            catch (SocketException SE)
            {
                Log.Debug($"Cannot connect TCP SocketException: {SE}");
            }
            catch (ArgumentNullException ANE)
            {
                Log.Debug($"Cannot connect TCP ArgumentNullException: {ANE}");
            }
            catch (Exception E)
            {
                Log.Debug($"Cannot connect TCP Exception: {E}");
            }

            return false;
            #pragma warning restore CA1031
        }
    }
}
