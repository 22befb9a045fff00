/*
 * Declares the presenter input that starts an asynchronous volume size increase.
 */
using WorkSpacesClient.Common.Infrastructure;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase
{
    public interface IIncreaseVolumeSizePresenterInput: IPresenterInputBase
    {
        Task IncreaseVolumeSize();
    }
}
