using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.Authenticate.SSOAuthentication;

namespace WorkSpacesClient.Windows.UseCases.Authenticate.SSOAuthentication
{
    /// <summary>
    /// Receives the SSO sign-in reply. The browser ends the sign-in on a workspaces: callback URI,
    /// which starts a second client process; that process hands the URI to the waiting client
    /// through a named pipe named after the sign-in's state, and the reply's SsoState, SsoAuthCode and
    /// AuthProvider (the keys the core's UriSchemeGateway reads) go to the presenter on the captured context.
    /// </summary>
    public class SSOAuthenticationIpcHandler
    {
        private const string PIPE_PREFIX = "WorkSpacesSSO_";
        private const int CONNECT_TIMEOUT_MS = 1000;

        private readonly ISSOAuthenticationPresenterInput _presenter;
        private readonly SynchronizationContext _context;
        private CancellationTokenSource _cancellation;

        public SSOAuthenticationIpcHandler(ISSOAuthenticationPresenterInput presenter, SynchronizationContext context)
        {
            _presenter = presenter;
            _context = context ?? new SynchronizationContext();
        }

        public void StartServer(string authState)
        {
            StopServer();
            _cancellation = new CancellationTokenSource();
            var token = _cancellation.Token;
            Task.Run(async () =>
            {
                try
                {
                    using var server = new NamedPipeServerStream(PIPE_PREFIX + authState, PipeDirection.In, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
                    await server.WaitForConnectionAsync(token).ConfigureAwait(false);
                    using var reader = new StreamReader(server);
                    var query = HttpUtility.ParseQueryString(new Uri(await reader.ReadLineAsync().ConfigureAwait(false)).Query);
                    _context.Post(async state => await _presenter.CompleteUseCaseAsync(query["SsoState"], query["SsoAuthCode"], query["AuthProvider"]).ConfigureAwait(true), null);
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception e)
                {
                    Log.Error($"SSO reply could not be received: {e.Message}");
                }
            }, token);
        }

        public void StopServer()
        {
            _cancellation?.Cancel();
            _cancellation = null;
        }

        /// <summary>
        /// Hands a callback URI to the client that waits for its state. False when the URI has no
        /// state or no client waits for it.
        /// </summary>
        public static bool TrySend(string callbackUri)
        {
            try
            {
                var state = HttpUtility.ParseQueryString(new Uri(callbackUri).Query)["SsoState"];
                if (string.IsNullOrEmpty(state))
                {
                    return false;
                }
                using var client = new NamedPipeClientStream(".", PIPE_PREFIX + state, PipeDirection.Out);
                client.Connect(CONNECT_TIMEOUT_MS);
                using var writer = new StreamWriter(client);
                writer.WriteLine(callbackUri);
                return true;
            }
            catch (Exception e) when (e is TimeoutException || e is UriFormatException || e is IOException)
            {
                return false;
            }
        }
    }
}
