using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.FileTransferUseCase
{
    /// <summary>
    /// Presenter input for the file transfer window.
    /// </summary>
    public interface IFileTransferPresenterInput : IPresenterInputBase
    {
    }
}
