/*
 * Presenter input that takes a single flag saying whether hardware acceleration is enabled.
 */
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.HardwareAccelerationUseCase
{
    public interface IHardwareAccelerationPresenterInput : IPresenterInputBase
    {
        void SetData(bool isHwAccEnabled);
    }
}
