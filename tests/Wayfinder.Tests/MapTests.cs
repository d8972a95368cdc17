/*
 * Exercises the indoor map page end to end: the beacon plan loaded per facility, simulated beacon
 * packets that move the blue dot, heading predictions, search, routing, rerouting, long presses,
 * floor changes and motion updates. Commands such as beacon, marker, longpress, floor and walk go
 * to the phone through AppFixture, and results are read from the screen dump and from
 * BeaconService's static fields. OpenMap brings each test to a scanning map with no route, and
 * DropPinAt feeds packets until the dot sits on a beacon, first moving it to a neighbour when
 * needed. State such as the last beacon hit carries over between tests of the shared fixture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using AndroidHost;
using Java.Interop;
using UniversalBeacon.Library;
using UniversalBeacon.Library.Core.Interfaces;
using Wayfinder.Services;
using Xamarin.Forms;
using Xunit;

namespace Wayfinder.Tests
{
    [Collection("app")]
    public class MapTests
    {
        readonly AppFixture app;

        public MapTests(AppFixture app) => this.app = app;

        /// <summary>
        /// Read on the main thread each time it is used, and cast to the Android provider to reach
        /// IsScanning.
        /// </summary>
        AndroidBluetoothPacketProvider Scanner => (AndroidBluetoothPacketProvider)Phone.OnMain(() => DependencyService.Get<IBluetoothPacketProvider>());

        /// <summary>The map page with the beacon plan loaded and the scanner on, and no route drawn.</summary>
        string OpenMap()
        {
            app.GoHome();
            app.Do("tap Indoor Navigation");
            // The scanner must be running before the dot is awaited; otherwise packets sent later
            // would go unheard.
            AppFixture.WaitFor(() => Scanner.IsScanning, scanning => scanning, 10, "the scanner to start");
            var screen = app.WaitForScreen("blue dot:");
            // An EXIT button means a route is still drawn from an earlier test; tapping it clears
            // the route so each test starts without one.
            if (screen.Contains("toolbar: EXIT"))
                app.Do("tap EXIT");
            return app.WaitForScreen("map: floor");
        }

        /// <summary>Packets from one beacon, close by, until the pin drops on it.</summary>
        string DropPinAt(int urlId, string position)
        {
            // The same beacon never drops the pin twice in a row: a neighbour's comes first.
            if (BeaconService.LastBeaconWatcherHit.UrlId == urlId)
                DropPinAt(urlId == 103 ? 104 : 103, urlId == 103 ? "39.652560,-79.957800" : "39.652560,-79.957900");

            // One packet per round, and the screen is read after each, until the dot shows the
            // beacon's position or ten seconds pass; several packets are needed before a pin
            // drops, as the check after the restart below shows.
            return AppFixture.WaitFor(() =>
            {
                app.Do("beacon " + urlId + " -55");
                return app.Phone.Run("screen");
            }, screen => screen.Contains("blue dot: " + position), 10, "the pin at beacon " + urlId);
        }

        [Fact]
        public void MapLoad_LoadsTheFacilitysBeaconPlanAndScans_OrShowsTheInternetPopupWithoutTheServer()
        {
            OpenMap();
            // Northgate's plan holds the beacons with these UrlIds, in this order.
            Assert.Equal(new[] { 0, 101, 102, 103, 104, 105 }, BeaconService.MyBeaconWatchers.Select(b => b.UrlId));

            // Another facility chosen, the plan loaded when the map comes back is that facility's.
            app.EditData(data =>
            {
                // Copies the second beacon and gives it to facility 2 under new ids; the server
                // reads the file on every request, so the next plan it sends for that facility
                // holds only this beacon.
                var beacon = data["Beacons"][1].DeepClone();
                (beacon["FacilityId"], beacon["BeaconWatcherId"], beacon["UrlId"]) = (2, 7, 201);
                data["Beacons"].AsArray().Add(beacon);
            });
            app.Do("tap Change Facility");
            app.Do("tap DRAVEREX Medicine Children's");
            app.Do("sleep");
            app.Do("resume");
            app.GoHome();
            app.Do("tap Indoor Navigation");
            // Waits for the list to become exactly [201], the Children's plan, before switching
            // back to Northgate.
            AppFixture.WaitFor(() => BeaconService.MyBeaconWatchers.Select(b => b.UrlId).ToList(), ids => ids.SequenceEqual(new[] { 201 }), 10, "the Children's beacon plan");
            app.Do("tap Change Facility");
            app.Do("tap Northgate General Hospital");

            app.Do("sleep");
            app.Do("resume");
            var apiUrl = Environment.GetEnvironmentVariable("WAYFINDER_API_URL");
            try
            {
                // Nothing listens on loopback port 1, so the plan request fails: the internet
                // popup opens and the scanner must stay off.
                Environment.SetEnvironmentVariable("WAYFINDER_API_URL", "http://127.0.0.1:1");
                app.GoHome();
                app.Do("tap Indoor Navigation");
                app.WaitForScreen("popup: InternetPopUpPage");
                Assert.False(Scanner.IsScanning);
            }
            finally
            {
                Environment.SetEnvironmentVariable("WAYFINDER_API_URL", apiUrl);
            }
            // With the URL back, the popup's button is tapped and OpenMap loads Northgate's full
            // plan again.
            app.Do("tap InternetPopUpButton");
            OpenMap();
            Assert.Equal(new[] { 0, 101, 102, 103, 104, 105 }, BeaconService.MyBeaconWatchers.Select(b => b.UrlId));

            // Started again, the scanner hands each packet on once: three are one short of a pin.
            DropPinAt(101, "39.652560,-79.958100");
            for (var i = 0; i < 3; i++)
                app.Do("beacon 102 -55");
            // After three packets and half a second the pin must still be at 101; the fourth
            // packet below is the one that moves it to 102.
            System.Threading.Thread.Sleep(500);
            Assert.Equal(101, BeaconService.LastBeaconWatcherHit.UrlId);
            app.Do("beacon 102 -55");
            AppFixture.WaitFor(() => BeaconService.LastBeaconWatcherHit.UrlId, id => id == 102, 10, "the pin at beacon 102");
        }

        [Fact]
        public void Beacons_DropThePinTurnTheHeadingToThePredictedBeaconAndReportAMiss()
        {
            OpenMap();
            // 104, 103 and 102 lie at longitudes -79.9578, -79.9579 and -79.9580, so the user
            // walks west through them.
            DropPinAt(104, "39.652560,-79.957800");
            DropPinAt(103, "39.652560,-79.957900");

            // Coming to 102 from 103, the plan predicts 101, to the west.
            var screen = DropPinAt(102, "39.652560,-79.958000");
            // The predicted beacon 101 sits at -79.9581, due west of 102, which gives a heading of
            // 270.
            Assert.Contains("heading 270", screen);
            Assert.Equal(16, BeaconService.BeaconHeadingRoute.Count);

            // 104 straight after 102 is no prediction of the plan: the server hears of it.
            const string miss = "{\"HitBaconId\":5,\"LasHitBeaconId\":3}";
            // Counts the matching reports made so far, since earlier tests may have sent the same
            // miss; the wait below passes only on a new one.
            var failures = WayfinderServer.Program.PrefetchFailures.Count(f => f.ToJsonString() == miss);
            DropPinAt(104, "39.652560,-79.957800");
            AppFixture.WaitFor(() => WayfinderServer.Program.PrefetchFailures.Count(f => f.ToJsonString() == miss), count => count > failures, 10, "the prefetch failure " + miss);
        }

        [Fact]
        public void SearchAndRoute_DrawsTheLegForTheFloorShownAndExitClearsIt()
        {
            OpenMap();
            DropPinAt(101, "39.652560,-79.958100");
            app.Do("tap search_button");
            app.WaitForScreen("popup: MapSearchBox");

            app.Do("type MapSearchBar diol");
            app.WaitForScreen("item: Cardiology | Main | Floor: 2");
            app.Do("tap Cardiology");

            // Cardiology is on floor 2 while the pin is on the floor shown, index 0, so only that
            // floor's leg is drawn, from the pin to where the route leaves the floor, and the page
            // title tells the user to go to floor 2.
            var screen = app.WaitForScreen("points from 39.652560,-79.958100 to 39.652700,-79.957900 floor index 0");
            Assert.Contains("page: Go to floor 2 (GoogleMapsPage)", screen);
            Assert.Contains("toolbar: EXIT", screen);

            // Exit must remove both the drawn legs and the EXIT button itself.
            app.Do("tap EXIT");
            screen = app.WaitForScreen("page: GoogleMapsPage");
            Assert.DoesNotContain("route leg:", screen);
            Assert.DoesNotContain("toolbar: EXIT", screen);
        }

        [Fact]
        public void Reroute_WhenTheUserLeavesTheLeg()
        {
            OpenMap();
            DropPinAt(101, "39.652560,-79.958100");
            app.Do("marker Radiology");
            // The route to Radiology starts at beacon 101's position.
            app.WaitForScreen("from 39.652560,-79.958100 to 39.652560,-79.957600 floor index 0");

            // Beacon 105 lies north of the leg, at latitude 39.6531, so a pin there is off the
            // route.
            DropPinAt(105, "39.653100,-79.958000");

            // A new route is drawn from 105's position to the same Radiology point.
            var screen = app.WaitForScreen("from 39.653100,-79.958000 to 39.652560,-79.957600 floor index 0");
            Assert.Contains("page: Follow highlighted route...", screen);
            app.Do("tap EXIT");
        }

        [Fact]
        public void LongPress_YesMovesTheBlueDotAndNoLeavesIt()
        {
            OpenMap();
            app.Do("longpress 39.6524 -79.958");
            app.WaitForScreen("popup: MapLongPressPopUpPage");
            app.Do("tap No");
            // After No, the dot must not be at the pressed point.
            Assert.DoesNotContain("blue dot: 39.652400,-79.958000", app.WaitForScreen("page: GoogleMapsPage"));

            app.Do("longpress 39.6524 -79.958");
            app.WaitForScreen("popup: MapLongPressPopUpPage");
            app.Do("tap Yes");
            // After Yes the dot moves to the pressed point, printed to six decimals.
            app.WaitForScreen("blue dot: 39.652400,-79.958000");
        }

        [Fact]
        public void FloorChange_ShowsThatFloorsLegOfTheRoute()
        {
            OpenMap();
            DropPinAt(101, "39.652560,-79.958100");
            app.Do("floor 10");
            app.Do("marker Pediatrics");
            app.WaitForScreen("page: Go to floor 2");

            // After this second floor command the screen must show the leg for floor index 10 of
            // the Pediatrics route, not the one for the floor the route starts on.
            app.Do("floor 10");

            var screen = app.WaitForScreen("points from 39.652700,-79.957900 to 39.652750,-79.958100 floor index 10");
            Assert.Contains("page: Follow highlighted route...", screen);
            app.Do("tap EXIT");
        }

        /// <summary>A MotionDna whose "motion" classifier predicts walking forward, made as the SDK's Java side makes it.</summary>
        static Com.Fenvano.Motiondnaapi.MotionDna WalkingForward()
        {
            const string motionDnaClass = "com/fenvano/motiondnaapi/MotionDna";
            var prediction = JavaVM.NewObject(motionDnaClass + "$Prediction");
            JavaVM.Get(prediction).Fields["label"] = JavaVM.NewString("walkingForward");
            var classifier = JavaVM.NewObject(motionDnaClass + "$Classifier");
            JavaVM.Get(classifier).Fields["prediction"] = prediction;
            var motionDna = JavaVM.NewObject(motionDnaClass);
            // The MotionDna's classifiers map holds one entry, "motion", whose classifier carries
            // the walkingForward prediction.
            JavaVM.Get(motionDna).Fields["classifiers"] = JavaVM.NewObject("java/util/HashMap", new Dictionary<object, IntPtr> { ["motion"] = classifier });
            // DoNotTransfer leaves the JNI handle with the caller; the managed wrapper takes its
            // own reference to the object.
            return Java.Lang.Object.GetObject<Com.Fenvano.Motiondnaapi.MotionDna>(motionDna, Android.Runtime.JniHandleOwnership.DoNotTransfer);
        }

        [Fact]
        public void Walking_IsRefusedAtTheKeyCheck_BehindItAStepMovesTheBlueDotUnlessMovementIsPaused()
        {
            // The log from the start shows the SDK refusing its key, so the SDK itself reports no
            // motion in this run.
            Assert.Contains("MotionDnaSDK reportStatus AUTHENTICATION_FAILED: Developer key refused", Phone.Log.Since(0));
            OpenMap();
            DropPinAt(101, "39.652560,-79.958100");
            DropPinAt(102, "39.652560,-79.958000");
            // The second point of the heading route is where a step should take the dot.
            var next = BeaconService.BeaconHeadingRoute[1];
            System.Threading.Thread.Sleep(200);
            var stoodAt = BeaconService.UserCurrentLocation.Longitude;

            app.Do("walk");
            System.Threading.Thread.Sleep(500);
            // The walk command alone must leave the dot where it stood, since the refused SDK
            // sends no motion.
            Assert.Equal(stoodAt, BeaconService.UserCurrentLocation.Longitude);

            var listener = (Com.Fenvano.Motiondnaapi.IMotionDnaSDKListener)app.Phone.Activity;
            // Handing a walking-forward MotionDna straight to the activity, the SDK's listener, is
            // what moves the dot.
            listener.ReceiveMotionDna(WalkingForward());
            // Longitudes are compared within 1e-6 degrees, as the screen prints them to six
            // decimals.
            AppFixture.WaitFor(() => BeaconService.UserCurrentLocation.Longitude, longitude => Math.Abs(longitude - next.Longitude) < 1e-6, 5, "the dot at the next point");
            app.WaitForScreen(FormattableString.Invariant($"blue dot: 39.652560,{next.Longitude:0.000000}"));

            System.Threading.Thread.Sleep(200);
            stoodAt = BeaconService.UserCurrentLocation.Longitude;
            // While movement is paused, the same motion update must leave the dot where it is.
            BeaconService.IsMovementPaused = true;
            try
            {
                listener.ReceiveMotionDna(WalkingForward());
                System.Threading.Thread.Sleep(500);
                Assert.Equal(stoodAt, BeaconService.UserCurrentLocation.Longitude);
            }
            finally
            {
                // Reset in finally, because the flag is static and would otherwise stay set for
                // the tests that follow.
                BeaconService.IsMovementPaused = false;
            }
        }
    }
}
