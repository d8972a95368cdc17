/*
 * Static holder for the shared context, the motion SDK instance and the notification channel
 * values that MainActivity reads.
 */
using Android.Content;
using Java.Lang;

namespace Wayfinder.Droid
{
    public static class MyAppContext
    {
        public static Context AppContext { get; set; }
        public static Com.Fenvano.Motiondnaapi.MotionDnaSDK MotionDnaApplication { get; set; }

        /// <summary>
        /// Wrapped as a Java string because the channel constructor takes a char sequence for the
        /// name.
        /// </summary>
        public static ICharSequence NotificationChannelName { get; } = new String("Wayfinder.Android");
        public static string NotificationChannelId { get; } = "Wayfinder.Android";
        public static string NotificationChannelDescription { get; } = $"Notify users of important app updates.";
    }
}
