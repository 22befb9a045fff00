/*
 * Supplies the smart-card PIN flow's one route, which hands control to the registration screen by
 * asking the shared router service to build and show the registration controller and presenter
 * pair.
 */
using AppKit;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.SmartCardPinUseCase;
using WorkSpacesClient.macOS.Infrastructure;

namespace WorkSpacesClient.macOS.UseCases.SmartCardPinUseCase
{
    public class SmartCardPinRouter : ISmartCardPinRouter
    {
        private readonly RouterService _routerService;

        public SmartCardPinRouter(RouterService routerService)
        {
            _routerService = routerService;
        }

        public void NavigateToRegisterUsecase()
        {
            _routerService.NavigateTo<RegistrationViewController, RegistrationPresenter, IRegistrationPresenterInput ,IRegistrationPresenterOutput>();
        }
    }
}
