// Stand-in for the MapsIndoors SDK and its cloud (the indoor map renderer and the venue server).
// A venue (its locations and the elevator that joins its floors) comes from venues.json, keyed by
// API key; MapControl keeps the floor shown, the user position and the drawn route leg, and the
// routing provider computes routes from the two points of a query.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using MapsIndoorsAndroid.Errors;

namespace MapsIndoorsAndroid.Errors
{
    public sealed class MIError : Java.Lang.Object
    {
    }
}

namespace MapsIndoorsAndroid
{
    public class Point : Java.Lang.Object
    {
        public Point(double lat, double lng) : this(lat, lng, 0)
        {
        }

        public Point(double lat, double lng, int zIndex)
        {
            Lat = lat;
            Lng = lng;
            ZIndex = zIndex;
        }

        public double Lat { get; }
        public double Lng { get; }

        /// <summary>The floor index: ten per floor.</summary>
        public int ZIndex { get; }

        public LatLng LatLng => new LatLng(Lat, Lng);
    }

    public sealed class Building : Java.Lang.Object
    {
        internal Building(string name) => Name = name;

        public string Name { get; }
    }

    public sealed class MPLocation : Java.Lang.Object
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Building { get; set; }
        public string Type { get; set; }

        /// <summary>The floor index of the location: ten per floor.</summary>
        public int Floor { get; set; }
        public double Lat { get; set; }
        public double Lng { get; set; }

