/*
 * After a running-mode change, polls GetResources until the first returned resource reports the
 * requested mode. It stops at a fixed number of attempts. With the defaults there are up to 10
 * attempts: a 3000 ms wait before the first and 2000 ms before each later one, so about 21 seconds
 * of waiting in total. It returns true on a match. It returns false on cancellation seen at the
 * top of the loop, on a WorkspacesClientException, or when attempts run out. Other exceptions are
 * logged and rethrown.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.GetResources;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using System.Linq;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase
{
    public class SwitchRunningModeInteractor : ISwitchRunningModeInteractor
    {
        private readonly IGetResourcesInteractor _getResourcesInteractor;
        private readonly ISessionManager _sessionManager;
        /// <summary>
        /// Delays are in milliseconds, as passed to Task.Delay.
        /// </summary>
        private int _pollLimit = 10;
        private int _initialInterval = 3000;
        private int _regularPollInterval = 2000;

        public SwitchRunningModeInteractor(IGetResourcesInteractor getResourcesInteractor, ISessionManager sessionManager)
        {
            _getResourcesInteractor = getResourcesInteractor;
            _sessionManager = sessionManager;
        }

        public async Task<bool> StartResourePolling(RunningMode newRunningMode, CancellationToken cancellationToken = default)
        {
            for (int i = 0; i < _pollLimit; i++)
            {
                // Cancellation is checked only before each wait. Task.Delay is not given the
                // token, so a cancel during a wait is noticed at the next iteration or by the
                // GetResources call.
                if (cancellationToken.IsCancellationRequested)
                {
                    break;
                }
                await Task.Delay(i == 0 ? _initialInterval : _regularPollInterval).ConfigureAwait(false);

                try
                {
                    var response = await Poll(cancellationToken).ConfigureAwait(false);

                    // Requires an exact, case-sensitive match between the reported string and the
                    // enum member's name.
                    if (response == newRunningMode.ToString())
                    {
                        return true;
                    }
                }
                catch (WorkspacesClientException e)
                {
                    Log.Error("Polling for new RunningMode failed: " + e.LocalizedMessage);
                    // A client error ends polling with false instead of throwing.
                    break;
                }
                catch (Exception e)
                {
                    Log.Error("Exception encountered during Polling: " + e.Message);
                    // Anything else, including a cancellation exception from GetResources, reaches
                    // the caller.
                    throw;
                }
            }

            return false;
        }

        /// <summary>
        /// Set Poll frequency
        /// </summary>
        public void OverrideWaitTimes(int initialInterval, int regularInterval)
        {
            // New values only affect waits that begin after this call. Task.Delay treats 0 as no
            // wait, -1 as infinite, and throws on other negative values. The poll limit is
            // unchanged.
            _initialInterval = initialInterval;
            _regularPollInterval = regularInterval;
        }

        private async Task<string?> Poll(CancellationToken cancellationToken = default)
        {
            try
            {
                var response = await _getResourcesInteractor.GetResources(_sessionManager.CurrentSession, cancellationToken)
                                                            .ConfigureAwait(false);

                // Only the first resource in the response is inspected. The result is null when
                // that resource has no details.
                return response.Response.FirstOrDefault().ResourceDetails?.RunningMode;
            }
            catch (Exception e)
            {
                Log.Error("Exception encountered during GetResources call " + e.Message);
                // A bare throw keeps the original exception type and stack, so StartResourePolling
                // can tell client errors from other failures.
                throw; 
            }
        }
    }
}
