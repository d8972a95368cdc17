/*
 * Decides whether the main display counts as small by comparing its Xamarin.Essentials width and
 * height with fixed resolution limits, and exposes the raw width and height.
 */
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Wayfinder.Devices
{
    public class DeviceInformation
    {
        private const int SmallWidthResolution = 1242;
        private const int SmallHeightResolution = 2208;
        
        private const int MiniWidthResolution = 1125;
        private const int MiniHeightResolution = 2436;

        private const int AndroidSmallWidthRes = 1080;
        private const int AndroidSmallHeightRes = 2220;

        /// <summary>
        /// IsASmallDevice neither reads nor writes this flag, so its value depends only on callers.
        /// </summary>
        public static bool IsSmallDevice { get; set; }

        public static bool IsASmallDevice()
        {
            var display = DeviceDisplay.MainDisplayInfo;
            //1242 x 2208 screen resolution
            var width = display.Width;
            var height = display.Height;

            // Any one of three tests marks the device small: both sides within 1242x2208, an exact
            // 1125x2436 match, or both sides within 1080x2220. For example, 1170x2532 fails all
            // three, because its height is over both limits and it is not the exact match.
            var checkingForSmall = width <= SmallWidthResolution && height <= SmallHeightResolution;
            var isIphone12Mini = width == MiniWidthResolution && height == MiniHeightResolution;
            var isAndroidSmall = width <= AndroidSmallWidthRes && height <= AndroidSmallHeightRes;
            if (isIphone12Mini || checkingForSmall || isAndroidSmall)
                return true;
            return false;
        }

        public static double GetScreenWidth()
        {
            return DeviceDisplay.MainDisplayInfo.Width;
        }

        public static double GetScreenHeight()
        {
            return DeviceDisplay.MainDisplayInfo.Height;
        }
    }
}
