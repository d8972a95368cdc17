using System.Collections.Generic;

namespace UniversalBeacon.Library.Core.Entities
{
    /// <summary>
    /// A beacon of the facility's plan: where it hangs, its transmit power and the distances at
    /// which it drops the pin or turns the heading.
    /// </summary>
    public class BeaconWatcher
    {
        public int BeaconWatcherId { get; set; }
        public int UrlId { get; set; }
        public Location Location { get; set; } = new Location();
        public int PowerLevel { get; set; }
        public float MinDistanceInMetersForPinDrop { get; set; }
        public float MinDistanceInMetersForHeading { get; set; }
        public bool IsTransitionBeacon { get; set; }
        public List<BeaconHeadingPrefetch> HeadingPrefetchs { get; set; } = new List<BeaconHeadingPrefetch>();
    }

    /// <summary>
    /// A prediction: coming to the parent beacon from the past beacon, the user heads for the
    /// predicted beacon.
    /// </summary>
    public class BeaconHeadingPrefetch
    {
        public BeaconWatcher ParentBeaconWatcher { get; set; }
        public int PastBeaconId { get; set; }
        public int PredictedHeadingBeaconId { get; set; }
        public BeaconWatcher PastBeacon { get; set; }
        public BeaconWatcher PredictedHeadingBeacon { get; set; }
    }

    /// <summary>
    /// A hit that no prefetch predicted, reported to the server.
    /// </summary>
    public class BeaconPrefetchFailure
    {
        public int HitBaconId { get; set; }
        public int LasHitBeaconId { get; set; }
    }
}
