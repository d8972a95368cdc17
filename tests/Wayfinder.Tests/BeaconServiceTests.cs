using System.Collections.Generic;
using UniversalBeacon.Library.Core.Entities;
using Wayfinder.Services;
using Xunit;

namespace Wayfinder.Tests
{
    /// <summary>BeaconService needs Forms started, so these run in the app's collection.</summary>
    [Collection("app")]
    public class BeaconServiceTests
    {
        public BeaconServiceTests(AppFixture app)
        {
        }

        static BeaconWatcher Watcher(int urlId) => new BeaconWatcher { BeaconWatcherId = urlId, UrlId = urlId };

        static void Predict(BeaconWatcher parent, BeaconWatcher past, BeaconWatcher predicted) =>
            parent.HeadingPrefetchs.Add(new BeaconHeadingPrefetch { ParentBeaconWatcher = parent, PastBeacon = past, PredictedHeadingBeacon = predicted });

        [Fact]
        public void CreateRoutePoints_GivesNoPointsBelowTwoSplits()
        {
            var from = new Location { Latitude = 39.6525, Longitude = -79.9582 };
            var to = new Location { Latitude = 39.6525, Longitude = -79.9572 };

            Assert.Empty(BeaconService.CreateRoutePoints(from, to, 1));
        }

        [Fact]
        public void GetHeadingBeacon_FallsBackOneHitFurtherAndElseFindsNone()
        {
            BeaconWatcher a = Watcher(1), b = Watcher(2), c = Watcher(3), d = Watcher(4);
            // Coming to b from a, the user heads for c; from c, for d. A hit on c straight after a
            // (b missed) still predicts d.
            Predict(b, a, c);
            Predict(c, b, d);

            Assert.Same(d, BeaconService.GetHeadingBeacon(c, a));
            Assert.Null(BeaconService.GetHeadingBeacon(c, d));
        }
    }
}
