/*
 * Maps a network-status image path to an Android mipmap resource ID by matching the end of the
 * path against four known file names. When none match, it returns the invalid ID from
 * ResourceUtils.
 */
using System;

namespace WorkSpacesClient.Droid.Util
{
    public class ImageUtils
    {
        private static readonly string FILE_NETWORK_NO = "Network_No.png";

        private static readonly string FILE_NETWORK_CONNECTING = "Network_Connecting.png";

        private static readonly string FILE_NETWORK_GOOD = "Network_Good.png";

        private static readonly string FILE_NETWORK_WARNING = "Network_Warning.png";

        /// <summary>
        /// Matching uses culture-sensitive EndsWith, so any directory prefix is accepted. The
        /// checks run in order and the first match wins; a null path throws.
        /// </summary>
        public static int parseResourceIdFromPath(string path)
        {
            if (path.EndsWith(FILE_NETWORK_NO))
            {
                return Resource.Mipmap.Network_No;
            }
            if (path.EndsWith(FILE_NETWORK_CONNECTING))
            {
                return Resource.Mipmap.Network_Conecting;
            }
             if (path.EndsWith(FILE_NETWORK_GOOD))
            {
                return Resource.Mipmap.Network_Good;
            }
             if (path.EndsWith(FILE_NETWORK_WARNING))
            {
                // The warning image maps to the Network_Bad resource.
                return Resource.Mipmap.Network_Bad;
            }
            return (int)ResourceUtils.INVALID_RESOURCE_ID;
        }
    }
}
