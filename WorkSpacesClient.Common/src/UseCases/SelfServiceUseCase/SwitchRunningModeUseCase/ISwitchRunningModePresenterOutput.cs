/*
 * Declares the running mode dialog view. The presenter fills it with mode names as strings plus
 * the current mode as a RunningMode, and can close it.
 */
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;
using System;
using System.Collections.Generic;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase
{
    public interface ISwitchRunningModePresenterOutput : IUiPresenterOutputBase, IPresenterOutputBase, IDisposable
    {
        void SetRunningModeList(List<string> runningModeList, RunningMode currentRunningMode);
        void CloseDialog();
    }
}
