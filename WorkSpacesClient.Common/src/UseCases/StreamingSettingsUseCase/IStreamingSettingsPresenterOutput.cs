/*
 * Calls from the presenter onto the streaming settings view: show the current values, set the help
 * link and close. The view is also disposable.
 */
using System;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.StreamingSettingsUseCase
{
    public interface IStreamingSettingsPresenterOutput : IPresenterOutputBase, IDisposable
    {
        void ShowCurrentSettings(StreamingSettings getSettings);

        void Close();
        void SetHelpUrl(string v);
    }
}
