/*
 * Drives the launched app through AppFixture's text commands and checks the screen dump, the
 * device log, stored preferences and static app state that result. Every test shares the one
 * fixture of the "app" collection, so they run one after another on the same phone and server;
 * each UI test starts with GoHome so that no page or popup left by an earlier test is in the way.
 * Log checks first record the log's length and then search only the text written after it.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using AndroidHost;
using Wayfinder.Services;
using Wayfinder.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace Wayfinder.Tests
{
    [Collection("app")]
    public class HomeTests
    {
        readonly AppFixture app;

        public HomeTests(AppFixture app) => this.app = app;

        [Fact]
        public void ChooseFacility_UpdatesTheLabelsPreferenceAndStartAndSwapsTheMapPage()
        {
            app.GoHome();
            app.Do("tap LocationButton");
            var picker = app.WaitForScreen("popup: MenuPicker");
            // The picker must list more than one facility, since later steps switch between three
            // of them.
            Assert.Contains("button: Eastview Clinic", picker);

            app.Do("tap DRAVEREX Medicine Children's");

            var screen = app.WaitForScreen("label: DRAVEREX Medicine Children's");
            Assert.Contains("flyout header: DRAVEREX Medicine Children's", screen);
            Assert.Equal("DRAVEREX Medicine Children's", Preferences.Get("Selected_Facility", null));
            // Application.Current.Properties is read on the main thread through Phone.OnMain, and
            // the boxed id is compared with 2.
            Assert.Equal(2, Phone.OnMain(() => Xamarin.Forms.Application.Current.Properties["SelectedFacilityId"]));
            // Choosing a facility also moves the user's current location, floor included, to the
            // coordinates the server gives for it.
            Assert.Equal((39.6403, -79.9712, 1), (BeaconService.UserCurrentLocation.Latitude, BeaconService.UserCurrentLocation.Longitude, BeaconService.UserCurrentLocation.Floor));
            Assert.Equal("ChildrensLogo", ((AppShell)Shell.Current).FooterImageSource);

            // On the map page a disabled facility swaps in Maps Unavailable, and an enabled one swaps the map back.
            app.Do("tap Indoor Navigation");
            app.WaitForScreen("page: GoogleMapsPage");
            app.Do("tap Change Facility");
            app.Do("tap Eastview Clinic");
            // A disabled facility replaces the map page; choosing an enabled one afterwards must
            // bring the map page and the footer image back.
            app.WaitForScreen("(MapsUnavailablePage)");
            app.Do("tap Change Facility");
            app.Do("tap Northgate General Hospital");
            app.WaitForScreen("page: GoogleMapsPage");
            Assert.Equal("wvumlogowhite", ((AppShell)Shell.Current).FooterImageSource);
        }

        [Fact]
        public void Directions_ShowsTheFacilitiesAsCardsAndPinsAndLaunchesGoogleMaps()
        {
            app.GoHome();
            app.Do("tap Directions");

            var screen = app.WaitForScreen("page: Select a facility");
            Assert.Contains("item: Riverside | DRAVEREX Medicine Children's | 200 River Road | Go Now", screen);
            Assert.Contains("pin: Eastview Clinic (39.6611,-79.9305)", screen);

            // Marking the log here keeps LAUNCH lines from earlier tests from satisfying the wait.
            var mark = Phone.Log.Length;
            app.Do("tap Go Now");
            app.WaitForLog(mark, "LAUNCH https://www.google.com/maps?saddr=My+Location&daddr=39.6547,-79.956");
        }

        [Fact]
        public async Task HomeAndDirections_AreBuiltWithoutWaitingOnAStalledServer()
        {
            // The listener is started but never accepts or answers, so any request to it hangs
            // rather than fails at once.
            var stalled = new TcpListener(IPAddress.Loopback, 0);
            stalled.Start();
            var apiUrl = Environment.GetEnvironmentVariable("WAYFINDER_API_URL");
            try
            {
                Environment.SetEnvironmentVariable("WAYFINDER_API_URL", "http://127.0.0.1:" + ((IPEndPoint)stalled.LocalEndpoint).Port);
                // Task.Run keeps the test thread free, so the five-second race below can still end
                // the test if building the pages blocks the main thread.
                var built = Task.Run(() => Phone.OnMain(() => new object[] { new HomePage(), new DirectionsPage() }));
                // WhenAny returns whichever task finishes first; if the delay wins, building the
                // pages waited on the server.
                Assert.Same(built, await Task.WhenAny(built, Task.Delay(TimeSpan.FromSeconds(5))));
            }
            finally
            {
                // Restored in finally, as the other tests in the collection read the same
                // environment variable.
                Environment.SetEnvironmentVariable("WAYFINDER_API_URL", apiUrl);
                stalled.Stop();
            }
        }

        [Theory]
        [InlineData("Open Scheduling", "BROWSER https://doctors.hospital.example/?inDRAVEREXMapp=YOUR_SIGN_ON_GUID")]
        [InlineData("Employee Portal", "BROWSER https://portal.hospital.example/?inDRAVEREXMapp=YOUR_SIGN_ON_GUID")]
        [InlineData("Employee Vams Consent", "BROWSER https://portal.hospital.example/CovidVamsConsent/")]
        public void BrowserPages_OpenTheirSiteAgainOnReloadAndLeaveToHome(string flyoutItem, string opened)
        {
            app.GoHome();
            // Marked before the tap so that exactly the two openings of this test, the first and
            // the reload, are counted below.
            var mark = Phone.Log.Length;

            app.Do("tap " + flyoutItem);
            app.WaitForLog(mark, opened);
            app.Do("tap ReloadButton");
            // Regex.Escape makes the dots and question mark of the URL match literally; the count
            // must reach exactly 2, one opening from the tap and one from the reload.
            AppFixture.WaitFor(() => Regex.Matches(Phone.Log.Since(mark), Regex.Escape(opened)).Count, count => count == 2, 10, "the reload");

            // Tapping Directions from a browser page is expected to land on the home page rather
            // than the directions page.
            app.Do("tap Directions");
            app.WaitForScreen("page: HomePage");
        }

        [Fact]
        public void Rating_PromptsAfterStartRemindsLaterAndRecordsALowStar()
        {
            // The fixture's Remind Me Later, at start, stored a next prompt date about a day
            // ahead, so it lies between 23 and 24 hours from now.
            Assert.InRange(Preferences.Get("Rating_Date_Key", DateTime.MinValue), DateTime.Now.AddHours(23), DateTime.Now.AddDays(1));

            app.GoHome();
            // A date one minute in the past makes the prompt due, so RequestRating opens it now.
            Preferences.Set("Rating_Date_Key", DateTime.Now.AddMinutes(-1));
            Phone.OnMain(() => App.RequestRating());
            app.WaitForScreen("popup: RatingPopUpPage", 15);
            var mark = Phone.Log.Length;

            // A two-star rating counts as low: the app shows a thank-you alert, closes the prompt
            // and records that a rating was left.
            app.Do("tap StarButton2");

            app.WaitForLog(mark, "ALERT Thank You!: Thank you for your feedback");
            AppFixture.WaitFor(() => app.Phone.Run("screen"), screen => !screen.Contains("popup:"), 10, "the prompt to close");
            Assert.True(Preferences.Get("Did_Leave_Rating", false));
        }
    }
}
