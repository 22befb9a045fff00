/*
 * Probes a UDP endpoint by sending a single newline datagram and waiting for a reply containing
 * "healthy". The wait is synchronous despite the async signature and is bounded by the socket
 * receive timeout. A timeout surfaces as a SocketException and, like any other exception, is
 * logged and turned into false.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.NetworkClientWorkers
{
    public class UdpClientWorker : IUdpClientWorker
    {
        public async Task<bool> CanConnectUdpAsync(string hostName, int port, int timeoutMillis = Constants.HealthCheck.DefaultSendReceiveTimeoutMillis)
        {
            // Dual mode on an IPv6 socket lets the probe reach IPv4 hosts as well.
            using (UdpClient udpClient = Socket.OSSupportsIPv6
                    ? new UdpClient(AddressFamily.InterNetworkV6)
                    : new UdpClient())
            {
                #pragma warning disable CA1031
                try
                {
                    if (Socket.OSSupportsIPv6)
                    {
                        udpClient.Client.DualMode = true;
                    }
                    
                    udpClient.Client.SendTimeout = timeoutMillis;
                    udpClient.Client.ReceiveTimeout = timeoutMillis;
                    
                    // Connecting a UDP socket sends nothing; it resolves the host, fixes the
                    // default destination for Send and limits received datagrams to that peer.
                    udpClient.Connect(hostName, port);

                    // Sends a message to the host to which you have connected.
                    byte[] sendBytes = Encoding.UTF8.GetBytes("\n");
                    // The single newline byte is the whole probe message.
                    udpClient.Send(sendBytes, sendBytes.Length);

                    // A placeholder endpoint that Receive overwrites with the sender's address.
                    var remoteEp = new IPEndPoint(IPAddress.Any, 0);

                    // Blocks until a message returns on this socket from a remote host.
                    Byte[] receiveBytes = udpClient.Receive(ref remoteEp);
                    string returnData = Encoding.UTF8.GetString(receiveBytes);

                    // Case-sensitive substring test; any reply text lacking "healthy" gives false.
                    return returnData != null && returnData.Contains("healthy");
                }
                catch (SocketException SE)
                {
                    Log.Debug($"SocketException with UDP check on port {port}: {SE}");
                }
                catch (ArgumentNullException ANE)
                {
                    Log.Debug($"ArgumentNullException with UDP check on port {port}: {ANE}");
                }
                catch (Exception E)
                {
                    Log.Debug($"Exception with UDP check on port {port}: {E}");
                }

                return false;
                #pragma warning restore CA1031
            }
        }
    }
}
