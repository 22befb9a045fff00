/*
 * Status page for the pre-session step, taking all behaviour from BaseTransitionPageFragment bound
 * to the pre-session presenter interfaces.
 */
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Droid.UseCases.BaseTransitionPageUseCase;

namespace WorkSpacesClient.Droid.UseCases.BeginPreSessionUseCase
{
    public class BeginPreSessionFragment : BaseTransitionPageFragment<IBeginPreSessionPresenterInput>, IBeginPreSessionPresenterOutput
    {
    }
}
