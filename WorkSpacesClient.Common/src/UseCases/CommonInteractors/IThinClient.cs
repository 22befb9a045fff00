/*
 * Answers one yes-or-no question: whether this is a thin client.
 */
namespace WorkSpacesClient.Common.UseCases.CommonInteractors
{
    public interface IThinClient
    {
        bool IsThinClient();
    }
}
