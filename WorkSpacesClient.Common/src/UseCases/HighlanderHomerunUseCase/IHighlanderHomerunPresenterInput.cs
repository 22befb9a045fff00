/*
 * Presenter input that either connects asynchronously with a HomerunConfig or asks to change the
 * registration code.
 */
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.HighlanderHomerunUseCase
{
    public interface IHighlanderHomerunPresenterInput : IPresenterInputBase
    {
        Task Connect(HomerunConfig config);
        void ChangeRegistrationCode();
    }
}
