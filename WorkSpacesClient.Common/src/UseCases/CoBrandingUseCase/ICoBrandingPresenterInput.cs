using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.CoBrandingUseCase
{
    /// <summary>
    /// Presenter input for the co-branding assets.
    /// </summary>
    public interface ICoBrandingPresenterInput : IPresenterInputBase
    {
    }
}
