/*
 * Presents the confirmation page of the volume-size flow. Starting this use case does nothing and
 * sends nothing to its view.
 */
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase
{
    public class ConfirmationPagePresenter : PresenterBase<IConfirmationPagePresenterOutput>, IConfirmationPagePresenterInput
    {
        public async Task BeginUseCase()
        {

        }
    }
}
