// Stand-in for the phone's launcher, screen, touch and radios. Phone.Launch starts the activity
// marked MainLauncher on the main looper; Run takes the commands a user gives (README lists them).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Gms.Maps.Model;
using Android.OS;
using MapsIndoorsAndroid;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using UniversalBeacon.Library;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using Application = Xamarin.Forms.Application;

namespace AndroidHost
{
    public sealed class Phone
    {
        readonly Instrumentation instrumentation = new Instrumentation();

        Phone(Android.App.Activity activity) => Activity = activity;

        public Android.App.Activity Activity { get; }

        /// <summary>Everything the app and the phone printed since launch, as the device log keeps it.</summary>
        public static DeviceLog Log { get; } = new DeviceLog();

        FormsAppCompatActivity Forms => (FormsAppCompatActivity)Activity;

        /// <summary>Starts the app as the launcher does: its MainLauncher activity, created with no saved state.</summary>
        public static Phone Launch()
        {
            Console.SetOut(Log.Tee(Console.Out));
            AppResources.Directory = Path.Combine(AppContext.BaseDirectory, "Resources");
            AppResources.ManifestPath = Path.Combine(AppContext.BaseDirectory, "Properties", "AndroidManifest.xml");
            MotionDna.MotionDnaJavaSide.Register();
            var launcher = Assembly.Load("Wayfinder.Droid").GetTypes()
                .Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            var phone = OnMain(() =>
            {
                var activity = (Android.App.Activity)Activator.CreateInstance(launcher);
                activity.Intent = new Intent(activity, launcher);
                var started = new Phone(activity);
                started.instrumentation.CallActivityOnCreate(activity, null);
                // Android calls OnStart between OnCreate and OnResume, but this launch skips it,
                // so nothing the activity does in OnStart runs here.
                started.instrumentation.CallActivityOnResume(activity);
                return started;
            });
            phone.Settle();
            return phone;
        }

