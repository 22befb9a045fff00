namespace WorkSpacesClient.Common.UseCases.HelperUseCase
{
    /// <summary>
    /// Starts the helper program that keeps the client up to date.
    /// </summary>
    public interface IHelperManager
    {
        void StartUpdateHelper();
    }
}
