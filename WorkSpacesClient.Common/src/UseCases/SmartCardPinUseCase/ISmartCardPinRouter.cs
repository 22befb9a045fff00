/*
 * Navigation the smart card PIN flow can request, which is moving to registration.
 */
namespace WorkSpacesClient.Common.UseCases.SmartCardPinUseCase
{
    public interface ISmartCardPinRouter
    {
        void NavigateToRegisterUsecase();
    }
}
