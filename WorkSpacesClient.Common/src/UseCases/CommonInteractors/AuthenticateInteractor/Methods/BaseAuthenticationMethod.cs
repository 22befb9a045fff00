/*
 * Describes an authentication method offered by the broker, with a priority by which candidates
 * are ordered, lower values first.
 */
namespace WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods
{
    public abstract class BaseAuthenticationMethod
    {
        public abstract string Method { get; }
        public abstract string AuthType { get; }
        public abstract int Priority { get; }
    }
}
