using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;
using System.Threading;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase
{
    /// <summary>
    /// Polls the desktop after a running mode switch until it reports the new mode.
    /// </summary>
    public interface ISwitchRunningModeInteractor
    {
        /// <summary>
        /// Polls until the running mode has been switched or polling has exceeded
        /// maximum retry limit.
        /// </summary>
        /// <param name="newRunningMode"></param>
        /// <param name="cancellationToken"></param>
        /// <returns>true if running mode was switch successfully
        /// otherwise false</returns>
        Task<bool> StartResourePolling(RunningMode newRunningMode, CancellationToken cancellationToken = default);
    }
}
