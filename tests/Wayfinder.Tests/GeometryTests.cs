/*
 * Checks the pure geometry helpers with no phone or server: CompassService.MidPoint on two
 * distinct points and on two identical ones, and BearingHelper.DegreeBearing across the
 * antimeridian. The class joins no collection, so it runs apart from the app fixture.
 */
using UniversalBeacon.Library.Core.Entities;
using Wayfinder.Helpers;
using Wayfinder.Services;
using Xunit;

namespace Wayfinder.Tests
{
    public class GeometryTests
    {
        [Fact]
        public void MidPoint_LiesHalfwayOnTheGreatCircleAndKeepsTheSecondPointsFloorAndHeading()
        {
            // Both points lie on the equator, 90 degrees apart, so the great-circle midpoint is at
            // longitude 45 and latitude 0; floor and heading differ between the points so the test
            // shows which point's values the midpoint keeps.
            var a = new Location { Latitude = 0, Longitude = 0, Floor = 1, HeadingInDegrees = 10 };
            var b = new Location { Latitude = 0, Longitude = 90, Floor = 3, HeadingInDegrees = 45 };

            var mid = CompassService.MidPoint(a, b);

            // Compared to 9 decimal places, since the trigonometry leaves rounding error.
            Assert.Equal(0, mid.Latitude, 9);
            Assert.Equal(45, mid.Longitude, 9);
            Assert.Equal(3, mid.Floor);
            Assert.Equal(45, mid.HeadingInDegrees);
        }

        [Fact]
        public void MidPoint_OfIdenticalPointsIsExactlyThatPointAsANewLocation()
        {
            // The great-circle math would give -79.95749999999998 here.
            var a = new Location { Latitude = 39.65, Longitude = -79.9575, Floor = 0 };
            // Only Floor and HeadingInDegrees differ from a, so the asserts show that b supplies
            // them.
            var b = new Location { Latitude = 39.65, Longitude = -79.9575, Floor = 2, HeadingInDegrees = 90 };

            var mid = CompassService.MidPoint(a, b);

            // The result must be a fresh Location, so a caller that changes it leaves b untouched.
            Assert.NotSame(b, mid);
            Assert.Equal(39.65, mid.Latitude);
            Assert.Equal(-79.9575, mid.Longitude);
            Assert.Equal(2, mid.Floor);
            Assert.Equal(90, mid.HeadingInDegrees);
        }

        /// <summary>
        /// From 170 to -170 the short way is 20 degrees east, a bearing of 90; the reverse is 20
        /// degrees west, a bearing of 270. Going the long way would give the opposite bearing.
        /// </summary>
        [Theory]
        [InlineData(170, -170, 90)]
        [InlineData(-170, 170, 270)]
        public void DegreeBearing_TakesTheShortWayAcrossTheAntimeridian(double lon1, double lon2, double expected)
        {
            var bearing = BearingHelper.DegreeBearing(new Location { Latitude = 0, Longitude = lon1 }, new Location { Latitude = 0, Longitude = lon2 });

            Assert.Equal(expected, bearing, 9);
        }
    }
}
