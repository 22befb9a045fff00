using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.HealthCheckUseCase
{
    /// <summary>
    /// Presenter input for the health check dialog.
    /// </summary>
    public interface IHealthCheckPresenterInput : IPresenterInputBase
    {
    }
}
