/*
 * Declares the volume size view: it shows the current root and user sizes, a drive's old and new
 * sizes and a maximum user volume state, and it can close the dialog.
 */
using WorkSpacesClient.Common.Infrastructure;
using System;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase
{
    public interface IIncreaseVolumeSizePresenterOutput : IUiPresenterOutputBase, IPresenterOutputBase, IDisposable
    {
        void SetCurrentVolumeSizes(string currentRootVolumeSize, string currentUserVolumeSize);
        void SetNewVolumeSize(string driveToIncrease, string oldVolumeSizeInGib, string newVolumeSizeInGib);
        void CloseDialog();
        void SetMaximumUserVolumeSizeUi();
    }
}
