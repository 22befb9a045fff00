/*
 * Implements the volume-size router interface for GTK and keeps the dialog service passed to its
 * constructor.
 */
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase;
using static WorkSpacesClient.Common.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase.IncreaseVolumeSizePresenter;
using WorkSpacesClient.Gtk.Infrastructure.Dialog;

namespace WorkSpacesClient.Gtk.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase
{
    internal class IncreaseVolumeSizeRouter : IIncreaseVolumeSizeRouter
    {
        /// <summary>
        /// Set once by the constructor and kept for the router's lifetime.
        /// </summary>
        private readonly GtkDialogService _dialogService;

        public IncreaseVolumeSizeRouter(GtkDialogService dialogService)
        {
            _dialogService = dialogService;
        }

        public void ShowConfirmationPage(DriveToIncrease driveToIncrease, string oldVolumeSizeInGib, string newVolumeSizeInGib)
        {
        }
    }
}
