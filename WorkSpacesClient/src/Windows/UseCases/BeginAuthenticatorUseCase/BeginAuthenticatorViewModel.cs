using WorkSpacesClient.Common.UseCases.BeginAuthenticatorUseCase;
using WorkSpacesClient.Windows.UseCases.BaseTransitionPageUseCase;

namespace WorkSpacesClient.Windows.UseCases.BeginAuthenticatorUseCase
{
    /// <summary>
    /// Transition page shown while the authenticator starts.
    /// </summary>
    public class BeginAuthenticatorViewModel : BaseTransitionPageViewModel<IBeginAuthenticatorPresenterInput>, IBeginAuthenticatorPresenterOutput
    {
    }
}
