/*
 * Keeps a method that has no dedicated class, retaining its raw JSON and the method and type
 * strings exactly as given. Its priority of int.MaxValue sorts it after every method with a fixed
 * priority.
 */
namespace WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods
{
    public class UnknownAuthenticationMethod : BaseAuthenticationMethod
    {
        public UnknownAuthenticationMethod(string json, string method, string authType)
        {
            Json = json;
            Method = method;
            AuthType = authType;
            Priority = int.MaxValue;
        }

        public string Json { get; }
        public override string Method { get; }
        public override string AuthType { get; }
        public override int Priority { get; }
    }
}
