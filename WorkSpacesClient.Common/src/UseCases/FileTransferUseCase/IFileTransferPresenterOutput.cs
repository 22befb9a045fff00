/*
 * File transfer output that is initialised by handing it an IProtocolAdapter; it is disposable.
 */
using System;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Protocol.ProtocolAdapter;

namespace WorkSpacesClient.Common.UseCases.FileTransferUseCase
{
    public interface IFileTransferPresenterOutput : IPresenterOutputBase, IDisposable
    {
        void Initialize(IProtocolAdapter adapter);
    }
}
