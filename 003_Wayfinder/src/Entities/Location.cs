using System;

namespace UniversalBeacon.Library.Core.Entities
{
    public enum UnitOfLength
    {
        Kilometers,
        Miles
    }

    /// <summary>
    /// A point in a facility: coordinates, the floor number and the heading the user faces.
    /// </summary>
    public class Location
    {
        private const double EarthRadiusInKilometers = 6371.0;
        private const double MilesPerKilometer = 0.621371;

        public Location()
        {
        }

        /// <summary>
        /// Longitude comes first, as map points hand them over.
        /// </summary>
        public Location(double longitude, double latitude)
        {
            Longitude = longitude;
            Latitude = latitude;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public int Floor { get; set; }
        public float HeadingInDegrees { get; set; }
        public DateTime Created { get; set; } = DateTime.UtcNow;
        public string Name { get; set; }

        /// <summary>
        /// Great-circle (haversine) distance to another location.
        /// </summary>
        public double DistanceTo(Location other, UnitOfLength unitOfLength)
        {
            var dLat = ToRadians(other.Latitude - Latitude);
            var dLon = ToRadians(other.Longitude - Longitude);
            var a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                    Math.Cos(ToRadians(Latitude)) * Math.Cos(ToRadians(other.Latitude)) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            var kilometers = EarthRadiusInKilometers * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
            return unitOfLength == UnitOfLength.Miles ? kilometers * MilesPerKilometer : kilometers;
        }

        private static double ToRadians(double degrees) => degrees * Math.PI / 180;
    }
}
