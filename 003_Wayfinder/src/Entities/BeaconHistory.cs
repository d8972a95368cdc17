/*
 * Records one beacon's signal history: its position, power level, and pin-drop and heading
 * distances, the last raw RSSI in dBm with when it was seen, and a list of timestamped readings
 * that starts empty.
 */
using System;
using System.Collections.Generic;

namespace UniversalBeacon.Library.Core.Entities
{
    /// <summary>
    /// The signal readings heard from one beacon, with the beacon's position and thresholds.
    /// </summary>
    public class BeaconHistory
    {
        public int UrlId { get; set; }
        public short LastRawSignalStrengthInDBm { get; set; }
        public DateTime Seen { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public int PowerLevel { get; set; }
        public float MinDistanceInMetersForPinDrop { get; set; }
        public float MinDistanceInMetersForHeading { get; set; }
        public List<BeaconHistoryRssiValue> RawRssiValues { get; set; } = new List<BeaconHistoryRssiValue>();
    }

    public class BeaconHistoryRssiValue
    {
        public double RawRssiValues { get; set; }
        /// <summary>
        /// Each reading is stamped in UTC when it is constructed, unless the time is set.
        /// </summary>
        public DateTime Created { get; set; } = DateTime.UtcNow;
    }
}
