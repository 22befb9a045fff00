/*
 * Decides whether WSP is generally available by downloading a flag file from the current region's
 * URL. With no session the answer is false; with no URL it is true; otherwise only an OK download
 * returns true. A malformed URL throws from the Uri constructor, which this code does not catch.
 */
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.CommonGateways.FileDownloadWorker;

namespace WorkSpacesClient.Common.InSession.Highlander
{
    public interface IWspGAChecker
    {
        Task<bool> IsWspGA();
    }

    public class WspGAChecker : IWspGAChecker
    {
        private IFileDownloadWorker _fileDownloadWorker;
        private readonly ISessionManager _sessionManager;

        public WspGAChecker(IFileDownloadWorker worker, ISessionManager sessionManager)
        {
            _fileDownloadWorker = worker;
            _sessionManager = sessionManager;
        }
        
        public async Task<bool> IsWspGA()
        {
            if (_sessionManager.CurrentSession == null)
            {
                return false;
            }

            var wspGAUrl = _sessionManager.CurrentSession.RegistrationCode?.Region?.WspGAFlagUrl;
            if (wspGAUrl == null)
            {
                return true;
            }

            // ConfigureAwait(false) lets the rest of the method run on any thread instead of the
            // caller's context.
            var fileDownloadResult = await _fileDownloadWorker.DownloadFileAsync(new System.Uri(wspGAUrl)).ConfigureAwait(false);
            if (fileDownloadResult == null || fileDownloadResult.ReturnCode != System.Net.HttpStatusCode.OK)
            {
                return false;
            }
            return true;
        }
    }
}
