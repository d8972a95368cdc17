/*
 * Checks the app's start-up state, the home page's news list and its links, and that the beacon
 * scanner stops when the app sleeps. The tests share the running app through AppFixture and leave
 * it on a resumed, usable state for the next tests.
 */
using System.Linq;
using AndroidHost;
using UniversalBeacon.Library;
using UniversalBeacon.Library.Core.Interfaces;
using Xamarin.Forms;
using Xunit;

namespace Wayfinder.Tests
{
    [Collection("app")]
    public class StartTests
    {
        readonly AppFixture app;

        public StartTests(AppFixture app) => this.app = app;

        [Fact]
        public void Start_LoadsTheFacilitiesAndOpensHomeWithTheFacilityInTheFlyoutHeader()
        {
            var screen = app.StartScreen;

            // Distinct keeps the first-occurrence order, so the test checks both the unique
            // facility names and the order in which they were loaded.
            Assert.Equal(new[] { "Northgate General Hospital", "DRAVEREX Medicine Children's", "Eastview Clinic" }, App.Facilities.Select(f => f.Name).Distinct());
            Assert.Contains("page: HomePage", screen);
            Assert.Contains("flyout header: Northgate General Hospital", screen);
            Assert.Contains("label: Northgate General Hospital", screen);
        }

        [Fact]
        public void Home_ListsTheNewsAndOpensAStoryInTheBrowser()
        {
            app.GoHome();
            var screen = app.Phone.Run("screen");
            Assert.Contains("item: New imaging centre opens at Northgate", screen);
            Assert.Contains("item: Visiting hours change this winter", screen);

            var mark = Phone.Log.Length;
            // The story is opened by tapping its visible title; the log mark shows the browser
            // line comes from this tap.
            app.Do("tap Flu shots available at every clinic");

            app.WaitForLog(mark, "BROWSER https://news.hospital.example/stories/flu-shots");

            app.Do("tap HomePtBtn");
            Assert.Contains("page: Surgery Status (PatientTrackingPage)", app.WaitForScreen("entry PatientNumberInput"));
        }

        [Fact]
        public void Sleep_StopsTheBeaconScanner()
        {
            // Cast to the Android provider to read IsScanning, which the test polls below.
            var scanner = (AndroidBluetoothPacketProvider)Phone.OnMain(() => DependencyService.Get<IBluetoothPacketProvider>());
            app.GoHome();
            app.Do("tap Indoor Navigation");
            AppFixture.WaitFor(() => scanner.IsScanning, scanning => scanning, 10, "the scanner to start");

            app.Phone.Run("sleep");

            // Checked with no wait, so the scanner must have stopped by the time the sleep command
            // returns.
            Assert.False(scanner.IsScanning);
            // Resuming puts the app back in a running state for the tests that follow in the
            // shared collection.
            app.Phone.Run("resume");
        }
    }
}
