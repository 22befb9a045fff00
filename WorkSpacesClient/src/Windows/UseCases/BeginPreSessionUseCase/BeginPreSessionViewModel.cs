/*
 * View model for the pre-session transition page; it adds nothing to its base class beyond binding
 * the pre-session presenter interfaces.
 */
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Windows.UseCases.BaseTransitionPageUseCase;

namespace WorkSpacesClient.Windows.UseCases.BeginPreSessionUseCase
{
    public class BeginPreSessionViewModel : BaseTransitionPageViewModel<IBeginPreSessionPresenterInput>, IBeginPreSessionPresenterOutput
    {

    }
}
