using System;

namespace UniversalBeacon.Library.Core.Services
{
    public static class LaterationService
    {
        /// <summary>
        /// Estimated distance in metres from a beacon's measured power at one metre (txPower) and
        /// the received signal strength. The power law below fits near and far readings.
        /// </summary>
        public static double CalculateAccuracy(int txPower, double rssi)
        {
            var ratio = rssi / txPower;
            if (ratio < 1.0)
            {
                return Math.Pow(ratio, 10);
            }

            return 0.89976 * Math.Pow(ratio, 7.7095) + 0.111;
        }
    }
}
