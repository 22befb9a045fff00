using System;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase
{
    /// <summary>
    /// Sizes are passed as strings in GiB throughout this interface.
    /// </summary>
    public interface IIncreaseVolumeSizeInteractor
    {
        /// <summary>
        /// This function will get the current root volume size
        /// </summary>
        /// <returns>Root volume size in gib</returns>
        string GetCurrentRootVolumeSize();

        /// <summary>
        /// This function will get the current user volume size
        /// </summary>
        /// <returns>User volume size in gib</returns>
        string GetCurrentUserVolumeSize();

        string GetNewRootVolumeSize();

        string GetNewUserVolumeSize();

        /// <summary>
        /// Earliest time a further increase of that volume is allowed.
        /// </summary>
        DateTime GetIncreaseRootVolumeSizeAvailableTime();

        DateTime GetIncreaseUserVolumeSizeAvailableTime();

        /// <summary>
        /// Requests the increase for the chosen drive to the given size in GiB.
        /// </summary>
        Task IncreaseVolumeSize(
            IncreaseVolumeSizePresenter.DriveToIncrease driveToIncrease, 
            string newVolumeSizeInGib);
    }
}
