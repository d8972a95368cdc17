/*
 * The request names a facility by id; the response carries its beacon watchers and heading
 * prefetches, both lists starting empty.
 */
using System.Collections.Generic;
using UniversalBeacon.Library.Core.Entities;

namespace UniversalBeacon.Library.Core.Contracts
{
    public class RequestBeaconWatchers
    {
        public int FacilityId { get; set; }
    }

    public class ResponseBeaconWatchers
    {
        public List<BeaconWatcher> BeaconWatchers { get; set; } = new List<BeaconWatcher>();
        public List<BeaconHeadingPrefetch> Prefetches { get; set; } = new List<BeaconHeadingPrefetch>();
    }
}
