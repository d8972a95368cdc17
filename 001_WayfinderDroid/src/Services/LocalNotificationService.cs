/*
 * Builds and posts one notification per call. A process-wide counter gives each notification a
 * fresh id, used both as the notification id and as the pending intent's request code. The intent
 * carries the title and body under TitleKey and MessageKey.
 */
using System.Threading;
using Android.App;
using Android.Content;
using Wayfinder.Interfaces;
using Xamarin.Forms;

[assembly: Dependency(typeof(Wayfinder.Droid.Services.LocalNotificationService))]
namespace Wayfinder.Droid.Services
{
    /// <summary>
    /// Posts notifications on the app's channel. Tapping one brings the title and message back to
    /// MainActivity in its intent's extras.
    /// </summary>
    public class LocalNotificationService : ILocalNotificationService
    {
        public const string TitleKey = "title";
        public const string MessageKey = "message";

        /// <summary>
        /// Static and shared by all instances. Interlocked.Increment makes the first id 1 and keeps
        /// ids distinct when called from several threads.
        /// </summary>
        private static int notificationId = 0;

        public void CreateLocalNotification(string title, string body)
        {
            var context = MyAppContext.AppContext;
            var id = Interlocked.Increment(ref notificationId);

            var intent = new Intent(context, typeof(MainActivity));
            intent.PutExtra(TitleKey, title);
            intent.PutExtra(MessageKey, body);
            // Distinct request codes keep each notification's pending intent, and so its extras,
            // separate; with a shared code, UpdateCurrent would overwrite the earlier extras.
            var pendingIntent = PendingIntent.GetActivity(context, id, intent, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable);

            var notification = new Notification.Builder(context, MyAppContext.NotificationChannelId)
                .SetContentTitle(title)
                .SetContentText(body)
                .SetContentIntent(pendingIntent)
                .Build();

            var notificationManager = (NotificationManager)context.GetSystemService(Context.NotificationService);
            notificationManager.Notify(id, notification);
        }
    }
}
