/*
 * Output side of the same setting, which shows the enabled flag next to a help URL; it is
 * disposable.
 */
using WorkSpacesClient.Common.Infrastructure;
using System;

namespace WorkSpacesClient.Common.UseCases.HardwareAccelerationUseCase
{
    public interface IHardwareAccelerationPresenterOutput : IPresenterOutputBase, IDisposable
    {
        void SetData(bool isHwAccEnabled, string hwAccHelpUrl);
    }
}
