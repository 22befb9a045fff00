using System;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.AutoLogUploadUseCase
{
    /// <summary>
    /// This passes the device id to the UI together with the help link.
    /// </summary>
    public interface IAutoLogUploadPresenterOutput : IPresenterOutputBase, IDisposable
    {
        /// <summary>
        /// Sets the auto log upload UI properties
        /// </summary>
        /// <param name="isAutoLogUploadEnabled">Returns autoLogUploadEnabled boolean</param>
        /// <param name="logUploadHelpUrl">Log Upload Help Url</param>
        /// <param name="deviceId">Unique device identifier</param>
        void SetAutoLogUploadProperties(bool isAutoLogUploadEnabled, string logUploadHelpUrl, string deviceId);
    }
}
