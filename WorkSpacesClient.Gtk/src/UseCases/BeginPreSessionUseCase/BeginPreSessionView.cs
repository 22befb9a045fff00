/*
 * Shows the pre-session transition page, inheriting its status label, spinner and SetTitle from
 * the base transition view, typed for the pre-session presenter.
 */
using WorkSpacesClient.Common.UseCases.BaseTransitionPageUseCase;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Gtk.UseCases.BaseTransitionPageUseCase;

namespace WorkSpacesClient.Gtk.UseCases.BeginPreSessionUseCase
{
    public class BeginPreSessionView : BaseTransitionView<IBeginPreSessionPresenterInput>, IBeginPreSessionPresenterOutput
    {
    }
}
