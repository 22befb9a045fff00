namespace WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Details
{
    /// <summary>
    /// Used to identify the authentication method and provide additional parameters
    /// for this method
    /// </summary>
    public abstract class BaseAuthenticationDetails
    {
        /// <summary>
        /// MethodType and AuthType together identify the method, since several share USER.
        /// </summary>
        public abstract string MethodType { get; }

        public abstract string AuthType { get; }
    }
}
