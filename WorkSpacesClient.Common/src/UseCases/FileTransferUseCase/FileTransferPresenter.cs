/*
 * Presenter for the file transfer use case. Once a UI is attached, BeginUseCase gets the current
 * protocol adapter from the window manager and hands it to the UI to initialize.
 */
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;

namespace WorkSpacesClient.Common.UseCases.FileTransferUseCase;

public class FileTransferPresenter : PresenterBase<IFileTransferPresenterOutput>, IFileTransferPresenterInput
{
    private readonly FileTransferInteractor _fileTransferInteractor;
    private readonly IDevice _device;
    private readonly IWindowManager _windowManager;

    public FileTransferPresenter(FileTransferInteractor fileTransferInteractor, IDevice device, IWindowManager windowManager)
    {
        _fileTransferInteractor = fileTransferInteractor;
        _device = device;
        _windowManager = windowManager;
    }

    /// <summary>
    /// Initializes the file transfer UI with the current protocol
    /// </summary>
    public async Task BeginUseCase()
    {
        // A UI must be attached before BeginUseCase runs; without one, the call only logs a
        // warning and returns, and no protocol is requested.
        if (Ui == null)
        {
            Log.Warning("Ui object is null in FileTransferPresenter::BeginUseCase");
            return;
        } 
        
        // The protocol is fetched at call time, so the UI gets whichever adapter the window
        // manager holds at that moment.
        IProtocolAdapter protocol = _windowManager.GetProtocol();
        Ui.Initialize(protocol);
    }
}
