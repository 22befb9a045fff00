/*
 * Declares the transition page view: the presenter sets the target running mode, reports success
 * or error, and closes the dialog.
 */
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;
using System;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase
{
    public interface ISwitchRunningModeTransitionPresenterOutput : IPresenterOutputBase, IDisposable
    {
        void ShowSuccess();
        void SetNewRunningMode(RunningMode runningMode);
        void ShowError();
        void CloseDialog();
    }
}
