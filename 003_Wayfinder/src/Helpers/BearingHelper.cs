/*
 * Computes the constant-heading (rhumb-line) bearing between two locations from Mercator-stretched
 * latitudes, and provides the degree and radian conversions it uses.
 */
using System;
using UniversalBeacon.Library.Core.Entities;

namespace Wayfinder.Helpers
{
    public static class BearingHelper
    {
        //This formula uses mercator formula
        public static double DegreeBearing(Location location1, Location location2)
        {
            double dLon = ToRad(location2.Longitude - location1.Longitude);
            double dPhi = Math.Log(Math.Tan(ToRad(location2.Latitude) / 2 + Math.PI / 4) / Math.Tan(ToRad(location1.Latitude) / 2 + Math.PI / 4));
            // Takes the shorter way round when the longitude gap is more than 180 degrees. For
            // example, +200 degrees becomes 200 - 360 = -160 degrees.
            if (Math.Abs(dLon) > Math.PI)
                dLon = dLon > 0d ? -(2 * Math.PI - dLon) : (2 * Math.PI + dLon);
            return ToBearing(Math.Atan2(dLon, dPhi));
        }


        public static double ToRad(double degrees)
        {
            return degrees * (Math.PI / 180);
        }

        public static double ToDegrees(double radians)
        {
            return radians * 180 / Math.PI;
        }

        /// <summary>
        /// Adding 360 before the modulo lifts Atan2's negative results into range, so -90 degrees
        /// becomes 270.
        /// </summary>
        public static double ToBearing(double radians)
        {
            // convert radians to degrees (as bearing: 0...360)
            return (ToDegrees(radians) + 360) % 360;
        }
    }
}
