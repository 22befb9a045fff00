/*
 * Backs the automatic log upload settings view by filling the UI from stored settings and device
 * data, and by applying the user's toggle. BeginUseCase reads the saved setting, a help URL and
 * the device UUID, and hands them to Ui in a single call; it returns early with a warning when no
 * UI is attached. SetAutoLogUpload persists the new value first and then starts or stops the log
 * uploader orchestrator to match it.
 */
namespace WorkSpacesClient.Common.UseCases.AutoLogUploadUseCase
{
    using System;
    using System.Threading.Tasks;
    using WorkSpacesClient.Common.Infrastructure;
    using WorkSpacesClient.Common.Infrastructure.Diagnostics;
    using WorkSpacesClient.Common.LogUploader;
    using WorkSpacesClient.Common.UseCases.SettingUseCase;

    public class AutoLogUploadPresenter : PresenterBase<IAutoLogUploadPresenterOutput>, IAutoLogUploadPresenterInput
    {
        private readonly ISettingsInteractor _settingsInteractor;
        private readonly IDevice _device;
        private readonly ILogUploaderOrchestrator _logUploaderOrchestrator;

        public AutoLogUploadPresenter(ISettingsInteractor settingsInteractor, IDevice device, ILogUploaderOrchestrator logUploaderOrchestrator)
        {
            _settingsInteractor = settingsInteractor;
            _device = device;
            _logUploaderOrchestrator = logUploaderOrchestrator;
        }

        public async Task BeginUseCase()
        {
            if (Ui == null)
            {
                Log.Warning("Ui object is null in AutoLogUploadPresenter::BeginUseCase");
                return;
            }
            bool isAutoLogUploadEnabled = _settingsInteractor.GetUserAutoLogUploadSetting();
            // The current region's help URL is used when present; a fixed Windows help page is the
            // fallback when there is no region or it has no URL.
            string logUploaderHelpUrl = _settingsInteractor.GetCurrentRegion()?.LogUploaderHelpUrl ?? "https://help.example/client/windows-client.html";
            // On OSX this replaces whatever the region supplied; the match ignores case, so "osx"
            // also qualifies.
            if (_device.Platform.Equals("OSX", StringComparison.InvariantCultureIgnoreCase))
            {
                logUploaderHelpUrl = "https://help.example/client/osx-client.html";
            }
            string deviceUUID = _device.GetDeviceUUID();
            Ui.SetAutoLogUploadProperties(isAutoLogUploadEnabled, logUploaderHelpUrl, deviceUUID);

            // Nothing here is asynchronous; this await only satisfies the Task-returning
            // signature.
            await Task.CompletedTask.ConfigureAwait(false);
        }

        public void SetAutoLogUpload(bool isAutoLogUploadEnabled)
        {
            var userSettings = _settingsInteractor.GetUserSettings();
            userSettings.AutoLogUploadSetting = isAutoLogUploadEnabled;
            _settingsInteractor.SaveSettings(userSettings);
            if (isAutoLogUploadEnabled)
            {
                _logUploaderOrchestrator.Start();
            }
            else
            {
                _logUploaderOrchestrator.Stop();
            }
        }
    }
}
