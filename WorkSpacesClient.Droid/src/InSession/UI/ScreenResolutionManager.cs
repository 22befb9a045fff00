/*
 * Picks the remote session resolution from a stored setting index. Index 0 derives a size from the
 * window converted to dp, index 1 uses the window's raw pixel size, and indices from 2 upward pick
 * a fixed entry from ResolutionOptions turned to match the device orientation. Both derived sizes
 * are raised so that the height reaches 480 and the width reaches 640.
 */
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;
using WorkSpacesClient.Droid.UseCases.ExternalSettingsUseCase;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Java.Lang;
using static WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase.ExternalSettingsNamespace;
namespace WorkSpacesClient.Droid.InSession.UI
{
    public class ScreenResolutionManager
    {
        public class ResolutionOption
        {
            public int X { get; }
            public int Y { get; }

            public ResolutionOption(int x, int y)
            {
                this.X = x;
                this.Y = y;
            }
        }

        /// <summary>
        /// Setting index n from 2 upward selects entry n-2: index 2 gives 2800x1752 and index 7
        /// gives 960x540.
        /// </summary>
        public static readonly ResolutionOption[] ResolutionOptions =
            {
                new ResolutionOption(2800, 1752),
                new ResolutionOption(2560, 1440),
                new ResolutionOption(1920, 1080),
                new ResolutionOption(1600, 900),
                new ResolutionOption(1280, 720),
                new ResolutionOption(960, 540),
            };

        public const int DEFAULT_INDEX = 0;

        /// <summary>
        /// Uses the window's pixel size unconverted instead of dp.
        /// </summary>
        public const int HDPI_INDEX = 1;

        public class ScreenResolution
        {
            public int DpX { get; set; }
            public int DpY { get; set; }

            public ScreenResolution(int dpX, int dpY)
            {
                DpX = dpX;
                DpY = dpY;
            }
        }

        /// <summary>
        /// Divides by DensityDpi/160. Example: 1080 px at 480 dpi gives 1080/3 = 360 dp.
        /// Low-density screens return pixels unchanged.
        /// </summary>
        private static float ConvertPixelsToDp(float px, Context context)
        {
            Resources resources = context.Resources;
            DisplayMetrics metrics = resources.DisplayMetrics;

            if (metrics.DensityDpi == DisplayMetricsDensity.Low)
            {
                return px;
            }

            float dp = px / ((int)metrics.DensityDpi / (float)DisplayMetrics.DensityDefault);
            return dp;
        }

        public static ScreenResolution GetScreenResolution(Activity activity)
        {
            // The activity must be a MainActivity, whose Bootstrap resolves the settings gateway.
            var gateway = ((MainActivity)activity).Bootstrap.Resolve<IExternalSettingsGateway>();
            int resIndex = gateway.ReadExternalSetting<int>(ExternalSettingsNamespace.General, DroidExternalSettingsGateway.ScreenResolutionKey);

            if (resIndex == HDPI_INDEX)
            {
                return GetDefaultScreenResolution(activity, true);
            }
            else if (resIndex > 1)
            {
                return AdjustResolutionByOrientation(activity, ResolutionOptions[resIndex - 2].X, ResolutionOptions[resIndex - 2].Y);
            }

            return GetDefaultScreenResolution(activity, false);
        }

        /// <summary>
        /// Puts the larger value on X in landscape and the smaller otherwise. Example: 1920 and
        /// 1080 in portrait give 1080x1920.
        /// </summary>
        private static ScreenResolution AdjustResolutionByOrientation(Activity activity, int resValue1, int resValue2)
        {
            var orientation = activity.Resources.Configuration.Orientation;
            int maxVal = Java.Lang.Math.Max(resValue1, resValue2);
            int minVal = Java.Lang.Math.Min(resValue1, resValue2);

            if (orientation == Android.Content.Res.Orientation.Landscape)
            {
                return new ScreenResolution(maxVal, minVal);
            }
            return new ScreenResolution(minVal, maxVal);
        }

        /// <summary>
        /// dpWidth and dpHeight hold the decor view's pixel size, and only dpX and dpY are
        /// converted. The ratio is longer over shorter side, so it is at least 1. Example:
        /// 1080x2340 at 3x density gives 360x780 dp. The ratio is about 2.1667, and since 360 &lt;
        /// 640 the result becomes 640x1387.
        /// </summary>
        private static ScreenResolution GetDefaultScreenResolution(Activity activity, bool isHdpi)
        {
            float dpHeight = activity.Window.DecorView.Height;
            float dpWidth = activity.Window.DecorView.Width;
            float resolutionReductionRatio;
            float dpX = isHdpi ? dpWidth : Java.Lang.Math.Round(ConvertPixelsToDp(dpWidth, activity));
            float dpY = isHdpi ? dpHeight : Java.Lang.Math.Round(ConvertPixelsToDp(dpHeight, activity));

            int newDpX = (int)dpX;
            int newDpY = (int)dpY;

            if (dpHeight > dpWidth)
            {
                resolutionReductionRatio = dpHeight / dpWidth;
            }
            else
            {
                resolutionReductionRatio = dpWidth / dpHeight;
            }

            if (dpY < 480)
            {
                newDpY = 480;
                newDpX = Java.Lang.Math.Round(resolutionReductionRatio * newDpY);
            }

            if (newDpX < 640)
            {
                newDpX = 640;
                newDpY = Java.Lang.Math.Round(resolutionReductionRatio * newDpX);
            }

            return new ScreenResolution(newDpX, newDpY);

        }

        /// <summary>
        /// Accepts 0 through Length+1, because indices 0 and 1 are the two derived modes and the
        /// fixed entries are offset by 2.
        /// </summary>
        public static bool IsIndexInRange(int index)
        {
            return index >= DEFAULT_INDEX && index <= ResolutionOptions.Length + 1;
        }
    }
}
