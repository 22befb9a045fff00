/*
 * Connects the health-check interactor to a UI. The constructor subscribes to the interactor's
 * status event, and BeginUseCase loads messaging assets and proxy settings into the UI, then
 * starts a refresh on the thread pool. Each status event copies the summary's fields onto the UI,
 * and nothing is sent while Ui is null.
 */
using System;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.MessagingUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.UseCases.HealthCheckUseCase
{
    public class HealthCheckPresenter : PresenterBase<IHealthCheckPresenterOutput>, IHealthCheckPresenterInput
    {
        private readonly IHealthCheckInteractor _healthCheckInteractor;
        private readonly IMessagingInteractor _messagingInteractor;
        private readonly ISettingsInteractor _settingsInteractor;

        public HealthCheckPresenter(IHealthCheckInteractor healthCheckInteractor, IMessagingInteractor messagingInteractor, ISettingsInteractor settingsInteractor)
        {
            // A null interactor throws NullReferenceException with the parameter name as its
            // message, before any subscription is made.
            _healthCheckInteractor = healthCheckInteractor ?? throw new NullReferenceException("healthCheckInteractor");
            _healthCheckInteractor.OverallNetworkConnectionStatusChanged += this.OverallNetworkConnectionStatusChanged;

            _messagingInteractor = messagingInteractor;
            _settingsInteractor = settingsInteractor;
        }

        public async Task BeginUseCase()
        {
            var messagingAssets = _messagingInteractor.GetCachedAssets();
            // The null-conditionals pass nulls when there are no cached assets, and nothing
            // happens when there is no UI.
            Ui?.SetMessagingAssets(messagingAssets?.MessagingDescription, messagingAssets?.MessagingStyleCssEndpoint);

            if (Ui != null)
            {
                // Resumes on the captured context, so the Task.Run below is started from there.
                await Ui.InitializeAsync(_settingsInteractor.GetProxySettings()).ConfigureAwait(true);
            }

            // Refresh runs its first checks synchronously up to its first await, so it is moved to
            // the thread pool to keep the caller free.
            await Task.Run(() =>
            {
                _healthCheckInteractor.Refresh();
            }).ConfigureAwait(false);
        }

        private void OverallNetworkConnectionStatusChanged(object sender, HealthCheckStatusEventArgs e)
        {
            // Status events can arrive before a UI is attached; they are logged and dropped.
            if (Ui == null)
            {
                Log.Warning("Ui object is null in HealthCheckPresenter::OverallNetworkConnectionStatusChanged");
                return;
            }

            Ui.SetRegion(e.CurrentHealthCheckStatusSummary.LocalizedRegion);
            Ui.SetIsStreaming(e.CurrentHealthCheckStatusSummary.IsStreaming);
            Ui.RoundTripTime = e.CurrentHealthCheckStatusSummary.RoundTripTime;
            Ui.SetIsAuthenticated(e.CurrentHealthCheckStatusSummary.IsAuthenticated);
            // A new list copies the statuses, so the UI does not hold the summary's own
            // collection.
            Ui.SetStatuses(new System.Collections.Generic.List<HealthCheckResultType>(e.CurrentHealthCheckStatusSummary.Statuses));

            // Update DCV Connection Gateway Type
            Ui.DcvConnectionGatewayType = e.CurrentHealthCheckStatusSummary.DcvConnectionGatewayType;
        }

        /// <summary>
        /// Allows the specialized UI to call Initialize to initialize the worker thread.
        /// Useful if there are things that the Interactor/Worker need to set up that cannot be done in the constructor
        /// </summary>
        public void Initialize()
        {
        }
    }
}
