namespace WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase
{
    /// <summary>
    /// Manages information about the DesktopUpdate end point
    /// </summary>
    public interface IDesktopUpdateInfoWorker
    {
        /// <summary>
        /// Constructs the file name for the .xml object used for update info. Ex 'appcast-prod.xml'
        /// There will be one file for each region we need to update for.
        /// </summary>
        /// <returns>File name string</returns>
        string GetAppcastFileName(string endPointRegion);
    }
}
