/*
 * Shows and saves streaming settings. BeginUseCase fills the view with a help link and the current
 * values, and SaveSettings persists changed values and then notifies the window manager.
 */
using System.Threading.Tasks;
using static WorkSpacesClient.Common.Entity.Regions;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.InSession;

namespace WorkSpacesClient.Common.UseCases.StreamingSettingsUseCase
{
    public class StreamingSettingsPresenter : PresenterBase<IStreamingSettingsPresenterOutput>, IStreamingSettingsPresenterInput
    {
        private readonly StreamingSettingsInteractor _interactor;
        private readonly IWindowManager _windowManager;
        private readonly ISessionManager _sessionManager;
        public StreamingSettingsPresenter(StreamingSettingsInteractor interactor,
                                          IWindowManager windowManager,
                                          ISessionManager sessionManager)
        {
            _interactor = interactor;
            _windowManager = windowManager;
            _sessionManager = sessionManager;
        }

        public async Task BeginUseCase()
        {
            if (Ui == null)
            {
                Log.Warning("Ui object is null in StreamingSettingsPresenter::BeginUseCase");
                return;
            }

            // Uses the current session region's help link, falling back to the default region when
            // any step in that chain is null.
            Ui.SetHelpUrl(_sessionManager.CurrentSession?.RegistrationCode?.Region?.HighDpiHelpUrl ?? DefaultRegion.HighDpiHelpUrl);
            Ui.ShowCurrentSettings(_interactor.GetSettings());
        }

        public async Task SaveSettings(StreamingSettings settings)
        {
            var currentSettings = _interactor.GetSettings();

            // Unchanged settings just close the view, with no save and no window-manager call.
            if (settings.Equals(currentSettings))
            {
                Ui?.Close();
                return;
            }

            // ConfigureAwait(true) resumes on the captured context, so TopologyChanged runs there
            // after the save completes.
            await _interactor.SaveSettings(settings).ConfigureAwait(true);
            _windowManager.TopologyChanged(true);
        }
    }
}
