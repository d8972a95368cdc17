/*
 * Static geographic helpers and a compass switch. MidPoint returns the great-circle midpoint of
 * two locations, converting to and from radians with DegreeToRadian and RadianToDegree.
 * ToggleCompass starts or stops Xamarin.Essentials compass readings at UI speed, with an empty
 * handler attached.
 */
using Newtonsoft.Json;
using System;
using UniversalBeacon.Library.Core.Entities;
using Xamarin.Essentials;
using Location = UniversalBeacon.Library.Core.Entities.Location;

namespace Wayfinder.Services
{
    [Models.Preserve(AllMembers = true)]
    public class CompassService
    {
        /// <summary>
        /// Attached by ToggleCompass; each reading it receives is discarded.
        /// </summary>
        static void Compass_ReadingChanged(object sender, CompassChangedEventArgs e)
        {
        }
        public static Location MidPoint(Location posA, Location posB)
        {
            // Starts as a new copy of posB, so heading and floor always come from posB. Identical
            // points return posB's coordinates unchanged.
            var middlePos = new Location() {Latitude = posB.Latitude, Longitude = posB.Longitude, HeadingInDegrees =  posB.HeadingInDegrees, Floor = posB.Floor};

            if ((posA.Latitude != posB.Latitude) || (posA.Longitude != posB.Longitude))
            {
                try
                {
                    var dLon = DegreeToRadian(posB.Longitude - posA.Longitude);

                    var posALatRad = DegreeToRadian(posA.Latitude);
                    var posBLatRad = DegreeToRadian(posB.Latitude);

                    var posALonRad = DegreeToRadian(posA.Longitude);

                    var cosBLat = Math.Cos(posBLatRad);

                    var x = cosBLat * Math.Cos(dLon);
                    var y = cosBLat * Math.Sin(dLon);
                    // Spherical midpoint formula. For example, (0,0) and (0,90) give x = cos 90° =
                    // 0 and y = 1, so lat3 = atan2(0, sqrt(1+1)) = 0 and lon3 = 0 + atan2(1, 1) =
                    // 45°, which yields (0,45).
                    var lat3 = Math.Atan2(Math.Sin(posALatRad) + Math.Sin(posBLatRad), Math.Sqrt((Math.Cos(posALatRad) + x) * (Math.Cos(posALatRad) + x) + y * y));
                    // The sum is not wrapped back into -180..180 degrees, so points on either side
                    // of the antimeridian can give a longitude outside that range.
                    var lon3 = posALonRad + Math.Atan2(y, Math.Cos(posALatRad) + x);
                    middlePos.Latitude = RadianToDegree(lat3);
                    middlePos.Longitude = RadianToDegree(lon3);
                }
                catch (Exception ex)
                {
                    // The exception is only logged; the method still returns middlePos with
                    // whatever coordinates it held at that point.
                    Console.WriteLine("***EXCEPTION: " + ex);
                }
            }
            return middlePos;
        }
        public static double DegreeToRadian(double angle)
        {
            return Math.PI * angle / 180.0;
        }
        public static double RadianToDegree(double angle)
        {
            return angle * (180.0 / Math.PI);
        }
        /// <summary>
        /// Sensor rate used every time ToggleCompass starts monitoring.
        /// </summary>
        readonly static SensorSpeed speed = SensorSpeed.UI;
        public static void ToggleCompass()
        {
            // Both unsupported-feature errors and any other exception are swallowed, so the caller
            // gets no signal when toggling fails and the compass state may be unchanged.
            try
            {
                if (Compass.IsMonitoring)
                {
                    // Stopping leaves the handler attached; the next start removes it and adds it
                    // back.
                    Compass.Stop();
                }
                else
                {
                    // Removed first, so toggling on again keeps a single handler.
                    Compass.ReadingChanged -= Compass_ReadingChanged;
                    Compass.ReadingChanged += Compass_ReadingChanged;
                    Compass.Start(speed);
                }

            }
            catch (FeatureNotSupportedException)
            {
                // Feature not supported on device
            }
            catch (Exception)
            {
                // Other error has occurred.
            }

        }
    }
}
