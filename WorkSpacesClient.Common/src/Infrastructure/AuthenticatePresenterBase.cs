/*
 * Base for presenters bound to one authentication method type; subclasses receive that method
 * object through Initialise and produce TPresenterOutput.
 */
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;

namespace WorkSpacesClient.Common.Infrastructure
{
    public abstract class AuthenticatePresenterBase<TAuthMethod, TPresenterOutput> : PresenterBase<TPresenterOutput>
        where TAuthMethod : BaseAuthenticationMethod
        where TPresenterOutput : class, IPresenterOutputBase
    {
        public abstract void Initialise(TAuthMethod method);
    }
}
