/*
 * Declares an empty class with no state, so instances differ only by reference.
 */
namespace WorkSpacesClient.Common.UseCases.AddInsUseCase.Browser
{
    public class IWindowIdentity
    {
        public IWindowIdentity()
        {
        }
    }
}
