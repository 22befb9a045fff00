/*
 * Declares the route to the confirmation page, passing the drive enum and the old and new GiB
 * sizes.
 */
namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase
{
    public interface IIncreaseVolumeSizeRouter
    {
        void ShowConfirmationPage(
            IncreaseVolumeSizePresenter.DriveToIncrease driveToIncrease,
            string oldVolumeSizeInGib,
            string newVolumeSizeInGib);
    }
}
