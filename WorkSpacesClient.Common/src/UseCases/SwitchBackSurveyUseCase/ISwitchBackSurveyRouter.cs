/*
 * Router that opens the switch back survey dialog for a given FormTemplate.
 */
using WorkSpacesClient.Common.Services.Aperture.Models;

namespace WorkSpacesClient.Common.UseCases.SwitchBackSurveyUseCase
{
    public interface ISwitchBackSurveyRouter
    {
        void ShowDialog(FormTemplate template);
    }
}
