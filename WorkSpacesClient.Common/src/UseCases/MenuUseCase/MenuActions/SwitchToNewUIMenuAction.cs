/*
 * Logs the click and emits a one-count click metric, and only after both does it route to the new
 * UI with false as the flag.
 */
using System.Collections.Generic;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Metrics;

namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    /// <summary>
    /// Handles the title-bar switch-to-new-UI menu action.
    /// </summary>
    public class SwitchToNewUIMenuAction : IActionHandler
    {
        private readonly IMenuRouter _menuRouter;

        public SwitchToNewUIMenuAction(IMenuRouter menuRouter)
        {
            _menuRouter = menuRouter;
        }

        public void HandleAction(ActionContext actionContext)
        {
            Log.Info("[ClientExperience] user clicked title-bar switch link");
            // Records a value of 1 under the experience-switch operation, tagged with a fixed
            // client-experience dimension value, before any navigation happens.
            Metric.Emit(
                Operation.ExperienceSwitch,
                MetricName.ExperienceLinkClicked,
                1f,
                new KeyValuePair<Dimension, string>(Dimension.ClientExperience, "UI_2026"));
            _menuRouter.NavigateToSwitchToNewUI(false);
        }
    }
}
