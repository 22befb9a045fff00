/*
 * Presenter for the idle disconnect timeout view; its BeginUseCase returns at once without calling
 * the Ui or anything else.
 */
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.IdleDisconnectTimeout
{
    public class IdleDisconnectTimeoutPresenter : PresenterBase<IIdleDisconnectTimeoutPresenterOutput>, IIdleDisconnectTimeoutPresenterInput
    {
        public async Task BeginUseCase()
        {

        }
    }
}
