using WorkSpacesClient.Common.UseCases.CommonInteractors;

namespace WorkSpacesClient.WindowsCommon.CommonInteractors
{
    public class WindowsThinClient : IThinClient
    {
        /// <summary>
        /// Windows builds are never treated as thin clients.
        /// </summary>
        public bool IsThinClient()
        {
            // We don't have a Windows Thin client.
            return false;
        }
    }
}
