/*
 * Lets the switch back survey presenter be handed the FormTemplate to show.
 */
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Services.Aperture.Models;

namespace WorkSpacesClient.Common.UseCases.SwitchBackSurveyUseCase
{
    public interface ISwitchBackSurveyPresenterInput : IPresenterInputBase
    {
        void SetFormTemplate(FormTemplate template);
    }
}