        public LatLng LatLng => new LatLng(Lat, Lng);
    }

    /// <summary>A venue as the MapsIndoors cloud serves it.</summary>
    public sealed class Venue
    {
        public string Building { get; set; }
        public double ElevatorLat { get; set; }
        public double ElevatorLng { get; set; }
        public List<MPLocation> Locations { get; set; } = new List<MPLocation>();

        internal static Venue Load(string apiKey)
        {
            var path = Path.Combine(AppContext.BaseDirectory, "venues.json");
            var venues = JsonSerializer.Deserialize<Dictionary<string, Venue>>(File.ReadAllText(path));
            return apiKey != null && venues.TryGetValue(apiKey, out var venue) ? venue : null;
        }
    }

    public enum MPLocationSourceStatus
    {
        NotInitialized,
        Initialising,
        Unavailable,
        Available
    }

    public interface IMPLocationSourceOnStatusChangedListener
    {
        void OnStatusChanged(MPLocationSourceStatus status, int sourceId);
    }

    public interface IOnLoadingDataReadyListener
    {
        void OnLoadingDataReady(MIError error);
    }

    public interface IOnFloorUpdateListener
    {
        void OnFloorUpdate(Building building, int floorIndex);
    }

    public interface IOnMapLongClickListener
    {
        bool OnMapLongClick(LatLng latLng);
    }

    public interface IOnRouteResultListener
    {
        void OnRouteResult(Route route, MIError error);
    }

    public interface IOnStateChangedListener
    {
    }

    public interface IPermissionsAndPSListener
    {
    }

    public interface IOnPositionUpdateListener
    {
        void OnPositionFailed(IPositionProvider provider);
        void OnPositionUpdate(IPositionResult position);
        void OnPositioningStarted(IPositionProvider provider);
    }

    public interface IPositionResult
    {
        float Accuracy { get; }
        Android.Locations.Location AndroidLocation { get; }
        float Bearing { get; }
        Point Point { get; }
        int Floor { get; }
        bool HasAccuracy { get; }
        bool HasBearing { get; }
        bool HasFloor { get; }
        IPositionProvider Provider { get; }
    }

    public interface IPositionProvider
    {
        bool IsPSEnabled { get; }
        bool IsRunning { get; }
        IPositionResult LatestPosition { get; }
        string ProviderId { get; }
        void AddOnPositionUpdateListener(IOnPositionUpdateListener listener);
        void AddOnStateChangedListener(IOnStateChangedListener listener);
        void CheckPermissionsAndPSEnabled(IPermissionsAndPSListener listener);
        string[] GetRequiredPermissions();
        void RemoveOnPositionUpdateListener(IOnPositionUpdateListener listener);
        void RemoveOnStateChangedListener(IOnStateChangedListener listener);
        void StartPositioning(string arg);
        void StartPositioningAfter(int delayInMs, string arg);
        void StopPositioning(string arg);
        void Terminate();
    }

    public class MPPositionResult : Java.Lang.Object, IPositionResult
    {
        public MPPositionResult(Point point, float accuracy, float bearing, int floor)
        {
            Point = point;
            Accuracy = accuracy;
            Bearing = bearing;
            Floor = floor;
            AndroidLocation = new Android.Locations.Location("MapsIndoors") { Latitude = point.Lat, Longitude = point.Lng };
        }

        public float Accuracy { get; }
        public Android.Locations.Location AndroidLocation { get; }
        public float Bearing { get; }
        public Point Point { get; }
        public int Floor { get; }
        public bool HasAccuracy => true;
        public bool HasBearing => true;
        public bool HasFloor => true;
        public IPositionProvider Provider { get; set; }
    }

    public sealed class LocationDisplayRule : Java.Lang.Object
    {
        public sealed class Builder : Java.Lang.Object
        {
            public Builder(string name)
            {
            }

            /// <summary>
            /// Each setter here ignores its arguments, and Build gives an empty rule, so any icon
            /// or label the app sets never reaches the map; the SDK's builder keeps them in the
            /// rule it builds.
            /// </summary>
            public Builder SetVectorDrawableIcon(int resourceId, int width, int height) => this;

            public Builder SetShowLabel(bool show) => this;

            public Builder SetLabel(string label) => this;

            public LocationDisplayRule Build() => new LocationDisplayRule();
        }
    }

    public sealed class PositionIndicator : Java.Lang.Object
    {
        /// <summary>
        /// Does nothing in this stub, so the user position keeps its look; the SDK changes the
        /// position icon to the rule's.
        /// </summary>
        public void SetIconFromDisplayRule(LocationDisplayRule rule)
        {
        }
    }

    public sealed class FloorSelector : Java.Lang.Object
    {
        /// <summary>
        /// Does nothing here, so no floor selector appears or hides; floors change only through
        /// SelectFloor.
        /// </summary>
        public void Show(bool show, bool animated)
        {
        }
    }

    public static class MapsIndoors
    {
        static readonly List<IMPLocationSourceOnStatusChangedListener> statusListeners = new List<IMPLocationSourceOnStatusChangedListener>();

        public static string ApiKey { get; private set; }

        /// <summary>The venue of the API key, once a map control has loaded it.</summary>
        public static Venue Venue { get; internal set; }

        public static IPositionProvider PositionProvider { get; set; }

        /// <summary>The map control on the screen: the one made last.</summary>
        public static MapControl MapControl { get; internal set; }

        public static void SetApiKey(string apiKey) => ApiKey = apiKey;

        public static void AddLocationSourceOnStatusChangedListener(IMPLocationSourceOnStatusChangedListener listener)
        {
            lock (statusListeners)
                statusListeners.Add(listener);
        }

        internal static void OnStatusChanged(MPLocationSourceStatus status)
        {
            lock (statusListeners)
                foreach (var listener in statusListeners)
                    listener.OnStatusChanged(status, 0);
        }

        public static void StartPositioning() => PositionProvider?.StartPositioning(null);

        /// <summary>The venue's locations whose name or type holds the text, as the cloud's search answers.</summary>
        public static List<MPLocation> GetLocations(string text) =>
            Venue?.Locations.Where(l => string.IsNullOrWhiteSpace(text) ||
                                        l.Name.Contains(text.Trim(), StringComparison.OrdinalIgnoreCase) ||
                                        (l.Type ?? "").Contains(text.Trim(), StringComparison.OrdinalIgnoreCase)).ToList()
            ?? new List<MPLocation>();
    }

    public class MapControl : Java.Lang.Object
    {
        readonly Dictionary<Marker, MPLocation> markerLocations = new Dictionary<Marker, MPLocation>();
        GoogleMap googleMap;
        GoogleMap.IOnMarkerClickListener markerClickListener;
        IOnMapLongClickListener longClickListener;
        IOnFloorUpdateListener floorUpdateListener;

        public MapControl(Context context)
        {
            MapsIndoors.MapControl = this;
        }

        public GoogleMap GoogleMap => googleMap;

        public int CurrentFloorIndex { get; private set; }
        public FloorSelector FloorSelector { get; } = new FloorSelector();
        public PositionIndicator PositionIndicator { get; } = new PositionIndicator();
        public IPositionResult CurrentPosition { get; set; }
        public bool IsUserPositionShown { get; private set; }

        /// <summary>The route renderer drawing on this control.</summary>
        public MPDirectionsRenderer DirectionsRenderer { get; internal set; }

        public void SetGoogleMap(GoogleMap map, Android.Views.View view) => googleMap = map;
        public void SetOnMarkerClickListener(GoogleMap.IOnMarkerClickListener listener) => markerClickListener = listener;
        public void SetOnMapLongClickListener(IOnMapLongClickListener listener) => longClickListener = listener;
        public void SetOnFloorUpdateListener(IOnFloorUpdateListener listener) => floorUpdateListener = listener;
        public void ShowUserPosition(bool show) => IsUserPositionShown = show;

        /// <summary>Loads the venue of the API key on a background thread, then answers the listener.</summary>
        public void Init(IOnLoadingDataReadyListener listener)
        {
            Task.Run(() =>
            {
                MapsIndoors.Venue = Venue.Load(MapsIndoors.ApiKey);
                if (MapsIndoors.Venue == null)
                {
                    // This error carries no code or message, unlike the SDK's errors, so the app
                    // can only tell that loading failed.
                    listener.OnLoadingDataReady(new MIError());
                    return;
                }
                ShowLocationMarkers();
                MapsIndoors.OnStatusChanged(MPLocationSourceStatus.Available);
                listener.OnLoadingDataReady(null);
            });
        }

        /// <summary>Shows the floor with that index and its location markers; the floor listener is told.</summary>
        public void SelectFloor(int floorIndex)
        {
            CurrentFloorIndex = floorIndex;
            ShowLocationMarkers();
            floorUpdateListener?.OnFloorUpdate(new Building(MapsIndoors.Venue?.Building), floorIndex);
        }

        public MPLocation GetLocation(Marker marker)
        {
            lock (markerLocations)
                return marker != null && markerLocations.TryGetValue(marker, out var location) ? location : null;
        }

        /// <summary>A tap on the marker with that title.</summary>
        public bool ClickMarker(string title)
        {
            Marker marker;
            lock (markerLocations)
                marker = markerLocations.Keys.FirstOrDefault(m => string.Equals(m.Title, title, StringComparison.OrdinalIgnoreCase));
            return marker != null && markerClickListener != null && markerClickListener.OnMarkerClick(marker);
        }

        /// <summary>A long press on the map at that point.</summary>
        public bool LongClick(LatLng latLng) => longClickListener != null && longClickListener.OnMapLongClick(latLng);

        void ShowLocationMarkers()
        {
            if (googleMap == null)
                return;
            lock (markerLocations)
            {
                googleMap.Clear();
                markerLocations.Clear();
                foreach (var location in MapsIndoors.Venue?.Locations.Where(l => l.Floor == CurrentFloorIndex) ?? Enumerable.Empty<MPLocation>())
                    markerLocations[googleMap.AddMarker(new MarkerOptions().SetTitle(location.Name))] = location;
            }
        }
    }
}
