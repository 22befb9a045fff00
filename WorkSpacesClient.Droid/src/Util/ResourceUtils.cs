/*
 * Shares the resource id value used to mark a missing or invalid resource.
 */
namespace WorkSpacesClient.Droid.Util
{
    public class ResourceUtils
    {
        public static readonly int INVALID_RESOURCE_ID = 0;
    }
}
