/*
 * Supplies add-in definitions by returning the CachedAddIns list of the injected
 * ClientCustomizationCache; nothing is fetched or filtered here.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.AddInsUseCase.Data;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;

namespace WorkSpacesClient.Common.UseCases.AddInsUseCase
{
    public class AddInInteractor : IAddInInteractor
    {
        const string MaxAddIns = "1";
        private readonly IDevice _device;
        private readonly ISettingsInteractor _settingsInteractor;
        private readonly ClientCustomizationCache _clientCustomizationCache;

        public AddInInteractor(IDevice device, ISettingsInteractor settingsInteractor, ClientCustomizationCache clientCustomizationCache)
        {
            _device = device;
            _settingsInteractor = settingsInteractor;
            _clientCustomizationCache = clientCustomizationCache;
        }

        /// <summary>
        /// The method contains no await, so the returned task is already complete with whatever the
        /// cache holds at call time.
        /// </summary>
        public async Task<List<AddInDto>> GetAddIns()
        {
            return _clientCustomizationCache.CachedAddIns;
        }
    }
}
