/*
 * Keeps the settings interactor it receives through its constructor, for use by the file transfer
 * use case.
 */
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.UseCases.FileTransferUseCase;

public class FileTransferInteractor
{
    private readonly ISettingsInteractor _settingsInteractor;
    public FileTransferInteractor(ISettingsInteractor settingsInteractor)
    {
        _settingsInteractor = settingsInteractor;
    }
}