        /// <summary>Runs on the main thread and waits for the result.</summary>
        public static T OnMain<T>(Func<T> function)
        {
            var result = default(T);
            Exception error = null;
            using var done = new ManualResetEventSlim();
            new Handler(Looper.MainLooper).Post(() =>
            {
                try { result = function(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            done.Wait();
            if (error != null)
                throw new InvalidOperationException(error.Message, error);
            return result;
        }

        /// <summary>Lets the main thread finish what is queued on it.</summary>
        public void Settle()
        {
            var deadline = DateTime.UtcNow.AddSeconds(5);
            var idleChecks = 0;
            while (idleChecks < 3 && DateTime.UtcNow < deadline)
            {
                Thread.Sleep(30);
                idleChecks = Looper.MainLooper.IsIdle ? idleChecks + 1 : 0;
            }
        }

        /// <summary>One user action, as a command line; returns what it printed on the phone's screen.</summary>
        public string Run(string command)
        {
            var words = command.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var rest = string.Join(' ', words.Skip(1));
            string output;
            switch (words[0])
            {
                case "screen": output = OnMain(Screen); break;
                case "tap": output = OnMain(() => Tap(rest)); break;
                case "type": output = OnMain(() => Type(words[1], string.Join(' ', words.Skip(2)))); break;
                case "back": output = OnMain(Back); break;
                case "beacon": AndroidBluetoothPacketProvider.Receive(int.Parse(words[1]), short.Parse(words[2])); output = ""; break;
                case "walk": MotionDna.MotionDnaJavaSide.StepForward(); output = ""; break;
                case "longpress": output = OnMain(() => MapControl.LongClick(new LatLng(Number(words[1]), Number(words[2]))) ? "" : "no map"); break;
                case "floor": output = OnMain(() => { MapControl.SelectFloor(int.Parse(words[1])); return ""; }); break;
                case "marker": output = OnMain(() => MapControl.ClickMarker(rest) ? "" : "no marker " + rest); break;
                case "notification": output = OnMain(() => TapNotification(rest)); break;
                // Only OnPause runs, where Android would also call OnStop once the screen goes
                // off; "resume" likewise calls only OnResume, with no OnRestart or OnStart first.
                case "sleep": output = OnMain(() => { instrumentation.CallActivityOnPause(Activity); return ""; }); break;
                case "resume": output = OnMain(() => { instrumentation.CallActivityOnResume(Activity); return ""; }); break;
                case "wait": Thread.Sleep(TimeSpan.FromSeconds(Number(words[1]))); output = ""; break;
                default: return "unknown command: " + words[0];
            }
            Settle();
            return output;
        }

        static double Number(string text) => double.Parse(text, CultureInfo.InvariantCulture);

        static MapControl MapControl => MapsIndoors.MapControl ?? throw new InvalidOperationException("No map is shown.");

        View flyoutHeader;

        Page Popup => PopupNavigation.Instance.PopupStack.LastOrDefault();

        /// <summary>The shell's flyout header, made from its template once, as the flyout shows it.</summary>
        View FlyoutHeader
        {
            get
            {
                if (flyoutHeader == null && Application.Current.MainPage is Shell shell && shell.FlyoutHeaderTemplate?.CreateContent() is View header)
                {
                    header.BindingContext = shell;
                    flyoutHeader = header;
                }
                return flyoutHeader;
            }
        }

        Page Shown => Popup ?? Forms.CurrentPage;

        public string Screen()
        {
            var screen = new StringBuilder();
            var page = Forms.CurrentPage;
            screen.AppendLine("page: " + (page == null ? "(none)" : string.IsNullOrEmpty(page.Title) ? page.GetType().Name : page.Title + " (" + page.GetType().Name + ")"));
            if (FlyoutHeader != null)
                screen.AppendLine("flyout header: " + string.Join(" ", Texts(FlyoutHeader).Take(1)));
            foreach (var item in page?.ToolbarItems ?? Enumerable.Empty<ToolbarItem>())
                screen.AppendLine("toolbar: " + item.Text);
            if (page != null)
                Describe(page, screen, "  ");
            if (MapsIndoors.MapControl != null && page?.GetType().Name == "GoogleMapsPage")
                DescribeMap(screen);
            foreach (var popup in PopupNavigation.Instance.PopupStack)
            {
                screen.AppendLine("popup: " + popup.GetType().Name);
                Describe(popup, screen, "  ");
            }
            return screen.ToString().TrimEnd();
        }

        static void DescribeMap(StringBuilder screen)
        {
            var control = MapsIndoors.MapControl;
            var position = control.CurrentPosition;
            screen.AppendLine("map: floor " + control.CurrentFloorIndex);
            if (position != null && control.IsUserPositionShown)
                screen.AppendLine(FormattableString.Invariant($"  blue dot: {position.Point.Lat:0.000000},{position.Point.Lng:0.000000} floor {position.Floor} heading {position.Bearing:0}"));
            var leg = control.DirectionsRenderer?.DrawnLeg;
            if (leg != null)
                screen.AppendLine(FormattableString.Invariant($"  route leg: {leg.Steps.Sum(s => s.Points.Count)} points from {leg.StartLocation.Lat:0.000000},{leg.StartLocation.Lng:0.000000} to {leg.EndPoint.Lat:0.000000},{leg.EndPoint.Lng:0.000000} floor index {leg.EndPoint.ZIndex}"));
            foreach (var marker in control.GoogleMap?.Markers ?? Array.Empty<Android.Gms.Maps.Model.Marker>())
                screen.AppendLine("  marker: " + marker.Title);
        }

        static IEnumerable<Element> Children(Element element) =>
            ((IElementController)element).LogicalChildren.Where(c => !(c is VisualElement v) || v.IsVisible);

        void Describe(Element element, StringBuilder screen, string indent)
        {
            switch (element)
            {
                case Label label when !string.IsNullOrWhiteSpace(label.Text):
                    screen.AppendLine(indent + "label: " + label.Text);
                    break;
                case Button button:
                    screen.AppendLine(indent + "button: " + (string.IsNullOrEmpty(button.Text) ? button.StyleId : button.Text));
                    break;
                case ImageButton imageButton:
                    screen.AppendLine(indent + "button: " + imageButton.StyleId);
                    break;
                case InputView input:
                    screen.AppendLine(indent + "entry " + input.StyleId + ": " + input.Text);
                    break;
                case ItemsView itemsView:
                    foreach (var item in Items(itemsView.ItemsSource))
                        screen.AppendLine(indent + "item: " + ItemText(itemsView, itemsView.ItemTemplate, item));
                    return;
                case ListView listView:
                    foreach (var item in Items(listView.ItemsSource))
                        screen.AppendLine(indent + "item: " + ItemText(listView, listView.ItemTemplate, item));
                    return;
                case Xamarin.Forms.Maps.Map map:
                    foreach (var pin in map.Pins)
                        screen.AppendLine(indent + FormattableString.Invariant($"pin: {pin.Label} ({pin.Position.Latitude},{pin.Position.Longitude})"));
                    return;
            }
            foreach (var child in Children(element))
                Describe(child, screen, indent);
        }

        static IEnumerable<object> Items(IEnumerable source) => source?.Cast<object>().ToList() ?? new List<object>();

        /// <summary>An item's views, made from the list's template for the item, inside the list.</summary>
        static object Realize(Element list, DataTemplate template, object item)
        {
            var content = template.CreateContent();
            if (content is Element element)
            {
                element.Parent = list;
                element.BindingContext = item;
            }
            return content;
        }

        /// <summary>An item as its template shows it: the texts of its views.</summary>
        static string ItemText(Element list, DataTemplate template, object item)
        {
            if (template == null)
                return item?.ToString();
            switch (Realize(list, template, item))
            {
                case TextCell cell:
                    return string.Join(" | ", new[] { cell.Text, cell.Detail }.Where(t => !string.IsNullOrEmpty(t)));
                case ViewCell viewCell:
                    return string.Join(" | ", Texts(viewCell.View));
                case Element element:
                    return string.Join(" | ", Texts(element));
                default:
                    return item?.ToString();
            }
        }

        static IEnumerable<string> Texts(Element element)
        {
            var own = element switch
            {
                Label label => label.Text,
                Button button => button.Text,
                _ => null
            };
            if (!string.IsNullOrWhiteSpace(own))
                yield return own;
            foreach (var text in Children(element).SelectMany(Texts))
                yield return text;
        }

        static IEnumerable<Element> All(Element root) => new[] { root }.Concat(Children(root).SelectMany(All));

        string Tap(string target)
        {
            var shown = Shown;
            var header = Popup == null ? FlyoutHeader : null;
            var element = (shown.FindByName(target) as Element) ?? new Element[] { shown, header }.Where(r => r != null).SelectMany(All).Concat(ItemViews(shown)).FirstOrDefault(e =>
                e is Button b && b.Text == target || e is Label l && l.Text == target && Tappable(l) != null);
            switch (element)
            {
                case IButtonController button:
                    button.SendClicked();
                    return "";
                case View view when Tappable(view) is TapGestureRecognizer tap:
                    tap.SendTapped(view);
                    return "";
            }
            foreach (var list in All(shown).OfType<ItemsView>())
            {
                var item = Items(list.ItemsSource).FirstOrDefault(i => ItemText(list, list.ItemTemplate, i).Contains(target));
                if (item != null && list is SelectableItemsView selectable)
                {
                    selectable.SelectedItem = item;
                    return "";
                }
            }
            foreach (var list in All(shown).OfType<ListView>())
            {
                var items = Items(list.ItemsSource).ToList();
                var index = items.FindIndex(i => ItemText(list, list.ItemTemplate, i).Contains(target));
                if (index >= 0)
                {
                    list.NotifyRowTapped(index, null);
                    return "";
                }
            }
            if (Popup == null && Forms.CurrentPage != null && Forms.Renderers.TryGetValue(Forms.CurrentPage, out var renderer) && renderer is Android.Views.View native)
            {
                var view = native.FindViewById(AppResources.GetIdOrZero("Id", target));
                if (view != null && view.PerformClick())
                    return "";
            }
            var toolbarItem = Forms.CurrentPage?.ToolbarItems.FirstOrDefault(t => t.Text == target);
            if (toolbarItem != null && Popup == null)
            {
                ((IMenuItemController)toolbarItem).Activate();
                return "";
            }
            if (Application.Current.MainPage is Shell shell && Popup == null)
            {
                var flyoutItem = shell.Items.FirstOrDefault(i => i.Title == target);
                if (flyoutItem != null)
                {
                    ((IShellController)shell).OnFlyoutItemSelected(flyoutItem);
                    return "";
                }
            }
            return "nothing to tap: " + target;
        }

        /// <summary>The views of each item of the page's collection views, in order.</summary>
        static IEnumerable<Element> ItemViews(Element page) =>
            All(page).OfType<ItemsView>().Where(list => list.ItemTemplate != null)
                .SelectMany(list => Items(list.ItemsSource).Select(item => Realize(list, list.ItemTemplate, item)))
                .OfType<Element>().SelectMany(All);

        static TapGestureRecognizer Tappable(View view) => view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();

        string Type(string name, string text)
        {
            switch (Shown.FindByName(name))
            {
                case InputView input:
                    input.Text = text;
                    return "";
                default:
                    return "no entry " + name;
            }
        }

        string Back()
        {
            if (Popup is PopupPage popup)
            {
                if (!popup.SendBackButtonPressed())
                    PopupNavigation.Instance.RemovePageAsync(popup);
                return "";
            }
            if (Application.Current.MainPage.SendBackButtonPressed())
                return "";
            // Only OnPause runs here, while Android also calls OnStop when back leaves the
            // activity and may finish it.
            instrumentation.CallActivityOnPause(Activity);
            return "the app went to the background";
        }

        /// <summary>Taps the newest notification shown as "title: text": its intent goes to the activity on top.</summary>
        string TapNotification(string shownAs)
        {
            var manager = (NotificationManager)Activity.GetSystemService(Context.NotificationService);
            var notification = manager.Shown.LastOrDefault(n => n.Title + ": " + n.Text == shownAs);
            if (notification == null)
                return "no notification " + shownAs;
            // The content intent always goes to OnNewIntent of this one activity; Android starts
            // the intent's activity anew unless its launch mode or the intent's flags reuse the
            // one on top.
            instrumentation.CallActivityOnNewIntent(Activity, notification.ContentIntent.Intent);
            return "";
        }
    }

    /// <summary>Keeps each line written to the console while passing it on.</summary>
    public sealed class DeviceLog
    {
        readonly StringBuilder text = new StringBuilder();

        public int Length
        {
            get { lock (text) return text.Length; }
        }

        /// <summary>What was written from the given position on.</summary>
        public string Since(int position)
        {
            lock (text)
                return text.ToString(position, text.Length - position);
        }

        public TextWriter Tee(TextWriter console) => TextWriter.Synchronized(new TeeWriter(this, console));

        sealed class TeeWriter : TextWriter
        {
            readonly DeviceLog log;
            readonly TextWriter console;

            public TeeWriter(DeviceLog log, TextWriter console)
            {
                this.log = log;
                this.console = console;
            }

            public override Encoding Encoding => console.Encoding;

            public override void Write(char value)
            {
                lock (log.text)
                    log.text.Append(value);
                console.Write(value);
            }

            public override void Write(string value)
            {
                lock (log.text)
                    log.text.Append(value);
                console.Write(value);
            }
        }
    }
}
