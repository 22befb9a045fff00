/*
 * Internal enum that names the log sources: Client, PCOIP and WSP.
 */
namespace WorkSpacesClient.Common.LogUploader
{
    internal enum LogType
    {
        Client,
        PCOIP,
        WSP
    }

}
