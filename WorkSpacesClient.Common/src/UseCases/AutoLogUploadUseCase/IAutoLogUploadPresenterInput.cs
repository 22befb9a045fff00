using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.AutoLogUploadUseCase
{
    /// <summary>
    /// This takes the auto log upload setting read from the CDF.
    /// </summary>
    public interface IAutoLogUploadPresenterInput : IPresenterInputBase
    {
        /// Sets AutoLogUpload boolean, if read from the Cdf is true or false. 
        void SetAutoLogUpload(bool isAutoLogUploadEnabled);
    }
}
