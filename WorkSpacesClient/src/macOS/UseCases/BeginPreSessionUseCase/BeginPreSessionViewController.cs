using Foundation;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.macOS.UseCases.BaseTransitionPageUseCase;

namespace WorkSpacesClient.macOS.UseCases.BeginPreSessionUseCase
{
    /// <summary>
    /// Shown while the sign-in of the chosen registration starts.
    /// </summary>
    [Register("BeginPreSessionViewController")]
    public class BeginPreSessionViewController : BaseTrasitionPageController<IBeginPreSessionPresenterInput>, IBeginPreSessionPresenterOutput
    {
    }
}
