/*
 * Declares the volume increase confirmation view, which is set with the drive and its old and new
 * GiB sizes as strings.
 */
using WorkSpacesClient.Common.Infrastructure;
using System;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase
{
    public interface IConfirmationPagePresenterOutput : IPresenterOutputBase, IDisposable
    {
        void SetData(IncreaseVolumeSizePresenter.DriveToIncrease driveToIncrease, string oldVolumeSizeInGib, string newVolumeSizeInGib);
    }
}
