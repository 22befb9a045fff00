/*
 * Output that is given a HomerunConfig and status message strings to show; it is disposable.
 */
using System;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.StartupUseCase;

namespace WorkSpacesClient.Common.UseCases.HighlanderHomerunUseCase
{
    public interface IHighlanderHomerunPresenterOutput : IPresenterOutputBase, IDisposable
    {
        void SetHomerunConfig(HomerunConfig homerunConfig);

        void SetStatus(string message);
    }
}
