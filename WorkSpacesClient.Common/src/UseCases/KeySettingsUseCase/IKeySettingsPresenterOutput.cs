/*
 * Output that shows the current KeySettings and can close itself; it is disposable.
 */
using System;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.KeySettingsUseCase
{
    public interface IKeySettingsPresenterOutput : IPresenterOutputBase, IDisposable
    {
        void ShowCurrentSettings(KeySettings getSettings);
        void Close();
    }
}
