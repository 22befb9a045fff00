/*
 * Stores an integer status code through a matching setter and getter.
 */
namespace WorkSpacesClient.Common.Infrastructure.ExceptionHandler
{
    public interface IStatusCode
    {
        void SetCode(int statusCode);
        int GetCode();
    }
}
