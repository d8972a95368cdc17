// Stand-in for the MapsIndoors routing service and route renderer: a route runs in straight legs
// with a point every few metres, one leg per floor, joined at the venue's elevator.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Gms.Maps;
using MapsIndoorsAndroid.Errors;

namespace MapsIndoorsAndroid
{
    public sealed class RouteCoordinate : Java.Lang.Object
    {
        internal RouteCoordinate(Point point)
        {
            Lat = point.Lat;
            Lng = point.Lng;
            ZIndex = point.ZIndex;
        }

        public double Lat { get; }
        public double Lng { get; }
        public int ZIndex { get; }
    }

    public sealed class RouteStep : Java.Lang.Object
    {
        internal RouteStep(IList<Point> points) => Points = points;

        public IList<Point> Points { get; }
    }

    public sealed class RouteLeg : Java.Lang.Object
    {
        internal RouteLeg(IList<Point> points)
        {
            Steps = new List<RouteStep> { new RouteStep(points) };
            StartLocation = new RouteCoordinate(points[0]);
            EndPoint = points[points.Count - 1];
            EndLocation = new RouteCoordinate(EndPoint);
        }

        public IList<RouteStep> Steps { get; }
        public RouteCoordinate StartLocation { get; }
        public RouteCoordinate EndLocation { get; }
        public Point EndPoint { get; }
    }

    public sealed class Route : Java.Lang.Object
    {
        internal Route(IList<RouteLeg> legs) => Legs = legs;

        public IList<RouteLeg> Legs { get; }
    }

    public interface IRoutingProvider
    {
        void SetOnRouteResultListener(IOnRouteResultListener listener);
        void SetTravelMode(string travelMode);
        void AddRouteRestriction(string restriction);
        void Query(Point origin, Point destination);
    }

    public class MPRoutingProvider : Java.Lang.Object, IRoutingProvider
    {
        const double MetresBetweenPoints = 3;
        const double EarthRadiusInMetres = 6371000;

        IOnRouteResultListener listener;

        public void SetOnRouteResultListener(IOnRouteResultListener listener) => this.listener = listener;

        /// <summary>
        /// Travel mode and route restrictions are ignored in this stub, so every route is built the
        /// same way; the SDK's routing service takes them into account.
        /// </summary>
        public void SetTravelMode(string travelMode)
        {
        }

        public void AddRouteRestriction(string restriction)
        {
        }

        /// <summary>Answers the listener on a background thread, as the routing service does.</summary>
        public void Query(Point origin, Point destination)
        {
            Task.Run(() =>
            {
                var venue = MapsIndoors.Venue;
                if (origin.ZIndex == destination.ZIndex)
                {
                    listener?.OnRouteResult(new Route(new[] { new RouteLeg(Line(origin, destination)) }), null);
                }
                else if (venue == null)
                {
                    listener?.OnRouteResult(null, new MIError());
                }
                else
                {
                    var elevatorFrom = new Point(venue.ElevatorLat, venue.ElevatorLng, origin.ZIndex);
                    var elevatorTo = new Point(venue.ElevatorLat, venue.ElevatorLng, destination.ZIndex);
                    listener?.OnRouteResult(new Route(new[] { new RouteLeg(Line(origin, elevatorFrom)), new RouteLeg(Line(elevatorTo, destination)) }), null);
                }
            });
        }

        /// <summary>Points from one end to the other, a few metres apart, both ends included.</summary>
        static IList<Point> Line(Point from, Point to)
        {
            var steps = Math.Max(1, (int)Math.Ceiling(Distance(from, to) / MetresBetweenPoints));
            return Enumerable.Range(0, steps + 1)
                .Select(i => new Point(from.Lat + (to.Lat - from.Lat) * i / steps, from.Lng + (to.Lng - from.Lng) * i / steps, from.ZIndex))
                .ToList();
        }

        static double Distance(Point a, Point b)
        {
            var dLat = (b.Lat - a.Lat) * Math.PI / 180;
            var dLng = (b.Lng - a.Lng) * Math.PI / 180 * Math.Cos(a.Lat * Math.PI / 180);
            return EarthRadiusInMetres * Math.Sqrt(dLat * dLat + dLng * dLng);
        }
    }

    /// <summary>Draws one leg of a route on the map control.</summary>
    public class MPDirectionsRenderer : Java.Lang.Object
    {
        Route route;
        int legIndex = -1;

        public MPDirectionsRenderer(Context context, GoogleMap map, MapControl mapControl, Java.Lang.Object listener)
        {
            if (mapControl != null)
                mapControl.DirectionsRenderer = this;
        }

        /// <summary>The leg on the map, or null when nothing is drawn.</summary>
        public RouteLeg DrawnLeg { get; private set; }

        /// <summary>
        /// These colour and animation setters do nothing here, and Animate shows the leg at once,
        /// ignoring its duration; the SDK's renderer draws the route in those colours and animates
        /// it.
        /// </summary>
        public void SetPrimaryColor(int color)
        {
        }

        public void SetAccentColor(int color)
        {
        }

        public void SetTextColor(int color)
        {
        }

        public void SetAnimated(bool animated)
        {
        }

        public void SetRoute(Route route) => this.route = route;
        public void SetRouteLegIndex(int legIndex) => this.legIndex = legIndex;

        public void Animate(int durationInMs) =>
            DrawnLeg = route != null && legIndex >= 0 && legIndex < route.Legs.Count ? route.Legs[legIndex] : null;

        public void Clear()
        {
            route = null;
            legIndex = -1;
            DrawnLeg = null;
        }
    }
}
