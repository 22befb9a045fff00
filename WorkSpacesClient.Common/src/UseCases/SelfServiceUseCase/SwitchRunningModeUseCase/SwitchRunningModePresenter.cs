/*
 * Drives the dialog where the user picks a new running mode. BeginUseCase looks up the
 * MODIFY_RUNNING_MODE_PROPERTIES action on the current resource. It passes the view the offered
 * modes together with the current mode, parsed into RunningMode. SwitchRunningMode requests the
 * change through PerformResourceActionInteractor, then routes to the transition page, which polls
 * for the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;
using WorkSpacesClient.Common.UseCases.CommonInteractors;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase
{
    public class SwitchRunningModePresenter : PresenterBase<ISwitchRunningModePresenterOutput>, ISwitchRunningModePresenterInput
    {
        private readonly PerformResourceActionInteractor _performResourceActionInteractor;
        private readonly ISwitchRunningModeRouter _switchRunningModeRouter;
        private readonly IResourceManager _resourceManager;
        public SwitchRunningModePresenter(PerformResourceActionInteractor performResourceActionInteractor,
                                        ISwitchRunningModeRouter switchRunningModeRouter,
                                        IResourceManager resourceManager)
        {
            _performResourceActionInteractor = performResourceActionInteractor;
            _switchRunningModeRouter = switchRunningModeRouter;
            _resourceManager = resourceManager;
        }

        public async Task BeginUseCase()
        {
            // Without a view there is nothing to fill, so no resource data is read.
            if (Ui == null)
            {
                Log.Warning("Ui object is null in SwithRunningModePresenter::BeginUseCase");
                return;
            }
            var newRunningModeAction = _resourceManager.CurrentResource.ActionsAuthorized.FirstOrDefault(
                            x => x.ActionType == PerformResourceActionType.MODIFY_RUNNING_MODE_PROPERTIES.ToString());

            // The current resource is not authorised to change its running mode, so no choices can
            // be offered.
            if (newRunningModeAction == null)
            {
                Ui.ShowErrorWithoutRetry(LocalizedStrings.SELF_SERVICE_SWITCH_RUNNING_MODE_ERROR);
                return;
            }

            List<string> availableModesString = newRunningModeAction.ActionUserInput.NewRunningMode.Values;
            RunningMode availableModesEnum;
            // TryParse ignores case, so any capitalisation of a member name parses. A null or
            // unrecognised string fails and shows an error instead of the list.
            if (Enum.TryParse(_resourceManager.CurrentResource?.ResourceDetails?.RunningMode, true, out availableModesEnum))
            {
                Ui.SetRunningModeList(availableModesString, availableModesEnum);
            }
            else
            {
                Ui.ShowErrorWithoutRetry(LocalizedStrings.SELF_SERVICE_SWITCH_RUNNING_MODE_ERROR);
            }
        }

        public async Task SwitchRunningMode(RunningMode newRunningMode)
        {
            try
            {
                await _performResourceActionInteractor.SwitchRunningMode(newRunningMode);
                // The requested mode is handed to the transition page before this dialog closes.
                _switchRunningModeRouter.ShowTransitionPage(newRunningMode);
                Ui?.CloseDialog();
            }
            catch (WorkspacesClientException)
            {
                // On a client error neither routing nor closing happens, so the dialog stays open
                // with the message.
                Ui?.ShowErrorWithoutRetry(LocalizedStrings.SELF_SERVICE_SWITCH_RUNNING_MODE_ERROR);
            }
        }
    }
}
