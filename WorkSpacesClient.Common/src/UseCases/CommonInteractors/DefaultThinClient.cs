/*
 * Thin client check that always reports false.
 */
namespace WorkSpacesClient.Common.UseCases.CommonInteractors
{
    public class DefaultThinClient : IThinClient
    {
        public bool IsThinClient()
        {
            return false;
        }
    }
}
