// Stand-in for the Android framework classes of Mono.Android that Wayfinder calls: activities and
// services, intents and bundles, notifications, web views and the build version. Only the called
// members; what Android would show is printed for the host.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.OS
{
    public enum BuildVersionCodes
    {
        O = 26,
        P = 28,
        Q = 29,
        R = 30
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>The phone this stands in for runs Android 11.</summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.R;
        }
    }

    public sealed class Environment : Java.Lang.Object
    {
    }

    public interface IBinder : IJavaObject
    {
    }

    [Register("android/os/Binder", DoNotGenerateAcw = true)]
    public class Binder : Java.Lang.Object, IBinder
    {
        protected Binder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Register("android/os/Bundle", DoNotGenerateAcw = true)]
    public sealed class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public string GetString(string key) => strings.TryGetValue(key, out var value) ? value : null;

        public void PutString(string key, string value) => strings[key] = value;
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }
}

namespace Android.Content
{
    [Register("android/content/Context", DoNotGenerateAcw = true)]
    public abstract class Context : Java.Lang.Object
    {
        public const string NotificationService = "notification";

        protected Context()
        {
        }

        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual Context ApplicationContext => Android.App.Application.Context;

        /// <summary>
        /// Any service name other than the notification one gives null here, where Android hands
        /// back the named system service.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name) =>
            name == NotificationService ? Android.App.NotificationManager.Instance : null;
    }

    [Register("android/content/Intent", DoNotGenerateAcw = true)]
    public class Intent : Java.Lang.Object
    {
        /// <summary>
        /// Both arguments are dropped, so the intent names no component; an Android Intent built
        /// this way targets the given class.
        /// </summary>
        public Intent(Context packageContext, Type type)
        {
        }

        public Bundle Extras { get; private set; }

        public Intent PutExtra(string name, string value)
        {
            Extras ??= new Bundle();
            Extras.PutString(name, value);
            return this;
        }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
    }

    /// <summary>The application object: the context that outlives activities.</summary>
    public sealed class Application : Context
    {
        public static Context Context { get; } = new Application();

        public override Context ApplicationContext => this;
    }

    [Register("android/app/Fragment", DoNotGenerateAcw = true)]
    public class Fragment : Java.Lang.Object
    {
        public Android.Views.View View { get; internal set; }
    }

    public sealed class FragmentManager : Java.Lang.Object
    {
        readonly Dictionary<int, Fragment> fragments = new Dictionary<int, Fragment>();

        internal void Add(int id, Fragment fragment) => fragments[id] = fragment;

        public Fragment FindFragmentById(int id) => fragments.TryGetValue(id, out var fragment) ? fragment : null;
    }

    [Register("android/app/Activity", DoNotGenerateAcw = true)]
    public class Activity : Context
    {
        public Intent Intent { get; set; }

        public FragmentManager FragmentManager { get; } = new FragmentManager();

        /// <summary>
        /// The theme id is ignored here; Android applies it to the activity.
        /// </summary>
        public void SetTheme(int resid)
        {
        }

        internal void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);
        internal void PerformResume() => OnResume();
        internal void PerformPause() => OnPause();

        /// <summary>A new intent for the activity on top: it becomes the activity's intent as OnNewIntent sees it.</summary>
        internal void PerformNewIntent(Intent intent) => OnNewIntent(intent);

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
        }
    }

    /// <summary>How the system drives an activity through its lifecycle.</summary>
    public class Instrumentation : Java.Lang.Object
    {
        public void CallActivityOnCreate(Activity activity, Bundle icicle) => activity.PerformCreate(icicle);
        public void CallActivityOnResume(Activity activity) => activity.PerformResume();
        public void CallActivityOnPause(Activity activity) => activity.PerformPause();
        public void CallActivityOnNewIntent(Activity activity, Intent intent) => activity.PerformNewIntent(intent);
    }

    [Register("android/app/Service", DoNotGenerateAcw = true)]
    public abstract class Service : Context
    {
        protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public abstract IBinder OnBind(Intent intent);
    }

    public enum NotificationImportance
    {
        Default = 3
    }

    public class NotificationChannel : Java.Lang.Object
    {
        /// <summary>
        /// Only the id is kept and the name and importance are dropped; Android stores all three on
        /// the channel.
        /// </summary>
        public NotificationChannel(string id, Java.Lang.ICharSequence name, NotificationImportance importance) => Id = id;

        public string Id { get; }
        public string Description { get; set; }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        UpdateCurrent = 0x8000000,
        Immutable = 0x4000000
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        PendingIntent(Intent intent) => Intent = intent;

        public Intent Intent { get; }

        /// <summary>
        /// Context, request code and flags are ignored, and each call makes a new object; Android
        /// returns the existing PendingIntent that matches the request code and intent, and under
        /// UpdateCurrent it replaces that one's extras.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(intent);
    }

    public sealed class Notification : Java.Lang.Object
    {
        public string ChannelId { get; private set; }
        public string Title { get; private set; }
        public string Text { get; private set; }
        public PendingIntent ContentIntent { get; private set; }

        public sealed class Builder : Java.Lang.Object
        {
            readonly Notification notification = new Notification();

            public Builder(Context context, string channelId) => notification.ChannelId = channelId;

            public Builder SetContentTitle(string title) { notification.Title = title; return this; }
            public Builder SetContentText(string text) { notification.Text = text; return this; }
            public Builder SetContentIntent(PendingIntent intent) { notification.ContentIntent = intent; return this; }
            /// <summary>
            /// Each call returns the same instance, so a setter called after Build changes a
            /// notification already built; Android's Builder creates a new Notification on each
            /// Build.
            /// </summary>
            public Notification Build() => notification;
        }
    }

    /// <summary>Shows notifications: each is printed for the host and kept, so it can be tapped.</summary>
    public sealed class NotificationManager : Java.Lang.Object
    {
        readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel>();
        readonly List<Notification> shown = new List<Notification>();

        internal static NotificationManager Instance { get; } = new NotificationManager();

        public void CreateNotificationChannel(NotificationChannel channel)
        {
            lock (channels)
                channels[channel.Id] = channel;
        }

        /// <summary>A notification posts only on a channel the app created, as on Android 8 and later.</summary>
        public void Notify(int id, Notification notification)
        {
            lock (channels)
            {
                if (!channels.ContainsKey(notification.ChannelId ?? ""))
                {
                    Console.WriteLine("NOTIFICATION DROPPED (no channel " + notification.ChannelId + ")");
                    return;
                }
                // The id is ignored, so a second Notify with the same id adds another entry to
                // Shown; Android replaces the notification posted under that id.
                shown.Add(notification);
            }
            Console.WriteLine("NOTIFICATION " + notification.Title + ": " + notification.Text);
        }

        public IReadOnlyList<Notification> Shown
        {
            get { lock (channels) return shown.ToList(); }
        }
    }
}

namespace Android.Locations
{
    [Register("android/location/Location", DoNotGenerateAcw = true)]
    public class Location : Java.Lang.Object
    {
        public Location(string provider) => Provider = provider;

        public string Provider { get; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}

namespace Android.Provider
{
    public static class Settings
    {
    }
}

namespace Android.Graphics
{
    public class Paint : Java.Lang.Object
    {
    }
}

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        public static int GetColor(Context context, int id) => Android.Content.Res.AppResources.GetColor(id);
    }
}
