/*
 * Puts a branding logo on an ImageView from one of two sources. The first overload decodes a local
 * file and sets the bitmap at once, on the calling thread. The second fetches image bytes by URL
 * with a blocking download, decodes them, and posts the bitmap to the view. Both keep the current
 * image when any value on the way is null or decoding fails.
 */
using Android.Graphics;
using Android.Widget;
using System.IO;
using System.Net;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;

namespace WorkSpacesClient.Droid.Util
{
    public class CoBrandingUtils
    {

        /// <summary>
        /// Loads the logo from a local file; a missing path, missing file or undecodable image
        /// leaves the current image as it is.
        /// </summary>
        public static void SetLogo(ImageView logoView, PlatformWsAssetsDto assetDto)
        {
            if (assetDto != null)
            {
                string url = assetDto.WorkSpaceBrandedUrlFullPath;
                if (url != null && File.Exists(url))
                {
                    Bitmap bitmap = BitmapFactory.DecodeFile(url);
                    if (bitmap != null)
                    {
                        // The bitmap is set directly, so this overload must be called on the UI
                        // thread.
                        logoView.SetImageBitmap(bitmap);
                    }
                }
            }
        }

        public static void SetLogo(ImageView logoView, ClientBrandingDto assetDto)
        {
            if (assetDto != null)
            {
                if (assetDto.DeviceTypeAndroid != null)
                {
                    if (assetDto.DeviceTypeAndroid.LogoUrl != null)
                    {
                        Bitmap bitmap = null;
                        // DownloadData is blocking, so this overload must not be called on the UI
                        // thread.
                        using (var client = new WebClient())
                        {
                            byte[] logoBytes = client.DownloadData(assetDto.DeviceTypeAndroid.LogoUrl);
                            // An empty download is skipped because there is nothing to decode.
                            if (logoBytes != null && logoBytes.Length > 0)
                            {
                                bitmap = BitmapFactory.DecodeByteArray(logoBytes, 0, logoBytes.Length);
                                if (bitmap != null)
                                {
                                    // Post queues the update on the view's UI thread, because this
                                    // overload runs off it.
                                    logoView.Post(() => logoView.SetImageBitmap(bitmap));
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
