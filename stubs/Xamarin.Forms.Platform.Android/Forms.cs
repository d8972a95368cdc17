// Stand-in for Xamarin.Forms' Android platform (the renderer): it gives Forms its platform
// services, starts the app and keeps the screen. When the Shell navigates or a page is pushed, the
// page shown gets Appearing and the one left gets Disappearing; each element shown whose type has
// an [assembly: ExportRenderer] gets its renderer; alerts are printed and answered with their
// accept button.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }

    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        public static void Init(Context activity, Bundle bundle)
        {
            if (IsInitialized)
                return;
            Device.PlatformServices = new AndroidPlatformServices();
            // The idiom is fixed to phone here, where Android Forms picks it from the device's
            // screen and gives tablet on wide ones.
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            // Only exported renderers are registered here; Android Forms also registers its other
            // handler attributes, such as exported cells, fonts and image source handlers.
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            // Each alert is answered at once, true when it has an accept button and false
            // otherwise, where on a phone the result waits for the button the user taps.
            MessagingCenter.Subscribe<Page, AlertArguments>(typeof(Forms), Page.AlertSignalName, (page, alert) =>
            {
                Console.WriteLine("ALERT " + alert.Title + ": " + alert.Message);
                alert.SetResult(alert.Accept != null);
            });
            IsInitialized = true;
        }

        sealed class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        sealed class AndroidTicker : Ticker
        {
            Timer timer;

            protected override void EnableTimer() =>
                timer = new Timer(_ => Device.BeginInvokeOnMainThread(() => SendSignals()), null, 0, 16);

            protected override void DisableTimer() => timer?.Dispose();
        }

        /// <summary>The app's private files: a folder of its own under the temp folder.</summary>
        sealed class AppStorage : IIsolatedStorageFile
        {
            /// <summary>
            /// The folder is named by process id, so each run starts with empty storage, unlike an
            /// app's private files on a phone, which outlive a restart.
            /// </summary>
            static readonly string root = Path.Combine(Path.GetTempPath(), "wayfinder-" + System.Environment.ProcessId);

            static string Full(string path) => Path.Combine(root, path);

            public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));
            public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));
            public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));
            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));
            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);
            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) =>
                Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
        }

        sealed class AndroidPlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => Looper.MyLooper() != Looper.MainLooper;

            public string RuntimePlatform => Device.Android;

            /// <summary>
            /// Always light here, where Android Forms follows the phone's dark mode setting.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            public void BeginInvokeOnMainThread(Action action) => new Handler(Looper.MainLooper).Post(action);

            public Ticker CreateTicker() => new AndroidTicker();

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input) =>
                string.Concat(MD5.HashData(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));

            /// <summary>Android's text sizes in scaled pixels.</summary>
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro: return 10;
                    case NamedSize.Small: return 14;
                    case NamedSize.Medium: return 17;
                    case NamedSize.Large: return 22;
                    case NamedSize.Body: return 16;
                    case NamedSize.Caption: return 12;
                    case NamedSize.Header: return 96;
                    case NamedSize.Title: return 24;
                    case NamedSize.Subtitle: return 16;
                    default: return 14;
                }
            }

            public Color GetNamedColor(string name) => Color.Default;

            /// <summary>Nothing here draws images, so none are downloaded.</summary>
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) =>
                Task.FromException<Stream>(new NotSupportedException("Images are not drawn: " + uri));

            public IIsolatedStorageFile GetUserStoreForApplication() => new AppStorage();

            /// <summary>Another app opens the address: the host is told.</summary>
            public void OpenUriAction(Uri uri) => Console.WriteLine("LAUNCH " + uri.AbsoluteUri);

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                var handler = new Handler(Looper.MainLooper);
                void Tick()
                {
                    if (callback())
                        handler.PostDelayed(Tick, (long)interval.TotalMilliseconds);
                }
                handler.PostDelayed(Tick, (long)interval.TotalMilliseconds);
            }

            public void QuitApplication() => Console.WriteLine("QUIT");

            /// <summary>
            /// Every native size is zero here, where the platform measures the rendered view.
            /// </summary>
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(Size.Zero);
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        readonly Dictionary<Element, IVisualElementRenderer> renderers = new Dictionary<Element, IVisualElementRenderer>();
        Application application;
        bool asleep;

        public static int TabLayoutResource { get; set; }

        public static int ToolbarResource { get; set; }

        /// <summary>The page on the screen under any popups.</summary>
        public Page CurrentPage { get; private set; }

        /// <summary>The renderers of the elements shown, by element.</summary>
        public IReadOnlyDictionary<Element, IVisualElementRenderer> Renderers => renderers;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        protected void LoadApplication(Application application)
        {
            this.application = application;
            if (application.MainPage is Shell shell)
            {
                // The shell's state changes as it navigates; the page is shown once the move is done.
                shell.PropertyChanged += (sender, e) =>
                {
                    if (e.PropertyName == nameof(Shell.CurrentState))
                        Device.BeginInvokeOnMainThread(ShowCurrentPage);
                };
            }
            application.SendStart();
            ShowCurrentPage();
        }

        protected override void OnPause()
        {
            base.OnPause();
            asleep = true;
            application?.SendSleep();
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (!asleep)
                return;
            asleep = false;
            application?.SendResume();
        }

        /// <summary>Shows the page the app is on now: the one left disappears, the new one appears.</summary>
        public void ShowCurrentPage()
        {
            var page = ShownPage(application?.MainPage);
            if (page == CurrentPage)
                return;
            var left = CurrentPage;
            CurrentPage = page;
            ((IPageController)left)?.SendDisappearing();
            if (page == null)
                return;
            EnablePlatform(page);
            CreateRenderers(page);
            ((IPageController)page).SendAppearing();
        }

        /// <summary>A page on the screen has its platform: what it asked of it before (alerts) now runs.</summary>
        static void EnablePlatform(VisualElement element) =>
            typeof(VisualElement).GetProperty("IsPlatformEnabled", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .SetValue(element, true);

        static Page ShownPage(Page page)
        {
            switch (page)
            {
                case Shell shell:
                    var section = shell.CurrentItem?.CurrentItem;
                    if (section == null)
                        return null;
                    return section.Stack.Count > 1 ? section.Stack.Last() : ((IShellContentController)section.CurrentItem)?.GetOrCreateContent();
                default:
                    return page;
            }
        }

        /// <summary>Gives each element of the page that has an exported renderer its renderer.</summary>
        public void CreateRenderers(Element root)
        {
            foreach (var element in new[] { root }.Concat(root.Descendants()))
            {
                var rendererType = Registrar.Registered.GetHandlerType(element.GetType());
                // An element with no exported renderer gets none here, where Android Forms falls
                // back to a built-in or default renderer.
                if (rendererType == null || renderers.ContainsKey(element) || !typeof(IVisualElementRenderer).IsAssignableFrom(rendererType))
                    continue;
                var renderer = (IVisualElementRenderer)Activator.CreateInstance(rendererType, this);
                renderers[element] = renderer;
                renderer.SetElement((VisualElement)element);
            }
        }
    }
}
