/*
 * Holds the health check dialog's state. The presenter pushes the check results, region, streaming
 * state, sign-in state and messaging text through the output methods, and each property raises a
 * change notification for the bindings. The view registers itself through SetView;
 * InitializeAsync, SetIsStreaming and SetMessagingAssets then call back into it, and they skip
 * that step while no view is set. The streaming flag is static, so every instance shares one
 * value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.HealthCheckUseCase;
using WorkSpacesClient.Windows.Infrastructure.Dialog;

namespace WorkSpacesClient.Windows.UseCases.HealthCheckUseCase
{
    /// <summary>
    /// The part of the health check popup that the view must do itself: load its web control and
    /// lay out the rows and the messaging text.
    /// </summary>
    public interface IHealthCheckPopUpItem
    {
        /// <summary>
        /// Loads the popup's web control with the proxy and the device's data folder.
        /// </summary>
        Task InitializeAsync(ProxySettings proxySettings, string appDataFolder);
        void hideGridPanels();
        void SetMessagingText();
    }

    /// <summary>
    /// The health check dialog: the results of the connection checks, the region and the
    /// service's messaging text.
    /// </summary>
    public class HealthCheckViewModel : DialogViewModelBase<IHealthCheckPresenterInput>, IHealthCheckPresenterOutput
    {
        private readonly IDevice _device;
        private IHealthCheckPopUpItem _view;
        /// <summary>
        /// Names are matched to statuses by position: the i-th status gets the i-th name. Statuses
        /// past the sixth are dropped.
        /// </summary>
        private static readonly string[] CheckNames = { "NETWORK", "INTERNET", "WORKSPACES", "TCP", "UDP", "ROUND_TRIP_TIME" };
        private List<string> _rows = new List<string>();
        private string _region;
        private string _roundTripTime;
        private string _dcvConnectionGatewayType;
        private bool _isAuthenticated;
        private string _errorMessage;

        public HealthCheckViewModel(IDevice device)
        {
            // Supplies AppDataFolder for the web control.
            _device = device;
        }

        /// <summary>
        /// Shared by every popup: while a session streams, the check rows are hidden.
        /// </summary>
        public static bool IsStreaming { get; private set; }

        public override string DialogTitle => LocalizedStrings.HEALTH_CHECK_DIALOG_TITLE;

        /// <summary>One text per check (the shared strings name the check and its result), as the Linux dialog shows them; while streaming only the round trip's.</summary>
        public List<string> Rows { get => _rows; private set => SetProperty(ref _rows, value); }
        public string Region { get => _region; private set => SetProperty(ref _region, value); }
        public string RoundTripTime { get => _roundTripTime; set => SetProperty(ref _roundTripTime, value); }
        public string DcvConnectionGatewayType { get => _dcvConnectionGatewayType; set => SetProperty(ref _dcvConnectionGatewayType, value); }
        public bool IsAuthenticated { get => _isAuthenticated; private set => SetProperty(ref _isAuthenticated, value); }
        public string ErrorMessage { get => _errorMessage; private set => SetProperty(ref _errorMessage, value); }
        public string MessagingDescription { get; private set; }
        public string TextViewerEndpoint { get; private set; }

        public void SetView(IHealthCheckPopUpItem view)
        {
            _view = view;
        }

        public Task InitializeAsync(ProxySettings proxySettings)
        {
            // Before SetView there is nothing to load, so a completed task is returned.
            return _view?.InitializeAsync(proxySettings, _device.AppDataFolder) ?? Task.CompletedTask;
        }

        /// <summary>
        /// For example, a Success status at index 3 looks up CONNECTION_SUCCESS_TCP. The localized
        /// format gets the TCP port as {0} and RoundTripTime as {1}, so RoundTripTime should be set
        /// first, and a missing string gives an empty row. While streaming, only the row at the
        /// RoundTripTime enum's index is kept.
        /// </summary>
        public void SetStatuses(List<HealthCheckResultType> statuses) => Rows = statuses.Take(CheckNames.Length)
            .Select((status, i) => string.Format(LocalizedStrings.GetString(ResultPrefix(status) + CheckNames[i]) ?? string.Empty, HealthCheck.PCoIPTcpPort, RoundTripTime))
            .Where((row, i) => !IsStreaming || i == (int)HealthCheck.HealthCheckName.RoundTripTime).ToList();

        /// <summary>
        /// Any status not listed here maps to the NO_CONNECTION_ strings.
        /// </summary>
        private static string ResultPrefix(HealthCheckResultType status) => status switch
        {
            HealthCheckResultType.Success => "CONNECTION_SUCCESS_",
            HealthCheckResultType.Unknown => "CONNECTION_IN_PROGRESS_",
            HealthCheckResultType.Warning => "NO_CONNECTION_WARNING_",
            HealthCheckResultType.Unavailable => "CONNECTION_UNAVAILABLE_",
            _ => "NO_CONNECTION_",
        };

        public void SetRegion(string localizedRegion) => Region = localizedRegion;

        public void SetIsStreaming(bool isStreaming)
        {
            // The shared flag is set before the view is told, so the view reads the new value.
            // Rows already built are filtered again only on the next SetStatuses.
            IsStreaming = isStreaming;
            _view?.hideGridPanels();
        }

        public void SetIsAuthenticated(bool isAuthenticated) => IsAuthenticated = isAuthenticated;

        public void SetMessagingAssets(string messagingDescription, string cssEndpoint)
        {
            // The text is stored before the view is asked to show it, so the view reads the new
            // values.
            MessagingDescription = messagingDescription;
            TextViewerEndpoint = cssEndpoint;
            _view?.SetMessagingText();
        }

        public void ShowErrorWithRetry(string localizedMessage) => ErrorMessage = localizedMessage;

        public void ShowErrorWithoutRetry(string localizedMessage) => ErrorMessage = localizedMessage;
    }
}
