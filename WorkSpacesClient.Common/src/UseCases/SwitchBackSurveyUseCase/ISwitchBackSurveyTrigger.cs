using System.Threading.Tasks;
using WorkSpacesClient.Common.UseCases.StartupUseCase;

namespace WorkSpacesClient.Common.UseCases.SwitchBackSurveyUseCase
{
    /// <summary>
    /// Entry point for instantiating and presenting the switch back survey.
    /// </summary>
    public interface ISwitchBackSurveyTrigger
    {
        /// <summary>
        /// "Maybe" means the survey may not appear, so callers must not rely on it being shown.
        /// </summary>
        Task MaybeShowAsync(StartUpConfigDto config);
    }
}
