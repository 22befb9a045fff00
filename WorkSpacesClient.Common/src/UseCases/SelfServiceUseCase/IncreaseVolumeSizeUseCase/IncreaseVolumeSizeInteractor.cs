/*
 * Reads current volume sizes from the resource manager's current resource. Reads the offered new
 * sizes and their availability times from that resource's authorized INCREASE_VOLUME_SIZE action.
 * It then forwards the chosen increase to PerformResourceActionInteractor. The action is looked up
 * once, when the object is built, so it reflects whichever resource was current at that time. The
 * presenter calls the getters in BeginUseCase, then calls IncreaseVolumeSize once the user
 * confirms.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.GetResources;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;
using WorkSpacesClient.Common.UseCases.CommonInteractors;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase
{
    public class IncreaseVolumeSizeInteractor : IIncreaseVolumeSizeInteractor
    {
        IResourceManager _resourceManager;
        ActionsAuthorized? _increaseVolumeSizeAction;
        private readonly PerformResourceActionInteractor _performResourceActionInteractor;

        public IncreaseVolumeSizeInteractor(IResourceManager resourceManager, PerformResourceActionInteractor performResourceActionInteractor )
        {
            _resourceManager = resourceManager;
            _performResourceActionInteractor = performResourceActionInteractor;
            // The null-conditional chain and FirstOrDefault leave the field null when there is no
            // current resource, no action list or no action of this type.
            _increaseVolumeSizeAction = _resourceManager.CurrentResource?.ActionsAuthorized?.
                FirstOrDefault(x => x.ActionType == PerformResourceActionType.INCREASE_VOLUME_SIZE.ToString());
        }

        public string? GetCurrentRootVolumeSize()
        {
            return _resourceManager.CurrentResource.ResourceDetails?.RootVolumeSizeInGiB;
        }
        public string? GetCurrentUserVolumeSize()
        {
            return _resourceManager.CurrentResource.ResourceDetails?.UserVolumeSizeInGiB;
        }
        public string? GetNewRootVolumeSize()
        {
            // Only the first entry of Values is taken. The presenter compares this string directly
            // with the current size string.
            return _increaseVolumeSizeAction.ActionUserInput?.NewRootVolumeSizeInGib?.Values[0];
        }
        public string? GetNewUserVolumeSize()
        {
            return _increaseVolumeSizeAction.ActionUserInput?.NewUserVolumeSizeInGib?.Values[0];
        }

        public DateTime GetIncreaseRootVolumeSizeAvailableTime()
        {
            // A missing available time is treated as already available. A parsed value
            // is converted to UTC, so it can be compared against UtcNow.
            var availableTime = _increaseVolumeSizeAction.ActionUserInput?.NewRootVolumeSizeInGib?.AvailableTime;
            // DateTime.MinValue is earlier than any real UtcNow, so a missing time always passes
            // the presenter's availability check.
            return availableTime == null ? DateTime.MinValue : DateTime.Parse(availableTime).ToUniversalTime();
        }

        public DateTime GetIncreaseUserVolumeSizeAvailableTime()
        {
            var availableTime = _increaseVolumeSizeAction.ActionUserInput?.NewUserVolumeSizeInGib?.AvailableTime;
            return availableTime == null ? DateTime.MinValue : DateTime.Parse(availableTime).ToUniversalTime();
        }

        /// <summary>
        /// C maps to the root volume and D to the user volume. An enum value outside these two
        /// falls through the switch without any call.
        /// </summary>
        public async Task IncreaseVolumeSize(IncreaseVolumeSizePresenter.DriveToIncrease driveToIncrease, string newVolumeSizeInGib)
        {
            switch (driveToIncrease)
            {
                case IncreaseVolumeSizePresenter.DriveToIncrease.C:
                    await _performResourceActionInteractor.IncreaseRootVolume(newVolumeSizeInGib);
                    break;
                case IncreaseVolumeSizePresenter.DriveToIncrease.D:
                    await _performResourceActionInteractor.IncreaseUserVolume(newVolumeSizeInGib);
                    break;
            }

        }
    }
}
