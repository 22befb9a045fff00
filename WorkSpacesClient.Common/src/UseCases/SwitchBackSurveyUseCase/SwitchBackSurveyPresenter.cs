using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Aperture.Models;

namespace WorkSpacesClient.Common.UseCases.SwitchBackSurveyUseCase
{
    /// <summary>
    /// Presenter for the switch-back customer feedback survey.
    /// Carries the <see cref="FormTemplate"/> it is given and forwards it to the
    /// view-bound output port when the use case begins.
    /// </summary>
    public class SwitchBackSurveyPresenter : PresenterBase<ISwitchBackSurveyPresenterOutput>, ISwitchBackSurveyPresenterInput
    {
        private FormTemplate _formTemplate;

        /// <inheritdoc />
        public Task BeginUseCase()
        {
            Ui?.SetFormTemplate(_formTemplate);
            return Task.CompletedTask;
        }

        /// <inheritdoc />
        public void SetFormTemplate(FormTemplate template)
        {
            _formTemplate = template;
        }
    }
}
