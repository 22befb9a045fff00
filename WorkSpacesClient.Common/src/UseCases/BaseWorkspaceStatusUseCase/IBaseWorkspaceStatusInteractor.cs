/*
 * Reports the current username and registration information as strings.
 */
namespace WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase
{
    public interface IBaseWorkspaceStatusInteractor
    {
        string GetCurrentUsername();
        string GetCurrentRegistrationInfo();
    }
}
