using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.UseCases.ProxyUseCase
{
    /// <summary>
    /// Shows the stored proxy choice and saves a new one once it is valid: a custom proxy needs a
    /// host name or IP address and a port from 1 to 65535.
    /// </summary>
    public class ProxyPresenter : PresenterBase<IProxyPresenterOutput>, IProxyPresenterInput
    {
        private readonly ISettingsInteractor _settingsInteractor;
        private readonly IExternalSettingsInteractor _externalSettingsInteractor;

        public ProxyPresenter(ISettingsInteractor settingsInteractor, IExternalSettingsInteractor externalSettingsInteractor)
        {
            _settingsInteractor = settingsInteractor;
            _externalSettingsInteractor = externalSettingsInteractor;
        }

        public Task BeginUseCase()
        {
            Ui?.SetData(_settingsInteractor.GetProxySettings());

            // An IPv6 choice made by the administrator cannot be changed by the user.
            if (_externalSettingsInteractor?.IsUseDualStackIPv6Enabled() != null)
            {
                Ui?.DisableIPv6Setting();
            }
            else
            {
                Ui?.EnableIPv6Setting();
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// The validation result reaches the view before this returns, so the view can decide
        /// at once whether its dialog may close; saving then continues in the background.
        /// </summary>
        public void SetData(ProxySettings proxySettings)
        {
            var result = Validate(proxySettings);
            Ui?.ShowValidationErrors(result);
            if (result == ValidationResult.Success)
            {
                _ = SaveAsync(proxySettings);
            }
        }

        private static ValidationResult Validate(ProxySettings proxySettings)
        {
            if (proxySettings.ProxyType != ProxyType.CustomProxy)
            {
                return ValidationResult.Success;
            }

            var invalidFields = new List<string>();
            if (string.IsNullOrWhiteSpace(proxySettings.ProxyAddress) || Uri.CheckHostName(proxySettings.ProxyAddress.Trim()) == UriHostNameType.Unknown)
            {
                invalidFields.Add(Fields.ProxyAddress);
            }
            if (!int.TryParse(proxySettings.ProxyPort, out var port) || port < 1 || port > 65535)
            {
                invalidFields.Add(Fields.ProxyPort);
            }
            return invalidFields.Count == 0 ? ValidationResult.Success : new ValidationResult("Invalid proxy settings", invalidFields);
        }

        private async Task SaveAsync(ProxySettings proxySettings)
        {
            var userSettings = _settingsInteractor.GetUserSettings();
            userSettings.ProxyType = proxySettings.ProxyType;
            userSettings.ProxyAddress = proxySettings.ProxyAddress?.Trim();
            userSettings.ProxyPort = proxySettings.ProxyPort;
            userSettings.UseTCPOnlyForWSP = proxySettings.UseTCPOnlyForWSP;
            userSettings.UseProxyForWSPTCP = proxySettings.UseProxyForWSPTCP;
            userSettings.UseDualStackIPv6 = proxySettings.UseDualStackIPv6;
            await _settingsInteractor.SaveSettings(userSettings).ConfigureAwait(true);
            Ui?.CloseWindow();
        }
    }
}
