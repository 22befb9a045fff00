/*
 * Links the hardware acceleration setting to its UI in both directions. BeginUseCase reads the
 * stored flag and a region-specific help link from the settings interactor and pushes both to the
 * UI. SetData goes the other way and writes a toggle change back into the persisted user settings.
 */
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;

namespace WorkSpacesClient.Common.UseCases.HardwareAccelerationUseCase
{
    public class HardwareAccelerationPresenter : PresenterBase<IHardwareAccelerationPresenterOutput>, IHardwareAccelerationPresenterInput
    {
        private readonly ISettingsInteractor _settingsInteractor;

        public HardwareAccelerationPresenter(ISettingsInteractor settingsInteractor)
        {
            _settingsInteractor = settingsInteractor;
        }

        public async Task BeginUseCase()
        {
            if (Ui == null)
            {
                Log.Warning("Ui object is null in HardwareAccelerationPresenter::BeginUseCase");
                return;
            }

            // Sets toggle to the setting value
            bool hwAccEnabled = _settingsInteractor.GetHwAccSetting();
            // Gives null when there is no current region or the region has no link, and the next
            // line then substitutes a fixed documentation link.
            string hardwareAccelerationHelpUrl = _settingsInteractor.GetCurrentRegion()?.HardwareAccelerationHelpUrl;
            hardwareAccelerationHelpUrl ??= "https://docs.bellatia.amazon.com/workspaces/latest/userguide/amazon-workspaces-windows-client.html";
            Ui.SetData(hwAccEnabled, hardwareAccelerationHelpUrl);
            // There is no real asynchronous work here; awaiting a completed task only satisfies
            // the async signature.
            await Task.CompletedTask.ConfigureAwait(false);
        }

        /// <inheritdoc />
        public void SetData(bool isHwAccEnabled)
        {
            // Loads the whole settings object, changes only the acceleration flag and saves it
            // whole, so the other user settings are written back as they were read.
            UserSettingsPersistenceDto settings = _settingsInteractor.GetUserSettings();
            settings.IsHwAccEnabled = isHwAccEnabled;
            _settingsInteractor.SaveSettings(settings);
        }
    }
}
