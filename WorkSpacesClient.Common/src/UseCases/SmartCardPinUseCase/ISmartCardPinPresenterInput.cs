/*
 * Calls the smart card PIN view makes into its presenter: submit an entered PIN or go to
 * registration.
 */
using System.Security;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.SmartCardPinUseCase
{
    public interface ISmartCardPinPresenterInput : IPresenterInputBase
    {
        void EnteredPin(SecureString smartCardPin);
        void NavigateToRegisterUseCase();
    }
}
